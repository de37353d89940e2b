/*
 * Checks a rectangle's position, size and containment. Both public constructors wrap the Rectangle
 * or RectangleF and a name in a RectangleJudge. Each check asks that judge and calls the base
 * OnFailed when the answer is false. Getters for single edges and dimensions, Location and Size
 * return child number, point and size constraints tied to this object's failure reporting by
 * BindFailedEvent. Integer Point and Rectangle arguments are mostly turned into their float forms
 * and sent through the float overloads, so one judge call handles both.
 */
using System.Drawing;

using TalvoTec.Framework;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints {

    /// <summary>
    /// Holds one judge for its whole life; the field is readonly and every member reads it through
    /// the RectangleJudge property.
    /// </summary>
    public class RectangleConstraint : ObjectConstraint, IRectangleConstraint {

        /// <summary>
        /// RectangleJudgeを表します。
        /// </summary>
        private readonly RectangleJudge _rectangleJudge ;

        public RectangleConstraint( Rectangle aTargetRectangle , string aTargetName ):this( new RectangleJudge(aTargetRectangle,aTargetName))
        {
            // 処理なし。
        }

        /// <summary>
        /// The float rectangle goes to a separate RectangleJudge constructor; this class does no
        /// conversion of its own.
        /// </summary>
        public RectangleConstraint( RectangleF aTargetRectangleF , string aTargetName ):this( new RectangleJudge(aTargetRectangleF,aTargetName))
        {
            // 処理なし。
        }

        /// <summary>
        /// base(aJudge) runs before this body, so the base constructor already has the judge when
        /// the IsNotNull check on it runs.
        /// </summary>
        internal RectangleConstraint( RectangleJudge aJudge ) : base( aJudge )
        {
            Expects.ForArgument.That(aJudge,"aJudge").IsNotNull();
            _rectangleJudge = aJudge ;
        }

        public INumberConstraint X
        {
            get{
                // This getter and the Y to Bottom getters each build a fresh NumberConstraint from
                // the judge's matching value on every read and bind it with BindFailedEvent, so
                // failures in the child go through this constraint's reporting.
                NumberConstraint realConstraint = new NumberConstraint(RectangleJudge.X);
                BindFailedEvent( realConstraint );
                return realConstraint ;
            }
        }

        public INumberConstraint Y
        {
            get{
                NumberConstraint realConstraint = new NumberConstraint(RectangleJudge.Y);
                BindFailedEvent( realConstraint );
                return realConstraint ;
            }
        }

        public INumberConstraint Width
        {
            get{
                NumberConstraint realConstraint = new NumberConstraint(RectangleJudge.Width);
                BindFailedEvent( realConstraint );
                return realConstraint ;
            }
        }

        public INumberConstraint Height
        {
            get{
                NumberConstraint realConstraint = new NumberConstraint(RectangleJudge.Height);
                BindFailedEvent( realConstraint );
                return realConstraint ;
            }
        }

        public INumberConstraint Left
        {
            get{
                NumberConstraint realConstraint = new NumberConstraint(RectangleJudge.Left);
                BindFailedEvent( realConstraint );
                return realConstraint ;
            }
        }

        public INumberConstraint Top
        {
            get{
                NumberConstraint realConstraint = new NumberConstraint(RectangleJudge.Top);
                BindFailedEvent( realConstraint );
                return realConstraint ;
            }
        }

        public INumberConstraint Right
        {
            get{
                NumberConstraint realConstraint = new NumberConstraint(RectangleJudge.Right);
                BindFailedEvent( realConstraint );
                return realConstraint ;
            }
        }

        public INumberConstraint Bottom
        {
            get{
                NumberConstraint realConstraint = new NumberConstraint(RectangleJudge.Bottom);
                BindFailedEvent( realConstraint );
                return realConstraint ;
            }
        }

        public IPointConstraint Location
        {
            get{
                // Location and Size follow the same pattern, using point and size constraints.
                PointConstraint realConstraint = new PointConstraint(RectangleJudge.Location);
                BindFailedEvent( realConstraint );
                return realConstraint ;
            }
        }

        public ISizeConstraint Size
        {
            get{
                SizeConstraint realConstraint = new SizeConstraint(RectangleJudge.Size);
                BindFailedEvent( realConstraint );
                return realConstraint ;
            }
        }

        /// <summary>
        /// このクラスが保持する判定者
        /// </summary>
        protected RectangleJudge RectangleJudge
        {
            get{ return _rectangleJudge ;}
        }

        #region 実装


        /// <summary>
        /// An integer point becomes a PointF with the same coordinates, e.g. Point(3,4) becomes
        /// PointF(3.0,4.0), and the float overload makes the judge call.
        /// </summary>
        public void Contains( Point anExpectedPoint ) {
            Contains( new PointF(anExpectedPoint.X,anExpectedPoint.Y));
        }

        public void Contains(PointF anExpectedPointF)
        {
            // The check fails only when the judge reports false; a true result leaves the
            // constraint silent.
            if( !RectangleJudge.Contains( anExpectedPointF )){
                OnFailed();
            }
        }

        public void Contains(Rectangle aRectangle)
        {
            // Converted field by field to a RectangleF, so Rectangle(1,2,10,20) is checked as
            // RectangleF(1,2,10,20) by the overload below.
            Contains( new RectangleF(aRectangle.X,aRectangle.Y,aRectangle.Width,aRectangle.Height));
        }

        public void Contains(RectangleF aRectangleF)
        {
            if( !RectangleJudge.Contains( aRectangleF )){
                OnFailed();
            }
        }

        /// <summary>
        /// Unlike Contains, both point overloads here pass the argument straight to the judge
        /// without converting it.
        /// </summary>
        public void NotContains(Point aPoint)
        {
            if( !RectangleJudge.NotContains( aPoint )){
                OnFailed();
            }
        }

        public void NotContains(PointF aPoint)
        {
            if( !RectangleJudge.NotContains( aPoint )){
                OnFailed();
            }
        }

        public void NotContains(Rectangle aRectangle)
        {
            // Only the Rectangle form is converted to RectangleF before the judge is asked.
            NotContains( new RectangleF(aRectangle.X,aRectangle.Y,aRectangle.Width,aRectangle.Height));
        }

        public void NotContains(RectangleF aRectangleF)
        {
            if( !RectangleJudge.NotContains( aRectangleF )){
                OnFailed();
            }
        }

        /// <summary>
        /// The int and float overloads of Is and IsNot send the four values to the judge unchanged;
        /// this class does no conversion.
        /// </summary>
        public void Is(int aX, int aY, int aWidth, int aHeight)
        {
            if( !RectangleJudge.Is( aX, aY,aWidth,aHeight )){
                OnFailed();
            }
        }

        public void Is(float aX, float aY, float aWidth, float aHeight)
        {
            if( !RectangleJudge.Is( aX, aY,aWidth,aHeight )){
                OnFailed();
            }
        }        
        public void Is(Rectangle anExpectedRectangle)
        {
            if( !RectangleJudge.Is( anExpectedRectangle )){
                OnFailed();
            }
        }

        public void Is(RectangleF anExpectedRectangleF)
        {
            if( !RectangleJudge.Is( anExpectedRectangleF )){
                OnFailed();
            }
        }

        public void IsNot(int aX, int aY, int aWidth, int aHeight)
        {
            if( !RectangleJudge.IsNot( aX, aY,aWidth,aHeight )){
                OnFailed();
            }
        }

        public void IsNot(float aX, float aY, float aWidth, float aHeight)
        {
            if( !RectangleJudge.IsNot( aX, aY,aWidth,aHeight )){
                OnFailed();
            }
        }

        public void IsNot(Rectangle anExpectedRectangle)
        {
            if( !RectangleJudge.IsNot( anExpectedRectangle )){
                OnFailed();
            }
        }

        public void IsNot(RectangleF anExpectedRectangleF)
        {
            if( !RectangleJudge.IsNot( anExpectedRectangleF )){
                OnFailed();
            }
        }

        public void IntersectsWith(Rectangle aRectangle)
        {
            // Converted to RectangleF as in Contains, then checked by the float overload.
            IntersectsWith( new RectangleF(aRectangle.X,aRectangle.Y,aRectangle.Width,aRectangle.Height));
        }

        public void IntersectsWith(RectangleF aRectangleF)
        {
            if( !RectangleJudge.IntersectsWith( aRectangleF )){
                OnFailed();            
            }
        }

        public void IntersectsWithNot(Rectangle aRectangle)
        {
            IntersectsWithNot( new RectangleF(aRectangle.X,aRectangle.Y,aRectangle.Width,aRectangle.Height));
        }

        public void IntersectsWithNot(RectangleF aRectangleF)
        {
            // The negated form asks the judge's NotIntersectsWith and fails when that returns
            // false.
            if( !RectangleJudge.NotIntersectsWith( aRectangleF )){
                OnFailed();            
            }
        }

        public void IsEmpty()
        {
            // IsEmpty and IsNotEmpty each read their own judge flag instead of negating one
            // another, so their results depend only on those two judge values.
            if( !RectangleJudge.IsEmpty ){
                OnFailed();
            }
        }

        public void IsNotEmpty()
        {
            if( !RectangleJudge.IsNotEmpty ){
                OnFailed();
            }
        }

        #endregion
    } // end class
} // end namespace
