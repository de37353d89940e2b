using System;

namespace Velvotec.Libraries.Runtimes.Remoting
{
	/// <summary>
	/// 他のプロセスから文字列を受け取るリモートオブジェクトです。
	/// </summary>
	public class RemoteMessage : MarshalByRefObject
	{
		/// <summary>
		/// 文字列を受け取った時に呼ばれるイベント
		/// </summary>
		public event Action<String> RecivedMessage;

		/// <summary>
		/// 文字列を送ります。受け取った側で RecivedMessage が起きます。
		/// </summary>
		/// <param name="aMessage">送る文字列</param>
		public void Send(String aMessage)
		{
			if (RecivedMessage != null)
			{
				RecivedMessage(aMessage);
			}
		}
	}
}
