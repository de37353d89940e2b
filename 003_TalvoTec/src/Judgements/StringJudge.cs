/*
 * Evaluates conditions on one string, held in _targetString, and answers each with a bool. Every
 * predicate has the same shape. Argument checks through Expects come first. Then, when IsNull
 * holds or the condition is unmet, it calls OnFailedInfoChanged with a short description and
 * returns false; otherwise it returns true without touching the failure info. Properties such as
 * Length, Trimmed or Characters wrap a transformed value in a new judge and link it to this one
 * through BindFailedInfoChangedEvent under the property name. When IsNull holds, both a condition
 * and its negation fail, for example Contains and NotContains.
 */
using System;
using TalvoTec.Core;
using TalvoTec.Framework;
using System.Text;
using System.Text.RegularExpressions;

namespace TalvoTec.Judgements
{
    /// <summary>
    /// <see cref="string" />型の判定を行うクラスです。
    /// </summary>
    /// <changeLog>
    /// <change day="2007/09/13" v="2.0.0.0">クラスを新規実装しました。</change>
    /// <change day="2008/09/08" v="2.2.0.0">null時の判定情報を追加しました。</change>
    /// </changeLog>
    public class StringJudge : ObjectJudge
    {
        public StringJudge(string aTargetString)
            : this(aTargetString, string.Empty)
        { }
        public StringJudge(string aTargetString, string aTargetName)
            : base(aTargetString, aTargetName)
        {
            this._targetString = aTargetString;
        }

        /// <summary>
        /// <see cref="string" />が空行を除去した<see cref="StringJudge" />を取得します。
        /// </summary>
        /// <value><see cref="string" />が空行を除去した<see cref="StringJudge" />。</value>
        public StringJudge EmptyLineRemoved
        {
            get
            {
                StringJudge result = null;
                // When IsNull holds, the derived judge is built over null too, instead of calling
                // RemoveEmptyLine on a null string.
                if (this.IsNull)
                {
                    result = new StringJudge(null, this.TargetName);
                }
                else
                {
                    result = new StringJudge(StringUtility.RemoveEmptyLine(this.TargetString), this.TargetName);
                }
                // Binding happens for both branches under the name "EmptyLineRemoved"; each read
                // builds and binds a new judge.
                this.BindFailedInfoChangedEvent(result, "EmptyLineRemoved");
                return result;
            }
        }
        /// <summary>
        /// 文字列を構成する文字を判定するための<see cref="CharCollectionJudge" />を取得します。
        /// </summary>
        /// <value>文字列を構成する文字を判定するための<see cref="CharCollectionJudge" />。</value>
        public CharCollectionJudge Characters
        {
            get
            {
                CharCollectionJudge result = null;
                if (this.IsNull)
                {
                    // The name-only CharCollectionJudge constructor is used here, since
                    // ToCharArray cannot be called on null.
                    result = new CharCollectionJudge(this.TargetName);
                }
                else
                {
                    // ToCharArray returns a new array, so "ab" gives a two-element collection 'a',
                    // 'b' that is separate from the string.
                    result = new CharCollectionJudge(this.TargetString.ToCharArray(), this.TargetName);
                }
                this.BindFailedInfoChangedEvent(result, "Characters");
                return result;
            }
        }
        /// <summary>
        /// 文字列の長さを判定するための<see cref="NumberJudge" />を取得します。
        /// </summary>
        /// <value>文字列の長さを判定するための<see cref="NumberJudge" />。</value>
        public NumberJudge Length
        {
            get
            {
                NumberJudge result = null;
                if (this.IsNull)
                {
                    // For a null target, the NumberJudge gets the name only and no length value.
                    result = new NumberJudge(this.TargetName);
                }
                else
                {
                    // Length counts UTF-16 code units: "abc" gives 3, and a character outside the
                    // Basic Multilingual Plane counts as 2.
                    result = new NumberJudge(this.TargetString.Length, this.TargetName);
                }
                this.BindFailedInfoChangedEvent(result, "Length");
                return result;
            }
        }
        /// <summary>
        /// 文字列のShift_JISでのバイト数を判定するための<see cref="NumberJudge" />を取得します。
        /// </summary>
        /// <value>文字列のShift_JISでのバイト数を判定するための<see cref="NumberJudge" />。</value>
        public NumberJudge ByteLength
        {
            get
            {
                NumberJudge result = null;
                if (this.IsNull)
                {
                    result = new NumberJudge(this.TargetName);
                }
                else
                {
                    // Counts bytes in Shift_JIS rather than code units: "aあ" has Length 2 but
                    // ByteLength 3, one byte for the ASCII letter and two for the kana.
                    // GetEncoding throws if the runtime has no Shift_JIS encoding available.
                    result = new NumberJudge(Encoding.GetEncoding("shift_jis").GetByteCount(this.TargetString), this.TargetName);
                }
                this.BindFailedInfoChangedEvent(result, "ByteLength");
                return result;
            }
        }
        /// <summary>
        /// <see cref="string" />が大文字が小文字に変換された結果と等しいかを確認するための<see cref="StringJudge" />を取得します。
        /// </summary>
        /// <value><see cref="string" />が大文字が小文字に変換された結果と等しいかを確認するための<see cref="StringJudge" />。</value>
        public StringJudge LowerCase
        {
            get
            {
                StringJudge result = null;
                if (this.IsNull)
                {
                    result = new StringJudge(null, this.TargetName);
                }
                else
                {
                    // ToLower uses the current culture, so the result can differ by culture, for
                    // example for 'I' under a Turkish culture.
                    result = new StringJudge(this.TargetString.ToLower(), this.TargetName);
                }
                this.BindFailedInfoChangedEvent(result, "LowerCase");
                return result;
            }
        }
        /// <summary>
        /// <see cref="string" />が小文字が大文字に変換された結果と等しいかを確認するための<see cref="StringJudge" />を取得します。
        /// </summary>
        /// <value><see cref="string" />が小文字が大文字に変換された結果と等しいかを確認するための<see cref="StringJudge" />。</value>
        public StringJudge UpperCase
        {
            get
            {
                StringJudge result = null;
                if (this.IsNull)
                {
                    result = new StringJudge(null, this.TargetName);
                }
                else
                {
                    // ToUpper is culture-sensitive in the same way as LowerCase above.
                    result = new StringJudge(this.TargetString.ToUpper(), this.TargetName);
                }
                this.BindFailedInfoChangedEvent(result, "UpperCase");
                return result;
            }
        }
        /// <summary>
        /// <see cref="string" />が先頭と末尾の空白文字が除去された結果文字列と等しいかを確認するための<see cref="StringJudge" />を取得します。
        /// </summary>
        /// <value><see cref="string" />先頭と末尾の空白文字が除去された結果文字列と等しいかを確認するための<see cref="StringJudge" />。</value>
        public StringJudge Trimmed
        {
            get
            {
                StringJudge result = null;
                if (this.IsNull)
                {
                    result = new StringJudge(null, this.TargetName);
                }
                else
                {
                    // Trim removes leading and trailing white space only: "  a b  " becomes "a b".
                    result = new StringJudge(this.TargetString.Trim(), this.TargetName);
                }
                this.BindFailedInfoChangedEvent(result, "Trimmed");
                return result;
            }
        }
        /// <summary>
        /// 1文字以上も文字を持つかどうかを取得します。
        /// </summary>
        /// <value>null、あるいは長さが0以下でfalse。それ以外はtrue。</value>
        /// <remarks>
        ///		このプロパティを通過した結果を無視することは、イージーミスを誘発します。必ずthrowするようにしてください。
        /// </remarks>
        public bool HasCharacter
        {
            get
            {
                // Null and "" fail, while " " passes here; HasCharacterByTrimmed below fails on "
                // ".
                if (this.IsNull || this.TargetString.Length == 0)
                {
                    this.OnFailedInfoChanged("has character");
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// 空白文字以外の文字を持つかどうかを取得します。
        /// </summary>
        /// <value>空白文字以外の文字を持たない場合はfalse。それ以外はtrue。</value>
        /// <remarks>
        ///		このプロパティを通過した結果を無視することは、イージーミスを誘発します。必ずthrowするようにしてください。
        /// </remarks>
        public bool HasCharacterByTrimmed
        {
            get
            {
                // Trimming first means a string made only of spaces, tabs or line breaks, such as
                // " \t ", fails.
                if (this.IsNull || this.TargetString.Trim().Length == 0)
                {
                    this.OnFailedInfoChanged("has character by trimmed");
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// 文字列を改行を含まない一行かどうかを取得します。
        /// </summary>
        /// <value>nullあるいは改行を含む場合はfalse。それ以外はtrue。</value>
        /// <remarks>
        ///		このプロパティを通過した結果を無視することは、イージーミスを誘発します。必ずthrowするようにしてください。
        /// </remarks>
        public bool IsSingleLine
        {
            get
            {
                // A null target fails with the same "single line" text as a string that contains a
                // break.
                if (this.IsNull)
                {
                    this.OnFailedInfoChanged("single line");
                    return false;
                }
                // Either break character alone counts, so "a\rb", "a\nb" and "a\r\nb" all fail,
                // while "" passes.
                if (this.TargetString.Contains("\r") || this.TargetString.Contains("\n"))
                {
                    this.OnFailedInfoChanged("single line");
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// 文字列にに改行を含むかどうかを取得します。
        /// </summary>
        /// <value>nullの場合はfalse。それ以外は文字列が\rあるいは\nを含むかどうか。</value>
        /// <remarks>
        ///		このプロパティを通過した結果を無視することは、イージーミスを誘発します。必ずthrowするようにしてください。
        /// </remarks>
        public bool IsMultiLine
        {
            get
            {
                if (this.IsNull)
                {
                    this.OnFailedInfoChanged("has new line");
                    return false;
                }
                // Any \r or \n makes this true. Here the failing case is a string with no break,
                // the reverse of IsSingleLine, and it records "has new line".
                if (this.TargetString.Contains("\r") || this.TargetString.Contains("\n") || this.TargetString.Contains("\r\n"))
                {
                    return true;
                }
                this.OnFailedInfoChanged("has new line");
                return false;
            }
        }
        /// <summary>
        /// 空文字列かどうかを取得します。
        /// </summary>
        /// <value>nullあるいは長さが0以外の場合はfalse。それ以外はtrue。</value>
        public bool IsEmpty
        {
            get
            {
                // Null fails here as well, so IsEmpty and IsNotEmpty are both false when IsNull
                // holds.
                if (this.IsNull || this.TargetString.Length != 0)
                {
                    this.OnFailedInfoChanged("empty");
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// 空白以外の値がない文字列かどうかを取得します。
        /// </summary>
        /// <value>nullあるいは文字列を<see cref="string.Trim()"/>した値の長さが0以外の場合はfalse。それ以外はtrue。</value>
        public bool IsEmptyByTrimmed
        {
            get
            {
                // "", " " and "\t" pass; null and any string with a non-white-space character
                // fail.
                if (this.IsNull || this.TargetString.Trim().Length != 0)
                {
                    this.OnFailedInfoChanged("empty by trimmed");
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// 空文字列でないかどうかを取得します。
        /// </summary>
        /// <value>nullあるいは長さが0の場合はfalse。それ以外はtrue。</value>
        public bool IsNotEmpty
        {
            get
            {
                // Same test as HasCharacter, recorded under the "not empty" description instead.
                if (this.IsNull || this.TargetString.Length == 0)
                {
                    this.OnFailedInfoChanged("not empty");
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// 空白以外の値がない文字列でないかどうかを取得します。
        /// </summary>
        /// <value>nullあるいは文字列を<see cref="string.Trim()"/>した値の長さが0の場合はfalse。それ以外はtrue。</value>
        public bool IsNotEmptyByTrimmed
        {
            get
            {
                // Mirror of IsEmptyByTrimmed, except that null fails both.
                if (this.IsNull || this.TargetString.Trim().Length == 0)
                {
                    this.OnFailedInfoChanged("not empty by trimmed");
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// 文字列がASCIIコードの文字のみで形成されているかどうかを取得します。
        /// </summary>
        /// <value>nullあるいはASCII以外の文字を含む場合はfalse。それ以外はtrue。</value>
        public bool ContainsAsciiCharacterOnly
        {
            get
            {
                if (this.IsNull)
                {
                    this.OnFailedInfoChanged("contains ascii character only");
                    return false;
                }
                // Every UTF-16 code unit must lie in 0..127: "abc~" passes (126) and "é" fails
                // (233). The empty string passes, since the loop has nothing to reject.
                foreach (char c in this.TargetString)
                {
                    int i = (int)c;
                    if (i < 0 || 127 < i)
                    {
                        this.OnFailedInfoChanged("contains ascii character only");
                        return false;
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// このオブジェクトが保持しているインスタンスを取得します。
        /// </summary>
        protected string TargetString
        {
            // Visible to subclasses only; outside code reaches the value through the checks.
            get { return this._targetString; }
        }
        /// <summary>
        /// 文字列が部分文字列を含んでるかどうかを取得します。
        /// </summary>
        /// <param name="anExpectedString">検査する文字列。</param>
        /// <returns>含んでいた場合はtrue。それ以外はfalse。</returns>
        /// <example>
        ///     <para>文字列が指定した文字列を含んでいるかどうかを検査できます。</para>
        ///     <code>
        /// var judge = Judges.That(s);
        /// judge.Contains("test");
        /// 
        ///		</code>
        /// </example>
        public bool Contains(string anExpectedString)
        {
            // The argument check runs before the null test, so a null argument is handed to
            // Expects even when the target is null.
            Expects.ForArgument.That(anExpectedString, "anExpectedString").IsNotNull();
            // string.Contains compares ordinally, so "Test" does not contain "test"; an empty
            // anExpectedString is contained in every non-null target.
            if (this.IsNull || !TargetString.Contains(anExpectedString))
            {
                this.OnFailedInfoChanged(this.CreateExpectedMessage("contains ", anExpectedString));
                return false;
            }
            return true;
        }
        /// <summary>
        /// 文字列が指定した文字列で終わるかどうかを取得します。
        /// </summary>
        /// <param name="anExpectedString">終わりに含む可能性のある文字列。</param>
        /// <returns>終わりを含んでいた場合はtrue。それ以外はfalse。</returns>
        /// <example>
        ///		<para>文字列の末尾に指定した文字列が含まれている場合に動作成功となります。</para>
        ///		<code>
        ///		var judge = Judges.That(s);
        ///		judge.EndsWith("copy");
        ///		</code>
        /// </example>
        public bool EndsWith(string anExpectedString)
        {
            Expects.ForArgument.That(anExpectedString, "anExpectedString").IsNotNull();
            // EndsWith(string) without a comparison argument compares using the current culture,
            // unlike Contains above; an empty expected string matches any non-null target.
            if (this.IsNull || !TargetString.EndsWith(anExpectedString))
            {
                this.OnFailedInfoChanged(this.CreateExpectedMessage("ends with ", anExpectedString));
                return false;
            }
            return true;
        }
        /// <summary>
        /// 文字列が指定した文字列で始まるかどうかを取得します。
        /// </summary>
        /// <param name="anExpectedString">含んでいるかどうか判定する文字列。</param>
        /// <returns>含んでいた場合はtrue。それ以外はfalse。</returns>
        public bool StartsWith(string anExpectedString)
        {
            Expects.ForArgument.That(anExpectedString, "anExpectedString").IsNotNull();

            // StartsWith compares by culture in the same way as EndsWith above.
            if (this.IsNull || !TargetString.StartsWith(anExpectedString))
            {
                this.OnFailedInfoChanged(this.CreateExpectedMessage("starts with ", anExpectedString));
                return false;
            }
            return true;
        }
        /// <summary>
        /// 文字列がWindowsの検索ワイルドカードと同一の形式のパターンと等しいかどうかを取得します。
        /// </summary>
        /// <param name="aWildCardPattern">文字列の形式。例-「*.exe」</param>
        /// <returns>文字列がパターンと等しい場合はtrue。それ以外はfalse。</returns>
        public bool Matches(string aWildCardPattern)
        {
            Expects.ForArgument.That(aWildCardPattern, "aWildCardPattern").IsNotNull();
            // The predicator is constructed before the null test, so it is built even when the
            // target is null.
            WildCardPredicator predicator = new WildCardPredicator(aWildCardPattern);
            if (this.IsNull || !predicator.IsMatch(this.TargetString))
            {
                this.OnFailedInfoChanged(this.CreateExpectedMessage("matches wildcard pattern ", aWildCardPattern));
                return false;
            }
            return true;
        }
        /// <summary>
        /// 文字列が<see cref="System.Text.RegularExpressions">正規表現</see>の形式のパターンと等しいかどうかを取得します。
        /// </summary>
        /// <param name="aPattern">正規表現形式。</param>
        /// <returns>文字列がパターンと等しい場合はtrue。それ以外はfalse。</returns>
        /// <remarks>正規表現の詳しい説明はMicrosoft Windows SDKに含まれるヘルプを参照してください。</remarks>
        public bool MatchesRegularExpression(string aPattern)
        {
            Expects.ForArgument.That(aPattern, "aPattern").IsNotNull();
            // new Regex throws ArgumentException on a malformed pattern before the target is
            // looked at. IsMatch finds a match anywhere, so "abc" matches "b"; the pattern needs ^
            // and $ to require the whole string.
            Regex r = new Regex(aPattern);
            if (this.IsNull || !r.IsMatch(this.TargetString))
            {
                this.OnFailedInfoChanged(this.CreateExpectedMessage("matches regular expression ", aPattern));
                return false;
            }
            return true;
        }
        /// <summary>
        /// 文字列が部分文字列を含んでないかどうかを取得します。
        /// </summary>
        /// <param name="aProhibitedString">検査する文字列。</param>
        /// <returns>含んでいなかった場合はtrue。それ以外はfalse。</returns>
        public bool NotContains(string aProhibitedString)
        {
            Expects.ForArgument.That(aProhibitedString, "aProhibitedString").IsNotNull();

            // Succeeds only for a non-null target without the substring; an empty
            // aProhibitedString is found in every string, so this always fails for it.
            if (this.IsNull || TargetString.Contains(aProhibitedString))
            {
                this.OnFailedInfoChanged(this.CreateExpectedMessage("not contains ", aProhibitedString));
                return false;
            }
            return true;
        }
        /// <summary>
        /// 文字列が指定した文字列で終わらないかどうかを取得します。
        /// </summary>
        /// <param name="aProhibitedString">終わりに含まない文字列。</param>
        /// <returns>終わりを含んでいなかった場合はtrue。それ以外はfalse。</returns>
        public bool NotEndsWith(string aProhibitedString)
        {
            Expects.ForArgument.That(aProhibitedString, "aProhibitedString").IsNotNull();
            // An empty aProhibitedString fails every target, since every string ends with it.
            if (this.IsNull || TargetString.EndsWith(aProhibitedString))
            {
                this.OnFailedInfoChanged(this.CreateExpectedMessage("not ends with ", aProhibitedString));
                return false;
            }
            return true;
        }
        /// <summary>
        /// 文字列が指定した文字列で始まらないかどうかを取得します。
        /// </summary>
        /// <param name="aProhibitedString">含んでいないかどうか判定する文字列。</param>
        /// <returns>含んでいなs場合はtrue。それ以外はfalse。</returns>
        public bool NotStartsWith(string aProhibitedString)
        {
            Expects.ForArgument.That(aProhibitedString, "aProhibitedString").IsNotNull();
            // StartsWith here is culture-sensitive, as in StartsWith above.
            if (this.IsNull || TargetString.StartsWith(aProhibitedString))
            {
                this.OnFailedInfoChanged(this.CreateExpectedMessage("not starts with ", aProhibitedString));
                return false;
            }
            return true;
        }
        /// <summary>
        /// 文字列がWindowsの検索ワイルドカードと同一の形式のパターンと等しくないかどうかを取得します。
        /// </summary>
        /// <param name="aProhibitedWildCardPattern">文字列の形式。例-「*.exe」</param>
        /// <returns>文字列がパターンと等しくない場合はtrue。等しい場合はfalse。</returns>
        public bool NotMatches(string aProhibitedWildCardPattern)
        {
            Expects.ForArgument.That(aProhibitedWildCardPattern, "aProhibitedWildCardPattern").IsNotNull();
            WildCardPredicator predicator = new WildCardPredicator(aProhibitedWildCardPattern);
            // The predicator result is inverted: a match is the failing case.
            if (this.IsNull || predicator.IsMatch(this.TargetString))
            {
                this.OnFailedInfoChanged(this.CreateExpectedMessage("not matches wildcard pattern ", aProhibitedWildCardPattern));
                return false;
            }
            return true;
        }
        /// <summary>
        /// 文字列が<see cref="System.Text.RegularExpressions">正規表現</see>の形式のパターンと等しくないかどうかを取得します。
        /// </summary>
        /// <param name="aPattern">正規表現形式。</param>
        /// <returns>文字列がパターンと等しくない場合はtrue。等しい場合はfalse。</returns>
        /// <remarks>正規表現の詳しい説明はMicrosoft Windows SDKに含まれるヘルプを参照してください。</remarks>
        public bool NotMatchesRegularExpression(string aPattern)
        {
            Expects.ForArgument.That(aPattern, "aPattern").IsNotNull();
            Regex r = new Regex(aPattern);
            // IsMatch searches anywhere, so "abc" fails against the pattern "b"; only a string
            // with no match at all passes.
            if (this.IsNull || r.IsMatch(this.TargetString))
            {
                this.OnFailedInfoChanged(this.CreateExpectedMessage("not matches regular expression ", aPattern));
                return false;
            }
            return true;
        }
        /// <summary>
        /// このインスタンスが保持している対象のオブジェクトです。
        /// </summary>
        private readonly string _targetString;
    }
}
