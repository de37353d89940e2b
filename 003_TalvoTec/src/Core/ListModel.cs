using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using static TalvoTec.Framework.Expects;

namespace TalvoTec.Core
{
	/// <summary>
	/// コレクションクラスの実装
	/// </summary>
	/// <typeparam name="TItem">要素の型</typeparam>
	[Serializable]
	public class ListModel<TItem> : IList<TItem> , ISerializable
	{
		#region コンストラクタ

		/// <summary>
		/// 詳細付きのインスタンスを初期化します。
		/// </summary>
		public ListModel()
		{
		}

		/// <summary>
		/// 詳細付きのインスタンスを初期化します。
		/// </summary>
		public ListModel(IEnumerable<TItem> anEnumerable) : this( anEnumerable, false )
		{
		}

		/// <summary>
		/// 詳細付きのインスタンスを初期化します。
		/// </summary>
		public ListModel(IEnumerable<TItem> anEnumerable, bool isReadOnly)
		{
			#region 前提条件のチェック
			ForArgument.That(anEnumerable, "anEnumerable")
				.InstanceIsCreated();
			#endregion

			_isReadOnly = isReadOnly;

			// The list is filled directly, so the null, duplicate and validation checks are
			// skipped and no events are raised for the initial items.
			_list = new List<TItem>(anEnumerable);
		}

		/// <summary>
		/// 詳細付きのインスタンスを初期化します。
		/// </summary>
		/// <param name="anInfo">要素の詳細</param>
		/// <param name="aContext">シリアルデータのコンテキスト</param>
		protected ListModel(SerializationInfo anInfo, StreamingContext aContext)
		{
			if( anInfo == null ){
				throw new ArgumentNullException("anInfo");
			}

			// Items are re-added through Add, so null and duplicate rules and validation apply
			// with their defaults; no handlers exist yet during deserialization.
			Int32 aCount = (Int32)anInfo.GetValue("Count", typeof(Int32));
			for( Int32 index = 0 ; index < aCount ; index++ ){
				Add( (TItem)anInfo.GetValue("TItem" + index, typeof(TItem)) );
			}
		}
		#endregion

		#region メンバ変数

		/// <summary>
		/// 項目数が変化したときに発行されるイベント
		/// </summary>
		private EventHandler<ListEventArgs> _itemInserted = null;

		/// <summary>
		/// 項目数が変化したときに発行されるイベント
		/// </summary>
		private EventHandler<ListEventArgs> _itemRemoved = null;

		/// <summary>
		/// 各項目が変更されたときに発行されるイベント
		/// </summary>
		private EventHandler<ListItemReplacedEventArgs> _itemReplaced = null;

		/// <summary>
		/// 各項目が変更されたときに発行されるイベント
		/// </summary>
		private EventHandler<ListItemInterchangedEventArgs> _itemInterchanged = null;

		/// <summary>
		/// 項目の位置関係が変更されたときに発行されるイベント
		/// </summary>
		private EventHandler _orderChanged = null;

		/// <summary>
		/// 読み取り専用かどうか
		/// </summary>
		private bool _isReadOnly = false;

		/// <summary>
		/// 変更が行われようとした時に発行されるイベント
		/// </summary>
		private EventHandler<ValidationEventArgs<TItem>> _itemValidating = null;

		/// <summary>
		/// 操作が拒否されたときに発行されるイベント
		/// </summary>
		private EventHandler<MessageEventArgs> _validationFailed = null;

		/// <summary>
		/// リスト
		/// </summary>
		private List<TItem> _list = new List<TItem>();
		#endregion

		#region プロパティ

		private bool _canItemDuplicate = true;
		/// <summary>
		/// リストの要素の重複を許可するかどうか
		/// </summary>
		public virtual bool CanItemDuplicate
		{
			get { return _canItemDuplicate; }
			set{ _canItemDuplicate = value; }
		}

		private bool _canNullItemContains = true;
		/// <summary>
		/// リストに Null の要素を含むことを許可するかどうか
		/// </summary>
		public virtual bool CanNullItemContains
		{
			get { return _canNullItemContains; }
			set { _canNullItemContains = value; }
		}

		/// <summary>
		/// リストの最初の要素
		/// </summary>
		public TItem FirstItem
		{
			// An empty list makes these first and last accessors throw from the index range check.
			get { return this[ 0 ]; }
			set { this[ 0 ] = value; }
		}

		/// <summary>
		/// 格納されている要素の総数
		/// </summary>
		public int Count
		{
			get { return _list.Count; }
		}

		/// <summary>
		/// リストが設定、または格納できる要素の総数
		/// </summary>
		public int Capacity
		{
			get { return _list.Capacity; }
			set { _list.Capacity = value; }
		}

		/// <summary>
		/// アイテム変更を行わないかどうか
		/// </summary>
		public bool IsReadOnly
		{
			get { return _isReadOnly; }
		}

		/// <summary>
		/// リストの最後の要素
		/// </summary>
		public TItem LastItem
		{
			get { return this[ Count - 1 ]; }
			set { this[ Count - 1 ] = value; }
		}

		/// <summary>
		/// リストの最後の要素のインデックス
		/// </summary>
		public int LastIndex
		{
			get { return Count - 1; }
		}

		/// <summary>
		/// 要素が格納されている場合には true ,格納されていない場合は false
		/// </summary>
		public bool HasItem
		{
			get
			{
				if( _list==null ){ return false; }
				if( _list.Count <= 0 ){ return false; }

				return true;
			}
		}

		/// <summary>
		/// Null の要素を含むかどうか
		/// </summary>
		public virtual bool HasNullItem
		{
			get
			{
				foreach( TItem anItem in _list ){
					if( anItem == null ){
						return true;
					}
				}

				return false;
			}
		}

		/// <summary>
		/// 文字列による直接的な要素の指定
		/// </summary>
		/// <param name="anItemString">要素の文字列表現</param>
		/// <returns>指定された文字列表現を持つ要素</returns>
		public virtual TItem this[string anItemString]
		{
			get { return Find(delegate( TItem anItem ) {
				return (anItem.ToString()==anItemString);
			}); }
			set
			{
				for(int cc=0;cc<Count;cc++){
					if( this[cc].ToString()==anItemString ){
						this[cc] = value;
						return;
					}
				}

#pragma warning disable 1591
				throw new ArgumentException("指定した文字列表現を持つアイテムは見つかりませんでした。"
					+ Environment.NewLine
					+ "情報 anItemString = " + anItemString,
					"anItemString");
#pragma warning restore
			}
		}

		/// <summary>
		/// 整数による要素の直接的な操作
		/// </summary>
		/// <param name="anIndex">整数型のインデックス</param>
		/// <returns>指定されたインデックスの要素</returns>
		public virtual TItem this[int anIndex]
		{
			get { return _list[anIndex]; }
			set
			{
				#region 事前条件のチェック
				ForArgument.That(anIndex, "anIndex")
					.IsGreaterThanMinus();

				if( Count <= anIndex ){
					throw new InvalidOperationException("アイテム数以上です。");
				}
				#endregion


				// Validation runs before the read-only, null and duplicate checks, so handlers see
				// values that may still be rejected afterwards; only a cancel raises
				// ValidationFailed.
				if( Validate(value) == false ){
					return;
				}

				// A rejected assignment on a read-only list returns silently with no exception and
				// no event.
				if( IsReadOnly ){ return; }

				if( CanNullItemContains ==false ){
					#region value が NULL かどうかのチェック
					if( (Object)value == null ){
						return;
					}
					#endregion
				}

				if( CanItemDuplicate == false ){
					#region value が既に追加されているかどうかのチェック
					// With duplicates forbidden, assigning the value already stored elsewhere in
					// the list is ignored; this also holds when that copy sits at this same index.
					if( Has(value) == true ){
						return;
					}
					#endregion
				}

				// Assigning a value equal to the current one changes nothing and raises no
				// ItemReplaced event.
				if( !Object.Equals(_list[anIndex], value) ){
					TItem anOldItem = _list[ anIndex ];
					_list[anIndex] = value;

					OnItemReplacedEvent(new ListItemReplacedEventArgs(
						anOldItem,
						value,
						anIndex));
				}
			}
		}

		/// <summary>
		/// 空であるかどうか
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				return Count == 0;
			}
		}

		/// <summary>
		/// イベント発行を有効にするかどうか
		/// </summary>
		public bool IsEnabledEvent
		{
			get { return _isEnabledEvent; }
			set{ _isEnabledEvent = value; }
		}
		private bool _isEnabledEvent = true;
		#endregion

		#region 静的メソッド

		/// <summary>
		/// 内容をコピーした新しい ListModel を返します。
		/// </summary>
		/// <typeparam name="T">型</typeparam>
		/// <param name="aList">元のList</param>
		/// <returns>内容をコピーした新しい ListModel</returns>
		public static ListModel<T> CreateGenericList<T>(System.Collections.IEnumerable aList)
		{
			#region 事前条件のチェック
			ForArgument.That(aList, "aList")
				.InstanceIsCreated();
			#endregion

			ListModel<T> aGenericList = new ListModel<T>();
			foreach( T anItem in aList ){
				aGenericList.Add(anItem);
			}
			return aGenericList;
		}
		#endregion

		#region パブリックメソッド( IEnumerable 由来 )


		/// <summary>
		/// アイテムをリストの最後尾に追加します。
		/// </summary>
		/// <param name="anItem">追加するアイテム</param>
		public void Add(TItem anItem)
		{
			Insert(Count,anItem);
		}

		/// <summary>
		/// 指定したリストの要素を最後尾に追加する。
		/// </summary>
		/// <param name="anEnumerable">追加する対象のリスト</param>
		public void AddRange(IEnumerable<TItem> anEnumerable)
		{
			if( anEnumerable == null ){
				throw new ArgumentNullException("anEnumerable");
			}

			foreach( TItem anItem in anEnumerable){
				Add(anItem);
			}
		}


		/// <summary>
		/// 指定した IEnumerable から派生したリスト項目を
		/// 自身の値を上書きする。<br />
		/// 自身に記録されているデータは消えます。
		/// </summary>
		/// <param name="aSourceEnumerable">上書きする対象のデータ</param>
		public void Apply(System.Collections.Generic.IEnumerable<TItem> aSourceEnumerable)
		{
			if( aSourceEnumerable == null ){
				throw new ArgumentNullException("aSourceEnumerable");
			}

			Clear();
			AddRange(aSourceEnumerable);
		}

		/// <summary>
		/// リストを分割する。
		/// 指定範囲を切り出して、自身から削除する
		/// </summary>
		/// <param name="aStartIndex">切り出しを開始するインデックス</param>
		/// <param name="aCount">切り出す件数</param>
		/// <returns>分割した方のリスト</returns>
		public ListModel<TItem> Cutout(int aStartIndex,int aCount)
		{
			ListModel<TItem> anList = new ListModel<TItem>();
			// The elements are read before RemoveRange, so the copy is made while the indexes
			// still point at the original items.
			for( int index = aStartIndex ; index < aStartIndex + aCount; index ++ ){
				anList.Add(this[index]);
			}

			RemoveRange(aStartIndex,aCount);
			return anList;
		}

		/// <summary>
		/// 内容をコピーした新しい ListModel を返す。
		/// </summary>
		/// <param name="aList">コピーしたいリスト</param>
		/// <returns>内容をコピーした ListModel</returns>
		public static ListModel<object> CreateList(System.Collections.IEnumerable aList)
		{
			ListModel<object> aCopiedList = new ListModel<object>();
			foreach( object anItem in aList ){
				aCopiedList.Add(anItem);
			}
			return aCopiedList;
		}


		/// <summary>
		/// このリストに指定した要素が
		/// 含まれているかどうかを判断する。
		/// </summary>
		/// <param name="anItem">検索する値</param>
		/// <returns>含む場合は 《 true 》 ,含まない場合は 《 false 》</returns>
		public bool Contains(TItem anItem)
		{
			return _list.Contains(anItem);
		}

		/// <summary>
		/// 指定した条件で要素を検索し
		/// 条件に合致する要素がリスト内に存在するかどうかを判断する。
		/// </summary>
		/// <param name="aPredicate">検索条件を定義させたデリゲート</param>
		/// <returns>含む場合は 《 true 》 ,含まない場合は 《 false 》</returns>
		public bool Contains(Predicate<TItem> aPredicate)
		{
			if( aPredicate == null ){
				throw new ArgumentNullException("aPredicate");
			}

			foreach( TItem anItem in this ){
				if( aPredicate(anItem) == true ){
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// 要素を指定したターゲット配列にコピーします。
		/// </summary>
		/// <param name="array">要素のコピー先である1次元の Array。
		/// Array には、IList に格納されている要素のインデックスに基づいて
		///  0 から始まるインデックスが必要です。引数 array が null の場合は ArgumentNullException になります。</param>
		/// <param name="arrayIndex">ターゲット Array の先頭から数えた
		/// 配列の位置を示す 0 から始まるインデックス。
		/// 引数 arrayIndex が 0 より小さい場合は例外。
		/// または引数 arrayIndex が配列の次元数以上の場合は例外。</param>
		public void CopyTo(TItem[] array,int arrayIndex)
		{
			_list.CopyTo(array,arrayIndex);
		}

		/// <summary>
		/// 中のリストを全削除します。
		/// </summary>
		public void Clear()
		{
			// Removes from the end one by one so each item raises ItemRemoved. A read-only list is
			// left as it is.
			if( HasItem == false || IsReadOnly ){ return; }
			do {
				RemoveLast();
			}while ( HasItem == true );
		}

		/// <summary>
		/// 内容が空の同型のリストを返します。
		/// </summary>
		/// <returns>内容が空の同型のリスト</returns>
		public ListModel<TItem> CreateEmptyList()
		{
			return new ListModel<TItem>();
		}

		/// <summary>
		/// 内容が同一で、読み取り専用の同型のリストを返します。
		/// </summary>
		/// <returns>読み取り専用の同型のリスト</returns>
		public ListModel<TItem> CreateReadOnlyList()
		{
			return new ListModel<TItem>( this, true );
		}

		/// <summary>
		/// 自身のコピーを返します。
		/// </summary>
		/// <returns>自身のコピー</returns>
		public ListModel<TItem> Clone()
		{
			return new ListModel<TItem>(this);
		}


		/// <summary>
		/// このリストが保持している各要素を指定したデリゲートを介して
		/// 別の型に変換し、その変換の結果を 新しい ListModel に格納する。
		/// </summary>
		/// <typeparam name="TOutput">出力の型</typeparam>
		/// <param name="aConverter">格納している型を別の型に変換するメソッドを定義したデリゲート</param>
		/// <returns>変換後の方を格納した ListModel</returns>
		public ListModel<TOutput> ConvertAll<TOutput>(Converter<TItem,TOutput> aConverter)
		{
			if( aConverter == null ){
				throw new ArgumentNullException("aConverter");
			}

			ListModel<TOutput> anResult = new ListModel<TOutput>();

			foreach( TItem anItem in this ){
				anResult.Add(aConverter(anItem));
			}

			return anResult;
		}

		/// <summary>
		/// 各要素に指定したデリゲート処理を行う。
		/// </summary>
		/// <param name="anEnumerate">指定されたルールでの各要素への処理</param>
		public void Enumerate(Enumerate<TItem> anEnumerate)
		{
			#region 事前条件のチェック
			ForArgument.That(anEnumerate, "anEnumerate")
				.IsNotNull();
			#endregion

			// Uses the enumerator directly so the callback can rewrite the current index through
			// the ref argument; the value written back decides where the next MoveNext continues,
			// so setting it to Count or beyond ends the walk.
			Enumerator anEnumerator = new Enumerator(this);
			while( anEnumerator.MoveNext() ){
				Int32 aCurrentIndex = anEnumerator.CurrentIndex;
				anEnumerate((TItem)anEnumerator.Current
					,ref aCurrentIndex);
				anEnumerator.CurrentIndex = aCurrentIndex;
			}
			anEnumerator.Dispose();
		}

		/// <summary>
		/// 指定した条件で要素を検索し
		/// 条件に合致する要素の一つを返す。
		/// 
		/// <br />
		/// また合致する件数が存在行かした場合、最初の単一の要素のみを返す。
		/// </summary>
		/// <param name="aPredicate">検索条件を定義させたデリゲート</param>
		/// <returns>指定した条件に合致した最初の要素。合致しなかった場合は null</returns>
		public TItem SelectItem(Predicate<TItem> aPredicate)
		{
			return Find(aPredicate);
		}

		/// <summary>
		/// 指定した条件で要素を検索し
		/// 条件に合致する要素の集まりを返す。
		/// 
		/// FindAllメソッドを呼び出して、そのまま返す。
		/// </summary>
		/// <param name="aPredicate">検索条件を定義させたデリゲート</param>
		/// <returns>指定した条件に合致する要素の一覧。合致した要素が無い場合は空のリスト。</returns>
		public ListModel<TItem> Selects(Predicate<TItem> aPredicate)
		{
			return FindAll(aPredicate);
		}

		/// <summary>
		/// 指定した条件で要素を検索し
		/// 条件に合致する要素の一つを返す。
		/// 
		/// <br />
		/// また合致する件数が存在行かした場合、最初の単一の要素のみを返す。
		/// </summary>
		/// <param name="aPredicate">検索条件を定義させたデリゲート</param>
		/// <returns>指定した条件に合致した最初の要素。合致しなかった場合は null</returns>
		public TItem Find(Predicate<TItem> aPredicate)
		{
			if( aPredicate == null ){
				throw new ArgumentNullException("aPredicate");
			}

			foreach( TItem anItem in this ){
				if( aPredicate(anItem) == true ){
					return anItem;
				}
			}
			return default(TItem);
		}

		/// <summary>
		/// 文字列と検索に合致するアイテムを、文字列で検出します。
		/// </summary>
		/// <param name="aPatternText">文字列パターン 「*」 と 「・( ピリオド )」 が記述できる。</param>
		/// <returns>合致するアイテム</returns>
		public ListModel<TItem> FindAll(string aPatternText)
		{
			if( aPatternText == null ){
				throw new ArgumentNullException("aPatternText");
			}
			
			ListModel<TItem> anList = new ListModel<TItem>();

			// An empty pattern matches nothing and returns an empty list.
			if( aPatternText.Length == 0 ){
				return anList;
			}

			WildCardPredicator aWildCardPredicator = new WildCardPredicator(aPatternText);
			foreach( TItem anItem in this ){
				// Elements are matched by their ToString text; a null element throws.
				if( aWildCardPredicator.IsMatch(anItem.ToString()) ){
					anList.Add(anItem);
				}
			}

			return anList;
		}

		/// <summary>
		/// 指定した条件で要素を検索し
		/// 条件に合致する要素の集まりを返す。
		/// </summary>
		/// <param name="aPredicator">検索条件を定義させたオブジェクト</param>
		/// <returns>指定した条件に合致する要素の一覧。合致した要素が無い場合は空のリスト。</returns>
		public ListModel<TItem> FindAll(IPredicator<TItem> aPredicator)
		{
			if( aPredicator == null ){
				throw new ArgumentNullException("aPredicator");
			}

			ListModel<TItem> anList = new ListModel<TItem>();
			foreach( TItem anItem in this ){
				if( aPredicator.IsMatch(anItem) ){
					anList.Add(anItem);
				}
			}

			return anList;
		}

		/// <summary>
		/// 指定した条件で要素を検索し
		/// 条件に合致する要素の集まりを返す。
		/// </summary>
		/// <param name="aPredicate">検索条件を定義させたデリゲート</param>
		/// <returns>指定した条件に合致する要素の一覧。合致した要素が無い場合は空のリスト。</returns>
		public ListModel<TItem> FindAll(Predicate<TItem> aPredicate)
		{
			if( aPredicate == null ){
				throw new ArgumentNullException("aPredicate");
			}

			ListModel<TItem> anList = new ListModel<TItem>();
			foreach( TItem anItem in this ){
				if( aPredicate(anItem) ){
					anList.Add(anItem);
				}
			}

			return anList;
		}

		/// <summary>
		/// リストの各要素に指定されたルールを当てはめる。
		/// </summary>
		/// <param name="anAction">リストの各要素に当てはめるルールを定めたデリゲート</param>
		public void ForEach(Action<TItem> anAction)
		{
			foreach( TItem anItem in this){
				anAction(anItem);
			}
		}

		/// <summary>
		/// このリストが指定した Object を含むかどうかを判断する。
		/// </summary>
		/// <param name="anItem">検索対象のアイテム</param>
		/// <returns>含む場合は 《 true 》 ,含まない場合は 《 false 》</returns>
		public bool Has(TItem anItem)
		{
			return Contains(anItem);
		}


		/// <summary>
		/// このリストに指定した条件に一致する要素が
		/// 含まれているかどうかを判断する。
		/// </summary>
		/// <param name="aPredicate">検索条件を定義させたデリゲート</param>
		/// <returns>含む場合は 《 true 》 ,含まない場合は 《 false 》</returns>
		public bool Has(Predicate<TItem> aPredicate)
		{
			return Contains(aPredicate);
		}

		/// <summary>
		/// 要素がリスト全体で最初に出現する位置の
		/// 0 から始まるインデックスを返します。
		/// </summary>
		/// <param name="anItem">検索対象のアイテム</param>
		/// <returns>要素の有無を表すインデックス。要素が見つからない場合は -1。</returns>
		public int IndexOf(TItem anItem)
		{
			return _list.IndexOf(anItem);
		}

		/// <summary>
		/// 指定した条件で要素を検索し
		/// 条件に合致する要素の位置の
		/// 0 から始まるインデックスを返します。
		/// </summary>
		/// <param name="aPredicate">検索条件を定義させたデリゲート</param>
		/// <returns>要素の有無を表すインデックス。要素が見つからない場合は -1。</returns>
		public int IndexOf(Predicate<TItem> aPredicate)
		{
			return IndexOf(0,aPredicate);
		}

		/// <summary>
		/// 指定した条件で要素を検索し
		/// 条件に合致する要素の位置の
		/// 0 から始まるインデックスを返します。
		/// </summary>
		/// <param name="aStartIndex">検索を開始するインデックス</param>
		/// <param name="aPredicate">検索条件を定義させたデリゲート</param>
		/// <returns>要素の有無を表すインデックス。要素が見つからない場合は -1。</returns>
		public int IndexOf(int aStartIndex,Predicate<TItem> aPredicate)
		{
			if( aStartIndex <= -1 ){
				throw new ArgumentOutOfRangeException(
					"-1 以下です",
					"aStartIndex");
			}

			if( aPredicate == null ){
				throw new ArgumentNullException("aPredicate");
			}

			for( int index = aStartIndex ; index < Count; index ++ ){
				if( aPredicate(this[index]) ){
					return index;
				}
			}
			return -1;
		}

		/// <summary>
		/// Objectを挿入する
		/// </summary>
		/// <param name="anIndex">位置の指定</param>
		/// <param name="anItem">挿入したい項目</param>
		public virtual void Insert(int anIndex,TItem anItem)
		{
			// Insert drops the item silently when the list is read-only, when null is forbidden,
			// when a duplicate is forbidden, or when a validation handler cancels; callers cannot
			// tell this from the return value.
			if( IsReadOnly ){ return; }

			if( CanNullItemContains ==false ){
				#region anItem が NULL かどうかのチェック
				// The cast to Object means a value-type item is never treated as null here, as in
				// the indexer setter.
				if( (Object)anItem == null ){
					return;
				}
				#endregion
			}

			if( CanItemDuplicate == false ){
				#region anItem が既に追加されているかどうかのチェック
				if( Has(anItem) == true ){
					return;
				}
				#endregion
			}

			
			#region 要素変更前のチェックとキャンセル時の処理

			{
				ValidationEventArgs<TItem> anEventArgs = new ValidationEventArgs<TItem>(anItem);
				OnItemValidatingEvent(anEventArgs);

				// Unlike the indexer setter, a cancelled insert does not raise ValidationFailed.
				if( anEventArgs.Cancel ){
					return;
				}
			}
			#endregion


			// The index is not checked here; a value outside 0..Count makes the underlying List
			// throw.
			_list.Insert(anIndex,anItem);
			
			OnItemInsertedEvent(new ListEventArgs(anItem,anIndex));
		}

		/// <summary>
		/// オブジェクトを先頭に挿入する
		/// </summary>
		/// <param name="anItem">挿入したい項目</param>
		public void InsertFirst(TItem anItem)
		{
			Insert(0,anItem);
		}

		/// <summary>
		/// 指定したリストの複数の要素を指定したインデックスに挿入する。
		/// </summary>
		/// <param name="aStartIndex">挿入する位置</param>
		/// <param name="anEnumerable">挿入する要素の集まり</param>
		public void InsertRange(int aStartIndex,IEnumerable<TItem> anEnumerable)
		{
			if( anEnumerable == null ){
				throw new ArgumentNullException("anEnumerable");
			}

			// Each inserted item moves the target one place on so the items keep their source
			// order; an item dropped by Insert leaves the position where it is.
			foreach( TItem anItem in anEnumerable ){
				int aCount = Count;
				Insert(aStartIndex,anItem);
				if( aCount < Count ){ aStartIndex ++; }
			}
		}

		/// <summary>
		/// 2つの要素を入れ替える
		/// </summary>
		/// <param name="anIndex1">項目１</param>
		/// <param name="anIndex2">項目２</param>
		public void Interchange(int anIndex1,int anIndex2)
		{
			if( anIndex1 <= -1 ){ throw new ArgumentOutOfRangeException("-1 以下です","anIndex1"); }
			if( anIndex2 <= -1 ){ throw new ArgumentOutOfRangeException("-1 以下です","anIndex2"); }

			if( IsReadOnly ){ return; }

			// Swapping an index with itself is a no-op and raises no events.
			if( anIndex1 == anIndex2 ){ return; }

			TItem anItem1 = this[anIndex1];
			TItem anItem2 = this[anIndex2];

			// Writes to the inner list directly, so the indexer's validation, null and duplicate
			// rules do not apply to a swap.
			_list[anIndex1] = anItem2;
			_list[anIndex2] = anItem1;
			
			OnItemInterchangedEvent(
				new ListItemInterchangedEventArgs(anItem1,anItem2,anIndex1,anIndex2)
			);
			OnOrderChangedEvent(EventArgs.Empty);
		}

		#region Enumerator 用

		/// <summary>
		/// 指定した配列の反復子に格納を開始する。
		/// </summary>
		/// <returns>指定した配列の反復子</returns>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return new Enumerator(this);
		}

		/// <summary>
		/// 指定した配列の反復子に格納を開始する。
		/// </summary>
		/// <returns>指定した配列の反復子</returns>
		IEnumerator<TItem> IEnumerable<TItem>.GetEnumerator()
		{
			return new Enumerator(this);
		}

		/// <summary>
		/// シリアル化を行う。
		/// </summary>
		/// <param name="anInfo">シリアル化情報</param>
		/// <param name="aContext">シリアルデータのコンテキスト</param>
		public void GetObjectData(SerializationInfo anInfo,StreamingContext aContext)
		{
			if( anInfo == null ){
				throw new ArgumentNullException("anInfo");
			}

			anInfo.AddValue("Count", Count);
			for( Int32 index = 0 ; index < Count ; index++ ){
				// Each item is stored under "TItem" followed by its index, for example "TItem0"
				// and "TItem1"; the deserializing constructor reads the same keys back up to
				// Count.
				anInfo.AddValue("TItem" + index , this[index]);
			}
		}
		#endregion

		/// <summary>
		/// 指定したアイテムのすぐ次のアイテムを取得する
		/// </summary>
		/// <param name="anItem">指定したアイテム</param>
		/// <returns>指定したアイテムのすぐ次のアイテム</returns>
		public TItem GetNextItemOf(TItem anItem)
		{
			if( Has(anItem) == false ){
				throw new ArgumentException("指定したアイテムは存在しません。","anItem");
			}

			int anIndex = IndexOf(anItem);
			// The last item has no successor, so the last item itself is returned.
			if( Count <= anIndex + 1 ){ return LastItem; }

			return this[ anIndex + 1 ];
		}

		/// <summary>
		/// 指定したアイテムのすぐ前のアイテムを取得する
		/// </summary>
		/// <param name="anItem">指定したアイテム</param>
		/// <returns>指定したアイテムのすぐ前のアイテム</returns>
		public TItem GetPreviousItemOf(TItem anItem)
		{
			if( Has(anItem) == false ){
				throw new ArgumentException("指定したアイテムは存在しません。","anItem");
			}

			int anIndex = IndexOf(anItem);
			// The first item has no predecessor, so the first item itself is returned.
			if( anIndex <= 0 ){ return FirstItem; }

			return this[ anIndex - 1 ];
		}

		/// <summary>
		/// 指定した Object の最初のインスタンスをリストから削除する。
		/// </summary>
		/// <param name="anItem">削除するアイテム</param>
		/// <returns>該当する要素が削除された場合は true。それ以外の場合は false</returns>
		public bool Remove(TItem anItem)
		{
			if( IsReadOnly ){ return false; }

			int anIndex = IndexOf(anItem);
			if( anIndex == -1 ){ return false; }

			RemoveAt(anIndex);
			return true;
		}

		/// <summary>
		/// 指定した位置より後ろを削除する
		/// </summary>
		/// <param name="anIndex">範囲指定</param>
		public void RemoveAfter(int anIndex)
		{
			if( LastIndex < anIndex || IsReadOnly ){
				return;
			}
			// Any negative index counts as "before the first element" so that everything is
			// removed.
			if( anIndex < 0 ){ anIndex = -1; }

			// With anIndex clamped to -1 this removes the whole list; for example Count 5, anIndex
			// 1 removes indexes 2, 3 and 4.
			while( anIndex != LastIndex ){
				RemoveAt(anIndex + 1);
			}
		}

		/// <summary>
		/// 指定した位置から先頭までを削除する
		/// </summary>
		/// <param name="anIndex">範囲指定</param>
		public void RemoveBefore(int anIndex)
		{
			if( HasItem == false ){ return; }

			// An index at or past the end clears the whole list.
			if( Count <= anIndex ){
				Clear();
				return;
			}

			// Removes indexes anIndex-1 down to 0, so the element at anIndex itself is kept; for
			// example anIndex 3 removes indexes 2, 1 and 0.
			while( 0 < anIndex ){
				anIndex --;
				RemoveAt( anIndex );
			}
		}

		/// <summary>
		/// 指定したインデックスの要素を削除する
		/// </summary>
		/// <param name="anIndex">要素のインデックス</param>
		public void RemoveAt(int anIndex)
		{
			// Out-of-range indexes, negative or at or past Count, are ignored instead of throwing.
			if( anIndex <= -1 || Count <= anIndex ){
				return;
			}

			if( IsReadOnly ){ return; }

			TItem anItem = this[anIndex];
			_list.RemoveAt(anIndex);

			OnItemRemovedEvent(new ListEventArgs(anItem,anIndex));
		}

		/// <summary>
		/// 指定した条件に一致する要素をすべて削除する
		/// </summary>
		/// <param name="aPredicate">検索条件を定義させたデリゲート</param>
		/// <returns>削除した要素の件数</returns>
		public int RemoveAll(Predicate<TItem> aPredicate)
		{
			if( aPredicate == null ){
				throw new ArgumentNullException("aPredicate");
			}

			if( HasItem == false || IsReadOnly ){ return 0; }

			int aCount = 0;

			for( int index = 0 ; index < Count; index++ ){
				if( aPredicate(this[index]) == true ){
					RemoveAt(index);
					aCount ++;
					// Steps back after a removal because the next element has moved into the
					// current slot.
					index--;
				}
			}

			return aCount;
		}

		/// <summary>
		/// 中のリストの先頭のオブジェクトを削除します。
		/// </summary>
		public void RemoveFirst()
		{
			RemoveAt(0);
		}

		/// <summary>
		/// 中のリストの最後尾のオブジェクトを削除します。
		/// </summary>
		public void RemoveLast()
		{
			RemoveAt(Count - 1);
		}

		/// <summary>
		/// 指定した範囲の要素を削除する
		/// </summary>
		/// <param name="aStartIndex">削除を開始する要素のインデックス</param>
		/// <param name="aCount">削除する要素の件数</param>
		public void RemoveRange(int aStartIndex,int aCount)
		{
			if( aStartIndex <= -1 ){ throw new ArgumentOutOfRangeException("-1 以下です","aStartIndex"); }
			if( aCount <= -1 ){ throw new ArgumentOutOfRangeException("-1 以下です","aCount"); }

			// Always removes at the same start index because each removal shifts the rest left;
			// removals past the end are ignored by RemoveAt.
			for(int cc=0;cc<aCount;cc++){
				RemoveAt(aStartIndex);
			}
		}

		/// <summary>
		/// 重複しているオブジェクトを１つを残して削除する。
		/// </summary>
		public void RemoveDuplicates()
		{
			RemoveDuplicates(
				delegate( TItem aXItem , TItem aYItem ) {
					return aXItem.Equals(aYItem);
				});
		}

		/// <summary>
		/// 重複しているオブジェクトを１つを残して削除する。
		/// </summary>
		/// <param name="anEqualityComparison">等しかどうかの判断をする設定のデリゲート</param>
		public void RemoveDuplicates(EqualityComparison<TItem> anEqualityComparison)
		{
			if( Count <= 1 || IsReadOnly ){ return; }

			for(int anIndex1 = 0 ; anIndex1 < Count; anIndex1++ ){
				if( anIndex1 == LastIndex ){ return; }

				TItem anItemX = this[anIndex1];

				for(int aYIndex = anIndex1+1; aYIndex < Count; aYIndex ++ ){
					TItem anItemY = this[aYIndex];

					// Nulls are compared to each other here and never passed to the comparison
					// delegate, which is how the default delegate avoids calling Equals on null.
					if( anItemX == null ){
						if( anItemY == null ){
							RemoveAt(aYIndex);
							// The inner index steps back after a removal so the element shifted
							// into this slot is also compared.
							aYIndex--;
						}
					}else{
						if( anItemY != null ){
							if( anEqualityComparison(anItemX,anItemY) ){
								RemoveAt(aYIndex);
								aYIndex--;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 隣り合う重複要素を削除
		/// </summary>
		public void RemoveSequenceDuplicates()
		{
			RemoveSequenceDuplicates(
				delegate( TItem aXItem , TItem aYItem ) {
					return aXItem.Equals(aYItem);
				});
		}

		/// <summary>
		/// 隣り合う重複要素を削除
		/// </summary>
		public void RemoveSequenceDuplicates(EqualityComparison<TItem> anEqualityComparison)
		{
			if( anEqualityComparison == null ){
				throw new ArgumentNullException("anEqualityComparison");
			}
			if( Count < 2 || IsReadOnly ){ return; }

			for(int anIndex1 = 0 ; anIndex1 < Count; anIndex1++ ){
				if( anIndex1 == LastIndex ){ return; }
				TItem anItemX = this[anIndex1];
				TItem anItemY = this[anIndex1 + 1];

				if( anItemX == null ){
					if( anItemY == null ){
						RemoveAt(anIndex1 + 1);
						// Stepping back re-checks the same first element against its new
						// neighbour, so runs of three or more equal items shrink to one.
						anIndex1--;
					}
				}else{
					if( anItemY != null ){
						if( anEqualityComparison(anItemX,anItemY) ){
							RemoveAt(anIndex1 + 1);
							anIndex1--;
						}
					}
				}
			}
		}

		/// <summary>
		/// リストの先頭からの要素を反転する
		/// 
		/// { 0 , 1 , 2 , 3 }
		/// ↓
		/// { 3 , 2 , 1 , 0 }
		/// </summary>
		public void Reverse()
		{
			if( IsEmpty ){ return; }
			Reverse(0, Count);
		}

		/// <summary>
		/// リストの要素を反転する
		/// </summary>
		/// <param name="aStartIndex">開始する位置</param>
		/// <param name="aCount">反転する要素の件数</param>
		public void Reverse(int aStartIndex, int aCount)
		{
			if( aStartIndex <= -1 ){ throw new ArgumentOutOfRangeException("-1 以下です","aStartIndex"); }
			// These checks run before the size check, so a start of 0 on an empty list throws
			// because it is not below Count 0.
			if( Count <= aStartIndex ){ throw new ArgumentOutOfRangeException("Count 以上です。","aStartCount"); }
			if( aCount <= -1 ){ throw new ArgumentOutOfRangeException("-1 以下です","aCount"); }
			if( Count < aStartIndex + aCount ){ throw new ArgumentOutOfRangeException("指定した範囲はリストの範囲外です。"); }

			if( IsReadOnly ){ return; }

			if( Count <= 1 ){ return; }

			// Only the first half of the range is walked, each swap pairing it with its mirror;
			// for example start 0, count 5 gives center 2 and swaps 0 with 4, then 1 with 3.
			int aCenterNo = aStartIndex + aCount / 2;

			int aIndex2 = aStartIndex + aCount - 1;
			for( int aIndex1 = aStartIndex ; aIndex1 < aCenterNo; aIndex1 ++ ){
				// Each swap goes through Interchange, so ItemInterchanged and OrderChanged fire
				// per pair, and OrderChanged fires once more at the end.
				Interchange(aIndex1,aIndex2);
				aIndex2 --;
			}

			OnOrderChangedEvent(EventArgs.Empty);
		}

		/// <summary>
		/// リストを回転させる。
		/// </summary>
		/// <param name="aDistance">どのくらいの距離を回転させるのか</param>
		/// <remarks>
		/// プラスの場合は下回転
		/// { 0 , 1 , 2 , 3 }
		/// ↓
		/// { 3 , 0 , 1 , 2 }
		/// 
		/// マイナスの場合は上回転
		/// { 0 , 1 , 2 , 3 }
		/// ↓
		/// { 1 , 2 , 3 , 0 }
		/// </remarks>
		public void Rotate(int aDistance)
		{
			if( Count <= 1 || aDistance == 0 || IsReadOnly ){return;}

			if( aDistance < 0 ){
				// Each negative step moves the first element to the end; distances are not reduced
				// modulo Count, so a distance of -Count loops Count times and leaves the order
				// unchanged.
				for( int aCount = aDistance; aCount != 0 ; aCount ++ ){
					TItem anItem = FirstItem;
					// Works on the inner list directly, so no insert or remove events reach the
					// enumerators.
					_list.RemoveAt(0);
					_list.Add(anItem);
				}
			}else{
				for( int aCount = aDistance; aCount != 0; aCount -- ){
					TItem anItem = LastItem;
					_list.RemoveAt(Count - 1);
					_list.Insert(0,anItem);
				}
			}

			OnOrderChangedEvent(EventArgs.Empty);
		}

		
		/// <summary>
		/// 文字列順でリストを並べ替える。
		/// </summary>
		public void Sort()
		{
			// Elements are ordered by their ToString text; a null element makes ToString throw.
			Sort(0, Count, delegate(TItem x, TItem y){ return String.Compare(x.ToString(), y.ToString()); });
		}

		/// <summary>
		/// 指定された比較オブジェクトを使用して、
		/// リストまたはその一部内の要素を並べ替える
		/// </summary>
		/// <param name="aComparer">要素を比較する際に使用する IComparer</param>
		public void Sort(IComparer<TItem> aComparer)
		{
			Sort(0, Count, aComparer);
		}

		/// <summary>
		/// 要素を並び替える
		/// </summary>
		/// <param name="aStartIndex">並び変えを開始するインデックス</param>
		/// <param name="aCount">並び変える要素数</param>
		/// <param name="aComparer">要素を比較する際に使用する IComparer</param>
		public void Sort(int aStartIndex, int aCount 
			, IComparer<TItem> aComparer)
		{
			if( aComparer == null ){
				throw new ArgumentNullException("aComparer");
			}

			Sort(aStartIndex, aCount
				, delegate(TItem x, TItem y)
				{ return aComparer.Compare(x,y); });
		}

		/// <summary>
		/// 指定されたデリゲートを使用して、
		/// リストの要素を並べ替える
		/// </summary>
		/// <param name="aComparison">要素を比較する際に使用する デリゲート</param>
		public void Sort(Comparison<TItem> aComparison)
		{
			if( aComparison == null ){
				throw new ArgumentNullException("aComparison");
			}

			Sort(0, Count, aComparison);
		}

		/// <summary>
		/// 指定された比較オブジェクトを使用して、
		/// リストまたはその一部内の要素を並べ替える
		/// </summary>
		/// <param name="aStartIndex">並び変えを開始するインデックス</param>
		/// <param name="aCount">並び変える要素数</param>
		/// <param name="aComparison">要素を比較する際に使用する デリゲート</param>
		public void Sort(int aStartIndex,int aCount,Comparison<TItem> aComparison)
		{
			if( aStartIndex <= -1 ){ throw new ArgumentOutOfRangeException("-1 以下です","aStartIndex"); }
			if( aCount <= -1 ){ throw new ArgumentOutOfRangeException("-1 以下です","aCount"); }

			if( aComparison == null ){
				throw new ArgumentNullException("aComparison");
			}

			if( Count <= 1 || aCount <= 1 ){ return; }

			ListModel<TItem>.QuickSort(this
				, aStartIndex
				, aStartIndex + (aCount - 1)
				, delegate(TItem x, TItem y) { return aComparison(x,y); });

			OnOrderChangedEvent(EventArgs.Empty);
		}

		/// <summary>
		/// イベント発行を防止し、データを扱えるようにする。
		/// </summary>
		public void SuspendEvent()
		{
			_isEnabledEvent = false;
		}

		/// <summary>
		/// イベント発行を再開する。
		/// </summary>
		public void ResumeEvent()
		{
			_isEnabledEvent = true;
		}

		/// <summary>
		/// 詳細を文字列を返す。
		/// </summary>
		/// <returns>詳細を文字列</returns>
		public override string ToString()
		{
			string aString = GetType() + Environment.NewLine;

			StringBuilder aBuilder = new StringBuilder();
			if( HasItem ){
				// Indexes are padded with spaces to the width of Count so the columns line up; for
				// example Count 12 pads index 3 to " 3".
				int aMaxDigitNo = MathUtility.GetDigitNumber(Count);

				for( int index = 0; index < Count; index++ ){
					TItem anItem = this[index];

					int aDigitNo = MathUtility.GetDigitNumber(index);
					string aIndex
						= StringUtility.GetRepeated(" ", aMaxDigitNo - aDigitNo)
						+ index;

					aBuilder.Append("[ "+ aIndex +" ] ");

					if( anItem == null ){
						aBuilder.AppendLine("<null>");
					}else{
						// Continuation lines of multi-line items are indented to the column after
						// "[ n ] ", which is 5 characters plus the digit width.
						aBuilder.AppendLine( StringUtility.ToIndented(anItem.ToString(),5 + aMaxDigitNo,false) );
					}
				}
			}else{
				aBuilder.AppendLine("    < list dont have item >");
			}

			aString += Environment.NewLine
				+ StringUtility.ToIndented(aBuilder.ToString(),4,true);

			return aString;
		}

		/// <summary>
		/// 入力の各要素を出力の型に変換し
		/// 変換後の出力の IEnumerable を返す。
		/// </summary>
		/// <typeparam name="TOutput">出力の型</typeparam>
		/// <param name="aConverter">変換ロジックを定義したデリゲート</param>
		/// <returns>変換後の出力の IEnumerable</returns>
		public ListModel<TOutput> To<TOutput>(Converter<TItem,TOutput> aConverter)
		{
			return ConvertAll<TOutput>(aConverter);
		}

		/// <summary>
		/// 指定した条件が、要素の全てに当てはまるかどうかを判断する。
		/// </summary>
		/// <param name="aPredicate">ロジックが定義されたデリゲート</param>
		/// <returns>全てに当てはまる場合は true 。それ以外の場合は false </returns>
		public bool TrueForAll(Predicate<TItem> aPredicate)
		{
			if( aPredicate == null ){
				throw new ArgumentNullException("aPredicate");
			}

			foreach( TItem anItem in this ){
				if( aPredicate( anItem ) == false ){
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// 指定した条件が、要素の１つにでも当てはまらないかどうかを判断する。
		/// </summary>
		/// <param name="aPredicate">ロジックが定義されたデリゲート</param>
		/// <returns>１つでも当てはまらない要素がある場合は true 。それ以外の場合は false </returns>
		public bool FalseForAny(Predicate<TItem> aPredicate)
		{
			#region 事前条件のチェック
			ForArgument.That(aPredicate, "aPredicate")
				.InstanceIsCreated();
			#endregion

			foreach( TItem anItem in this ){
				if( aPredicate( anItem ) == false ){
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// 指定した情報が、指定した割合以上の要素に満たされているかどうか
		/// </summary>
		/// <param name="aPredicate"> 指定した情報 パーセンテージ</param>
		/// <param name="aPercentage">指定した割合</param>
		/// <returns> 指定した割合に満たされている場合は true そうではない場合は false </returns>
		public bool TrueForOverPercentage(Predicate<TItem> aPredicate,float aPercentage)
		{
			#region 事前条件のチェック
			ForArgument.That(aPredicate, "aPredicate")
				.IsNotNull();
			#endregion

			// An empty list satisfies any percentage.
			if( IsEmpty ){ return true; }

			Int32 aCount = 0;
			foreach( TItem anItem in this ){
				if( aPredicate(anItem) ){  aCount++;  }
			}

			// For example 3 matches out of 4 gives 0.75; aPercentage is a fraction from 0 to 1,
			// not a value out of 100.
			float aCurrentPercentage = ((float)aCount / Count);
			return ( aPercentage <= aCurrentPercentage );
		}
		#endregion

		#region Enumerator
		/// <summary>
		/// 反復子
		/// </summary>
		public class Enumerator : IEnumerator<TItem>, IDisposable, System.Collections.IEnumerator
		{
			#region メンバ変数
			/// <summary>
			/// 現在参照中のID
			/// </summary>
			int _currentIndex = -1;

			/// <summary>
			/// 対象のリスト
			/// </summary>
			ListModel<TItem> _list = new ListModel<TItem>();

			/// <summary>
			/// リストの挿入・削除イベントに登録したハンドラ
			/// </summary>
			EventHandler<ListEventArgs> _itemInsertedHandler, _itemRemovedHandler;
			#endregion

			#region プロパティ
			/// <summary>
			/// 現在参照中のオブジェクト
			/// </summary>
			public object Current
			{
				get { return _list[ _currentIndex ]; }
			}

			/// <summary>
			/// 現在参照中のインデックス
			/// </summary>
			public int CurrentIndex
			{
				get { return _currentIndex; }
				set { _currentIndex = value; }
			}

			/// <summary>
			/// 操作対象のリスト
			/// </summary>
			public ListModel<TItem> List
			{
				get { return _list; }
			}

			/// <summary>
			/// 現在参照中のオブジェクト
			/// </summary>
			TItem IEnumerator<TItem>.Current
			{
				get { return _list[ _currentIndex ]; }
			}
			#endregion


			#region コンストラクタ

			/// <summary>
			/// 反復子の初期化
			/// </summary>
			/// <param name="aList">操作対象のリスト</param>
			public Enumerator(ListModel<TItem> aList)
			{
				if( aList == null ){ return; }
				_list = aList;

				// Each enumerator subscribes to the list's events until it is disposed.
				_list.ItemInserted += _itemInsertedHandler = delegate ( Object sender , ListEventArgs e )
				{
					// An insert at or before the current position shifts the current element one
					// place right, so the index follows it and the same element is not visited
					// twice.
					if( e.Index <= _currentIndex ){
						_currentIndex ++;
					}
				};
				_list.ItemRemoved += _itemRemovedHandler = delegate(Object sender, ListEventArgs e)
				{
					// A removal at or before the current position shifts later elements left;
					// stepping back keeps the next MoveNext on the element that followed. Before
					// the first MoveNext (index -1) nothing moves.
					if( e.Index <= _currentIndex && _currentIndex != -1 ){
						_currentIndex --;
					}
				};
			}

			#endregion

			#region IEnumerator メンバ

			/// <summary>
			/// リストのイベントの購読をやめる
			/// </summary>
			public void Dispose()
			{
				_list.ItemInserted -= _itemInsertedHandler;
				_list.ItemRemoved -= _itemRemovedHandler;
			}

			/// <summary>
			/// 現在参照中のインデックスを、最も初め方の値に戻す
			/// </summary>
			public void Reset()
			{
				_currentIndex = -1;
			}

			/// <summary>
			/// 次の要素へ参照中のインデックスを移動させる
			/// </summary>
			/// <returns>次の要素が存在するかどうか</returns>
			public bool MoveNext()
			{
				if( _list==null ){ return false; }

				_currentIndex ++;

				// Once the index passes the end it keeps increasing on each further MoveNext.
				if( _list.Count <= _currentIndex ){
					// 終端に到達した
					return false;
				}

				return true;
			}


			#endregion

			/// <summary>
			/// 領域外へ移動する。
			/// </summary>
			public void MoveToOver()
			{
				// Puts the index at Count so the next MoveNext returns false and the walk ends.
				_currentIndex = _list.Count ;
			}
		}
		#endregion

		#region イベント
		/// <summary>
		/// 項目数が増減した時に呼ばれるイベント
		/// </summary>
		public event EventHandler<ListEventArgs> ItemInserted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _itemInserted += value; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _itemInserted -= value; }
		}

		/// <summary>
		/// 項目数が増減した時に呼ばれるイベント
		/// </summary>
		public virtual event EventHandler<ListEventArgs> ItemRemoved
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _itemRemoved += value; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _itemRemoved -= value; }
		}

		/// <summary>
		/// 項目が変更された時に呼ばれるイベント
		/// </summary>
		public event EventHandler<ListItemReplacedEventArgs> ItemReplaced
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _itemReplaced += value; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _itemReplaced -= value; }
		}

		/// <summary>
		/// 項目が入れ替えられた時に呼ばれるイベント
		/// </summary>
		public event EventHandler<ListItemInterchangedEventArgs> ItemInterchanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _itemInterchanged += value; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _itemInterchanged -= value; }
		}

		/// <summary>
		/// 項目の変更が行われようとした時に呼ばれるイベント
		/// </summary>
		public event EventHandler<ValidationEventArgs<TItem>> ItemValidating
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _itemValidating += value; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _itemValidating -= value; }
		}

		/// <summary>
		/// 項目の移動が行われた時に呼ばれるイベント
		/// </summary>
		public virtual event EventHandler OrderChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _orderChanged += value; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _orderChanged -= value; }
		}

		/// <summary>
		/// 操作が拒否されたときに呼ばれるイベント
		/// </summary>
		public event EventHandler<MessageEventArgs> ValidationFailed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _validationFailed += value; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _validationFailed -= value; }
		}
		#endregion

		#region プロテクテッドメソッド


		/// <summary>
		/// ItemInserted イベントを起こす
		/// </summary>
		/// <param name="anEventArgs">引数</param>
		protected virtual void OnItemInsertedEvent(ListEventArgs anEventArgs)
		{
			// While events are suspended the enumerators stop being told about inserts and
			// removals, so enumerating while changing a suspended list can skip or repeat
			// elements.
			if( IsEnabledEvent == false ){ return; }

			if( _itemInserted != null ){
				_itemInserted(this,anEventArgs);
			}
		}

		/// <summary>
		/// ItemRemoved イベントを起こす
		/// </summary>
		/// <param name="anEventArgs">引数</param>
		protected virtual void OnItemRemovedEvent(ListEventArgs anEventArgs)
		{
			if( IsEnabledEvent == false ){ return; }

			if( _itemRemoved != null ){
				_itemRemoved(this,anEventArgs);
			}
		}

		/// <summary>
		/// OrderChanged イベントを起こす
		/// </summary>
		/// <param name="anEmptyEventArgs">引数</param>
		protected virtual void OnOrderChangedEvent(EventArgs anEmptyEventArgs)
		{
			if( IsEnabledEvent == false ){ return; }

			if( _orderChanged != null ){
				_orderChanged(this,anEmptyEventArgs);
			}
		}


		/// <summary>
		/// ItemReplaced イベントを起こす
		/// </summary>
		/// <param name="anArgument">引数</param>
		protected void OnItemReplacedEvent(ListItemReplacedEventArgs anArgument)
		{
			if( IsEnabledEvent == false ){ return; }

			if( _itemReplaced != null ){
				_itemReplaced(this,anArgument);
			}
		}

		/// <summary>
		/// ItemInterchanged イベントを起こす
		/// </summary>
		/// <param name="anEventArgs">引数</param>
		protected void OnItemInterchangedEvent(ListItemInterchangedEventArgs anEventArgs)
		{
			if( IsEnabledEvent == false ){ return; }

			if( _itemInterchanged != null ){
				_itemInterchanged(this,anEventArgs);
			}
		}

		/// <summary>
		/// ItemValidating イベントを起こす
		/// </summary>
		/// <param name="anEventArgs">引数</param>
		protected void OnItemValidatingEvent(ValidationEventArgs<TItem> anEventArgs)
		{
			// With events suspended no validation handler runs, so nothing can cancel an insert or
			// an indexer assignment.
			if( IsEnabledEvent == false ){ return; }

			if( _itemValidating != null ){
				_itemValidating(this,anEventArgs);
			}
		}

		/// <summary>
		/// OnValidationFailed イベントを起こす
		/// </summary>
		/// <param name="anEventArgs">引数</param>
		protected void OnValidationFailedEvent(MessageEventArgs anEventArgs)
		{
			if( IsEnabledEvent == false ){ return; }

			if( _validationFailed != null ){
				_validationFailed(this,anEventArgs);
			}
		}
		#endregion
		
		#region プライベートメソッド


		/// <summary>
		/// ValidatingEvent イベントを起こす
		/// </summary>
		/// <param name="anInputingItem">引数</param>
		private bool Validate(TItem anInputingItem)
		{
			// 要素変更前のチェックとキャンセル時の処理
			ValidationEventArgs<TItem> anEventArgs = new ValidationEventArgs<TItem>(anInputingItem);
			OnItemValidatingEvent(anEventArgs);

			if( anEventArgs.Cancel ){

				OnValidationFailedEvent(new MessageEventArgs(anEventArgs.Message));
				return false;
			}

			return true;
		}


		/// <summary>
		/// クイックソート
		/// </summary>
		/// <param name="aList">ソートするリスト</param>
		/// <param name="aStartIndex">開始index</param>
		/// <param name="anEndIndex">終了index</param>
		/// <param name="aComparison">ソートロジック</param>
		private static void QuickSort(ListModel<TItem> aList,int aStartIndex,int anEndIndex,Comparison<TItem> aComparison)
		{
			int i = aStartIndex;
			int j = anEndIndex;
			// The pivot value is taken once from the middle; swaps later may move it, but the
			// partition compares against this copy.
			TItem x = aList[ (aStartIndex + anEndIndex) / 2 ];

			do{
				// The bound checks keep i and j inside the range even when the comparison is
				// inconsistent.
				while( aComparison(aList[i],x) < 0 && i < anEndIndex){ i++; }
				while( aComparison(x , aList[j]) < 0 && j > aStartIndex){ j--; }

				if( i <= j){
					// Swapping through Interchange raises events per swap; on a read-only list
					// Interchange does nothing, so the range stays unsorted.
					aList.Interchange(i,j);
					i ++;
					j --;
				}
			}while( i <= j );

			// Recurses only into partitions holding more than one element.
			if( aStartIndex < j ){ ListModel<TItem>.QuickSort(aList,aStartIndex,j,aComparison); }
			if( i < anEndIndex ){ ListModel<TItem>.QuickSort(aList,i,anEndIndex,aComparison); }
		}
		#endregion
		
		#region ListEventArgsクラス
		/// <summary>
		/// ListModel のイベントで使用する
		/// </summary>
		public class ListEventArgs : EventArgs
		{
			#region データメンバの定義
			/// <summary>
			/// 対象の項目
			/// </summary>
			TItem _item = default(TItem);

			/// <summary>
			/// 格納した位置
			/// </summary>
			int _index = 0;

			#endregion

			#region プロパティ定義

			/// <summary>
			/// 対象の項目を返す
			/// </summary>
			public TItem Item
			{
				get { return _item;  }
			}

			/// <summary>
			/// 格納した位置を返す
			/// </summary>
			public int Index
			{
				get { return _index; }
			}

			#endregion

			#region コンストラクタ定義

			/// <summary>
			/// Listの項目が増減した時の処理
			/// </summary>
			/// <param name="anItem">変化した項目</param>
			/// <param name="anIndex">格納した位置</param>
			public ListEventArgs(TItem anItem, int anIndex)
			{
				#region 事前条件のチェック
				ForArgument.That(anIndex, "anIndex")
					.IsGreaterThanMinus();
				#endregion

				_item = anItem;
				_index = anIndex;
			}


			#endregion
		}
		#endregion

		#region ListItemReplacedEventArgsクラス

		/// <summary>
		/// ListModel のイベントで使用する
		/// </summary>
		public class ListItemReplacedEventArgs : EventArgs
		{

			#region データメンバの定義
			/// <summary>
			/// 変更した後の項目
			/// </summary>
			TItem _newItem = default(TItem);
			
			/// <summary>
			/// 変更する前の項目
			/// </summary>
			TItem _oldItem = default(TItem);

			/// <summary>
			/// 格納した位置
			/// </summary>
			int _index = 0;
			#endregion

			#region プロパティ定義
			
			/// <summary>
			/// 変更した後の項目を返す
			/// </summary>
			public TItem NewItem
			{
				get { return _newItem; }
			}

			/// <summary>
			/// 変更する前の項目を返す
			/// </summary>
			public TItem OldItem
			{
				get { return _oldItem; }
			}

			/// <summary>
			/// 格納した位置を返す
			/// </summary>
			public int Index
			{
				get { return _index; }
			}

			#endregion

			#region コンストラクタ定義

			/// <summary>
			/// Listの項目を変更した時の処理
			/// </summary>
			/// <param name="anOldItem">変更する前の項目</param>
			/// <param name="aNewItem">変更した後の項目</param>
			/// <param name="anIndex">格納した位置</param>
			public ListItemReplacedEventArgs(TItem anOldItem, TItem aNewItem, int anIndex)
			{
				#region 事前条件のチェック
				ForArgument.That(anIndex, "anIndex")
					.IsGreaterThanMinus();
				#endregion

				_oldItem = anOldItem ;
				_newItem = aNewItem;

				_index = anIndex;
			}


			#endregion
		}
		#endregion

		#region ListItemInterchangedEventArgsクラス
		/// <summary>
		/// ListModel のイベントで使用する
		/// </summary>
		public class ListItemInterchangedEventArgs : EventArgs
		{

			#region データメンバの定義
			/// <summary>
			/// 入れ替えた項目２
			/// </summary>
			TItem _item2 = default(TItem);

			/// <summary>
			/// 入れ替えた項目１
			/// </summary>
			TItem _item1 = default(TItem);

			/// <summary>
			/// 格納した位置
			/// </summary>
			int _index2;

			/// <summary>
			/// 格納した位置
			/// </summary>
			int _index1;
			#endregion

			#region プロパティ定義

			/// <summary>
			/// 入れ替えた項目１を返す
			/// </summary>
			public TItem Item1
			{
				get { return _item1; }
			}

			/// <summary>
			/// 入れ替えた項目２を返す
			/// </summary>
			public TItem Item2
			{
				get { return _item2; }
			}

			/// <summary>
			/// 格納した位置を返す
			/// </summary>
			public int Index1
			{
				get { return _index1; }
			}

			/// <summary>
			/// 格納した位置を返す
			/// </summary>
			public int Index2
			{
				get { return _index2; }
			}

			#endregion

			#region コンストラクタ定義

			/// <summary>
			/// Listの項目を入れ替えた時の処理
			/// </summary>
			/// <param name="anItem1">入れ替えた項目１</param>
			/// <param name="anItem2">入れ替えた項目２</param>
			/// <param name="anIndex1">格納した位置</param>
			/// <param name="anIndex2">格納した位置</param>
			public ListItemInterchangedEventArgs(TItem anItem1
				, TItem anItem2, int anIndex1, int anIndex2)
			{
				_item1 = anItem1;
				_item2 = anItem2;
				
				_index1 = anIndex1;
				_index2 = anIndex2;
			}

			#endregion
		}
		#endregion
	}
}
