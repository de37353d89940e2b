/*
 * Turns PointJudge results into OnFailed calls for checks on a point given as an integer Point or
 * a floating PointF. The equality checks funnel their integer, float and Point forms into
 * Is(PointF), while IsNot and the rectangle checks pass each form straight to the matching judge
 * overload. X and Y hand out new NumberConstraint objects bound with BindFailedEvent, and the two
 * sign helpers at the end are built on them.
 */
using System;
using System.Drawing;
using TalvoTec.Core;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints {

    /// <summary>
    /// PointConstraint
    /// </summary>
    public class PointConstraint : ObjectConstraint, IPointConstraint {
        private readonly PointJudge _pointJudge;

        // -------------------------
        // Public
        // -------------------------

        public PointConstraint(Point aTargetPoint, string aTargetName)
            : this(new PointJudge(aTargetPoint, aTargetName)) {
        }

        public PointConstraint(PointF aTargetPointF, string aTargetName)
            : this(new PointJudge(aTargetPointF, aTargetName)) {
        }

        /// <summary>
        /// Internal, so outside code reaches a judge-backed constraint only through the two
        /// value-taking constructors.
        /// </summary>
        internal PointConstraint(PointJudge aJudge)
            : base(aJudge) {
            _pointJudge = aJudge;
        }
        /// <summary>
        /// X
        /// </summary>
        public INumberConstraint X {
            get {
                NumberConstraint lConstraint = new NumberConstraint(PointJudge.X);
                BindFailedEvent(lConstraint);

                return lConstraint;
            }
        }
        /// <summary>
        /// Y
        /// </summary>
        public INumberConstraint Y {
            get {
                NumberConstraint lConstraint = new NumberConstraint(PointJudge.Y);
                BindFailedEvent(lConstraint);

                return lConstraint;
            }
        }
        // -------------------------
        // Protected
        // OVER: JudgementTargetObject
        // -------------------------
        /// <summary>
        /// PointJudge
        /// </summary>
        protected PointJudge PointJudge {
            get {
                return _pointJudge;
            }
        }
        // -------------------------
        // Public
        // OTHER
        // -------------------------
        /// <summary>
        /// Is
        /// </summary>
        public virtual void Is(Int32 anExpectedX, Int32 anExpectedY) {
            // Int32 values are widened to Single, which is exact only up to 16777216; for example
            // 16777217 becomes 16777216.0f, so very large coordinates lose their last unit before
            // reaching the judge.
            Is(new PointF(anExpectedX, anExpectedY));
        }
        /// <summary>
        /// Is
        /// </summary>
        public virtual void Is(Single anExpectedX, Single anExpectedY) {
            Is(new PointF(anExpectedX, anExpectedY));
        }
        /// <summary>
        /// Is
        /// </summary>
        public virtual void Is(Point anExpectedPoint) {
            // Because every overload lands in the virtual Is(PointF), a subclass that overrides
            // only that one changes the behaviour of all four.
            Is(new PointF(anExpectedPoint.X, anExpectedPoint.Y));
        }
        /// <summary>
        /// Is
        /// </summary>
        public virtual void Is(PointF anExpectedPointF) {
            if (!PointJudge.Is(anExpectedPointF)) {
                OnFailed();
            }
        }
        /// <summary>
        /// IsNot
        /// </summary>
        public void IsNot(Int32 aX, Int32 aY) {
            // Unlike Is, the IsNot forms aren't converted here; each goes to its own judge
            // overload, and none of them is virtual.
            if (!PointJudge.IsNot(aX, aY)) {
                OnFailed();
            }
        }
        /// <summary>
        /// IsNot
        /// </summary>
        public void IsNot(Single aX, Single aY) {
            if (!PointJudge.IsNot(aX, aY)) {
                OnFailed();
            }
        }
        /// <summary>
        /// IsNot
        /// </summary>
        public void IsNot(Point aProhibitedPoint) {
            if (!PointJudge.IsNot(aProhibitedPoint)) {
                OnFailed();
            }
        }
        /// <summary>
        /// IsNot
        /// </summary>
        public void IsNot(PointF aProhibitedPoint) {
            if (!PointJudge.IsNot(aProhibitedPoint)) {
                OnFailed();
            }
        }
        /// <summary>
        /// IsContainedInThe
        /// </summary>
        public void IsContainedInThe(Rectangle aRectangle) {
            if (!PointJudge.IsContainedInThe(aRectangle)) {
                OnFailed();
            }
        }
        /// <summary>
        /// IsContainedInThe
        /// </summary>
        public void IsContainedInThe(RectangleF aRectangle) {
            if (!PointJudge.IsContainedInThe(aRectangle)) {
                OnFailed();
            }
        }
        /// <summary>
        /// IsNotContainedInThe
        /// </summary>
        public void IsNotContainedInThe(Rectangle aRectangle) {
            if (!PointJudge.IsNotContainedInThe(aRectangle)) {
                OnFailed();
            }
        }
        /// <summary>
        /// IsNotContainedInThe
        /// </summary>
        public void IsNotContainedInThe(RectangleF aRectangle) {
            if (!PointJudge.IsNotContainedInThe(aRectangle)) {
                OnFailed();
            }
        }

        /// <summary>
        /// XAndYIsGreaterThanZero
        /// </summary>
        public virtual void XAndYIsGreaterThanZero() {
            // X and Y are read as separate fresh constraints, X checked first; a coordinate of
            // exactly 0 fails here because 0 is not greater than 0.
            X.IsGreaterThan(0);
            Y.IsGreaterThan(0);
        }
        /// <summary>
        /// XAndYIsGreaterThanMinus
        /// </summary>
        public virtual void XAndYIsGreaterThanMinus() {
            // Uses greater-than-or-equal, so (0, 0) passes here while it fails
            // XAndYIsGreaterThanZero, and (-1, 5) fails on X.
            X.IsGreaterThanOrEqualTo(0);
            Y.IsGreaterThanOrEqualTo(0);
        }
    }
}
