using TalvoTec.Framework;

namespace TalvoTec.Constraints.Nullifiers
{
   /// <summary>
   /// Environment情報に対する制約のNullオブジェクトクラスです。
   /// </summary>
	public class NullEnvironmentInfoConstraint : IEnvironmentInfoConstraint
	{
		#region フィールド

		/// <summary>
		/// シングルトンインスタンス
		/// 
      /// 適当に new NullEnvironmentInfoConstraint() でもいいです。
		/// </summary>
		public static readonly IEnvironmentInfoConstraint Instance = new NullEnvironmentInfoConstraint();

		#endregion
		#region プロパティ


		/// <summary>
		/// Returns a null string constraint, so configuration name checks always pass.
		/// </summary>
		public IStringConstraint ActiveConfigurationName
		{
			get { return NullStringConstraint.Instance; }
		}
		#endregion

		/// <summary>
		/// Passes whether or not a debugger is attached.
		/// </summary>
		public void IsDebugging()
		{
		}

		/// <summary>
		/// Handlers are neither kept nor called, so Failed is never raised.
		/// </summary>
		public event System.EventHandler<TalvoTec.Judgements.JudgementFailedEventArgs> Failed
		{
			add { }
			remove { }
		}
	}
}
