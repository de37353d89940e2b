using System;

/// <summary>
/// このクラスが編集用と提示している属性です。
/// </summary>
/// <remarks>
///		コードからの自動生成や、システムからのユーザ編集によってクラス内部のフィールドやプロパティが変化することを宣言し、ソースコード検証ツールからの警告を無効にするための属性です。NKiwiが生成/変更するかもしれないクラスには必ずこの属性を付ける必要があります。
/// </remarks>
/// <note type="implement">
///     クラスやプロパティにこの属性を付けると、NKiwiのソース分析ツールでのエラーや警告を抑制できますが、
///     コードやデータの欠損を発生する可能性があります。
/// </note>
/// <example>
///		テーブル列情報を単純に型安全にするためのゴーストクラスがあるとします。NKiwiの産み出した解析なので開発者がプロパティの追加を行った場合、次の解析情報は差異を生みます。差異がでると必要なフィールドの生成が行われなくなりどこかで空参照が発生します。そこで自動解析したクラスには編集の属性を付けて、プロパティの自動生成を行えるようにします。
///		<code>
///		[Editing, Table("MyTable")]
///		class MyTableRecord
///		{
///			public TextColumn Column1{ get{ return _column1;} }
///			private readonly TextColumn _column1 = new TextColumn("Column1");
///		}
///		</code>
/// </example>
/// <changeLog>
///		<change v="1.0.2.0" day="2005/12/30">一時的にpublicにしました。</change>
/// </changeLog>
[AttributeUsage(AttributeTargets.Class|AttributeTargets.Struct)]
internal sealed class EditingAttribute : Attribute
{
}
