/*
 * Asserts facts about a System.Type: each check returns when TypeJudge answers true and calls
 * OnFailed otherwise. FullName and Name return new string constraints over the judge's name
 * sub-judges, bound through BindFailedEvent before they are returned, so string checks can follow.
 */
using System;
using TalvoTec.Judgements;
using TalvoTec.Framework;

namespace TalvoTec.Constraints
{
   /// <summary>
   /// クラスの状態。
   /// </summary>
	public class TypeConstraint : ObjectConstraint, ITypeConstraint
	{
		#region フィールド

		/// <summary>
		/// Same judge passed to the base constructor, kept typed for the type-only queries.
		/// </summary>
		private readonly TypeJudge _typeJudge;
		
		#endregion

		/// <summary>
		/// Wraps the Type and its display name in a TypeJudge, then uses the internal constructor.
		/// </summary>
		public TypeConstraint(Type aTargetType, string aTargetName)
			: this(new TypeJudge(aTargetType, aTargetName))
		{

		}

		internal TypeConstraint(TypeJudge aJudge)
			: base(aJudge)
		{
			// The judge is checked through Expects.ForArgument before it is stored; base(aJudge)
			// has already received it by then, since the base constructor runs first.
			Expects.ForArgument.That(aJudge, "aJudge").IsNotNull();
			_typeJudge = aJudge;
		}


		#region プロパティ

		public IStringConstraint FullName
		{
			get
			{
				// A fresh StringConstraint is built on each access, so repeated reads of FullName
				// share no state.
				var result = new StringConstraint(TypeJudge.FullName);
				BindFailedEvent(result);
				return result;
			}
		}

		public IStringConstraint Name
		{
			get
			{
				var result = new StringConstraint(TypeJudge.Name);
				BindFailedEvent(result);
				return result;
			}
		}

	   protected TypeJudge TypeJudge
		{
			get { return _typeJudge; }
		}

	   #endregion


		#region パブリック メソッド
		/// <summary>
		/// 指定の型であることが期待される　。
		/// </summary>
		public void Is(Type anExpectedType)
		{
			// Is and IsNot take a Type directly, while the ...TypeOf variants take an object and
			// leave the rest to the judge.
			if (TypeJudge.Is(anExpectedType)) return;
			OnFailed();
		}

		/// <summary>
		/// 列挙可能な型であることが期待される　。
		/// </summary>
		public void IsEnumerable()
		{
			// What counts as enumerable is decided by TypeJudge, which asks ListUtility.CanEnumerable.
			if (TypeJudge.IsEnumerable) return;
			OnFailed();
		}

		/// <summary>
		/// 列挙型の定義であることが期待される。
		/// </summary>
		public void IsEnumType()
		{
			if (TypeJudge.IsEnumType) return;
			OnFailed();
		}

		/// <summary>
		/// ジェネリックス型であることが期待される　。
		/// </summary>
		public void IsGenericType()
		{
			if (TypeJudge.IsGenericType) return;
			OnFailed();
		}

		/// <summary>
		/// 指定の継承対象に含まれているかどうかが期待される。
		/// </summary>
		public void IsInheritedOrEqualTo(Type anExpectedType)
		{

			// The inverse forms below call their own judge methods rather than negating these, so
			// each pair must be kept consistent in TypeJudge.
			if (TypeJudge.IsInheritedOrEqualTo(anExpectedType)) return;
			OnFailed();
		}

		/// <summary>
		/// 指定の継承対象に含まれているかどうかが期待される。
		/// </summary>
		public void IsInheritedOrEqualToTypeOf(object anExpectedTypeObject)
		{
			if (TypeJudge.IsInheritedOrEqualToTypeOf(anExpectedTypeObject)) return;
			OnFailed();
		}

		/// <summary>
		/// Is(System.Type) の拒否バージョンです。
		/// </summary>
		public void IsNot(Type aProhibitedType)
		{
			if (TypeJudge.IsNot(aProhibitedType)) return;
			OnFailed();
		}

		/// <summary>
		/// IsInheritedOrEqualTo(System.Type) の拒否バージョンです。
		/// </summary>
		public void IsNotInheritedOrEqualTo(Type aProhibitedType)
		{

			if (TypeJudge.IsNotInheritedOrEqualTo(aProhibitedType)) return;
			OnFailed();
		}

		/// <summary>
		/// IsInheritedOrEqualToTypeOf(object) の拒否バージョンです。
		/// </summary>
		public void IsNotInheritedOrEqualToTypeOf(object aProhibitedTypeObject)
		{
			if (TypeJudge.IsNotInheritedOrEqualToTypeOf(aProhibitedTypeObject)) return;
			OnFailed();
		}

		/// <summary>
		/// IsTypeOf(object) の拒否バージョンです。
		/// </summary>
		public void IsNotTypeOf(object aProhibitedTypeObject)
		{
			if (TypeJudge.IsNotTypeOf(aProhibitedTypeObject)) return;
			OnFailed();
		}

		/// <summary>
		/// 列挙型でない型であることが期待される。
		/// </summary>
		public void IsNotEnumType()
		{
			// IsEnumType and IsNotEnumType are separate judge properties, not one property negated
			// here.
			if (TypeJudge.IsNotEnumType) return;
			OnFailed();
		}

		/// <summary>
		/// 数値型であることが期待される。
		/// </summary>
		public void IsNumberType()
		{
			// Which types count as numbers is decided by TypeJudge.IsNumberType.
			if (TypeJudge.IsNumberType) return;
			OnFailed();
		}

		/// <summary>
		/// 参照型であることが期待される。
		/// </summary>
		public void IsReferenceType()
		{
			if (TypeJudge.IsReferenceType) return;
			OnFailed();
		}

		/// <summary>
		/// GetType() と ==　を評価する。
		/// </summary>
		public void IsTypeOf(object anExpectedTypeObject)
		{
			// The check runs immediately: a false answer fires OnFailed once, and nothing is
			// returned to chain on.
			if (TypeJudge.IsTypeOf(anExpectedTypeObject)) return;
			OnFailed();
		}

		/// <summary>
		/// 値型であることが期待される。
		/// </summary>
		public void IsValueType()
		{
			if (TypeJudge.IsValueType) return;
			OnFailed();
		}		      
		#endregion
      
    }
}
