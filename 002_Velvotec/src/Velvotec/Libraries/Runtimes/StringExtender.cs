/*
 * Checks whether another process has the given name.
 */
using System.Diagnostics;

namespace Velvotec.Libraries.Runtimes
{
	/// <summary>
	/// 文字列をプロセス名として扱う拡張メソッドです。
	/// </summary>
	public static class StringExtender
	{
		/// <summary>
		/// この名前の、自分以外のプロセスが動いているかどうかを返します。
		/// </summary>
		/// <param name="aProcessName">プロセス名</param>
		public static bool IsExistsAtProcess(this string aProcessName)
		{
			// The current process's id is excluded, so an instance running on its own gets false.
			// Any second instance of the same name gives true.
			int aCurrentId = Process.GetCurrentProcess().Id;
			foreach (Process aProcess in Process.GetProcessesByName(aProcessName))
			{
				if (aProcess.Id != aCurrentId)
				{
					return true;
				}
			}
			return false;
		}
	}
}
