/*
 * Null object for member-info constraints. Every assertion method returns without checking
 * anything. Every child constraint property hands back the shared null instance of its own kind,
 * so chained checks through Name, Type, HashCodes or Strings go on without ever failing.
 */
using System;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints.Nullifiers
{
	/// <summary>
	/// <see cref="IMemberInfoConstraint"/>の null object.
	/// </summary>
	public class NullMemberInfoConstraint : IMemberInfoConstraint
	{
		/// <summary>NULLのオブジェクト</summary>
		public static readonly IMemberInfoConstraint Instance = new NullMemberInfoConstraint();


		#region ○プロパティ

		/// <summary>
		/// Returns the shared string null object rather than a new instance on each read.
		/// </summary>
		public IStringConstraint Name
		{
			get { return NullStringConstraint.Instance; }
		}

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

		#endregion



		#region ○メソッド:値の断定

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

		#endregion



		#region ○プロパティ：イベント

		/// <summary>
		/// The accessors are empty, so handlers are dropped and Failed is never raised; removing a
		/// handler does nothing.
		/// </summary>
		public event EventHandler<JudgementFailedEventArgs> Failed
		{
			add { }
			remove { }
		}

		#endregion
	}
}
