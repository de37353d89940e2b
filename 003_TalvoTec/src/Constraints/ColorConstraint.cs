using System.Drawing;
using TalvoTec.Core;
using TalvoTec.Framework;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints
{
	/// <summary>
	/// <see cref="System.Drawing.Color"/>型の制約処理を行うクラスです。
	/// </summary>
	/// <changeLog>
	///		<change v="1.3.0.0" day="2006/10/11">操作グループを追加しました。</change>
	/// </changeLog>
	public class ColorConstraint :ObjectConstraint, IColorConstraint
	{
		#region Constructor

		/// <summary>
		/// ColorConditionのインスタンスを生成します。
		/// </summary>
		/// <param name="aTargetColor">対象となる<see cref="Color"/>。</param>
		/// <param name="aTargetName">対象となるマーキング文字列。</param>
		public ColorConstraint(Color aTargetColor, string aTargetName):this(new ColorJudge(aTargetColor, aTargetName))
		{
		}


		/// <summary>
		/// The same judge goes to the base class and is also kept here, so the object checks and
		/// the colour checks look at the same target.
		/// </summary>
		internal ColorConstraint( ColorJudge aJudge):base(aJudge)
		{
			_colorJudge = aJudge;
		}
		#endregion

		#region Implementation of IColor

		/// <summary>
		/// <see cref="Color.A"/>の値の制約を生成します。
		/// </summary>
		/// <value><see cref="Color.A"/>の値の制約。</value>
		public INumberConstraint A
		{
			get
			{
				// Each call returns a new constraint with its failure event bound to this one, so
				// a failed channel check is reported through this constraint's Failed.
				NumberConstraint c = new NumberConstraint(ColorJudge.A);
				BindFailedEvent(c);
				return c;
			}
		}

		/// <summary>
		/// <see cref="Color.R"/>の値の制約を生成します。
		/// </summary>
		/// <value><see cref="Color.R"/>の値の制約。</value>
		public INumberConstraint R
		{
			get
			{
				NumberConstraint c = new NumberConstraint(ColorJudge.R);
				BindFailedEvent(c);
				return c;
			}
		}

		/// <summary>
		/// <see cref="Color.B"/>の値の制約を生成します。
		/// </summary>
		/// <value><see cref="Color.B"/>の値の制約。</value>
		public INumberConstraint B
		{
			get
			{
				NumberConstraint c = new NumberConstraint(ColorJudge.B);
				BindFailedEvent(c);
				return c;
			}
		}

		/// <summary>
		/// <see cref="Color.G"/>の値の制約を生成します。
		/// </summary>
		/// <value><see cref="Color.G"/>の値の制約。</value>
		public INumberConstraint G
		{
			get
			{
				NumberConstraint c = new NumberConstraint(ColorJudge.G);
				BindFailedEvent(c);
				return c;
			}
		}

		/// <summary>
		/// <see cref="Color.ToArgb"/>の値の制約を生成します。
		/// </summary>
		/// <value><see cref="Color.ToArgb"/>の値の制約。</value>
		public INumberConstraint Argb
		{
			get
			{
				// Argb compares the packed ARGB integer, so two colours with equal channel values
				// but different names pass here.
				NumberConstraint c = new NumberConstraint(ColorJudge.Argb);	
				BindFailedEvent(c);
				return c;
			}
		}

		#endregion
		
		#region Member

		/// <summary>
		/// このインスタンスに割り当てられたジャッジを取得します。
		/// </summary>
		/// <value>
		///     このインスタンスに割り当てられたジャッジ。
		/// </value>
		protected ColorJudge ColorJudge
		{
			get{return _colorJudge;}
		}

		#endregion
		
		#region イメージ
		
		/// <summary>
		/// 対象が空色かどうか条件づけします
		/// </summary>
		public void IsEmpty()
		{
			// The check only reports through OnFailed; nothing is returned to the caller.
			if( !ColorJudge.IsEmpty ) OnFailed();
		}

		/// <summary>
		/// 対象が透明色かどうか条件づけします。
		/// </summary>
		public void IsTransparent()
		{
			if( !ColorJudge.IsTransparent ) OnFailed();
		}


		/// <summary>
		/// 色が同じ事を条件づけします
		/// </summary>
		/// <param name="anExpectedColor">比較する色</param>
		public void Is( Color anExpectedColor )
		{
			if( !ColorJudge.Is(anExpectedColor) ) OnFailed();
		}


		/// <summary>
		/// 色名が同英であることを条件づけします
		/// </summary>
		/// <param name="anExpectedColorName">色名</param>
		public void Is( string anExpectedColorName )
		{
			// The name overload hands the match over to the judge, whose matching rule is not
			// shown here.
			if( !ColorJudge.Is(anExpectedColorName) ) OnFailed();
		}


		/// <summary>
		/// 色が異なることを条件づけします
		/// </summary>
		/// <param name="aProhibitedColor">比較する色</param>
		public void IsNot( Color aProhibitedColor )
		{
			if( !ColorJudge.IsNot(aProhibitedColor) ) OnFailed();
		}


		/// <summary>
		/// 色名が異なることを条件づけします
		/// </summary>
		/// <param name="aProhibitedColorName">色名。</param>
		public void IsNot( string aProhibitedColorName )
		{
			if( !ColorJudge.IsNot(aProhibitedColorName) ) OnFailed();
		}


		#endregion

		/// <summary>
		/// 色の情報を検査するジャッジです。
		/// </summary>
		private readonly ColorJudge _colorJudge;
	}
}
