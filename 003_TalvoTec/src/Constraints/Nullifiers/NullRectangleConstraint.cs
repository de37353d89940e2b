/*
 * Gives IRectangleConstraint a no-op implementation covering the rectangle, point containment,
 * rectangle containment, equality, intersection, target and object members. Each void check is an
 * empty method. Each property that would open a nested constraint returns the static Instance of
 * the matching Null*Constraint class: NullNumberConstraint for coordinates and extents,
 * NullPointConstraint for Location, NullSizeConstraint for Size, and NullTypeConstraint or
 * NullStringConstraint for the object members. The private constructor leaves the static Instance
 * field as the only object of this class, shared by every caller.
 */
using System;
using System.Drawing;
using TalvoTec.Framework;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints.Nullifiers
{
    /// <summary>
    /// <see cref="Rectangle"/>に対する制約を行いません。
    /// </summary>
    /// <seealso cref="RectangleConstraint"/>
    /// <changeLog>
    ///		<change v="1.0.0.0" day="2005/12/24">新規作成。</change>
    /// </changeLog>
    public class NullRectangleConstraint : IRectangleConstraint
    {
        #region Constructor

        /// <summary>
        /// NullRectangleConstraintのインスタンスを作成します。
        /// </summary>
        private NullRectangleConstraint()
        {
        }

        #endregion





        #region Implementation of IRectangleConstraint

        /// <summary>
        /// Bottom and the other numeric properties down to Y all return the same
        /// NullNumberConstraint.Instance, so a chained check on any edge or extent reaches that one
        /// shared object.
        /// </summary>
        public INumberConstraint Bottom
        {
            get { return NullNumberConstraint.Instance; }
        }


        public INumberConstraint Height
        {
            get { return NullNumberConstraint.Instance; }
        }

        public INumberConstraint Left
        {
            get { return NullNumberConstraint.Instance; }

        }

        /// <summary>
        /// Location returns NullPointConstraint.Instance and Size below returns
        /// NullSizeConstraint.Instance, so nested point and size chains also carry no target.
        /// </summary>
        public IPointConstraint Location
        {
            get { return NullPointConstraint.Instance; }
        }

        public INumberConstraint Right
        {
            get { return NullNumberConstraint.Instance; }
        }

        public INumberConstraint Top
        {
            get { return NullNumberConstraint.Instance; }
        }

        public INumberConstraint Width
        {
            get { return NullNumberConstraint.Instance; }
        }

        public INumberConstraint X
        {
            get { return NullNumberConstraint.Instance; }
        }

        public INumberConstraint Y
        {
            get { return NullNumberConstraint.Instance; }
        }

        public ISizeConstraint Size
        {
            get
            {
                return NullSizeConstraint.Instance;
            }
        }

        #endregion




        #region Implementation of IContainableConstraint<Point>

        /// <summary>
        /// The Point, PointF, Rectangle and RectangleF overloads of Contains and NotContains are
        /// all empty, so the argument's values, even an empty Rectangle, make no difference.
        /// </summary>
        public void Contains(Point anExpectedPoint)
        {
        }

        public void NotContains(Point aPoint)
        {
        }


        #endregion

        #region Implementation of IPointContainableConstraint

        public void Contains(PointF anExpectedPointF)
        {
        }

        public void NotContains(PointF aPoint)
        {
        }

        #endregion

        #region Implementation of IRectangleContainableConstraint

        public void Contains(Rectangle aRectangle)
        {
        }

        public void Contains(RectangleF aRectangleF)
        {
        }

        public void NotContains(Rectangle aRectangle)
        {
        }

        public void NotContains(RectangleF aRectangleF)
        {
        }



        #endregion

        #region Implementation of IEquatableConstraint<Rectangle>

        /// <summary>
        /// The int and float forms of Is and IsNot take the four values directly, but neither
        /// builds a Rectangle or compares anything; the body is empty for every overload.
        /// </summary>
        public void Is(int aX, int aY, int aWidth, int aHeight)
        {
        }

        public void Is(float aX, float aY, float aWidth, float aHeight)
        {
        }

        public void Is(Rectangle anExpectedRectangle)
        {
        }

        public void Is(RectangleF anExpectedRectangleF)
        {
        }

        public void IsNot(int aX, int aY, int aWidth, int aHeight)
        {
        }

        public void IsNot(float aX, float aY, float aWidth, float aHeight)
        {
        }

        public void IsNot(Rectangle anExpectedRectangle)
        {
        }

        public void IsNot(RectangleF anExpectedRectangleF)
        {
        }


        #endregion

        #region Implementation of IRectangleIntersectableConstraint

        /// <summary>
        /// IntersectsWith, IntersectsWithNot, IsEmpty and IsNotEmpty likewise report nothing, so
        /// calling a check and its opposite in a row raises no failure.
        /// </summary>
        public void IntersectsWith(Rectangle aRectangle)
        {
        }

        public void IntersectsWith(RectangleF aRectangleF)
        {
        }

        public void IntersectsWithNot(Rectangle aRectangle)
        {
        }

        public void IntersectsWithNot(RectangleF aRectangleF)
        {
        }

        /// <summary>
        /// 長方形が空かどうか値を検査しません。
        /// </summary>
        public void IsEmpty()
        {
        }

        /// <summary>
        /// 長方形が空かどうか値を検査しません。
        /// </summary>
        public void IsNotEmpty()
        {
        }





        #endregion

        #region Implementation of ITargetConstraint<Rectangle>

        /// <summary>
        /// Both ChangeTarget overloads discard the rectangle and the name; the shared instance
        /// never holds a target, so a retarget by one caller cannot be seen by another.
        /// </summary>
        public void ChangeTarget(Rectangle aTargetRectangle, string aTargetName)
        {
        }

        public void ChangeTarget(RectangleF aTargetRectangleF, string aTargetName)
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
        /// With empty add and remove, handlers given to Failed are not kept, so none is ever called
        /// back.
        /// </summary>
        public event EventHandler<JudgementFailedEventArgs> Failed
        {
            add { }
            remove { }
        }

        #endregion





        #region Field

        /// <summary>
        /// NullRectangleConstraintのインスタンスです。
        /// </summary>
        internal static readonly IRectangleConstraint Instance = new NullRectangleConstraint();

        #endregion
    }
}
