using System;
using System.Drawing;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints.Nullifiers
{
	/// <summary>
	/// 色（<see cref="Color"/>の拘束条件内容
	/// 基底のみの機能を提供する null object.
	/// </summary>
	public class NullColorConstraint : IColorConstraint
	{
		/// <summary>
		/// A single shared instance suffices because the class holds no state; every call on it
		/// does nothing and never fails.
		/// </summary>
		internal static readonly IColorConstraint Instance = new NullColorConstraint();


		#region ●構築

		/// <summary>
		/// 唯一のコンストラクタです.
		/// </summary>
		private NullColorConstraint()
		{
		}

		#endregion



		#region ○プロパティ:値

		/// <summary>
		/// 透過値の断定クラスを取得します.
		/// </summary>
		public INumberConstraint A
		{
			// Each channel returns the shared null number constraint, so a chained check such as
			// A.Is(...) also does nothing instead of failing on null.
			get { return NullNumberConstraint.Instance; }
		}

		/// <summary>
		/// 赤色の断定クラスを取得します.
		/// </summary>
		public INumberConstraint R
		{
			get { return NullNumberConstraint.Instance; }
		}

		/// <summary>
		/// 青色の断定クラスを取得します.
		/// </summary>
		public INumberConstraint B
		{
			get { return NullNumberConstraint.Instance; }
		}

		/// <summary>
		/// 緑色の断定クラスを取得します.
		/// </summary>
		public INumberConstraint G
		{
			get { return NullNumberConstraint.Instance; }
		}

		/// <summary>
		/// アルファ, 赤, 緑, 青 色の断定クラスを取得します.
		/// </summary>
		public INumberConstraint Argb
		{
			// Argb gives the same null number constraint as the single channels, so chained checks
			// on the packed value also pass silently.
			get { return NullNumberConstraint.Instance; }
		}

		#endregion



		#region ○メソッド:値の断定

		/// <summary>
		/// 空である場合、成功とします.
		/// </summary>
		public void IsEmpty()
		{
		}

		/// <summary>
		/// 透過された場合、成功とします.
		/// </summary>
		public void IsTransparent()
		{
		}

		/// <summary>
		/// 指定色と同じ場合に、成功とします.
		/// </summary>
		/// <param name="anExpectedColor">期待される色</param>
		public void Is(Color anExpectedColor)
		{
		}

		/// <summary>
		/// 色名か同じ場合に、成功とします.
		/// </summary>
		/// <param name="anExpectedColorName">期待される色名</param>
		public void Is(string anExpectedColorName)
		{
		}

		/// <summary>
		/// 指定色以外場合に、成功とします.
		/// </summary>
		/// <param name="aProhibitedColor">禁止色</param>
		public void IsNot(Color aProhibitedColor)
		{
		}

		/// <summary>
		/// 色名以外場合に、成功とします.
		/// </summary>
		/// <param name="aProhibitedColorName">禁止色名</param>
		public void IsNot(string aProhibitedColorName)
		{
		}

		#endregion



		#region ○プロパティ：オブジェクトの拘束条件

		/// <summary>
		/// 対象オブジェクトに紐づく<see cref="ITypeConstraint"/>を取得します.
		/// </summary>
		public ITypeConstraint Type
		{
			// The object-level members return null objects too, so no chain started from this
			// constraint can ever raise a failure.
			get { return NullTypeConstraint.Instance; }
		}

		/// <summary>
		/// ハッシュコードを主なものかを取得します.
		/// </summary>
		public INumberConstraint HashCodes
		{
			get { return NullNumberConstraint.Instance; }
		}

		/// <summary>
		/// 対象オブジェクトに紐づく<see cref="TalvoTec.Constraints.IStringConstraint"/>を取得します.
		/// 対象オブジェクトの ToString() の文字列結果に対して問われます.
		/// </summary>
		public IStringConstraint Strings
		{
			get { return NullStringConstraint.Instance; }
		}

		#endregion



		#region ○メソッド：オブジェクトの拘束条件

		/// <summary>
		/// 対象のオブジェクトと一致する場合に限り、アサート成功とします.
		/// オブジェクトは加工し、同一参照として判断します.
		/// </summary>
		/// <param name="anExpectedObject">期待するオブジェクト</param>
		public void Is(object anExpectedObject)
		{
		}

		/// <summary>
		/// 対象のオブジェクトが一致したとき、失敗とします.
		/// オブジェクトは加工し、同一参照として判断します.
		/// </summary>
		/// <param name="aProhibitedObject">期待するオブジェクト</param>
		public void IsNot(object aProhibitedObject)
		{
		}

		/// <summary>
		/// NULLである場合に、アサート成功とします.
		/// </summary>
		public void IsNull()
		{
		}

		/// <summary>
		/// NULLではない場合に、アサート成功とします.
		/// </summary>
		public void IsNotNull()
		{
		}

		/// <summary>
		/// NULL、そして、もしくはデフォルトである場合に、失敗とします.
		/// </summary>
		public void IsCreated()
		{
		}

		/// <summary>
		/// インスタンスが生成されている場合に、成功とします.
		/// そうでない場合に、失敗とします.
		/// </summary>
		public void InstanceIsCreated()
		{
		}

		/// <summary>
		/// 対象のオブジェクトと一致する場合に限り、アサート成功とします.
		/// オブジェクトを加工せず、同一参照が成功なのか判断します.
		/// </summary>
		/// <param name="anExpectedObject">期待するオブジェクト</param>
		public void ReferenceIs(object anExpectedObject)
		{
		}

		/// <summary>
		/// 対象のオブジェクトが一致したとき、失敗とします.
		/// オブジェクトを加工せず、同一参照が失敗なのか判断します.
		/// </summary>
		/// <param name="aProhibitedObject">期待するオブジェクト</param>
		public void ReferenceIsNot(object aProhibitedObject)
		{
		}

		#endregion



		#region ○プロパティ：失敗イベント

		/// <summary>
		/// 条件が達成されていない場合のイベントです.
		/// null object のため、発生しません.
		/// </summary>
		public event EventHandler<JudgementFailedEventArgs> Failed
		{
			// Handlers are dropped on add, so subscribers are never kept and never called;
			// removing one that was never added is harmless.
			add{}
			remove{}
		}

		#endregion
	}
}
