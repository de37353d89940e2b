/*
 * Asserts facts about one string: each check asks a StringJudge for a bool and, when the answer is
 * false, calls OnFailed from the base constraint. Derived forms of the string (lowercase,
 * uppercase, trimmed, without empty lines) come back as new child constraints over the judge's
 * matching sub-judge, as do measures such as length and byte count. Each child is passed to
 * BindFailedEvent first, so calls can be chained and every property access builds a fresh child.
 */
using TalvoTec.Judgements;
using TalvoTec.Framework;

namespace TalvoTec.Constraints
{
	public class StringConstraint : ObjectConstraint, IStringConstraint
	{
		#region フィールド

		/// <summary>
		/// Same judge given to the base constructor, kept as a StringJudge so string-only queries
		/// reach it without a cast.
		/// </summary>
		private readonly StringJudge _stringJudge;
	
		#endregion


		#region コンストラクタ

      /// <summary>
      /// 文字列を対象としたアサートです。
      /// </summary>
      public StringConstraint(string aTargetString, string aTargetName)
         : this(new StringJudge(aTargetString, aTargetName))
      {
      }

      /// <summary>
      /// Used when a StringJudge already exists, as the derived-string properties below do.
      /// </summary>
      internal StringConstraint(StringJudge aJudge)
         : base(aJudge)
      {
         _stringJudge = aJudge;
      }
		
		#endregion


		#region プロパティ

      /// <summary>
      /// 空行を削除した文字列です。
      /// </summary>
      public IStringConstraint EmptyLineRemoved
      {
         get
         {
            // Each access wraps the judge's own derived judge, so checks on the result judge the
            // transformed text through a separate judge.
            var newConstraint = new StringConstraint(StringJudge.EmptyLineRemoved);
            this.BindFailedEvent(newConstraint);
            return newConstraint;
         }
      }

      /// <summary>
      /// 文字の列挙です。
      /// </summary>
      public ICharCollectionConstraint Characters
      {
         get
         {
            // Character-by-character checks go through a collection constraint built over the
            // judge's characters.
            var newConstraint = new CharCollectionConstraint(StringJudge.Characters);
            this.BindFailedEvent(newConstraint);
            return newConstraint;
         }
      }
      /// <summary>
      /// 文字数です。
      /// </summary>
      public INumberConstraint Length
      {
         get
         {
            // Length and ByteLength both come back as number constraints, so numeric checks apply
            // to the counts.
            var newConstraint = new NumberConstraint(StringJudge.Length);
            this.BindFailedEvent(newConstraint);
            return newConstraint;
         }
      }

      /// <summary>
      /// この文字列のバイト数です。相手先の文字コードをチェックするときに便利です。
      /// </summary>
      public INumberConstraint ByteLength
      {
         get
         {
            // The encoding behind the byte count is decided by StringJudge.ByteLength, not here.
            var newConstraint = new NumberConstraint(StringJudge.ByteLength);
            this.BindFailedEvent(newConstraint);
            return newConstraint;
         }
      }

      /// <summary>
      /// 小文字です。
      /// </summary>
      public IStringConstraint LowerCase
      {
         get
         {
            var newConstraint = new StringConstraint(StringJudge.LowerCase);
            this.BindFailedEvent(newConstraint);
            return newConstraint;
         }
      }

      /// <summary>
      /// 大文字を取ります。
      /// </summary>
      public IStringConstraint UpperCase
      {
         get
         {
            var newConstraint = new StringConstraint(StringJudge.UpperCase);
            this.BindFailedEvent(newConstraint);
            return newConstraint;
         }
      }

      /// <summary>
      /// 前後のスペースを省いた文字列制約を取得します。
      /// </summary>
      public IStringConstraint Trimmed
      {
		   get
		   {
            // Trimmed, LowerCase and UpperCase chain freely; for example, Trimmed.UpperCase builds
            // two children in turn, each bound before it is returned.
            var newConstraint = new StringConstraint(StringJudge.Trimmed);
            this.BindFailedEvent(newConstraint);
            return newConstraint;
		   }
         
      }

      /// <summary>
      /// フレームワーク内部での判定を受け持つクラス
      /// </summary>
		protected StringJudge StringJudge
		{
			get { return _stringJudge; }
		}

		#endregion


      #region パブリック メソッド

      /// <summary>
      /// 指定の文字列が含まれていることを期待する。
      /// </summary>
      public virtual void Contains(string anExpectedString)
      {
         // Every check below shares this pattern: it returns on a pass and calls OnFailed
         // otherwise, and the comparison with true changes nothing in the bool test.
         if (StringJudge.Contains(anExpectedString) == true) return;
         OnFailed();
      }
      /// <summary>
      /// 文字列に半角の文字のみが含まれる
      /// </summary>
      public void ContainsAsciiCharacterOnly()
      {
         // ContainsAsciiCharacterOnly, HasCharacter, IsEmpty and the other checks without
         // arguments read bool properties of the judge rather than calling methods.
         if (this.StringJudge.ContainsAsciiCharacterOnly == true) return;
         OnFailed();
      }

      /// <summary>
      /// 指定のサフィックスで文字列を終わる。
      /// </summary>
      public virtual void EndsWith(string anExpectedString)
      {
         if (StringJudge.EndsWith(anExpectedString) == true) return;
         OnFailed();
      }

      /// <summary>
      /// 何かしらの文字が存在する。
      /// </summary>
      public void HasCharacter()
      {
         if (StringJudge.HasCharacter == true) return;
         OnFailed();
      }

      /// <summary>
      /// 余白を除去した結果何かしらの文字が存在する。
      /// </summary>
      public void HasCharacterByTrimmed()
      {
         if (StringJudge.HasCharacterByTrimmed == true) return;
         OnFailed();
      }

      /// <summary>
      /// 空の文字列である。NULL　や　余白も許容しません。 厳密に空文字であることを求められます。
      /// </summary>
      public virtual void IsEmpty()
      {
         // The strict empty check and its ByTrimmed form are separate judge properties; which
         // inputs each accepts is decided in StringJudge.
         if (StringJudge.IsEmpty == true) return;
         OnFailed();
      }
      /// <summary>
      /// 余白を除去した結果空の文字列である。　NULL や　余白 は許容する。
      /// </summary>
      public virtual void IsEmptyByTrimmed()
      {
         if (StringJudge.IsEmptyByTrimmed == true) return;
         OnFailed();
      }
      /// <summary>
      /// 空文字列ではないことを求められます。
      /// </summary>
      public virtual void IsNotEmpty()
      {
         // IsNotEmpty is not derived from IsEmpty here; each direction has its own judge property.
         if (StringJudge.IsNotEmpty) return;
         OnFailed();
      }

      /// <summary>
      /// 余白を除去した結果空文字列ではないことを求められます。
      /// </summary>
      public virtual void IsNotEmptyByTrimmed()
      {
         if (StringJudge.IsNotEmptyByTrimmed) return;
         OnFailed();
      }
      /// <summary>
      /// 改行が含まれている状態かを判定する。改行されていないと判定された場合は不合格とする。
      /// </summary>
      public void IsMultiLine()
      {
         // IsMultiLine and IsSingleLine are judged independently, each with its own property.
         if (StringJudge.IsMultiLine == true) return;
         OnFailed();
      }

      /// <summary>
      /// 改行が含まれない文字列を期待する。
      /// </summary>
      public void IsSingleLine()
      {
         if (StringJudge.IsSingleLine == true) return;
         OnFailed();

      }
      /// <summary>
      /// 指定のプリフィックスで始まる文字列であることを期待する。
      /// </summary>
      public void StartsWith(string anExpectedString)
      {
         if (StringJudge.StartsWith(anExpectedString) == true) return;
         OnFailed();
      }

      /// <summary>
      /// 文字列が指定のワイルドカードにマッチしていることが期待される。
      /// </summary>
      public virtual void Matches([NonNullable]string aWildCardPattern)
      {
         // Wildcard matching and regular-expression matching are separate judge methods, and the
         // NonNullable attribute marks the pattern argument.
         if (StringJudge.Matches(aWildCardPattern) == true) return;
         OnFailed();
      }

		/// <summary>
		/// 文字列が指定の正規表現にマッチしていることが期待される。
		/// </summary>
      public virtual void MatchesRegularExpression([NonNullable]string aPattern)
		{
			if (StringJudge.MatchesRegularExpression(aPattern) == true) return;
			OnFailed();
		}
		/// <summary>
      /// 拒否する文字列を指定する。
		/// </summary>
      public virtual void NotContains(string aProhibitedString)
		{
            // The Not... methods call their own judge methods rather than negating Contains,
            // EndsWith or StartsWith here.
            if (StringJudge.NotContains(aProhibitedString) == true) return;
			OnFailed();
		}

		/// <summary>
		/// 拒否する文字列で終わっていないかどうかを判定します。
		/// </summary>
      public virtual void NotEndsWith(string aProhibitedString)
		{
			if (StringJudge.NotEndsWith(aProhibitedString) == true) return;
			OnFailed();
		}

		/// <summary>
		/// 拒否する文字列から始まっていないかどうかを判定します。
		/// </summary>
      public virtual void NotStartsWith(string aProhibitedString)
		{
			if (StringJudge.NotStartsWith(aProhibitedString) == true) return;
			OnFailed();
		}	      
      #endregion
      
    }

}
