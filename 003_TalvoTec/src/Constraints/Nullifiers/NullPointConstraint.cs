/*
 * Acts as a no-op counterpart of a point constraint: each Is, IsNot, containment and sign check
 * has an empty body. X, Y, Type, HashCodes and Strings return shared null constraints, so chains
 * built on it run to the end without checking anything.
 */
using System.Drawing;
using TalvoTec.Framework;

namespace TalvoTec.Constraints.Nullifiers
{
	public class NullPointConstraint : IPointConstraint
	{
		/// <summary>
		/// The shared instance can be reached only inside the assembly, and the private constructor
		/// prevents any other instance.
		/// </summary>
		internal static readonly IPointConstraint Instance = new NullPointConstraint();

		private NullPointConstraint()
		{

		}

		#region IPointConstraint メンバ

		/// <summary>
		/// The int and float overloads alike ignore their arguments, so any value passes.
		/// </summary>
		public void Is(int anExpectedX, int anExpectedY)
		{
		}

		public void Is(float anExpectedX, float anExpectedY)
		{
		}

		public void Is(Point anExpectedPoint)
		{
		}

		public void Is(PointF anExpectedPointF)
		{
		}

		public void IsNot(int aX, int aY)
		{
		}

		public void IsNot(float aX, float aY)
		{
		}

		public void IsNot(Point aProhibitedPoint)
		{
		}

		public void IsNot(PointF aProhibitedPoint)
		{
		}

		public void IsContainedInThe(Rectangle aRectangle)
		{
		}

		public void IsContainedInThe(RectangleF aRectangle)
		{
		}

		public void IsNotContainedInThe(Rectangle aRectangle)
		{
		}

		public void IsNotContainedInThe(RectangleF aRectangle)
		{
		}

		/// <summary>
		/// Returning a null number constraint rather than null keeps a chained call on X from
		/// hitting a null reference.
		/// </summary>
		public INumberConstraint X
		{
			get { return NullNumberConstraint.Instance; }
		}

		public INumberConstraint Y
		{
			get { return NullNumberConstraint.Instance; }
		}

		public void XAndYIsGreaterThanZero()
		{
		}

		public void XAndYIsGreaterThanMinus()
		{
		}

		#endregion
		#region IObjectConstraint メンバ


		/// <summary>
		/// Both ChangeTarget overloads ignore the new point and name.
		/// </summary>
		public void ChangeTarget(Point aTargetPoint, string aTargetName)
		{
		}

		public void ChangeTarget(PointF aTargetPointF, string aTargetName)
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
		/// <summary>
		/// Subscribing or unsubscribing has no effect, so Failed is never raised.
		/// </summary>
		public event System.EventHandler<TalvoTec.Judgements.JudgementFailedEventArgs> Failed
		{ add { } remove { } }		      

		public IStringConstraint Strings
		{
			get { return NullStringConstraint.Instance; }
		}
		#endregion
	}
}
