using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TalvoTec.Core;

namespace Velvotec.Libraries.Collections
{
	/// <summary>
	/// TalvoTec.Core.ListModel を Velvotec の名前で使うリストです。
	/// ItemInserted は ListEventArgs&lt;T&gt; を渡します。
	/// </summary>
	/// <typeparam name="T">要素の型</typeparam>
	[Serializable]
	public class List<T> : ListModel<T>
	{
		#region イベント

		/// <summary>
		/// 項目が挿入された時に呼ばれるイベント
		/// </summary>
		public new event EventHandler<ListEventArgs<T>> ItemInserted;

		/// <summary>
		/// ListModel の ItemInserted を起こしてから、このリストの ItemInserted を起こします。
		/// </summary>
		protected override void OnItemInsertedEvent(ListModel<T>.ListEventArgs anEventArgs)
		{
			base.OnItemInsertedEvent(anEventArgs);
			if (IsEnabledEvent && ItemInserted != null)
			{
				ItemInserted(this, new ListEventArgs<T>(anEventArgs.Item, anEventArgs.Index));
			}
		}

		#endregion
		#region コンストラクタ

		public List()
		{
		}

		public List(IEnumerable<T> anEnumerable)
			: base(anEnumerable)
		{
		}

		protected List(SerializationInfo anInfo, StreamingContext aContext)
			: base(anInfo, aContext)
		{
		}

		#endregion
	}

	/// <summary>
	/// List&lt;T&gt; のイベントで使用する
	/// </summary>
	/// <typeparam name="T">要素の型</typeparam>
	public class ListEventArgs<T> : ListModel<T>.ListEventArgs
	{
		public ListEventArgs(T anItem, int anIndex)
			: base(anItem, anIndex)
		{
		}
	}
}
