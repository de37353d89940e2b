/*
 * Checks a DateTime against other times and exposes its parts as number judges. Each "is" method
 * compares the stored value with DateTime operators. On a miss it reports an expected-value
 * message through OnFailedInfoChanged and then returns false. Each part property builds a new
 * NumberJudge on every read through CreateNumberJudge.
 */
using System;

namespace TalvoTec.Judgements {
    /// <summary>
    /// DateTimeに関する条件判断を定義するクラス
    /// </summary>
    public class DateTimeJudge : ObjectJudge {
        /// <summary>条件対象のDateTime</summary>
        private readonly DateTime _targetDateTime;


        #region コンストラクタ
        /// <summary>インスタンスを初期化する</summary>
        public DateTimeJudge(DateTime aTargetDateTime, string aTargetName) : base(aTargetDateTime, aTargetName) {
            // A typed copy of the value that also goes to the base class, so the comparisons below
            // work on a DateTime directly.
            _targetDateTime = aTargetDateTime;
        }
        #endregion


        #region プロパティ
        /// <summary>年…Year</summary>
        public NumberJudge Year { get { return CreateNumberJudge(_targetDateTime.Year, "Year"); } }

        /// <summary>月…Month</summary>
        public NumberJudge Month { get { return CreateNumberJudge(_targetDateTime.Month, "Month"); } }

        /// <summary>日…Day</summary>
        public NumberJudge Day { get { return CreateNumberJudge(_targetDateTime.Day, "Day"); } }

        /// <summary>時…Hour</summary>
        public NumberJudge Hour { get { return CreateNumberJudge(_targetDateTime.Hour, "Hour"); } }

        /// <summary>分…Minute</summary>
        public NumberJudge Minute { get { return CreateNumberJudge(_targetDateTime.Minute, "Minute"); } }

        /// <summary>秒…Second</summary>
        public NumberJudge Second { get { return CreateNumberJudge(_targetDateTime.Second, "Second"); } }

        /// <summary>ミリ秒…Millisecond</summary>
        public NumberJudge Millisecond { get { return CreateNumberJudge(_targetDateTime.Millisecond, "Millisecond"); } }
        #endregion


        #region "is"メソッド
        /// <summary>指定日時よりも前かどうか(同時刻は含まない)…IsFront</summary>
        public bool IsFront(DateTime aDateTime) {
            // Strictly earlier only, so an equal time fails. DateTime comparison looks at ticks
            // alone, so the Kind of either value is not taken into account.
            if(!(_targetDateTime < aDateTime)) {
                OnFailedInfoChanged(CreateExpectedMessage("front of", aDateTime));
                return false;
            }
            return true;
        }

        /// <summary>指定日時よりも後かどうか(同時刻は含まない)…IsBack</summary>
        public bool IsBack(DateTime aDateTime) {
            // Strictly later only: with target 10:00 and argument 10:00 the check fails.
            if(!(aDateTime < _targetDateTime)) {
                OnFailedInfoChanged(CreateExpectedMessage("back of", aDateTime));
                return false;
            }
            return true;
        }

        /// <summary>開始日時から終了日時までの期間中かどうか(開始を含み終了を含まない)…IsDuring</summary>
        public bool IsDuring(DateTime aStartDateTime, DateTime anEndDateTime) {
            // Half-open range, where the start counts and the end does not. A target of 10:00 with
            // the range 09:00 to 10:00 fails here, because 10:00 <= 10:00. A start later than the
            // end makes every target fail.
            if(_targetDateTime < aStartDateTime || anEndDateTime <= _targetDateTime) {
                // The range text joins both times in their default string form, which follows the
                // current culture.
                OnFailedInfoChanged(CreateExpectedMessage("during", aStartDateTime + " - " + anEndDateTime));
                return false;
            }
            return true;
        }

        /// <summary>開始日時から終了日時までの範囲内かどうか(両端を含む)…IsInThe</summary>
        public bool IsInThe(DateTime aStartDateTime, DateTime anEndDateTime) {
            // Closed range: the same 10:00 target with 09:00 to 10:00 passes, because only a
            // target beyond either end fails.
            if(_targetDateTime < aStartDateTime || anEndDateTime < _targetDateTime) {
                OnFailedInfoChanged(CreateExpectedMessage("in the", aStartDateTime + " - " + anEndDateTime));
                return false;
            }
            return true;
        }
        #endregion


        /// <summary>値をメンバー名で結び付けたNumberJudgeを作る</summary>
        private NumberJudge CreateNumberJudge(int aValue, string aMemberName) {
            // The child gets this judge's target name, not the member name. The member name goes
            // only to BindFailedInfoChangedEvent.
            NumberJudge judge = new NumberJudge(aValue, TargetName);
            BindFailedInfoChangedEvent(judge, aMemberName);
            return judge;
        }
    }
}
