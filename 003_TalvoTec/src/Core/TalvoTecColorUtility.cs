/*
 * Turns colour text into System.Drawing colours and back. The short codes r, g and b and a few
 * empty markers stand for common colours; "#" text goes through ColorTranslator.FromHtml, and
 * other names through Color.FromName. Space-separated lines, tab- or space-separated text grids,
 * string arrays and bitmaps become colour arrays. GetOmmitedColorName writes the short form that
 * GetColorFromOmmitedName reads back. Smaller helpers compare RGB values, make grey or inverted
 * colours and clamp channel sums.
 */
using System;
using System.Drawing;

using TalvoTec.Framework;

namespace TalvoTec.Core {

    internal static class TalvoTecColorUtility {

        #region 生成

        /// <summary>
        /// 色を生成します。
        /// </summary>
        public static Color CreateColor( string aColorName ) {
            // The argument check runs on the untrimmed text and only the comparisons below trim
            // it, so " R " becomes Red while " #FF0000" fails the StartsWith test and goes to
            // FromName.
            Expects.ForArgument.That( aColorName , "aColorName" ).HasCharacterByTrimmed();

            Color ret ;

            // Shorthands are compared trimmed and lowercased; "#RRGGBB" text is read as that
            // colour, and other names go to FromName untrimmed. FromName does not throw on an
            // unknown name; it returns a colour whose ARGB is zero.
            if( aColorName.Trim().ToLower() == "r" ){
                ret = Color.Red;
            }else if( aColorName.Trim().ToLower() == "b" ){
                ret = Color.Blue;
            }else if( aColorName.Trim().ToLower() == "g" ){
                ret = Color.Green;
            }else if( aColorName.Trim().ToLower() == "." || aColorName.Trim().ToLower() == "-" || aColorName.Trim().ToLower() == "0" ){
                ret = Color.Empty;
            }else{
                ret = aColorName.StartsWith( "#" ) ? ColorTranslator.FromHtml( aColorName ) : Color.FromName( aColorName );
            }

            return ret ;
        }

        public static Color[] CreateLineColors( string aColorLineMapText ) {
            Expects.ForArgument.That(aColorLineMapText,"aColorLineMapText").IsNotEmptyByTrimmed();

            // Blank entries from the split are removed in a first pass, so the array below is
            // sized to real names only.
            ListModel<string> names = new ListModel<string>(StringUtility.Split(aColorLineMapText," "));
            names.Enumerate(delegate(string anItem,ref int anIndex){
                if( Judges.That(anItem).IsEmptyByTrimmed){
                    names.RemoveAt( anIndex );
                }
            });

            Color[] ret = new Color[names.Count];

            names.Enumerate(delegate(string anItem,ref int anIndex){

                // Each kept name goes through CreateColor, so "-" and trimmed shorthands apply
                // here, unlike in the grid methods.
                ret[anIndex] = CreateColor(anItem);
                                  
            });

            return ret;
        }

        public static Color[,] CreateColorMap( string[,] aColorNameMap ) {
            Expects.ForArgument.That(aColorNameMap,"aColorNameMap").Rank.Is( 2 );

            // Dimensions are copied as given, so ret[x,y] matches aColorNameMap[x,y], with x on
            // the first dimension.
            Color[,] ret = new Color[aColorNameMap.GetLength(0),aColorNameMap.GetLength(1)];
            for( int y = 0 ; y < aColorNameMap.GetLength(1) ; y++ ){
                for( int x = 0 ; x < aColorNameMap.GetLength(0) ; x++ ){
                    // Cells are read with GetColorFromOmmitedName, the reader that matches
                    // GetOmmitedColorName output.
                    ret[x,y] = GetColorFromOmmitedName( aColorNameMap[x,y] );
                }            
            }
            return ret;
        }

        /// <summary>
        /// A bitmap 3 pixels wide and 2 high gives Color[2,3].
        /// </summary>
        public static Color[,] CreateColorMap( Bitmap aBitmap ) {
            Expects.ForArgument.That(aBitmap,"aBitmap").IsNotNull();

            // Indexed [row,column]: the loop variable x walks columns and y walks rows, so
            // ret[y,x] is the pixel at column x, row y.
            Color[,] ret = new Color[aBitmap.Height,aBitmap.Width];
            for( int x = 0 ; x < aBitmap.Width ; x++ ){
                for( int y = 0 ; y < aBitmap.Height ; y++ ){
                    ret[y,x] = aBitmap.GetPixel(x,y);
                }            
            }
            return ret;
        }

        /// <summary>
        /// このクラスのToStringで生成される文字列から色のビットマップを生成します。
        /// </summary>
        public static Color[] CreateColorLineMapFromText( string aColorLineMap ) {
            Expects.ForArgument.That(aColorLineMap,"aColorLineMap").IsNotEmptyByTrimmed();

            string[] tokens = StringUtility.Split( aColorLineMap , " " );
            // The array has one slot per token, blank ones included. Where the split yields a
            // blank token, its slot stays at default(Color), which equals Color.Empty, whereas
            // CreateLineColors would drop that token.
            Color[] retColors = new  Color[ tokens.GetLength(0) ];
            for( int i = 0 ; i < tokens.GetLength(0) ; i++ ){
                if( Judges.That(tokens[i]).IsNotEmptyByTrimmed){
                    retColors[i] = CreateColor( tokens[i] );
                }
            }
            return retColors;
        }

        public static Color[,] CreateColorMapFromText( string aColorNameMap ) {
            Expects.ForArgument.That(aColorNameMap,"aColorNameMap").IsNotEmptyByTrimmed();

            // Line breaks are passed through ToEnvironmentNewLine before the split on
            // Environment.NewLine, so each line of the text becomes one row.
            ListModel<string> lines = new ListModel<string>(StringUtility.Split(StringUtility.ToEnvironmentNewLine(aColorNameMap),Environment.NewLine));

            ListModel<ListModel<string>> tokenedLines = new ListModel<ListModel<string>>();
            foreach( string line in lines ){
                ListModel<string> tokenedLine = new ListModel<string>();
                // The handler sets Cancel for any whitespace-only token passed to ItemValidating
                // while Apply adds the split tokens.
                tokenedLine.ItemValidating += delegate(object sender,ValidationEventArgs<string> e){
                    if(e.InputingItem.Trim().Length == 0 ){
                        e.Cancel = true ;
                    }
                };
                tokenedLine.Apply( StringUtility.Split( line ,new string[]{"\t"," "} ) );
                tokenedLines.Add( tokenedLine );
            }

            // The array is sized from the first row before the rows are compared; the check below
            // then throws ArgumentException if any row's count differs from the row before it.
            Color[,] retColors = new Color[tokenedLines.Count,tokenedLines[0].Count];

            tokenedLines.Enumerate(delegate( ListModel<string> anItem, ref int anIndex ){
                if( anIndex == 0 ){
                    return;
                }
                if( tokenedLines[anIndex-1].Count != anItem.Count){
                    throw new ArgumentException("指定された配列を表す文字列の行に含まれる要素数が全て一致していません。");
                }            
            });

            // The result is indexed [row,column]: "r g" over "b ." gives [0,0]=Red, [0,1]=Green,
            // [1,0]=Blue and [1,1]=Color.Empty.
            for( int i = 0 ; i < tokenedLines.Count ; i++ ){
                for( int j = 0 ; j < tokenedLines[0].Count ; j++ ){
                    retColors[i,j] = GetColorFromOmmitedName ( tokenedLines[i][j] );
                }
            }

            return retColors;
        }

        #endregion

        /// <summary>
        /// 色のRGBがすべて等しければtrue、それ以外ならfalseを返します。
        /// </summary>
        public static bool IsEqual( this Color aColor , Color anExpectedColor )
        {
            // Alpha is ignored, so Color.Empty (ARGB 0) equals opaque Color.Black because both
            // have R, G and B of 0.
            return ( aColor.R == anExpectedColor.R
                      && aColor.G == anExpectedColor.G
                      && aColor.B == anExpectedColor.B );
        }

        /// <summary>
        /// 色を混合します。
        /// </summary>
        [Obsolete("このメンバは動作が保証されていません。",true)]
        public static Color Mix( Color aColor1 , Color aColor2 ) {
            // Channels are summed as int and then clamped, e.g. (200,100,0) + (100,100,0) gives
            // (255,200,0). The Obsolete error flag makes any call fail to compile.
            int sumR = aColor1.R + aColor2.R;
            int sumG = aColor1.G + aColor2.G;
            int sumB = aColor1.B + aColor2.B;
            return Color.FromArgb( cordinateColorByte( sumR ),cordinateColorByte( sumG ),cordinateColorByte( sumB ));
        }

        /// <summary>
        /// グレースケールに変換した色を返します。
        /// </summary>
        public static Color ToGrayScale( Color aColor ) {
            // The weights add up to 1, so the sum stays within byte range before the cast
            // truncates it; Color.Red gives 255 × 0.299 = 76.245, stored as 76. The result is
            // opaque whatever the input alpha.
            byte val = (byte)(aColor.R * 0.299 +  aColor.G * 0.587 + aColor.B * 0.114);
            return Color.FromArgb( val , val , val);
        }

        /// <summary>
        /// 反転色を返します。
        /// </summary>
        public static Color ToReverse( Color aColor ) {
            int colorValue = aColor.ToArgb();
            // XOR with 0xFFFFFF flips the low 24 bits (R, G and B) and keeps alpha, so Red
            // 0xFFFF0000 becomes 0xFF00FFFF, which is cyan.
            colorValue = colorValue ^ 0xFFFFFF;
            return Color.FromArgb( colorValue );
        }

        /// <summary>
        /// ToStringの出力ルールに従って色を取得します。
        /// <para>r → Color.Red；b → Color.Blue；g → Color.Green;. 0 → Color.Empty</para>
        /// <para>それ以外の場合は、Name値からの変換のため名前が未定義なら例外が発生します。</para>
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException">aColorStringで指定した色の名称が不明な場合に発生します。</exception>
        public static Color GetColorFromOmmitedName( string aColorString ) {
            Asserts.ForArgument.That(aColorString,"aColorString").HasCharacterByTrimmed();

            // Unlike CreateColor, the input is not trimmed and "-" is not a shorthand, so " r"
            // goes to FromName; "#RRGGBB" text, as GetOmmitedColorName writes it, is read back
            // as that colour.
            if( aColorString.ToLower() == "r" ){
                return Color.Red;
            }else if( aColorString.ToLower() == "g" ){
                return Color.Green;
            }else if( aColorString.ToLower() == "b" ){
                return Color.Blue;
            }else if( aColorString == "." || aColorString == "0" ){
                return Color.Empty;
            }

            return aColorString.StartsWith( "#" ) ? ColorTranslator.FromHtml( aColorString ) : Color.FromName( aColorString );
        }

        public static string GetColorName( Color aColor ) {
            string ret = System.Drawing.ColorTranslator.ToHtml( aColor );

            // ToHtml gives an empty string for Color.Empty; known colours may come back as a name
            // and others as "#RRGGBB" without alpha.
            if( ret.Length == 0 ){
                return string.Empty;
            }

            return ret ;
        }

        /// <summary>
        /// 一般化された色名を取得します。Colorの名称を省略する場合に使用してください。
        /// <para>r → Red；b → Blue；g → Green;empty → .</para>
        /// <para>それ以外の場合は、ColorTranslator.ToHtmlで変換された文字列が返されます。</para>
        /// </summary>
        internal static string GetOmmitedColorName( Color aColor ){

            // Checks run in this order and IsEqual compares RGB only; "." is written for ARGB 0
            // (Color.Empty) alone, so opaque black keeps its own value.
            if( IsEqual( aColor , Color.Red )){
                return  "r";
            }else if( IsEqual( aColor , Color.Green )){
                return  "g";
            }else if( IsEqual( aColor , Color.Blue )){
                return  "b";
            }else if( aColor.ToArgb() == Color.Empty.ToArgb() ){
                return  ".";
            }

            // Because the RGB tests come first, a half-transparent red also gives "r". Everything
            // else is written by ToHtml, which GetColorFromOmmitedName reads back through FromHtml
            // or FromName.
            return System.Drawing.ColorTranslator.ToHtml( aColor );
        }

        /// <summary>
        /// Clamps an int into the range 0 to 255: -5 gives 0, 300 gives 255 and 128 stays 128.
        /// </summary>
        private static byte cordinateColorByte( int aNumber ) {
            if( aNumber < 0 ){
                return 0 ;
            }else if( 255 < aNumber ){
                return 255 ;
            }
            return Convert.ToByte( aNumber );
        }
    } // end class
} // end namespace
