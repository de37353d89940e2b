using System;

namespace TalvoTec.Framework
{
	/// <summary>
	/// Raised by the assertion provider when an assertion's judgement fails; the message is the
	/// failure report of the judgement.
	/// </summary>
	public class AssertionFailedException : Exception
	{
		public AssertionFailedException( string aMessage ) : base( aMessage ){}
	}
}
