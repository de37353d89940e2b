/*
 * String helpers for line breaks, splitting and padding. RemoveEmptyLine normalizes breaks with
 * ToEnvironmentNewLine, then cuts on Environment.NewLine with the single-delimiter Split. The
 * multi-delimiter Split rewrites every delimiter into SafetyDelimiter and hands off to that same
 * Split. ToIndented pads with GetRepeatedSpace.
 */
using System;
using System.Text;
using System.Collections ;
using System.Collections.Generic;
using TalvoTec.Core;
using TalvoTec.Framework ;

namespace TalvoTec.Core
{
	internal static class StringUtility
	{
		/// <summary>
		/// Keeps only lines with a non-whitespace character, so "a\n  \nb" becomes "a" and "b"
		/// joined by Environment.NewLine. A trailing break survives only if the input had one, and
		/// empty input returns empty.
		/// </summary>
		public static string RemoveEmptyLine( string aString )
		{
			Framework.Expects.ForArgument.That( aString, "aString" ).IsNotNull() ;

			StringBuilder stringBuilder = new StringBuilder() ;
			string text = StringUtility.ToEnvironmentNewLine( aString ) ;
			String[] lineArray = Split( text , Environment.NewLine ) ;
			foreach( string line in lineArray )
			{
				if( 0 < line.Trim().Length )
				{
					stringBuilder.AppendLine( line ) ;
				}
			}
			// AppendLine leaves a break after the last kept line. That break is dropped when the
			// normalized text had none, and the length check covers the case where no line was
			// kept.
			if( false == text.EndsWith( Environment.NewLine ) &&
				Environment.NewLine.Length <= stringBuilder.Length )
			{
				stringBuilder.Remove( stringBuilder.Length - Environment.NewLine.Length , Environment.NewLine.Length ) ;
			}

			return stringBuilder.ToString() ;
		}

		/// <summary>
		/// Throws for null or empty input, then returns false at the first character above code
		/// 127.
		/// </summary>
		public static bool IsContainsAsciiCharacterOnly( string aSource )
		{
			if( null == aSource )
			{
				throw new ArgumentNullException( "aSource"	) ;
			}

			if( 0 == aSource.Length )
			{
				throw new ArgumentException( "", "aSource") ;
			}

			foreach( char c in aSource )
			{
				if( false == StringUtility.IsAsciiCharacter( c ) )
				{
					return false ;
				}
			}

			return true ;
		}

		/// <summary>
		/// Returns true for UTF-16 code units 0 through 127; either half of a surrogate pair
		/// returns false.
		/// </summary>
		public static bool IsAsciiCharacter( char aTargetCharacter )
		{
			int ascii_code = (int)aTargetCharacter ;
			if( 0 <= ascii_code && ascii_code <= 127 )
			{
				return true ;
			}
			else
			{
				return false ;
			}
		}

		/// <summary>
		/// The multi-delimiter Split substitutes this marker for every delimiter, so source text
		/// already containing it is split there too.
		/// </summary>
		public static string SafetyDelimiter
		{
			get
			{
				return "lllDelimiterlll" ;
			}
		}

		/// <summary>
		/// A null delimiter set or an empty source comes back as the only element. When any
		/// delimiter is zero-length, checked through ListModel.Contains, the result is one string
		/// per character.
		/// </summary>
		public static string[] Split( string aSourceString , IEnumerable<string> someDelimiterStrings )
		{
			Framework.Expects.ForArgument.That( aSourceString, "aSourceString" ).IsNotNull() ;

			if( null == someDelimiterStrings  ||
				aSourceString.Length == 0 )
			{
				return new string[] { aSourceString } ;
			}
			ListModel<string> delimiterList = new ListModel<string>( someDelimiterStrings ) ;

			ArrayList arrayList = new ArrayList();
			if( delimiterList.Contains
				( delegate( string obj ){ return 0 == obj.Length ; } ) )
			{
				foreach( char c in aSourceString )
				{
					arrayList.Add( c.ToString() ) ;
				}
				
				string[] result = new string[arrayList.Count] ;
				arrayList.CopyTo( result ) ;
				return result ;
			}

			// Replacement follows enumeration order, so an earlier short delimiter can break up a
			// later long one: with {"\n", "\r\n"}, "x\r\ny" gives "x\r" and "y".
			foreach( string delimiter in someDelimiterStrings )
			{
				aSourceString = aSourceString.Replace( delimiter , SafetyDelimiter ) ;
			}

			return
			StringUtility.Split( aSourceString , SafetyDelimiter ) ;
		}

		/// <summary>
		/// Yields one more element than there are delimiter occurrences, with empty strings for
		/// adjacent, leading or trailing delimiters: "a,,b," on "," gives "a", "", "b", "". An
		/// empty delimiter splits into characters.
		/// </summary>
		public static string[] Split( string aSourceString , string aDelimiterString )
		{
			Framework.Expects.ForArgument.That( aSourceString, "aSourceString" ).IsNotNull() ;

			if( null == aDelimiterString ||
				aSourceString.Length == 0 )
			{
				return new string[] { aSourceString } ;
			}

			int beginIndex = 0;

			ArrayList arrayList = new ArrayList();

			if( aDelimiterString == "" )
			{
				foreach( char c in aSourceString )
				{
					arrayList.Add( c.ToString() ) ;
				}

				string[] result = new string[arrayList.Count] ;
				arrayList.CopyTo( result );
				return result ;
			}

			int delimiterIndex = aSourceString.IndexOf( aDelimiterString ) ;
			if( -1 == delimiterIndex )
			{
				return new string[] { aSourceString } ;
			}

			arrayList.Add( aSourceString.Substring( beginIndex , delimiterIndex - beginIndex ) ) ;
			// Searching resumes past the whole delimiter, so matches never overlap: "aaa" on "aa"
			// gives "" and "a".
			beginIndex = delimiterIndex + aDelimiterString.Length ;
			delimiterIndex = aSourceString.IndexOf( aDelimiterString , beginIndex ) ;
	
			while( -1 < delimiterIndex )
			{
				arrayList.Add( aSourceString.Substring( beginIndex , delimiterIndex - beginIndex ) ) ;
				beginIndex = delimiterIndex + aDelimiterString.Length ;
				delimiterIndex = aSourceString.IndexOf( aDelimiterString , beginIndex ) ;
			}
			arrayList.Add( aSourceString.Substring( beginIndex ) ) ;

			string[] results = new string[arrayList.Count] ;
			arrayList.CopyTo( results ) ;
			return results ;
		}

		/// <summary>
		/// "\r\n" is collapsed before lone "\r" is converted, so a CRLF becomes one break, not two.
		/// Each "\n" then becomes Environment.NewLine.
		/// </summary>
		public static string ToEnvironmentNewLine( string aText )
		{
			if( null == aText )
			{
				throw new ArgumentNullException( "aText" ) ;
			}

			if( 0 == aText.Length )
			{
				return aText ;
			}

			string result = aText ;
			result = result.Replace( "\r\n" , "\n" ) ;
			result = result.Replace( "\r" , "\n" ) ;
			return result.Replace( "\n" , Environment.NewLine ) ;
		}

		/// <summary>
		/// A zero count gives an empty string, and a negative count throws.
		/// </summary>
		public static string GetRepeated( string aSourceString , int aCount )
		{
			if( null == aSourceString )
			{
				throw new ArgumentNullException( "aSourceString" ) ;
			}
			if( aCount <= -1 )
			{
				throw new ArgumentOutOfRangeException( "aCount" , "-1 ??" ) ;
			}

			StringBuilder result = new StringBuilder() ;
			for( int i = 1 ; i <= aCount ; i++ )
			{
				result.Append( aSourceString ) ;
			}

			return result.ToString() ;
		}
		
		public static string GetRepeatedSpace( int aSpaceCount )
		{
			if( aSpaceCount <= -1 )
			{
				throw new ArgumentOutOfRangeException( "aSpaceCount" , "-1 ??" ) ;
			}

			StringBuilder result = new StringBuilder() ;
			for( int i = 0 ; i < aSpaceCount ; i++ )
			{
				result.Append( " " ) ;
			}

			return result.ToString() ;
		}

		/// <summary>
		/// Each Replace starts from the original aText, so only the last matching branch counts:
		/// text with any "\n" is padded after each "\n", otherwise after each "\r". With 2,
		/// "a\r\nb" gives "a\r\n  b". isIndentedHead also pads the start, and 0 returns the text
		/// unchanged.
		/// </summary>
		public static string ToIndented( this string aText , int anIndentSpeceCount , bool isIndentedHead )
		{
			if( null == aText )
			{
				throw new ArgumentNullException( "aText" ) ;
			}
			if( anIndentSpeceCount <= -1 )
			{
				throw new ArgumentOutOfRangeException( "" , "anIndentSpeceCount" ) ;
			}

			if( anIndentSpeceCount == 0 )
			{
				return aText ;
			}

			string result = aText ;
			string space = StringUtility.GetRepeatedSpace( anIndentSpeceCount ) ;
			if( -1 < aText.IndexOf( "\r\n" ) )
			{
				result = aText.Replace( "\r\n" , "\r\n" + space ) ;
			}
			if( -1 < aText.IndexOf( "\r" ) )
			{
				result = aText.Replace( "\r" , "\r" + space ) ;
			}
			if( -1 < aText.IndexOf( "\n" ) )
			{
				result = aText.Replace( "\n" , "\n" + space ) ;
			}

			if( isIndentedHead )
			{
				result = space + result ;
			}
			return result  ;
		}
	}
}
