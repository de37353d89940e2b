/*
 * Event data for a failed judgement, built only inside this assembly around a JudgementFailedInfo
 * whose target name and message it exposes.
 */
using System;
using System.Collections;              // for IEnumerator

namespace TalvoTec.Judgements
{
	public class JudgementFailedEventArgs : EventArgs
	{
		private JudgementFailedInfo _failedInfo;
		internal JudgementFailedEventArgs( JudgementFailedInfo anInfo )
		{
			// Stored without a null check, and both shortcut properties read through it on each
			// access.
			this._failedInfo = anInfo;
		}

		public JudgementFailedInfo FailedInfo
		{
			get{ return this._failedInfo; }
		}
		public string	TargetName
		{
			get{ return this.FailedInfo.TargetName ; }
		}
		public string	Message
		{
			get{ return this.FailedInfo.Message ; }
		}
	}
}
