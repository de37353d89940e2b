/*
 * Wraps a DateTimeJudge so that date-time checks report failure by calling OnFailed instead of
 * returning a result. Each check method asks the judge for a bool and calls OnFailed only when it
 * is false, so callers get no return value to branch on. Component properties such as Year hand
 * out a fresh NumberConstraint over the judge's matching value, bound with BindFailedEvent before
 * it is returned. The same judge object is held here and also given to the base constructor.
 */
using System;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints {

    /// <summary>
    /// DateTimeConstraint
    /// </summary>
    public class DateTimeConstraint : ObjectConstraint, IDateTimeConstraint {
        /// <summary>
        /// Typed reference to the same judge handed to the base constructor, kept so the
        /// DateTime-specific members can be reached without a cast.
        /// </summary>
        private readonly DateTimeJudge _dateTimeJudge;

        // -------------------------
        // Public
        // -------------------------

        public DateTimeConstraint(DateTime aTargetDateTime, string aTargetName)
            : this(new DateTimeJudge(aTargetDateTime, aTargetName)) {
        }

        public DateTimeConstraint(DateTimeJudge aJudge)
            : base(aJudge) {
            _dateTimeJudge = aJudge;
        }

        // -------------------------
        // Public
        // ON: JudgementTargetObject
        // -------------------------
        /// <summary>
        /// Year
        /// </summary>
        public INumberConstraint Year {
            // Each read builds a new constraint over the judge's Year value and binds it once;
            // nothing is cached, so two reads give two separate objects. Month through Millisecond
            // follow the same pattern.
            get {
                NumberConstraint lConstraint = new NumberConstraint(DateTimeJudge.Year);
                BindFailedEvent(lConstraint);

                return lConstraint;
            }
        }
        /// <summary>
        /// Month
        /// </summary>
        public INumberConstraint Month {
            get {
                NumberConstraint lConstraint = new NumberConstraint(DateTimeJudge.Month);
                BindFailedEvent(lConstraint);

                return lConstraint;
            }
        }
        /// <summary>
        /// Day
        /// </summary>
        public INumberConstraint Day {
            get {
                NumberConstraint lConstraint = new NumberConstraint(DateTimeJudge.Day);
                BindFailedEvent(lConstraint);

                return lConstraint;
            }
        }
        /// <summary>
        /// Hour
        /// </summary>
        public INumberConstraint Hour {
            get {
                NumberConstraint lConstraint = new NumberConstraint(DateTimeJudge.Hour);
                BindFailedEvent(lConstraint);

                return lConstraint;
            }
        }
        /// <summary>
        /// Minute
        /// </summary>
        public INumberConstraint Minute {
            get {
                NumberConstraint lConstraint = new NumberConstraint(DateTimeJudge.Minute);
                BindFailedEvent(lConstraint);

                return lConstraint;
            }
        }
        /// <summary>
        /// Second
        /// </summary>
        public INumberConstraint Second {
            get {
                NumberConstraint lConstraint = new NumberConstraint(DateTimeJudge.Second);
                BindFailedEvent(lConstraint);

                return lConstraint;
            }
        }
        /// <summary>
        /// Millisecond
        /// </summary>
        public INumberConstraint Millisecond {
            get {
                NumberConstraint lConstraint = new NumberConstraint(DateTimeJudge.Millisecond);
                BindFailedEvent(lConstraint);

                return lConstraint;
            }
        }
        // -------------------------
        // Protected
        // ON: JudgementTargetObject
        // -------------------------
        protected DateTimeJudge DateTimeJudge {
            get {
                return _dateTimeJudge;
            }
        }
        // -------------------------
        // Public
        // OTHER
        // -------------------------
        /// <summary>
        /// Is
        /// </summary>
        public void Is(DateTime anExpectedDateTime) {
            // A passing check does nothing at all; the only visible effect of a mismatch is the
            // OnFailed call, and the same shape holds for every check method below.
            if (!DateTimeJudge.Is(anExpectedDateTime)) {
                OnFailed();
            }
        }
        /// <summary>
        /// IsNot
        /// </summary>
        public void IsNot(DateTime aProhibitedDateTime) {
            if (!DateTimeJudge.IsNot(aProhibitedDateTime)) {
                OnFailed();
            }
        }
        /// <summary>
        /// IsFront
        /// </summary>
        public void IsFront(DateTime aDateTime) {
            if (!DateTimeJudge.IsFront(aDateTime)) {
                OnFailed();
            }
        }
        /// <summary>
        /// IsBack
        /// </summary>
        public void IsBack(DateTime aDateTime) {
            if (!DateTimeJudge.IsBack(aDateTime)) {
                OnFailed();
            }
        }
        /// <summary>
        /// IsDuring
        /// </summary>
        public void IsDuring(DateTime aStartDateTime, DateTime anEndDateTime) {
            // IsDuring and IsInThe both take a start and an end; how those bounds are treated is
            // decided inside the judge, and this layer only maps a false result to OnFailed.
            if (!DateTimeJudge.IsDuring(aStartDateTime, anEndDateTime)) {
                OnFailed();
            }
        }

        /// <summary>
        /// IsInThe
        /// </summary>
        public void IsInThe(DateTime aStartDateTime, DateTime anEndDateTime) {
            if (!DateTimeJudge.IsInThe(aStartDateTime, anEndDateTime)) {
                OnFailed();
            }
        }
    }
}
