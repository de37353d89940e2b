/*
 * Measures the pixel size of "|" by selecting a TextBox's font into a device context taken from
 * its Graphics, then checks a width of 3 and a height of 12. The finally block restores the old
 * object, releases the context and disposes both objects. The second test calls GetWindowTextA on
 * the active window without asserting anything.
 */
using System.Drawing;
using System.Windows.Forms;
using global::NUnit.Framework;
using Windows.APIs.User32;
using TalvoTec.Framework;

namespace Windows.APIs.Gdi32.Tests
{
    /// <summary>
    /// Tests for <see cref="Gdi32Api"/>
    /// </summary>
    [TestFixture]
    public class Gdi32ApiTester
    {
        [Test]
        public void GetTextExtentPoint32()
        {
            // Arrange.
            SIZE actualValue = new SIZE();
            var textBox = new TextBox();
            textBox.Multiline = true;
            textBox.AutoSize = false;
            var graphics = textBox.CreateGraphics();
            var hfont = textBox.Font.ToHfont();
            var text = "|";

            // Act.
            var hdc = graphics.GetHdc();
            // SelectObject returns the object that was selected before, which the finally block
            // puts back before the context is released.
            var oldObject = Gdi32Api.SelectObject(hdc, hfont);
            try
            {
                var result = Gdi32Api.GetTextExtentPoint32A(
                    hdc, 
                    text, 
                    text.Length, 
                    out actualValue);

                // Assert.
                Asserts.That(result).IsNot(0);
                // These expected pixel values hold only for the font selected above.
                Asserts.That(actualValue.cx).Is(3);
                Asserts.That(actualValue.cy).Is(12);
            }
            finally
            {
                // Cleanup, also when an assertion fails.
                Gdi32Api.SelectObject(hdc, oldObject);
                // The context must be released before the Graphics is disposed, since GetHdc keeps
                // the Graphics locked until ReleaseHdc.
                graphics.ReleaseHdc(hdc);
                graphics.Dispose();
                textBox.Dispose();
            }
        }


        /// <summary>
        /// Reads the text of the active window.
        /// </summary>
        [Test]
        public void GetWindowText()
        {
            var handle = User32Api.GetActiveWindow();
            var text = new System.Text.StringBuilder();
            // With a maximum count of 0, no characters can be copied into the builder.
            User32Api.GetWindowTextA(handle, text, 0);
        }
    }
}
