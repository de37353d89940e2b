using System.Drawing;
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using TalvoTec.Framework;

namespace TalvoTec.Core
{
    /// <summary>
    /// <see cref="System.Drawing.Bitmap"/>を操作するためのユーティリティクラスです。
    /// </summary>
    /// <example>
    ///		<para>簡易なビットマップ生成が行えます。</para>
    ///		<code>
    /// BitmapUtility.CreateBitmap(
    /// "BWBWBW\r\n" +
    /// "WBWBWB\r\n" +
    /// "BWBWBW\r\n" +
    /// "WBWBWB" ).
    ///     Save( "Mono.png", ImageFormat.Bmp );
    ///		</code>
    /// </example>
    /// <changeLog>
    ///     <change v="1.0.2.1" day="2006/01/09">ShiftJISをデフォルトにしました。</change>
    /// <change v="1.1.0.0" day="2006/04/18">Coreに移動しました。</change>
    /// <change v="1.1.2.0" day="2006/09/21">多段ボカシ機能を追加しました。</change>
    /// </changeLog>
    internal static class BitmapUtility
    {
        /// <summary>
        /// 指定した色配列から<see cref="Bitmap"/>クラスを生成します。
        /// </summary>
        /// <param name="aColorMapText">0と同一ピクセル毎に改行されたテキスト。初期値は"B" とします。例- 0 B B B W 0 0 B B B W 0 0 B B B W -</param>
        /// <returns><paramref name="aColorMapText" />で生成した<see cref="Bitmap" />。</returns>
        /// <remarks>aColorMapTextに指定された0は省略記法です。今後アセンブリ探索で参照可能な<see cref="string"/>、<see cref="int"/>と<see cref="double"/>ぽ型の初期化情報として流用するかもしれません。</remarks>
        public static Bitmap CreateBitmap(string aColorMapText)
        {
            Expects.ForArgument.That(aColorMapText, "aColorMapText").HasCharacterByTrimmed();

            // A string with no line break becomes a bitmap one pixel high; all other text goes
            // through the two-dimensional map overload.
            if (Judges.That(aColorMapText).IsSingleLine)
            {
                return CreateLineBitmap(TalvoTecColorUtility.CreateColorLineMapFromText(aColorMapText));
            }

            return CreateBitmap(TalvoTecColorUtility.CreateColorMapFromText(aColorMapText));
        }

        /// <summary>
        /// 指定した色配列から<see cref="Bitmap"/>クラスを生成します。
        /// </summary>
        /// <param name="aColorNameMap">配列の各要素に同ピクセルの色名を持つ配列。</param>
        /// <returns>配列に沿ったピクセルを持つ<see cref="Bitmap"/>。</returns>
        public static Bitmap CreateBitmap(string[,] aColorNameMap)
        {
            Expects.ForArgument.That(aColorNameMap, "aColorNameMap").Rank.IsTwo();

            // Rows come from dimension 0 and columns from dimension 1, so a 2×3 map gives a bitmap
            // 3 wide and 2 high.
            Color[,] targetMap = new Color[aColorNameMap.GetLength(0), aColorNameMap.GetLength(1)];

            int width = targetMap.GetLength(1);
            int height = targetMap.GetLength(0);

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // The ref local writes the converted colour straight into the array cell,
                    // without a copy to store back.
                    ref Color cc = ref targetMap[y, x];
                    cc = TalvoTecColorUtility.GetColorFromOmmitedName(aColorNameMap[y, x]);
                }
            }

            return CreateBitmap(targetMap);
        }

        /// <summary>
        /// 指定した色配列から<see cref="Bitmap"/>クラスを生成します。
        /// </summary>
        /// <param name="aColorMap">配列の各要素に同ピクセルの色名を持つ配列。</param>
        /// <returns>配列に沿ったピクセルを持つ<see cref="Bitmap"/>。</returns>
        public static Bitmap CreateBitmap(Color[,] aColorMap)
        {
            Expects.ForArgument.That(aColorMap, "aColorMap").Rank.IsTwo();

            int width = aColorMap.GetLength(1);
            int height = aColorMap.GetLength(0);
            Bitmap targetBitmap = new Bitmap(width, height);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // SetPixel takes (x, y) but the array is indexed [y, x], so the swap here is
                    // deliberate.
                    targetBitmap.SetPixel(x, y, aColorMap[y, x]);
                }
            }

            return targetBitmap;
        }

        /// <summary>
        /// 指定した非圧縮ビットマップ用の色配列から<see cref="Bitmap"/>クラスを生成します。
        /// </summary>
        /// <param name="aLineColors">配列の左端から右端の順にピクセルを持つ配列。</param>
        /// <returns>配列の1次元のみに沿ったピクセルを持つ<see cref="Bitmap"/>。</returns>
        /// <remarks>このビットマップは圧縮され1ピクセルの高さを持ったビットマップとして表現されます。</remarks>
        public static Bitmap CreateLineBitmap(Color[] aLineColors)
        {
            Expects.ForArgument.That(aLineColors, "aLineColors").Rank.Is(1);

            // Width equals the array length and height is fixed at 1; five colours give a 5×1
            // bitmap.
            Bitmap targetBitmap = new Bitmap(aLineColors.GetLength(0), 1);
            for (int x = 0; x < aLineColors.GetLength(0); x++)
            {
                targetBitmap.SetPixel(x, 0, aLineColors[x]);
            }

            return targetBitmap;
        }

        /// <summary>
        /// 指定した<see cref="Bitmap"/>から色名配列に最適化された文字列を生成します。
        /// </summary>
        /// <param name="aBitmap"><see cref="Bitmap"/>。</param>
        /// <returns>指定した<see cref="Bitmap"/>を等変換する文字列。</returns>
        /// <remarks>
        ///		このメソッドで生成した文字列は<see cref="CreateBitmap(string)"/>を使用して等変換できることが保障されています。
        /// </remarks>
        public static string CreateColorNameMapText(Bitmap aBitmap)
        {
            Expects.ForArgument.That(aBitmap, "aBitmap").InstanceIsCreated();

            // A bitmap with no pixels turns into an empty string, before any trailing separator is
            // cut off.
            if (aBitmap.Width <= 0 || aBitmap.Height <= 0)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            for (int y = 0; y < aBitmap.Height; y++)
            {
                for (int x = 0; x < aBitmap.Width; x++)
                {
                    // Each pixel name gets a trailing space; the loop below cuts the last one off
                    // each row.
                    sb.Append(TalvoTecColorUtility.GetOmmitedColorName(aBitmap.GetPixel(x, y)) + " ");
                }
                // Drops the space after the last pixel of the row. This relies on the row having
                // at least one pixel, which the width check above makes sure of.
                sb = new StringBuilder(sb.ToString(0, sb.Length - 1));
                sb.AppendLine();
            }

            if (sb.Length == 0)
            {
                return sb.ToString();
            }

            // Removes the final line break, so a 2×2 bitmap gives "a b" + NewLine + "c d" with
            // nothing after it.
            return sb.ToString(0, sb.Length - Environment.NewLine.Length);
        }

        /// <summary>
        /// 単色の四角形を生成します。
        /// </summary>
        /// <param name="aSize">生成する単色四角形のサイズ。</param>
        /// <param name="aColor">単色四角形の色。</param>
        /// <returns>指定したサイズで指定した色の単色四角形。</returns>
        public static Bitmap CreateMonochromeBitmap(Size aSize, Color aColor)
        {
            Bitmap target = new Bitmap(aSize.Width, aSize.Height);

            using (Graphics g = Graphics.FromImage(target))
            using (SolidBrush brush = new SolidBrush(aColor))
            {
                g.FillRectangle(brush, 0, 0, target.Width, target.Height);
            }

            return target;
        }

        /// <summary>
        /// 配列を参照して点を描いた<see cref="Bitmap"/>を生成します。
        /// </summary>
        /// <param name="aDotMap">描かれる点は1。空白は0として表現しする2次元配列。</param>
        /// <param name="aDotColor">点を描く色。</param>
        /// <returns>指定した色で点を描いた<see cref="Bitmap"/>。</returns>
        public static Bitmap CreateDotBitmap(int[,] aDotMap, Color aDotColor)
        {
            Expects.ForArgument.That(aDotMap, "aDotMap").Rank.Is(2);
            Expects.ForArgument.That(aDotColor, "aDotColor").IsNotNull();

            int width = aDotMap.GetLength(1);
            int height = aDotMap.GetLength(0);
            Bitmap target = new Bitmap(width, height);
            // An empty colour leaves the new bitmap as it was created; only cells equal to exactly
            // 1 are painted, and every other value is skipped.
            if (aDotColor == Color.Empty) return target;

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    if (aDotMap[y, x] == 1) target.SetPixel(x, y, aDotColor);
                }
            }

            return target;
        }

        /// <summary>
        /// 指定した色配列の情報を指定した<see cref="Bitmap"/>の色情報に追加描画します。
        /// </summary>
        /// <param name="aBitmap">ピクセルを塗りつぶす対象の<see cref="Bitmap"/>。</param>
        /// <param name="aColorMap"><paramref name="aBitmap"/>を塗る色が絶対座標で設定された<see cref="Color"/>の配列。</param>
        /// <remarks>aColorMapの座標にBitmapがないピクセルは描画されません。</remarks>
        public static void DrawDots(Bitmap aBitmap, Color[,] aColorMap)
        {
            // The short overload writes every cell, Color.Empty included.
            DrawDots(aBitmap, aColorMap, true);
        }

        /// <summary>
        /// 指定した色配列の情報を指定した<see cref="Bitmap"/>の色情報に追加描画します。
        /// </summary>
        /// <param name="aBitmap">ピクセルを塗りつぶす対象の<see cref="Bitmap"/>。</param>
        /// <param name="aColorMap"><paramref name="aBitmap"/>を塗る色が絶対座標で設定された<see cref="Color"/>の配列。</param>
        /// <param name="isDrawEmptyColor">空の色を割り当てたピクセルも描画する場合はtrue、重ねて描画しない場合はfalse。</param>
        /// <remarks>aColorMapの座標にBitmapがないピクセルは描画されません。</remarks>
        public static void DrawDots(Bitmap aBitmap, Color[,] aColorMap, bool isDrawEmptyColor)
        {
            Expects.ForArgument.That(aBitmap, "aBitmap").IsNotNull();
            Expects.ForArgument.That(aColorMap, "aColorMap").Rank.Is(2);

            // Cells of the colour map outside the bitmap are skipped.
            int width = Math.Min(aColorMap.GetLength(1), aBitmap.Width);
            int height = Math.Min(aColorMap.GetLength(0), aBitmap.Height);

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    Color target = aColorMap[y, x];
                    if (isDrawEmptyColor) aBitmap.SetPixel(x, y, aColorMap[y, x]);
                    else if (!TalvoTecColorUtility.IsEqual(target, Color.Empty)) aBitmap.SetPixel(x, y, aColorMap[y, x]);
                }
            }
        }

        /// <summary>
        /// 指定した<see cref="Bitmap"/>のサイズを変更します。
        /// </summary>
        /// <param name="aSourceBitmap">サイズを変更する元となる<see cref="Bitmap"/>。</param>
        /// <param name="aRatio">X方向とY方向の拡大率。</param>
        /// <param name="anInterpolationMode">拡大時にどのように縮小/拡大するかを設定する値。</param>
        /// <returns>サイズが変更された<see cref="Bitmap"/>。</returns>
        public static Bitmap Resize(Bitmap aSourceBitmap, int aRatio, InterpolationMode anInterpolationMode)
        {
            return Resize(aSourceBitmap, (float)aRatio, anInterpolationMode);
        }

        ///<overloads>
        ///	 <summary>
        ///	指定した<see cref="Bitmap"/>のサイズを変更します。
        /// </summary>
        /// </overloads>
        /// <summary>
        /// 指定した<see cref="Bitmap"/>のサイズを変更します。
        /// </summary>
        /// <param name="aSourceBitmap">サイズを変更する元となる<see cref="Bitmap"/>。</param>
        /// <param name="aRatio">X方向とY方向の拡大率。</param>
        /// <param name="anInterpolationMode">拡大時にどのように縮小/拡大するかを設定する値。</param>
        /// <returns>サイズが変更された<see cref="Bitmap"/>。</returns>
        public static Bitmap Resize(Bitmap aSourceBitmap, float aRatio, InterpolationMode anInterpolationMode)
        {
            if (aSourceBitmap == null)
            {
                throw new ArgumentNullException("aSourceBitmap");
            }

            // Sizes are cut down to whole pixels further on: a 3×3 bitmap at ratio 1.5 gives 4.5,
            // so the target is 4×4 while the draw rectangle stays 4.5.
            float morphedWidth = aSourceBitmap.Width * aRatio;
            float morphedHeight = aSourceBitmap.Height * aRatio;
            // The source pixel format is kept, but an indexed one, which Graphics cannot draw on,
            // becomes 32-bit ARGB; a ratio that yields zero width or height makes the Bitmap
            // constructor throw.
            Bitmap morphedBitmap = new Bitmap((int)morphedWidth, (int)morphedHeight, (aSourceBitmap.PixelFormat & PixelFormat.Indexed) != 0 ? PixelFormat.Format32bppArgb : aSourceBitmap.PixelFormat);
            using (Graphics g = Graphics.FromImage(morphedBitmap))
            {
                // Turning off smoothing lets the chosen interpolation mode alone decide how edges
                // look, for example nearest-neighbour for sharp pixel art.
                g.SmoothingMode = SmoothingMode.None;
                g.InterpolationMode = anInterpolationMode;

                g.DrawImage(aSourceBitmap, new RectangleF(0, 0, morphedWidth, morphedHeight));
            }
            return morphedBitmap;
        }
    }
}
