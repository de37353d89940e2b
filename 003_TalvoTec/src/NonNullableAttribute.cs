using System;

/// <summary>
/// 値を保持しているフィールドが常にnullでないことを表す属性です。
/// </summary>
/// <remarks>
///		<para>NKiwiでは特殊な場合を除きnull値の使用を促進しません。</para>
/// </remarks>
/// <note type="implement">
///		フィールド、プロパティ、戻り値にこの属性を付けると、 NKiwiのソース分析ツールでnull比較に警告やエラーが発生することがあります。
///</note>
/// <changeLog>
///		<change v="1.0.2.0" day="2005/12/30">一時的にpublicにしました。</change>
///		<change v="1.1.0.0" day="2006/04/18">内部クラスに移動しました。</change>
///</changeLog>
[AttributeUsage(AttributeTargets.All)]
internal sealed class NonNullableAttribute : Attribute
{
}
