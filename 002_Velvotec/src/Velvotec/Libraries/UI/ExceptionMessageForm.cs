/*
 * Shows an exception as a dialog. The constructor builds the layout with a message naming the
 * application, version and report address. InitializeBy then fills the detail box with the
 * exception's type, message and stack trace, so it must be called before showing or the box is
 * empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velvotec.Libraries.UI
{
	/// <summary>
	/// 起きた例外の種類、メッセージとスタックトレースを、報告先のメールアドレスと共に表示するダイアログです。
	/// </summary>
	public class ExceptionMessageForm : Form
	{
		#region フィールド

		/// <summary>
		/// The detail box is created with the form and added to the panel in the constructor. Only
		/// its text is set later.
		/// </summary>
		private readonly TextBox myDetailTextBox = new TextBox();

		#endregion
		#region メソッド

		/// <summary>
		/// 例外の内容を表示します。
		/// </summary>
		/// <param name="anException">表示する例外</param>
		public void InitializeBy(Exception anException)
		{
			// For an exception that was never thrown, StackTrace is null and the concatenation
			// leaves that part empty.
			myDetailTextBox.Text = "例外の種類: " + anException.GetType().FullName + Environment.NewLine
				+ "メッセージ: " + anException.Message + Environment.NewLine
				+ "スタックトレース:" + Environment.NewLine + anException.StackTrace;
		}

		#endregion
		#region コンストラクタ

		/// <param name="anApplicationName">アプリケーション名</param>
		/// <param name="aVersion">バージョン</param>
		/// <param name="aMailAddress">報告先のメールアドレス</param>
		/// <param name="aBitmap">アプリケーションの画像</param>
		public ExceptionMessageForm(string anApplicationName, string aVersion, string aMailAddress, Bitmap aBitmap)
		{
			Text = anApplicationName + " - エラー";
			FlowLayoutPanel aPanel = DialogLayout.Initialize(this, aBitmap);

			DialogLayout.AddLabel(aPanel, "myMessageLabel", anApplicationName + " " + aVersion + " で予期しないエラーが起きました。"
				+ Environment.NewLine + "お手数ですが、以下の内容を " + aMailAddress + " までお知らせください。");

			myDetailTextBox.Name = "myDetailTextBox";
			myDetailTextBox.Multiline = true;
			myDetailTextBox.ReadOnly = true;
			myDetailTextBox.ScrollBars = ScrollBars.Both;
			myDetailTextBox.WordWrap = false;
			// The fixed size, scroll bars and no wrapping keep long stack lines on one line,
			// scrolled horizontally.
			myDetailTextBox.Size = new Size(460, 200);
			aPanel.Controls.Add(myDetailTextBox);

			DialogLayout.AddOkButton(this, aPanel);
		}

		#endregion
	}
}
