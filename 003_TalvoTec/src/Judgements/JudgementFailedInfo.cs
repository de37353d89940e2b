/*
 * Holds what a failed judgement reports and turns it into a readable Message. That data is the
 * target's name, member names below it, the judged value and the text describing what was
 * expected. Message lays out target, expected and actual sections behind fixed-width labels.
 * CreateObjectString is the shared formatter that renders nulls, blank text, numbers, colours,
 * bitmaps and lists for both the expected and actual sides. Apply copies another instance's state
 * into this one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using TalvoTec.Core;
using TalvoTec.Framework;

namespace TalvoTec.Judgements
{
	/// <summary>
	/// 判定失敗の情報を格納します.
	/// </summary>
	public class JudgementFailedInfo
	{
		#region ●構築

		private List<string> _detailNames;
		private string _expectedMessage;
		private string _targetName = string.Empty;
		private object _targetObject;

		/// <summary>
		/// 判定の目標となる名前、判断するオブジェクト、期待するオブジェクトの説明を渡して、インスタンスを生成します.
		/// </summary>
		/// <param name="aTargetName">ターゲット名</param>
		/// <param name="anActualObject">実際のオブジェクト</param>
		/// <param name="aFailedSourceMessage">期待するオブジェクトの説明</param>
		public JudgementFailedInfo(string aTargetName, object anActualObject, string aFailedSourceMessage)
		{
			_targetName = aTargetName;
			_targetObject = anActualObject;
			_expectedMessage = aFailedSourceMessage;
		}

		/// <summary>
		/// 判定の目標となる名前、判断するオブジェクトを渡して、インスタンスを生成します.
		/// </summary>
		/// <param name="aTargetName">ターゲット名</param>
		/// <param name="anActualObject">実際のオブジェクト</param>
		public JudgementFailedInfo(string aTargetName, object anActualObject)
		{
			_targetName = aTargetName;
			_targetObject = anActualObject;
		}

		/// <summary>
		/// アセンブリ内からのインスタンス生成を許可します.
		/// </summary>
		internal JudgementFailedInfo()
		{
		}

		#endregion

		#region ○プロパティ

		/// <summary>
		/// ターゲットの詳細名を取得します.
		/// </summary>
		public List<string> DetailNames
		{
			get
			{
				// The list is created on first read so callers can add names without a null check.
				// It is returned by reference, so additions change this instance.
				if(_detailNames == null)_detailNames = new List<string>();
				return _detailNames;
			}
		}

		/// <summary>
		/// <see cref="Message"/>に設定するメッセージに含まれるオブジェクトの書式を変化することを禁止する
		/// 説明メッセージを取得します.
		/// 使用側は、TargetObjectのメッセージの前や、期待するオブジェクトをメッセージに含む際に使用します.
		/// </summary>
		public string ExpectedMessage
		{
			get { return _expectedMessage; }
			internal set
			{
				_expectedMessage = value;
			}
		}

		/// <summary>
		/// イベント通知時の判定の成否に関するメッセージを取得します.
		/// </summary>
		public string Message
		{
			get
			{
				// Without an expected text there is nothing to report, so Message is empty. This
				// also ensures appendExpectedMessage never receives a null string.
				if(ExpectedMessage == null || ExpectedMessage.Trim().Length == 0)
				{
					return string.Empty;
				}

				var aBuilder = new StringBuilder();
				// Two leading blank lines come first, then target, expected and actual, each
				// followed by its own blank line. The whole block is passed to ToIndented with 4.
				aBuilder.AppendLine();
				aBuilder.AppendLine();

				appendTargetMessage(aBuilder);
				appendExpectedMessage(aBuilder);
				appendActualMessage(aBuilder);

				return aBuilder.ToString().ToIndented(4, false);
			}
		}

		/// <summary>
		/// 判定に使われる対象の名前を取得します.
		/// </summary>
		public string TargetName
		{
			get { return _targetName; }
		}

		/// <summary>
		/// 判定に使われる参照オブジェクトを取得します.
		/// </summary>
		public object TargetObject
		{
			get { return _targetObject; }
		}

		#endregion

		#region ○メソッド


		void appendActualMessage(StringBuilder aBuilder)
		{
			var aMessage = CreateObjectString(TargetObject);
			if(aMessage.Contains(Environment.NewLine))
			{
				// 11 is the width of the "actual   : " and "expected : " labels, so continuation
				// lines are indented by the label width.
				aMessage = aMessage.ToIndented(11, false);
			}

			aBuilder.Append("actual   : ");
			aBuilder.AppendLine(aMessage);
			aBuilder.AppendLine();
		}

		void appendExpectedMessage(StringBuilder builder)
		{
			var anExpectedMessage = ExpectedMessage;
			if(anExpectedMessage.Contains(Environment.NewLine))
			{
				anExpectedMessage = anExpectedMessage.ToIndented(11, false);
			}

			builder.AppendLine("expected : " + anExpectedMessage);
			builder.AppendLine();
		}

		void appendTargetMessage(StringBuilder aBuilder)
		{
			var aTargetMessage = new StringBuilder();
			// Builds a dotted path. For example, TargetName " order " with DetailNames Items and
			// Count gives "order.Items.Count", and a blank TargetName gives "Items.Count".
			if(0 < TargetName.Trim().Length)
			{
				aTargetMessage.Append(TargetName.Trim());
			}
			if(0 < DetailNames.Count)
			{
				if(0 < aTargetMessage.Length)
				{
					aTargetMessage.Append(".");
				}
				foreach(var aMemberName in DetailNames)
				{
					aTargetMessage.Append(aMemberName + ".");
				}
				// Each name was appended with a trailing dot, so the final dot is removed here.
				aTargetMessage.Remove(aTargetMessage.Length - 1, 1);
			}

			// No target section is written when both the name and the detail names are empty.
			if(0 < aTargetMessage.Length)
			{
				aBuilder.AppendLine("target   : " + aTargetMessage);
				aBuilder.AppendLine();
			}
		}

		/// <summary>
		/// 指定された判定の情報を、本クラスに設定します.
		/// </summary>
		/// <param name="anInfo">指定された判定の情報</param>
		public void Apply(JudgementFailedInfo anInfo)
		{
			// Clearing first makes Apply replace the detail names instead of appending to them;
			// the names are copied into this instance's own list.
			DetailNames.Clear();
			DetailNames.AddRange(anInfo.DetailNames);
			_targetObject = anInfo.TargetObject;
			_targetName = anInfo.TargetName;
			_expectedMessage = anInfo.ExpectedMessage;
		}


		internal static string CreateExpectedMessage(string aPrefixMessage, object aTargetObject)
		{
			var aExpectedString = CreateObjectString(aTargetObject);
			if(Judges.That(aExpectedString).IsSingleLine)
			{
				aExpectedString = aExpectedString.ToIndented(aPrefixMessage.Length, false);

				// A single-line value is joined to the trimmed prefix with one space; with a blank
				// prefix the value is returned alone.
				if(Judges.That(aPrefixMessage).HasCharacter)
				{
					return aPrefixMessage.Trim() + " " + aExpectedString;
				}
				else
				{
					return aExpectedString;
				}
			}

			// A multi-line value starts on the line after the untouched prefix.
			return aPrefixMessage + Environment.NewLine + aExpectedString;
		}

		internal static string CreateObjectString(object aTargetObject)
		{
			// Null, empty text and whitespace-only text are checked first, so a whitespace value
			// is shown quoted with a note instead of looking blank.
			if(aTargetObject == null)			return "null";
			if(aTargetObject.ToString().Length == 0)return "empty string";
			if(aTargetObject.ToString().Trim().Length == 0)
				return "\"" + aTargetObject + "\" (empty string)";

			// Strings return here, before the IEnumerable branch, so they are never listed
			// character by character.
			if(Judges.That(aTargetObject).Type.Is(typeof(string)))
			{
				return aTargetObject.ToString();
			}
			else if(aTargetObject.IsNumberType())
			{
				// Exponent forms such as 1E-05 parse as decimal; values outside the decimal range
				// and NaN are shown as they are.
				decimal aNumber;
				if(!decimal.TryParse(aTargetObject.ToString(), System.Globalization.NumberStyles.Float, null, out aNumber))
					return aTargetObject.ToString();
				// Formats with up to 14 decimal places and drops trailing zeros, so 2.50 becomes
				// "2.5". Zero formats to an empty string, hence the "0" fallback.
				var aMessage = aNumber.ToString("#.##############");
				if(aMessage.Length == 0)aMessage = "0";
				return aMessage;
			}
			else if(aTargetObject.GetType() == typeof(Color))
			{
				return TalvoTecColorUtility.GetColorName((Color)aTargetObject);
			}
			else if(aTargetObject.GetType() == typeof(Bitmap))
			{
				return TalvoTecBitmapUtility.CreateColorNameMapText((Bitmap)aTargetObject);
			}
			else if(Judges.That(aTargetObject).Type.IsInheritedOrEqualTo(typeof(System.Collections.IEnumerable)))
			{
				// Any other enumerable is listed one item per line as "[ index ] text"; an empty
				// one produces only the no-item note.
				var aList = aTargetObject.ConvertToGenericList();
				var aBuilder = new StringBuilder();
				if(aList.IsEmpty)
				{
					aBuilder.Append("list has not item");
				}
				// Indexes are padded to the width of the last index; for example with 12 items
				// index 3 gets 1 space, and multi-line items are indented 5 + 2 = 7.
				var aWidth = (aList.Count - 1).ToString().Length;
				aList.Enumerate(
					(object anItem, ref int anIndex) =>
					{
						var aLength = aWidth - anIndex.ToString().Length;
						// Items go through this same method, so a nested list becomes an indented
						// multi-line block under its index.
						var aMessage = CreateObjectString(anItem);
						if(Judges.That(aMessage).IsMultiLine)aMessage = aMessage.ToIndented(5 + aWidth, false);
						if(0 < aLength)
						{
							aBuilder.AppendLine("[ " + StringUtility.GetRepeatedSpace(aLength) + anIndex + " ] " + aMessage);
						}
						else
						{
							aBuilder.AppendLine("[ " + anIndex + " ] " + aMessage);
						}
					});
				return aBuilder.ToString();
			}
			else
			{
				return aTargetObject.ToString();
			}
		}

		#endregion
	}
}
