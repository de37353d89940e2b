using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Velvotec.Libraries.UI
{
	/// <summary>
	/// アプリケーション名、バージョン、サイトのアドレスとアセンブリの説明・著作権を表示するバージョン情報のダイアログです。
	/// </summary>
	public class AboutForm : Form
	{
		#region コンストラクタ

		/// <param name="anApplicationName">アプリケーション名</param>
		/// <param name="aVersion">バージョン</param>
		/// <param name="anUri">サイトのアドレス</param>
		/// <param name="anAssembly">説明と著作権を読むアセンブリ</param>
		/// <param name="aBitmap">アプリケーションの画像</param>
		public AboutForm(string anApplicationName, string aVersion, string anUri, Assembly anAssembly, Bitmap aBitmap)
		{
			Text = anApplicationName + " のバージョン情報";
			FlowLayoutPanel aPanel = DialogLayout.Initialize(this, aBitmap);

			Label aNameLabel = DialogLayout.AddLabel(aPanel, "myNameLabel", anApplicationName);
			// The bold font is derived from the form's current font.
			aNameLabel.Font = new Font(Font, FontStyle.Bold);
			DialogLayout.AddLabel(aPanel, "myVersionLabel", "バージョン " + aVersion);

			LinkLabel aLinkLabel = new LinkLabel();
			aLinkLabel.Name = "mySiteLinkLabel";
			aLinkLabel.AutoSize = true;
			aLinkLabel.Text = anUri;
			aLinkLabel.LinkClicked += delegate(Object sender, LinkLabelLinkClickedEventArgs e)
			{
				// Starting the address string opens it with the system's default handler.
				Process.Start(anUri);
			};
			aPanel.Controls.Add(aLinkLabel);

			// GetCustomAttribute returns null when the attribute is absent. Such labels get an
			// empty text rather than failing.
			AssemblyDescriptionAttribute aDescription = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(anAssembly, typeof(AssemblyDescriptionAttribute));
			AssemblyCopyrightAttribute aCopyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(anAssembly, typeof(AssemblyCopyrightAttribute));
			DialogLayout.AddLabel(aPanel, "myDescriptionLabel", aDescription == null ? "" : aDescription.Description);
			DialogLayout.AddLabel(aPanel, "myCopyrightLabel", aCopyright == null ? "" : aCopyright.Copyright);

			DialogLayout.AddOkButton(this, aPanel);
		}

		#endregion
	}
}
