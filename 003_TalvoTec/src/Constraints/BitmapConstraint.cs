/*
 * Turns checks on a Bitmap into pass-or-fail assertions by asking a BitmapJudge for a bool and
 * calling OnFailed when the answer is false. Size, the four corner properties and Coordinates each
 * wrap one part of the judge (the size, a corner colour or a given pixel's colour) in a new child
 * constraint. Each child is handed to BindFailedEvent and then returned for further checks, so
 * every access builds a fresh child over the same judge.
 */
using System.Drawing;
using TalvoTec.Judgements;
using TalvoTec.Framework;

namespace TalvoTec.Constraints
{
   /// <summary>
   /// Bitmap の状態。
   /// </summary>
	public class BitmapConstraint : ObjectConstraint, IBitmapConstraint
	{
		#region フィールド

		/// <summary>
		/// Same object the base constructor receives, kept with its concrete type so bitmap-only
		/// queries can reach it.
		/// </summary>
		private readonly BitmapJudge _bitmapJudge;
		
		#endregion

		/// <summary>
		/// Builds the judge from the bitmap and its display name, then defers to the internal
		/// constructor.
		/// </summary>
		public BitmapConstraint(Bitmap aTargetBitmap, string aTargetName)
			: this(new BitmapJudge(aTargetBitmap, aTargetName))
		{

		}

		/// <summary>
		/// Used by the public constructor and by in-assembly code that already holds a BitmapJudge.
		/// </summary>
		internal BitmapConstraint(BitmapJudge aJudge)
			: base(aJudge)
		{
			_bitmapJudge = aJudge;
		}


		#region プロパティ

		public ISizeConstraint Size
		{
			get
			{
				// A new SizeConstraint is built on each access, and BindFailedEvent is called
				// before it is returned, so checks made on it are bound from the start.
				var result = new SizeConstraint(BitmapJudge.Size);
				BindFailedEvent(result);
				return result;
			}
		}

		public IColorConstraint TopLeft
		{
			get
			{
				// The four corner properties follow one pattern and differ only in which corner
				// judge they wrap.
				var result = new ColorConstraint(BitmapJudge.TopLeft);
				BindFailedEvent(result);
				return result;
			}
		}

		public IColorConstraint TopRight
		{
			get
			{
				var result = new ColorConstraint(BitmapJudge.TopRight);
				BindFailedEvent(result);
				return result;
			}
		}

		public IColorConstraint BottomLeft
		{
			get
			{
				var result = new ColorConstraint(BitmapJudge.BottomLeft);
				BindFailedEvent(result);
				return result;
			}
		}

		public IColorConstraint BottomRight
		{
			get
			{
				var result = new ColorConstraint(BitmapJudge.BottomRight);
				BindFailedEvent(result);
				return result;
			}
		}

      /// <summary>
      /// 制約オブジェクトのターゲット
      /// </summary>
		protected BitmapJudge BitmapJudge
		{
			get { return _bitmapJudge; }
		}

		#endregion


      #region パブリック メソッド
      /// <summary>
      /// 指定の座標にいる
      /// </summary>
      public IColorConstraint Coordinates(int aX, int aY)
      {
         // Only packs the two ints into a Point, so (3, 5) checks the same pixel as
         // Coordinates(new Point(3, 5)).
         return this.Coordinates(new Point(aX, aY));
      }

      /// <summary>
      /// 指定の座標にいる
      /// </summary>
      public IColorConstraint Coordinates(Point aTargetLocation)
      {
         var result = new ColorConstraint(BitmapJudge.Coordinates(aTargetLocation));
         this.BindFailedEvent(result);
         return result;
      }

      /// <summary>
      /// 指定のカラーが四隅であることが期待される
      /// </summary>
      public void CornerIs(Color anExpectedColor)
      {
         // A passing check returns early; a false result from the judge ends in a single OnFailed
         // call.
         if (BitmapJudge.CornerIs(anExpectedColor)) return;
         OnFailed();
      }


      /// <summary>
      /// 指定のテキストマップにあっていることを期待する。
      /// </summary>
      public void IsEquivalentTo(string aColorMapText)
      {
         // The four IsEquivalentTo overloads differ only in how the expected map is given; the
         // matching itself is left to the judge.
         if (BitmapJudge.IsEquivalentTo(aColorMapText)) return;
         OnFailed();
      }

      /// <summary>
      /// 指定のマップに一致していることを期待する。
      /// </summary>
      public void IsEquivalentTo(string[,] aColorNameMap)
      {
         if (BitmapJudge.IsEquivalentTo(aColorNameMap)) return;
         OnFailed();
      }

      /// <summary>
      /// 指定の色の配列に一致していることを期待する。
      /// </summary>
      public void IsEquivalentTo(Color[,] aColorMap)
      {
         if (BitmapJudge.IsEquivalentTo(aColorMap)) return;
         OnFailed();
      }

      /// <summary>
      /// 指定のBitmapに一致していることを期待する。 色、エリアサイズは完全に一致するものとする。
      /// </summary>
      public void IsEquivalentTo(Bitmap anExpectedBitmap)
      {
         if (BitmapJudge.IsEquivalentTo(anExpectedBitmap)) return;
         OnFailed();
      }


      /// <summary>
      /// 横一列に並んだ色の配列に合致していることを期待する。
      /// </summary>
      public void IsEquivalentToRelativeLineMap(Color[] aColorLineMap)
      {
         if (BitmapJudge.IsEquivalentToRelativeLineMap(aColorLineMap)) return;
         OnFailed();
      }


      /// <summary>
      /// テキスト化された対象のBitmapの色の配当に含まれているかどうかを相対評価します。
      /// </summary>
      public void IsEquivalentToRelativeMap(string aColorMapText)
      {
         if (BitmapJudge.IsEquivalentToRelativeMap(aColorMapText)) return;
         OnFailed();
      }

      /// <summary>
      /// 指定の色の配置に対象のBitmapが含まれていることを期待する。
      /// </summary>
      public void IsEquivalentToRelativeMap(string[,] aColorNameMap)
      {
         if (BitmapJudge.IsEquivalentToRelativeMap(aColorNameMap)) return;
         OnFailed();
      }

      /// <summary>
      /// 指定の色の配置に対象のBitmapが含まれていることを相対評価によって期待する。
      /// </summary>
      public void IsEquivalentToRelativeMap(Color[,] aColorMap)
      {
         if (BitmapJudge.IsEquivalentToRelativeMap(aColorMap)) return;
         OnFailed();
      }      
      #endregion
   }
}
