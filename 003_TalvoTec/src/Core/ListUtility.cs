/*
 * Provides helpers that treat an object as a sequence and that remove repeated items from a list
 * in place.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Collections;
using TalvoTec.Framework;

namespace TalvoTec.Core
{
	internal static class ListUtility
	{
		public static bool CanEnumerable(object anObject)
		{
			if (Judges.That(anObject).Type.IsInheritedOrEqualTo(typeof(IEnumerable))) return true;
			// A type with any member named GetEnumerator counts as enumerable, even without
			// IEnumerable.
			if (anObject.GetType().GetMember("GetEnumerator").Length > 0) return true;
			else return false;
		}
		public static bool CanEnumerable(Type aType)
		{
			// A null type is reported as not enumerable instead of reaching GetMember.
			if (aType == null) return false;
			if (Judges.That(aType).IsInheritedOrEqualTo(typeof(IEnumerable))) return true;
			if (aType.GetMember("GetEnumerator").Length > 0) return true;
			else return false;
		}

		public static ListModel<object> ConvertToGenericList(this object aListObject)
		{
			// Input that cannot be enumerated is rejected with an ArgumentException before any
			// list is built.
			if (!CanEnumerable(aListObject)) throw new ArgumentException("列挙できない型です", "aListObject");

			var result = new ListModel<object>();

			if (Judges.That(aListObject).Type.IsInheritedOrEqualTo(typeof(IEnumerable)))
			{
				// The enumerator is fetched through IEnumerable, so a GetEnumerator that the type
				// implements only explicitly is found too.
				var enumerator = ((IEnumerable)aListObject).GetEnumerator();
				while (enumerator.MoveNext()) result.Add(enumerator.Current);
			}
			else if (aListObject.GetType().GetMember("GetEnumerator").Length > 0)
			{
				// A reflection call serves types that only have a GetEnumerator member, and its
				// result is cast to IEnumerator.
				var enumerator = (IEnumerator)aListObject.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, aListObject, null);
				while (enumerator.MoveNext()) result.Add(enumerator.Current);
			}
			return result;
		}

		/// <summary>
		/// リスト内の重複するアイテムを削除して、リストを圧縮する。
		/// </summary>
		public static void RemoveDuplicate<TItem>(List<TItem> aList)
		{
			// Keeps the first of each set of equal items, and null matches only null. For example,
			// with [a, b, a, null, null], index 0 removes the later a, giving [a, b, null, null],
			// and index 2 removes the second null, leaving [a, b, null].
			if (aList.Count <= 1) return;
			for (var index = 0; index < aList.Count; index++)
			{
				if (index == aList.Count - 1) return;
				var targetItem = aList[index];
				for (var subIndex = index + 1; subIndex < aList.Count; subIndex++)
				{
					var evaluatedItem = aList[subIndex];
					if (targetItem == null)
					{
						if (evaluatedItem != null) continue;
						aList.RemoveAt(subIndex);
						// Stepping back after RemoveAt makes sure the item shifted into this slot
						// is also compared.
						subIndex--;
					}
					else if ((evaluatedItem != null) && targetItem.Equals(evaluatedItem))
					{
						aList.RemoveAt(subIndex);
						subIndex--;
					}
				}
			}
		}

	}
}
