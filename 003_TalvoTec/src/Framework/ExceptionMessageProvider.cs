/*
 * Supplies the fixed message texts used when exceptions are created.
 */
using System;

namespace TalvoTec.Framework
{
   /// <summary>
   /// 例外メッセージ文字列を提供するクラスです。
   /// </summary>
   public static class ExceptionMessageProvider
   {
      /// <summary>
      /// 想定外のコードエリアに遭遇した場合
      /// </summary>
      public static string UnSupportedCodeAreaMessage
      {
         get
         {
            return "想定外のコード位置に到達しました。";
         }
      }

      /// <summary>
      /// サポートしないメンバを呼び出した場合のメッセージ
      /// </summary>
      public static string CreateNotSupportMemberMessage(Type aType, string aMemberName)
      {
         // Joins the type's full name and the member name into one message; aType must be
         // non-null, since its FullName is read.
         return aType.FullName + " はメンバ " + aMemberName + " をサポートしていません。";
      }
   }
}
