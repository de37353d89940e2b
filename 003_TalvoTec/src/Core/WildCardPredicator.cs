/*
 * Turns a wildcard pattern into a case-insensitive regular expression anchored at the start, then
 * tests strings against it. In the pattern, * matches any run of characters and ? matches exactly
 * one. The conversion runs once in the constructor, and each IsMatch call builds a Regex from the
 * stored text.
 */
using System;
using System.Text.RegularExpressions;

namespace TalvoTec.Core {
    /// <summary>
    /// 一時的に使用するWildCardタイプの判定クラス
    /// </summary>
    internal class WildCardPredicator : IPredicator<String> {
        /// <summary>パターンテキスト本体</summary>
        private readonly String _patternText;


        /// <summary>インスタンスを初期化する</summary>
        public WildCardPredicator(String aPatternText) {
            if(aPatternText == null) {
                throw new ArgumentNullException("aPatternText");
            }

            // An empty pattern becomes "*", which converts to "^.*" and matches every string.
            if(aPatternText.Length == 0) {
                aPatternText = "*";
            }

            this._patternText = aPatternText;
            // Backslashes are doubled first so that the escapes added by later replacements are
            // not doubled again; likewise, "." is escaped before "*" becomes ".*".
            _patternText = _patternText.Replace(@"\", @"\\");
            _patternText = _patternText.Replace(".", @"\.");
            _patternText = _patternText.Replace("*", ".*");
            _patternText = _patternText.Replace("^", @"\^");
            _patternText = _patternText.Replace("$", @"\$");
            _patternText = _patternText.Replace("+", @"\+");
            _patternText = _patternText.Replace("{", @"\{");
            _patternText = _patternText.Replace("}", @"\}");
            _patternText = _patternText.Replace("(", @"\(");
            _patternText = _patternText.Replace(")", @"\)");
            _patternText = _patternText.Replace("|", @"\|");
            _patternText = _patternText.Replace("[", @"\[");
            _patternText = _patternText.Replace("]", @"\]");
            _patternText = _patternText.Replace("-", @"\-");
            // "?" becomes "." only after the dots were escaped, so it stays a single-character
            // wildcard.
            _patternText = _patternText.Replace("?", ".");
            _patternText = _patternText.Replace(":", @"\:");
            _patternText = _patternText.Replace("=", @"\=");
            _patternText = "^" + _patternText;
            // An end anchor is added only when the regex ends in a wildcard dot, that is, when the
            // pattern ended in "?". So "a?" gives "^a.$", while "ab" gives "^ab" and also matches
            // "abc".
            if(_patternText.EndsWith(".") && ! _patternText.EndsWith(@"\.")) {
                _patternText = _patternText + "$";    
            }
        }


        /// <summary>条件に合致しているかどうか、true=合致 / false=非合致…IsMatch</summary>
        public Boolean IsMatch(String aTargetObject) {
            if(aTargetObject == null) {
                throw new ArgumentNullException("aTargetObject");
            }

            Regex regEx = new Regex(_patternText, RegexOptions.IgnoreCase);
            return regEx.IsMatch(aTargetObject);
        }
    }
}
