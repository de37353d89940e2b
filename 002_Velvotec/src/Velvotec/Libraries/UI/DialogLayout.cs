/*
 * Shared layout for the about and exception dialogs. Initialize must be called first: it fixes the
 * form's border and sizing and returns the panel. AddLabel appends to that panel in call order.
 * AddOkButton is called last so the button ends up at the bottom.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Velvotec.Libraries.UI
{
	/// <summary>
	/// AboutForm と ExceptionMessageForm に共通の配置です。左に画像、右に上から順に項目、最後に OK ボタンを置きます。
	/// </summary>
	internal static class DialogLayout
	{
		/// <summary>
		/// ダイアログの体裁を整え、画像と、項目を並べるパネルを置きます。
		/// </summary>
		internal static FlowLayoutPanel Initialize(Form aForm, Bitmap aBitmap)
		{
			aForm.FormBorderStyle = FormBorderStyle.FixedDialog;
			aForm.MaximizeBox = false;
			aForm.MinimizeBox = false;
			aForm.ShowInTaskbar = false;
			aForm.StartPosition = FormStartPosition.CenterParent;
			// AutoSize with GrowAndShrink makes the form fit its picture and panel.
			aForm.AutoSize = true;
			aForm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			aForm.Padding = new Padding(12);

			PictureBox aPictureBox = new PictureBox();
			aPictureBox.Image = aBitmap;
			// In AutoSize mode the picture box takes the image's size, which the panel position
			// below relies on.
			aPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			aPictureBox.Location = new Point(12, 12);
			aForm.Controls.Add(aPictureBox);

			FlowLayoutPanel aPanel = new FlowLayoutPanel();
			aPanel.FlowDirection = FlowDirection.TopDown;
			aPanel.AutoSize = true;
			aPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			// The panel starts 12 px right of the picture: a 48 px wide image at x = 12 puts the
			// panel at x = 72.
			aPanel.Location = new Point(aPictureBox.Right + 12, 12);
			aForm.Controls.Add(aPanel);
			return aPanel;
		}

		internal static Label AddLabel(FlowLayoutPanel aPanel, string aName, string aText)
		{
			Label aLabel = new Label();
			aLabel.Name = aName;
			aLabel.AutoSize = true;
			aLabel.Text = aText;
			aPanel.Controls.Add(aLabel);
			return aLabel;
		}

		/// <summary>
		/// 閉じるための OK ボタンを置きます。Enter でも Esc でも閉じます。
		/// </summary>
		internal static void AddOkButton(Form aForm, FlowLayoutPanel aPanel)
		{
			Button anOkButton = new Button();
			anOkButton.Name = "myOkButton";
			anOkButton.Text = "OK";
			anOkButton.DialogResult = DialogResult.OK;
			anOkButton.Anchor = AnchorStyles.Right;
			aPanel.Controls.Add(anOkButton);
			// Both Enter and Esc press this button, so the dialog returns OK either way. It also
			// has initial focus.
			aForm.ActiveControl = anOkButton;
			aForm.AcceptButton = anOkButton;
			aForm.CancelButton = anOkButton;
		}
	}
}
