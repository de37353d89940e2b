/*
 * Judges a single char against conditions, each reporting through OnFailedInfoChanged when it
 * fails and returning the bool result. Class checks such as IsAlphabet or IsSpace go through
 * Judge, which reports a short expected text only on false; Is and IsNot build their messages with
 * CreateExpectedMessage. ByteCount and Code wrap a number in a fresh NumberJudge bound to this
 * judge under the member name, so further number checks chain from it.
 */
using System.Text;

using TalvoTec.Core;

namespace TalvoTec.Judgements {
    /// <summary>
    /// charに関する条件判断を定義するクラス
    /// </summary>
    public class CharJudge : ObjectJudge {
        /// <summary>条件対象のchar</summary>
        private readonly char _targetChar;


        #region コンストラクタ
        /// <summary>インスタンスを初期化する</summary>
        public CharJudge(char aTargetChar, string aTargetName) : base(aTargetChar, aTargetName) {
            _targetChar = aTargetChar;
        }
        #endregion


        #region プロパティ
        /// <summary>条件対象のShift_JISでのバイト数を取得する…ByteCount</summary>
        public NumberJudge ByteCount {
            // Counts bytes in Shift_JIS, not in UTF-16: 'A' gives 1, a hiragana character gives 2.
            get { return CreateNumberJudge(GetByteCount(), "ByteCount"); }
        }

        /// <summary>条件対象の文字コードを取得する…Code</summary>
        public NumberJudge Code {
            // The UTF-16 code unit as an int, e.g. 'A' gives 65.
            get { return CreateNumberJudge((int)_targetChar, "Code"); }
        }

        /// <summary>ASCII文字(0～127)かどうか…IsAscii</summary>
        public bool IsAscii {
            get { return Judge(StringUtility.IsAsciiCharacter(_targetChar), "ascii"); }
        }

        /// <summary>半角英字(a～z, A～Z)かどうか…IsAlphabet</summary>
        public bool IsAlphabet {
            // Only ASCII letters pass; full-width letters fail.
            get { return Judge(('a' <= _targetChar && _targetChar <= 'z') || ('A' <= _targetChar && _targetChar <= 'Z'), "alphabet"); }
        }

        /// <summary>空白(半角または全角スペース)かどうか…IsSpace</summary>
        public bool IsSpace {
            // Only U+0020 and the ideographic space U+3000; tab and newline fail here and have
            // their own checks.
            get { return Judge(_targetChar == ' ' || _targetChar == '\u3000', "space"); }
        }

        /// <summary>Shift_JISで1バイトの文字かどうか…IsOneByte</summary>
        public bool IsOneByte {
            get { return Judge(GetByteCount() == 1, "one byte"); }
        }

        /// <summary>Shift_JISで2バイトの文字かどうか…IsTwoByte</summary>
        public bool IsTwoByte {
            get { return Judge(GetByteCount() == 2, "two byte"); }
        }

        /// <summary>半角数字(0～9)かどうか…IsNumber</summary>
        public bool IsNumber {
            get { return Judge('0' <= _targetChar && _targetChar <= '9', "number"); }
        }

        /// <summary>タブ文字かどうか…IsTab</summary>
        public bool IsTab {
            get { return Judge(_targetChar == '\t', "tab"); }
        }

        /// <summary>改行文字(CRまたはLF)かどうか…IsNewLine</summary>
        public bool IsNewLine {
            get { return Judge(_targetChar == '\r' || _targetChar == '\n', "new line"); }
        }
        #endregion


        #region "is"メソッド
        /// <summary>指定の文字と合致しているかどうか…Is</summary>
        public bool Is(char anExpectedChar) {
            if(_targetChar != anExpectedChar) {
                OnFailedInfoChanged(CreateExpectedMessage(anExpectedChar));
                return false;
            }
            return true;
        }

        /// <summary>指定の文字と合致していないかどうか…IsNot</summary>
        public bool IsNot(char aProhibitedChar) {
            if(_targetChar == aProhibitedChar) {
                OnFailedInfoChanged(CreateExpectedMessage("not", aProhibitedChar));
                return false;
            }
            return true;
        }
        #endregion


        #region 内部処理
        /// <summary>条件対象のShift_JISでのバイト数を求める</summary>
        private int GetByteCount() {
            // Builds a one-character string to measure; on runtimes where code page encodings need
            // a registered provider, this lookup throws without one.
            return Encoding.GetEncoding("shift_jis").GetByteCount(new string(_targetChar, 1));
        }

        /// <summary>判断結果がfalseなら期待内容を通知してfalseを返す</summary>
        private bool Judge(bool aResult, string anExpectedMessage) {
            // Success reports nothing; only a false result sends the expected text.
            if(!aResult) OnFailedInfoChanged(anExpectedMessage);
            return aResult;
        }

        /// <summary>値をメンバー名で結び付けたNumberJudgeを作る</summary>
        private NumberJudge CreateNumberJudge(int aValue, string aMemberName) {
            // Each access creates a new judge, so state on one returned NumberJudge does not carry
            // over to the next access.
            NumberJudge judge = new NumberJudge(aValue, TargetName);
            BindFailedInfoChangedEvent(judge, aMemberName);
            return judge;
        }
        #endregion
    }
}
