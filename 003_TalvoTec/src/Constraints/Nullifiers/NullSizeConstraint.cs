/*
 * Stands in as an ISizeConstraint that checks nothing. Every expectation on widths, heights and
 * sizes returns at once, and every derived constraint hands back the shared instance of the
 * matching null constraint, so a chain of checks started here does nothing to its end. Apart from
 * its one static instance the class has no fields, so sharing that instance among callers changes
 * no result.
 */
using System;
using System.Drawing;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints.Nullifiers
{
    /// <summary>
    /// Empty bodies let a caller run any size check without a null test, and no failure is ever
    /// reported.
    /// </summary>
    public class NullSizeConstraint : ISizeConstraint
    {
        #region Class-level fields

        /// <summary>
        /// Built once and visible only inside the assembly, unlike the public instances of the
        /// sibling null constraints; the private constructor keeps it the only instance.
        /// </summary>
        [NonNullable]
        internal static readonly ISizeConstraint Instance = new NullSizeConstraint();

        #endregion

        #region Constructors

        private NullSizeConstraint()
        {
        }

        #endregion

        #region Public Instance methods of ISizeConstraint interface

        /// <summary>
        /// Accepts any width and height, zero or negative included; the other Is and IsNot
        /// overloads for int, float, Size and SizeF do the same.
        /// </summary>
        public void Is(int anExpectedWidth, int anExpectedHeight)
        {
        }

        public void Is(float anExpectedWidth, float anExpectedHeight)
        {
        }

        public void Is(Size anExpectedSize)
        {
        }

        public void Is(SizeF anExpectedSizeF)
        {
        }

        public void IsNot(int aWidth, int aHeight)
        {
        }

        public void IsNot(float aWidth, float aHeight)
        {
        }

        public void IsNot(Size aProhibitedSize)
        {
        }

        public void IsNot(SizeF aProhibitedSize)
        {
        }

        #endregion

        #region Public Instance properties of ISizeConstraint interface

        public INumberConstraint Width
        {
            // Checks on the width reach the null number constraint and do nothing; Height and Area
            // behave the same way.
            get { return NullNumberConstraint.Instance; }
        }

        public INumberCollectionConstraint WidthAndHeight
        {
            // Returns the null number-collection constraint, so no pair of numbers is ever built
            // from the size.
            get { return NullNumberCollectionConstraint.Instance; }
        }

        public IRectangleConstraint Bounds
        {
            // Bounds chains into the null rectangle constraint instead of building a rectangle
            // from the size.
            get { return NullRectangleConstraint.Instance; }
        }

        public INumberConstraint Area
        {
            get { return NullNumberConstraint.Instance; }
        }

        public INumberConstraint Height
        {
            get { return NullNumberConstraint.Instance; }
        }

        public void WidthAndHeightIsGreaterThanMinus()
        {
        }

        public void WidthAndHeightIsGreaterThanZero()
        {
        }

        /// <summary>
        /// Ignores the new target and its name, so checks made after the call still do nothing.
        /// </summary>
        public void ChangeTarget(Size aTargetSize, string aTargetName)
        {
        }

        public void ChangeTarget(SizeF aTargetSize, string aTargetName)
        {
        }

        public ITypeConstraint Type
        {
            get { return NullTypeConstraint.Instance; }
        }

        public INumberConstraint HashCodes
        {
            get { return NullNumberConstraint.Instance; }
        }

        public void Is(object anExpectedObject)
        {
        }

        public void IsNot(object aProhibitedObject)
        {
        }

        public void IsNull()
        {
        }

        public void IsNotNull()
        {
        }

        public void IsCreated()
        {
        }

        public void InstanceIsCreated()
        {
        }

        public void ReferenceIs(object anExpectedObject)
        {
        }

        public void ReferenceIsNot(object aProhibitedObject)
        {
        }

        public event EventHandler<JudgementFailedEventArgs> Failed
        {
            // Add and remove keep no handler, so Failed is never raised.
            add { }
            remove { }
        }

        public IStringConstraint Strings
        {
            get { return NullStringConstraint.Instance; }
        }

        #endregion
    }
}
