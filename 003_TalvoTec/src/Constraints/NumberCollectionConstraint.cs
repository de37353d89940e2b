using System.Collections.Generic;
using TalvoTec.Constraints.Nullifiers;
using TalvoTec.Judgements;
using TalvoTec.Framework;

namespace TalvoTec.Constraints
{
	/// <summary>
	/// 数値の集合の拘束条件内容を実装したクラスです.
	/// </summary>
	public class NumberCollectionConstraint : ListConstraint, INumberCollectionConstraint
	{
		private readonly NumberCollectionJudge _numbersJudge;


		/// <summary>
		/// 生成クラスを指定して、インスタンスを生成します.
		/// </summary>
		/// <param name="aJudge">オブジェクト判定クラス</param>
		public NumberCollectionConstraint(NumberCollectionJudge aJudge) : base(aJudge)
		{
			// The judge is kept with its number type so the number checks below can be reached
			// without a cast.
			_numbersJudge = aJudge;
		}

		/// <summary>
		/// 浮動小数点型の数値集合、エラー発生時の報告をする名前を指定して、新しいインスタンスを生成します.
		/// </summary>
		/// <param name="someNumbers">浮動小数点型の数値集合</param>
		/// <param name="aName">エラー発生時の報告をする名前</param>
		public NumberCollectionConstraint(IEnumerable<float> someNumbers, string aName)
			: this(new NumberCollectionJudge(someNumbers, aName)) { }

		/// <summary>
		/// 実数型の数値集合、エラー発生時の報告をする名前を指定して、新しいインスタンスを生成します.
		/// </summary>
		/// <param name="someNumbers">実数型の数値集合</param>
		/// <param name="aName">エラー発生時の報告をする名前</param>
		public NumberCollectionConstraint(IEnumerable<double> someNumbers, string aName)
			: this(new NumberCollectionJudge(someNumbers, aName)) { }

		/// <summary>
		/// 10進数型の数値集合、エラー発生時の報告をする名前を指定して、新しいインスタンスを生成します.
		/// </summary>
		/// <param name="someNumbers">10進数型の数値集合</param>
		/// <param name="aName">エラー発生時の報告をする名前</param>
		public NumberCollectionConstraint(IEnumerable<decimal> someNumbers, string aName)
			: this(new NumberCollectionJudge(someNumbers, aName)) { }


		#region プロテクト：拘束条件内で使用

		/// <summary>
		/// このクラスの値を判定する機能を提供するクラスを取得します.
		/// </summary>
		protected NumberCollectionJudge NumbersJudge
		{
			get { return _numbersJudge; }
		}

		#endregion



		#region INumberCollectionConstraint メンバ

		/// <summary>
		/// 負の数である場合に、成功とします.
		/// </summary>
		public void IsNegative()
		{
			// Every check here follows one pattern: a false result from the judge calls OnFailed,
			// and a true result does nothing.
			if(!NumbersJudge.IsNegative) OnFailed();
		}

		/// <summary>
		/// 負の数で無い場合に、成功とします.
		/// </summary>
		public void IsNotNegative()
		{
			if(!NumbersJudge.IsNotNegative) OnFailed();
		}

		/// <summary>
		/// 正の数である場合に、成功とします.
		/// </summary>
		public void IsPositive()
		{
			if(!NumbersJudge.IsPositive) OnFailed();
		}

		/// <summary>
		/// 正の数で無い場合に、成功とします.
		/// </summary>
		public void IsNotPositive()
		{
			if(!NumbersJudge.IsNotPositive) OnFailed();
		}

		/// <summary>
		/// マイナスより大きい数値でない場合に、成功とします.
		/// </summary>
		public void IsNotGreaterThanMinus()
		{
			if(!NumbersJudge.IsNotGreaterThanMinus) OnFailed();
		}

		/// <summary>
		/// 指定の数値より大きい場合、成功とします.
		/// </summary>
		/// <param name="aNumber">指定の数値</param>
		public void IsGreaterThan(decimal aNumber)
		{
			if(!NumbersJudge.IsGreaterThan(aNumber)) OnFailed();
		}

		/// <summary>
		/// 指定の数値以下である場合、成功とします.
		/// </summary>
		/// <param name="aNumber">指定の数値</param>
		public void IsNotGreaterThan(decimal aNumber)
		{
			if(!NumbersJudge.IsNotGreaterThan(aNumber)) OnFailed();
		}

		/// <summary>
		/// プラスの値であるかを拘束します.
		/// </summary>
		public void IsGreaterThanMinus()
		{
			if(!NumbersJudge.IsGreaterThanMinus) OnFailed();
		}

		/// <summary>
		/// 指定の数値より小さい場合、成功とします.
		/// </summary>
		/// <param name="aNumber">指定の数値</param>
		public void IsLessThan(decimal aNumber)
		{
			if(!NumbersJudge.IsLessThan(aNumber)) OnFailed();
		}

		/// <summary>
		/// 指定の数値以上である場合、成功とします.
		/// </summary>
		/// <param name="aNumber">指定の数値</param>
		public void IsNotLessThan(decimal aNumber)
		{
			if(!NumbersJudge.IsNotLessThan(aNumber)) OnFailed();
		}

		/// <summary>
		/// ゼロ以下である場合、成功とします.
		/// </summary>
		public void IsLessThanZero()
		{
			// The summary says "zero or less", but the judge property is named LessThanZero; the
			// judge alone decides whether zero passes.
			if(!NumbersJudge.IsLessThanZero) OnFailed();
		}

		/// <summary>
		/// ゼロ以上である場合、成功とします.
		/// </summary>
		public void IsGreaterThanOrEqualToZero()
		{
			if(!NumbersJudge.IsGreaterThanOrEqualToZero) OnFailed();
		}

		#endregion
	}
}
