namespace TalvoTec.Core
{
	/// <summary>
	/// 検索条件を定義するオブジェクト。
	/// </summary>
	/// <typeparam name="T">判定する要素の型</typeparam>
	public interface IPredicator<T>
	{
		/// <summary>条件に合致しているかどうか、true=合致 / false=非合致…IsMatch</summary>
		bool IsMatch(T anItem);
	}
}
