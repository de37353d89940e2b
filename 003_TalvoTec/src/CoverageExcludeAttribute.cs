/*
 * Marker attribute with no members, allowed on every target kind.
 */
using System;

[AttributeUsageAttribute( AttributeTargets.All )]
internal sealed class CoverageExcludeAttribute : Attribute 
{
	public CoverageExcludeAttribute()
	{
	}
}
