/*
 * Two extension methods that bring a form to the user's attention, one of them restoring it from
 * minimized first.
 */
using System.Windows.Forms;

namespace Velvotec.Libraries.UI.Windows
{
	/// <summary>
	/// フォームを前面に出す拡張メソッドです。
	/// </summary>
	public static class FormExtender
	{
		/// <summary>
		/// 最小化されていれば元に戻し、フォームをアクティブにします。
		/// </summary>
		public static void Active(this Form aForm)
		{
			// Only Minimized is reset; a maximized form keeps its state.
			if (aForm.WindowState == FormWindowState.Minimized)
			{
				aForm.WindowState = FormWindowState.Normal;
			}
			aForm.Activate();
		}

		/// <summary>
		/// フォームを他のウィンドウより前面に出します。
		/// </summary>
		public static void SetForegroundWindow(this Form aForm)
		{
			aForm.BringToFront();
			aForm.Activate();
		}
	}
}
