/*
 * Asks the product site for its newest version string and, if that is higher than the running
 * version, offers in a message box to open the site. The constructor only stores its four values,
 * and Check does the whole lookup. A WebException, an unparseable answer or a version that is not
 * higher ends Check without any message.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Velvotec.Libraries.UI.Services
{
	/// <summary>
	/// 製品のサイトに最新のバージョンを問い合わせ、新しいバージョンがあれば知らせてサイトを開くか尋ねます。
	/// サイトには「サイトのアドレス + 実行ファイル名 (拡張子なし) + .version」で最新のバージョンの文字列が置かれています。
	/// </summary>
	public class OnlineVersionChecker
	{
		#region フィールド

		private readonly string _filePath = null;
		private readonly string _applicationName = null;
		private readonly Version _version = null;
		private readonly string _applicationUri = null;

		#endregion
		#region メソッド

		/// <summary>
		/// 最新のバージョンを問い合わせます。サイトにつながらない時やバージョンでない答えの時は何も言わずに戻ります。
		/// </summary>
		public void Check()
		{
			Version aLatestVersion = null;
			try
			{
				// The relative name is resolved by Uri rules: a site address ending in a slash
				// keeps its last segment, otherwise that segment is replaced by the file name.
				WebRequest aRequest = WebRequest.Create(new Uri(new Uri(_applicationUri), Path.GetFileNameWithoutExtension(_filePath) + ".version"));
				aRequest.Timeout = 10000;
				using (WebResponse aResponse = aRequest.GetResponse())
				using (StreamReader aReader = new StreamReader(aResponse.GetResponseStream()))
				{
					if (!Version.TryParse(aReader.ReadToEnd().Trim(), out aLatestVersion))
					{
						return;
					}
				}
			}
			catch (WebException)
			{
				return;
			}

			// Version compares component by component as numbers, so 1.2.10 is higher than 1.2.9,
			// and an equal version also returns here.
			if (aLatestVersion <= _version)
			{
				return;
			}
			string aMessage = string.Format("{0} の新しいバージョン {1} が公開されています。\nお使いのバージョンは {2} です。\n\nサイトを開きますか?", _applicationName, aLatestVersion, _version);
			if (MessageBox.Show(aMessage, _applicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
			{
				try
				{
					Process.Start(_applicationUri);
				}
				catch (Win32Exception)
				{
					// サイトを開くプログラムが無い時 (Mono で xdg-open などが無い時) も、ウィンドウはそのまま開きます。
				}
			}
		}

		#endregion
		#region コンストラクタ

		/// <param name="aFilePath">実行ファイルのパス</param>
		/// <param name="anApplicationName">アプリケーション名</param>
		/// <param name="aVersion">動いているバージョン</param>
		/// <param name="anApplicationUri">製品のサイトのアドレス</param>
		public OnlineVersionChecker(string aFilePath, string anApplicationName, Version aVersion, string anApplicationUri)
		{
			_filePath = aFilePath;
			_applicationName = anApplicationName;
			_version = aVersion;
			_applicationUri = anApplicationUri;
		}

		#endregion
	}
}
