/*
 * Wraps a DirectoryInfo and exposes only its last name segment.
 */
using System.IO;

namespace Velvotec.Libraries.IO
{
	/// <summary>
	/// フォルダを表します。
	/// </summary>
	public class Directory
	{
		#region フィールド

		private readonly DirectoryInfo _directoryInfo = null;

		#endregion
		#region アクセサ

		/// <summary>
		/// フォルダの名前 (パスを含まない)
		/// </summary>
		public string Name
		{
			// For a path ending in "\a\b", this is "b".
			get { return _directoryInfo.Name; }
		}

		#endregion
		#region コンストラクタ

		public Directory(DirectoryInfo aDirectoryInfo)
		{
			_directoryInfo = aDirectoryInfo;
		}

		#endregion
	}
}
