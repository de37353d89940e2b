/*
 * Converts between colour data and System.Drawing bitmaps. Colour text and colour-name grids are
 * turned into Color arrays through TalvoTecColorUtility and painted pixel by pixel.
 * CreateColorNameMapText goes the other way, writing each pixel's short colour name, so a bitmap
 * can be shown as text in failure messages. Other helpers fill a bitmap with one colour, paint a
 * 0/1 dot map, copy a colour grid onto an existing bitmap and scale a bitmap. Maps are indexed
 * [row, column], which becomes (x = column, y = row) for SetPixel and GetPixel.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using TalvoTec.Framework;
using static TalvoTec.Framework.Expects;

namespace TalvoTec.Core
{
	/// <summary>
	/// <see cref="Bitmap"/>の操作に関する関連機能を提供します.
	/// </summary>
	internal static class TalvoTecBitmapUtility
	{
		/// <summary>
		/// 指定したトークンを含む文字列から、<see cref="Bitmap"/>を生成して返します.
		/// </summary>
		/// <param name="aColorMapText">色配列を表現する文字列</param>
		public static Bitmap CreateBitmap(string aColorMapText)
		{
			ForArgument.That(aColorMapText, "aColorMapText").HasCharacterByTrimmed();

			// Text on one line becomes a bitmap one pixel high. Multi-line text is parsed into a
			// two-dimensional colour map and painted through the Color[,] overload.
			if(Judges.That(aColorMapText).IsSingleLine)
			{
				return CreateLineBitmap(TalvoTecColorUtility.CreateColorLineMapFromText(aColorMapText));
			}
			else
			{
				return CreateBitmap(TalvoTecColorUtility.CreateColorMapFromText(aColorMapText));
			}
		}

		/// <summary>
		/// <see cref="Bitmap"/>を色名から生成して返します.
		/// </summary>
		/// <param name="aColorNameMap">色名の情報</param>
		public static Bitmap CreateBitmap(string[,] aColorNameMap)
		{
			ForArgument.That(aColorNameMap, "aColorNameMap").Rank.Is(2);

			// The colour grid keeps the name grid's shape, and each name is resolved on its own.
			var aColorMap = new Color[aColorNameMap.GetLength(0), aColorNameMap.GetLength(1)];

			for(int aRowIndex = 0, aMapLength = aColorMap.GetLength(0), aColumnLength = aColorMap.GetLength(1); aRowIndex < aMapLength; aRowIndex++)
			{
				for(int aColumnIndex = 0; aColumnIndex < aColumnLength; aColumnIndex++)
				{
					aColorMap[aRowIndex, aColumnIndex] = TalvoTecColorUtility.GetColorFromOmmitedName(aColorNameMap[aRowIndex, aColumnIndex]);
				}
			}

			return CreateBitmap(aColorMap);
		}

		/// <summary>
		/// <see cref="Bitmap"/>を<see cref="Color"/>配列から返します.
		/// </summary>
		/// <param name="aColorMap">色の地図情報</param>
		public static Bitmap CreateBitmap(Color[,] aColorMap)
		{
			ForArgument.That(aColorMap, "aColorMap").Rank.IsTwo();

			// Dimension 1 is the width and dimension 0 the height, so a Color[2,3] map gives a
			// bitmap 3 pixels wide and 2 high.
			int aMapWidth = aColorMap.GetLength(1);
			int aMapHeight = aColorMap.GetLength(0);
			var aBitmap = new Bitmap(aMapWidth, aMapHeight);

			for(int aRowIndex = 0; aRowIndex < aMapHeight; aRowIndex++)
			{
				for(int aColumnIndex = 0; aColumnIndex < aMapWidth; aColumnIndex++)
				{
					// SetPixel takes x before y, so the column index is passed first.
					aBitmap.SetPixel(aColumnIndex, aRowIndex, aColorMap[aRowIndex, aColumnIndex]);
				}
			}
			return aBitmap;
		}

		/// <summary>
		/// 横方向一列のカラーbitmapを生成して、返します.
		/// </summary>
		/// <param name="aLineColors">一列に並べる色</param>
		public static Bitmap CreateLineBitmap(Color[] aLineColors)
		{
			ForArgument.That(aLineColors, "aLineColors").Rank.IsOne();

			// The height is fixed at 1 and the width is the array length; element i goes to pixel
			// (i, 0).
			var aBitmap = new Bitmap(aLineColors.GetLength(0), 1);
			for(int aIndex = 0; aIndex < aLineColors.GetLength(0); aIndex++)
			{
				aBitmap.SetPixel(aIndex, 0, aLineColors[aIndex]);

			}
			return aBitmap;
		}

		/// <summary>
		/// <see cref="Bitmap"/>の色名の地図を、文字列で作成して返します.
		/// </summary>
		/// <param name="aBitmap">対象の<see cref="Bitmap"/></param>
		public static string CreateColorNameMapText(Bitmap aBitmap)
		{
			ForArgument.That(aBitmap, "aBitmap").InstanceIsCreated();
			
			// A bitmap that fails this size check yields an empty string rather than a name map.
			if(!Judges.That(aBitmap).Size.WidthAndHeightIsGreaterThanMinus)return string.Empty;

			var aSourceSb = new StringBuilder();

			for(int aMapHeight = aBitmap.Height, aMapWidth = aBitmap.Width, aHeightIndex = 0; aHeightIndex < aMapHeight; aHeightIndex++)
			{
				for(int aWidthIndex = 0; aWidthIndex < aMapWidth; aWidthIndex++)
				{
					// Each name is followed by a space, so a two-pixel row first reads as two
					// names with a trailing space.
					aSourceSb.Append(TalvoTecColorUtility.GetOmmitedColorName(aBitmap.GetPixel(aWidthIndex, aHeightIndex)) + " ");
				}
				// Rebuilding the builder from all but its last character drops the space after
				// this row's last name. Earlier rows are untouched because they end in a line
				// break.
				aSourceSb = new StringBuilder(aSourceSb.ToString(0, aSourceSb.Length - 1));
				aSourceSb.AppendLine();
			}

			// The line break after the last row is cut off, so a 2x2 bitmap yields two lines of
			// two space-separated names with no trailing newline.
			if(aSourceSb.Length == 0)
				return aSourceSb.ToString();
			else
				return aSourceSb.ToString(0, aSourceSb.Length - Environment.NewLine.Length);
		}
		
		/// <summary>
		/// 単色のビットマップを<see cref="Bitmap"/>を返します.
		/// </summary>
		/// <param name="aSize">ビットマップのサイズ</param>
		/// <param name="aColor">ビットマップの色</param>
		public static Bitmap CreateMonochromeBitmap(Size aSize, Color aColor)
		{
			Bitmap aResultBitmap = new Bitmap(aSize.Width, aSize.Height);

			using(Graphics aGraphic = Graphics.FromImage(aResultBitmap))
			using(SolidBrush aBrush = new SolidBrush(aColor))
			{
				// The fill covers the whole image with the given colour.
				aGraphic.FillRectangle(aBrush, 0, 0, aResultBitmap.Width, aResultBitmap.Height);
			}

			return aResultBitmap;
		}

		/// <summary>
		/// dotを配置した<see cref="Bitmap"/>を返します.
		/// 描画部分は、1であり、0の部分は透過する描画のマップを<paramref name="aDotMap"/>に渡します.
		/// </summary>
		/// <param name="aDotMap">ドットマップ情報</param>
		/// <param name="aDotColor">ドットの色</param>
		public static Bitmap CreateDotBitmap(int[,] aDotMap, Color aDotColor)
		{
			ForArgument.That(aDotMap, "aDotMap").Rank.IsTwo();
			ForArgument.That(aDotColor, "aDotColor").IsNotNull();

			int aMapWidth = aDotMap.GetLength(1);
			int aMapHeight = aDotMap.GetLength(0);

			var aBitmap = new Bitmap(aMapWidth, aMapHeight);

			// An empty dot colour returns the new bitmap unpainted but at the map's full size.
			if(aDotColor == Color.Empty)return aBitmap;

			for(int aRowIndex = 0; aRowIndex < aMapHeight; aRowIndex++)
			{
				for(int aColumnIndex = 0; aColumnIndex < aMapWidth; aColumnIndex++)
				{
					// Only cells holding exactly 1 are painted; 0 or any other value leaves the
					// pixel as it was created.
					if(aDotMap[aRowIndex, aColumnIndex] ==1)
					{
						aBitmap.SetPixel(aColumnIndex, aRowIndex, aDotColor);
					}
				}
			}
			return aBitmap;
		}
		
		/// <summary>
		/// ドットの操作関連機能です。
		/// </summary>
		public static void DrawDots(Bitmap aBitmap, Color[,] aColorMap)
		{
			// Passes true, so every cell is written, including cells holding Color.Empty.
			DrawDots(aBitmap, aColorMap, true);
		}

		/// <summary>
		/// ドットの操作関連機能です。
		/// </summary>
		public static void DrawDots(Bitmap aBitmap, Color[,] aColorMap, bool isDrawEmptyColor)
		{
			ForArgument.That(aBitmap, "aBitmap").IsNotNull();
			ForArgument.That(aColorMap, "aColorMap").Rank.Is(2);

			// Both limits take the smaller of the map size and the bitmap size. For example, a 5x5
			// map on a 3x3 bitmap paints only its top-left 3x3 cells.
			int aWidthMax = Math.Min(aColorMap.GetLength(1), aBitmap.Width);
			// The map is indexed [height, width]; cells outside the bitmap are skipped.
			for(int aHeightIndex = 0, aHeightMax = Math.Min(aColorMap.GetLength(0), aBitmap.Height); aHeightIndex < aHeightMax; aHeightIndex++)
			for(int aWidthIndex = 0; aWidthIndex < aWidthMax; aWidthIndex++)
			{
				Color aColor = aColorMap[aHeightIndex, aWidthIndex];
				if(isDrawEmptyColor)
				{
					aBitmap.SetPixel(aWidthIndex, aHeightIndex, aColorMap[aHeightIndex, aWidthIndex]);
				}
				else
				{
					// With the flag false, cells that IsEqual reports as Color.Empty are skipped
					// and the bitmap keeps its existing pixel, so a sparse map can be laid over an
					// image.
					if(!aColor.IsEqual(Color.Empty))
						aBitmap.SetPixel(aWidthIndex, aHeightIndex, aColorMap[aHeightIndex, aWidthIndex]);
				}
			}
		}

		/// <summary>
		/// 指定された比率に応じて、指定された補足方法で拡大してBitmapを返します.
		/// </summary>
		/// <param name="aSourceBitmap">対象Bitmap</param>
		/// <param name="aRatio">比率</param>
		/// <param name="anInterpolationMode">補足する方法</param>
		public static Bitmap Resize(Bitmap aSourceBitmap, int aRatio, InterpolationMode anInterpolationMode)
		{
			// The integer ratio is converted and handled by the float overload, so 2 doubles both
			// sides.
			return Resize(aSourceBitmap, (float)aRatio, anInterpolationMode);
		}

		/// <summary>
		/// 指定された比率に応じて、指定された補足方法で拡大してBitmapを返します.
		/// 比率は、マイナスを指定しないでください。
		/// </summary>
		/// <param name="aSourceBitmap">対象Bitmap</param>
		/// <param name="aRatio">比率</param>
		/// <param name="anInterpolationMode">補足する方法</param>
		public static Bitmap Resize(Bitmap aSourceBitmap, float aRatio, InterpolationMode anInterpolationMode)
		{
			ForArgument.That(aSourceBitmap, "aSourceBitmap").InstanceIsCreated();

			float aSourceWidth = aSourceBitmap.Width;
			float aSourceHeight = aSourceBitmap.Height;

			float aResultWidth = aSourceWidth * aRatio;
			float aResultHeight = aSourceHeight * aRatio;
			// Sizes are truncated toward zero; for example a 3x3 source at ratio 1.5 gives 4x4,
			// and a ratio that yields zero makes the Bitmap constructor throw.
			// An indexed pixel format, which Graphics cannot draw on, becomes 32-bit ARGB.
			var aResultBitmap = new Bitmap(
				(int)aResultWidth,
				(int)aResultHeight,
				(aSourceBitmap.PixelFormat & PixelFormat.Indexed) != 0 ? PixelFormat.Format32bppArgb : aSourceBitmap.PixelFormat);

			using(Graphics aGraphic = Graphics.FromImage(aResultBitmap))
			{
				// Smoothing is off and the caller's interpolation mode decides how source pixels
				// are blended; NearestNeighbor keeps hard pixel edges.
				aGraphic.SmoothingMode = SmoothingMode.None;
				aGraphic.InterpolationMode = anInterpolationMode;
				// The destination rectangle uses the untruncated float size. At ratio 1.5 on a 3x3
				// source, the image is drawn 4.5 pixels wide into the 4x4 bitmap and the last half
				// pixel is clipped.
				aGraphic.DrawImage(aSourceBitmap, new RectangleF(0, 0, aResultWidth, aResultHeight));
			}

			return aResultBitmap;
		}
	}
}
