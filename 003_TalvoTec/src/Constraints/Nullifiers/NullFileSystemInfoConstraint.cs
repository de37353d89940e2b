/*
 * Stands in for a file-system constraint that does nothing: every check returns at once, and every
 * property hands back another shared null constraint, so chained calls keep running without
 * checking or failing.
 */
using TalvoTec.Framework;
using System.IO;

namespace TalvoTec.Constraints.Nullifiers
{
	public class NullFileSystemInfoConstraint : IFileSystemInfoConstraint
	{
		/// <summary>
		/// This is the single shared instance; the private constructor leaves it as the only way to
		/// get one.
		/// </summary>
		internal static readonly IFileSystemInfoConstraint Instance = new NullFileSystemInfoConstraint();

		private NullFileSystemInfoConstraint()
		{

		} 

		#region IFileSystemInfoConstraint メンバ

		public void Exists()
		{
		}

		public void NotExists()
		{
		}

		public IStringConstraint Extension
		{
			get { return NullStringConstraint.Instance; }
		}

		public IStringConstraint Name
		{
			get { return NullStringConstraint.Instance; }
		}

		public IStringConstraint FullName
		{
			get { return NullStringConstraint.Instance; }
		}

		#endregion

		#region IObjectConstraint メンバ


		/// <summary>
		/// Even a change of target is ignored, so the instance keeps no state.
		/// </summary>
		public void ChangeTarget(FileSystemInfo aTargetInfo, string aTargetName)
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
		/// The empty accessors drop subscribers, so no failure can ever be reported.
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
