/*
 * Exception passing a message and optional inner exception straight to the base Exception
 * constructors.
 */
using System;

namespace TalvoTec.Framework
{
	public class AssertionProhibitedCodeAreaException : Exception
	{
		public AssertionProhibitedCodeAreaException( string aMessage ) : base( aMessage ){}
		public AssertionProhibitedCodeAreaException( string aMessage , Exception anInnerException ) : base( aMessage , anInnerException ){}
	}
}
