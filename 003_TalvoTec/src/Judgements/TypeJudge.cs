/*
 * Judges a Type. Each bool property tests one trait of the target type and returns true on
 * success. On failure it calls OnFailedInfoChanged with a short expected text and returns false.
 * The same Type is handed to the ObjectJudge base as its target object and kept in _targetType for
 * type-specific members. A null target fails most checks, but IsNotEnumType passes for it. Name
 * and FullName wrap the type's names in a new StringJudge bound for failure reporting, so string
 * checks can follow.
 */
using System;
using TalvoTec.Core;
using TalvoTec.Framework;

namespace TalvoTec.Judgements
{
	/// <summary>
	/// <see cref="Type"/>の値の判断条件達成クラスです.
	/// 基底の判定に加えて、プロパティ、そしてメソッドを提供します.
	/// </summary>
	public partial class TypeJudge : ObjectJudge
	{
		#region ●構築

		/// <summary>
		/// 対象の名称を指定して、対象の型を持たないインスタンスを生成します.
		/// </summary>
		/// <param name="aTargetName">対象の名称</param>
		internal TypeJudge(string aTargetName) : this(null, aTargetName) { }

		/// <summary>
		/// 指定された対象の型、そして対象の名称を指定して、新しいインスタンスを生成します.
		/// </summary>
		/// <param name="aTargetType">対象の型</param>
		/// <param name="aTargetName">対象の名称</param>
		public TypeJudge(Type aTargetType, string aTargetName) : base(aTargetType, aTargetName)
		{
			_targetType = aTargetType;
		}

		/// <summary>
		/// 指定された対象の型を指定して、新しいインスタンスを生成します.
		/// 対象の名前には空文字を設定します.
		/// </summary>
		/// <param name="aTargetType">対象の型</param>
		public TypeJudge(Type aTargetType) : this(aTargetType, string.Empty)	{	}


		#endregion



		#region ○プロパティ

		/// <summary>
		/// This is the same reference given to the base, kept typed so checks can read Type members
		/// without casting. It is null when the name-only constructor is used.
		/// </summary>
		private readonly Type _targetType;


		/// <summary>
		/// 型名の拘束条件を取得します.
		/// </summary>
		public StringJudge Name
		{
			get
			{
				StringJudge aStringJudge = null;

				// A null target yields a StringJudge over null instead of dereferencing
				// TargetType; a new judge is made on every read.
				if(IsNull)aStringJudge = new StringJudge(null, TargetName);
				else aStringJudge = new StringJudge(TargetType.Name, TargetName);

				BindFailedInfoChangedEvent(aStringJudge, "Name");

				return aStringJudge;
			}
		}

		/// <summary>
		/// 型名の完全なものを拘束条件を取得します.
		/// </summary>
		public StringJudge FullName
		{
			get
			{
				StringJudge aStringJudge = null;

				if(IsNull)aStringJudge = new StringJudge(null, TargetName);
				else aStringJudge = new StringJudge(TargetType.FullName, TargetName);

				BindFailedInfoChangedEvent(aStringJudge, "FullName");

				return aStringJudge;
			}
		}

		/// <summary>
		/// 数値型である場合、成功とします.
		/// nullの場合、IsNull が失敗する値となり、失敗とします.
		/// </summary>
		public bool IsNumberType
		{
			get
			{
				if(IsNull)
				{
					OnFailedInfoChanged("number type");
					return false;
				}

				// These are exact matches against eleven numeric primitives, so char, bool, enums
				// and nullable types such as int? fail.
				if(TargetType == typeof(byte) ||
					TargetType == typeof(sbyte) ||
					TargetType == typeof(short) ||
					TargetType == typeof(int) ||
					TargetType == typeof(long) ||
					TargetType == typeof(ushort) ||
					TargetType == typeof(uint) ||
					TargetType == typeof(ulong) ||
					TargetType == typeof(float) ||
					TargetType == typeof(double) ||
					TargetType == typeof(decimal))
				{
					return true;
				}
				else
				{
					OnFailedInfoChanged("number type");
					return false;
				}
			}
		}

		/// <summary>
		/// ジェネリック型である場合、成功とします.
		/// nullの場合、IsNull が失敗する値となり、失敗とします.
		/// </summary>
		public bool IsGenericType
		{
			get
			{
				// Type.IsGenericType is true for both List<int> and the open List<>, so both pass.
				if(IsNull || !TargetType.IsGenericType)
				{
					OnFailedInfoChanged("generic type");
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// <see cref="System.Enum"/>型である場合、成功とします.
		/// </summary>
		/// <remarks>
		/// このプロパティが成功する条件は、<see cref="IsNotEnumType"/>内で用いられています.
		/// 修正の必要がある場合、両方のコードを影響を受けないように確認し、修正する必要があります.
		/// </remarks>
		public bool IsEnumType
		{
			get
			{
				// Enums derive from System.Enum, so an enum type is one that does not pass
				// IsNotInheritedOrEqualTo(Enum). A null target fails before that call.
				if(IsNull || IsNotInheritedOrEqualTo(typeof(Enum)))
				{
					OnFailedInfoChanged("enum type");
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Enumerable 型である場合、成功とします.
		/// string型の場合は、失敗とします.
		/// </summary>
		public bool IsEnumerable
		{
			get
			{
				if(IsNull || !ListUtility.CanEnumerable(TargetType))
				{
					OnFailedInfoChanged("enumerable");
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Enum型以外の場合、成功とします.
		/// </summary>
		/// <remarks>
		/// このプロパティが成功する条件は、<see cref="IsEnumType"/>内で用いられています.
		/// 修正の必要がある場合、両方のコードを影響を受けないように確認し、修正する必要があります.
		/// </remarks>
		public bool IsNotEnumType
		{
			get
			{
				// For a null target IsEnumType is false, so this check returns true.
				if(IsEnumType)
				{
					OnFailedInfoChanged("not enum type");
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// 参照型内である場合、成功とします.
		/// </summary>
		public bool IsReferenceType
		{
			get
			{
				// Classes and interfaces pass; structs and enums are value types and fail.
				if(IsNull || TargetType.IsValueType)
				{
					OnFailedInfoChanged("reference type");
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// 値型内である場合、成功とします.
		/// </summary>
		public bool IsValueType
		{
			get
			{
				if(IsNull || !TargetType.IsValueType)
				{
					OnFailedInfoChanged("value type");
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// 値型以外の場合、成功とします.
		/// </summary>
		public bool IsNotValueType
		{
			get
			{
				// Same condition as IsReferenceType; only the failure text differs.
				if(IsNull || TargetType.IsValueType)
				{
					OnFailedInfoChanged("not value type");
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// 参照型外である場合、成功とします.
		/// </summary>
		public bool IsNotReferenceType
		{
			get
			{
				// The inverse of IsReferenceType: only a value type passes.
				if(IsNull || !TargetType.IsValueType)
				{
					OnFailedInfoChanged("not reference type");
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// ジェネリック型以外の場合、成功とします.
		/// </summary>
		public bool IsNotGenericType
		{
			get
			{
				if(IsNull || TargetType.IsGenericType)
				{
					OnFailedInfoChanged("not generic type");
					return false;
				}
				return true;
			}
		}

		#endregion



		#region ○プロテクト：基底クラスからの使用のみ

		/// <summary>対象の型の参照取得します.</summary>
		protected Type TargetType
		{
			get { return _targetType; }
		}

		#endregion
	}
}
