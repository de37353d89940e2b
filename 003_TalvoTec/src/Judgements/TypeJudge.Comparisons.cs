/*
 * Adds type comparisons to TypeJudge. Exact matches delegate to the ObjectJudge base, which judges
 * the same Type object it was built with. The inheritance checks pass full-name strings to
 * TypeUtility to look through the target's base types and implemented interfaces. The overloads
 * that take an object require it to be non-null and compare against its runtime type.
 */
using System;
using TalvoTec.Core;
using TalvoTec.Framework;
using static TalvoTec.Framework.Expects;

namespace TalvoTec.Judgements
{
	partial class TypeJudge
	{
		/// <summary>
		/// 対象の型が期待する型と一致する場合、成功とします.
		/// </summary>
		/// <param name="anExpectedType">期待する型</param>
		public bool Is(Type anExpectedType)
		{
			ForArgument.That(anExpectedType, "anExpectedType").IsNotNull();
			// The argument is compared as an object against the Type the base was constructed
			// with.
			return base.Is(anExpectedType);
		}

		/// <summary>
		/// 対象の型が期待すオブジェクトが紐付く型と一致する場合、成功とします.
		/// </summary>
		/// <param name="aTargetObject">オブジェクト</param>
		public bool IsTypeOf(object aTargetObject)
		{
			ForArgument.That(aTargetObject, "aTargetObject").InstanceIsCreated();
			return Is(aTargetObject.GetType());
		}

		/// <summary>
		/// 対象の型が期待しない型である場合、成功とします.
		/// </summary>
		public bool IsNot(Type aProhibitedType)
		{
			ForArgument.That(aProhibitedType, "aProhibitedType").IsNotNull();
			return base.IsNot(aProhibitedType);
		}

		/// <summary>
		/// 対象の型がオブジェクトと一致しない場合、成功とします.
		/// </summary>
		public bool IsNotTypeOf(object aTargetObject)
		{
			ForArgument.That(aTargetObject, "aTargetObject").IsNotNull();
			return IsNot(aTargetObject.GetType());
		}

		/// <summary>
		/// 対象の型が指定したオブジェクトから継承されているか、
		/// オブジェクトが型をマウントしている場合、成功とします.
		/// </summary>
		/// <param name="aTargetObject">オブジェクト</param>
		public bool IsInheritedOrEqualToTypeOf(object aTargetObject)
		{
			ForArgument.That(aTargetObject, "aTargetObject").IsNotNull();
			return IsInheritedOrEqualTo(aTargetObject.GetType());
		}

		/// <summary>
		/// 対象の型が指定した型から継承されているか、
		/// 型をマウントしている場合、成功とします.
		/// </summary>
		public bool IsInheritedOrEqualTo(Type anExpectedType)
		{
			ForArgument.That(anExpectedType, "anExpectedType").IsNotNull();
			// A null target always fails. Otherwise the type passes if TypeUtility finds the
			// expected full name among its base types or its interfaces. Matching is by name
			// string, not by Type identity.
			if(IsNull || (!TypeUtility.IsInherited(TargetType, anExpectedType.FullName) &&
				!TypeUtility.IsMountsInterface(TargetType, anExpectedType.FullName)))
			{
				OnFailedInfoChanged(CreateExpectedMessage("inherited or equal to ", anExpectedType));
				return false;
			}
			return true;
		}

		/// <summary>
		/// 対象の型が指定したオブジェクトの型から継承されておらず、
		/// 型をマウントしてもいない場合、成功とします.
		/// </summary>
		public bool IsNotInheritedOrEqualToTypeOf(object aTargetObject)
		{
			ForArgument.That(aTargetObject, "aTargetObject").IsNotNull();
			return IsNotInheritedOrEqualTo(aTargetObject.GetType());
		}

		/// <summary>
		/// 対象の型が期待しない型から継承されておらず、
		/// 型をマウントしてもいない場合、成功とします.
		/// </summary>
		public bool IsNotInheritedOrEqualTo(Type aProhibitedType)
		{
			ForArgument.That(aProhibitedType, "aProhibitedType").IsNotNull();
			// A null target fails here too, so for null both this check and IsInheritedOrEqualTo
			// return false.
			if(IsNull || TypeUtility.IsInherited(TargetType, aProhibitedType.FullName) ||
				TypeUtility.IsMountsInterface(TargetType, aProhibitedType.FullName))
			{
				OnFailedInfoChanged(CreateExpectedMessage("not inherited or equal to ", aProhibitedType));
				return false;
			}
			return true;
		}
	}
}
