namespace TalvoTec.Core
{
	/// <summary>
	/// 数値に関する補助処理を提供します。
	/// </summary>
	internal static class MathUtility
	{
		/// <summary>
		/// 整数の10進数での桁数を取得します。符号は数えません。
		/// </summary>
		/// <param name="aNumber">桁数を求める整数</param>
		/// <returns>桁数 (0 は 1 桁)</returns>
		public static int GetDigitNumber(int aNumber)
		{
			return System.Math.Abs((long)aNumber).ToString().Length;
		}
	}
}
