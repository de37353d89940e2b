using System;
using System.Drawing;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints.Nullifiers
{
    /// <summary>
    /// Makes no constraint on a <see cref="Bitmap"/>.
    /// </summary>
    /// <seealso cref="BitmapConstraint"/>
    public class NullBitmapConstraint : IBitmapConstraint
    {
        /// <summary>
        /// One shared instance; the class keeps no state, so every check is a no-op and never
        /// raises Failed.
        /// </summary>
        public static readonly IBitmapConstraint Instance = new NullBitmapConstraint();

        #region Constructor

        /// <summary>
        /// Only <see cref="Instance"/> is created.
        /// </summary>
        private NullBitmapConstraint()
        {
        }

        #endregion

        #region Implementation of IBitmapConstraint

        /// <summary>
        /// The size and every pixel return shared null instances, so chained checks do nothing either.
        /// </summary>
        public ISizeConstraint Size
        {
            get { return NullSizeConstraint.Instance; }
        }

        public IColorConstraint TopLeft
        {
            get { return NullColorConstraint.Instance; }
        }

        public IColorConstraint TopRight
        {
            get { return NullColorConstraint.Instance; }
        }

        public IColorConstraint BottomLeft
        {
            get { return NullColorConstraint.Instance; }
        }

        public IColorConstraint BottomRight
        {
            get { return NullColorConstraint.Instance; }
        }

        public IColorConstraint Coordinates(int aX, int aY)
        {
            return NullColorConstraint.Instance;
        }

        public IColorConstraint Coordinates(Point aTargetLocation)
        {
            return NullColorConstraint.Instance;
        }

        /// <summary>
        /// Accepts any bitmap, null included.
        /// </summary>
        public void CornerIs(Color anExpectedColor)
        {
        }

        public void IsEquivalentTo(string aColorMapText)
        {
        }

        public void IsEquivalentTo(string[,] aColorNameMap)
        {
        }

        public void IsEquivalentTo(Color[,] aColorMap)
        {
        }

        public void IsEquivalentTo(Bitmap anExpectedBitmap)
        {
        }

        public void IsEquivalentToRelativeLineMap(Color[] aColorLineMap)
        {
        }

        public void IsEquivalentToRelativeMap(string aColorMapText)
        {
        }

        public void IsEquivalentToRelativeMap(string[,] aColorNameMap)
        {
        }

        public void IsEquivalentToRelativeMap(Color[,] aColorMap)
        {
        }

        #endregion

        #region Implementation of IObjectConstraint

        public ITypeConstraint Type
        {
            get { return NullTypeConstraint.Instance; }
        }

        public INumberConstraint HashCodes
        {
            get { return NullNumberConstraint.Instance; }
        }

        public IStringConstraint Strings
        {
            get { return NullStringConstraint.Instance; }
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

        /// <summary>
        /// Handlers are neither kept nor called, so Failed is never raised.
        /// </summary>
        public event EventHandler<JudgementFailedEventArgs> Failed
        {
            add { }
            remove { }
        }

        #endregion
    }
}
