namespace TalvoTec.Core
{
	/// <summary>
	/// 2つの要素が等しいかどうかを判断するデリゲート。
	/// </summary>
	/// <returns>等しい場合は true。</returns>
	public delegate bool EqualityComparison<T>(T anItem1, T anItem2);

	/// <summary>
	/// リストの各要素に行う処理のデリゲート。次に処理する位置は anIndex を書き換えて変更できる。
	/// </summary>
	public delegate void Enumerate<T>(T anItem, ref int anIndex);

	/// <summary>
	/// 行列の各セルに行う処理のデリゲート。セルの値と次に処理する位置 (x, y) を書き換えられる。
	/// </summary>
	public delegate void MatrixEnumerate<T>(ref T aCell, ref int anX, ref int anY);
}
