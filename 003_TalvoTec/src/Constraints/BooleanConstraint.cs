using TalvoTec.Core;
using TalvoTec.Framework;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints
{
	/// <summary>
	/// <see cref="bool"/>型の制約処理を行います。
	/// </summary>
	/// <changeLog>
	///		<change v="1.3.0.0" day="2006/10/15">操作グループを追加しました。</change>
	/// </changeLog>
	public class BooleanConstraint :ObjectConstraint, IBooleanConstraint
	{
		#region Constructor

		/// <summary>
		/// <see cref="bool"/>型の情報を条件づけするクラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="aTargetBoolean">条件づけする<see cref="bool"/>型の値。</param>
		/// <param name="aTargetName">条件づけする対象の名前。</param>
		public BooleanConstraint(bool aTargetBoolean, string aTargetName):this( new BooleanJudge(aTargetBoolean, aTargetName) )
		{}


		/// <summary>
		/// The judge is shared with the base class, so object-level and boolean checks see the same
		/// value.
		/// </summary>
		internal BooleanConstraint( BooleanJudge aJudge):base(aJudge)
		{
			_booleanJudge = aJudge;
		}

		#endregion

		#region Member

		private readonly BooleanJudge _booleanJudge;

		/// <summary>
		///	この条件付けに割り当てられたジャッジ。
		/// </summary>
		/// <value>このオブジェクトに割り当てられたジャッジ。</value>
		public BooleanJudge BooleanJudge
		{
			get{return _booleanJudge;}
		}

		#endregion

		#region Implementation of IBooleanConstraint

		/// <summary>
		/// <see cref="bool"/>の値がtrueかどうか制約します。
		/// </summary>
		public virtual void IsTrue()
		{
			// The methods are virtual so a subclass can change how a failure is reported.
			if(!BooleanJudge.IsTrue) OnFailed();
		}


		/// <summary>
		/// <see cref="bool"/>の値がfalseかどうか制約します。
		/// </summary>
		public virtual void IsFalse()
		{
			if(!BooleanJudge.IsFalse) OnFailed();
		}

		#endregion

	}
}
