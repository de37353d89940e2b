using System.IO;
using System.Media;

namespace Velvotec.Libraries.Media
{
	/// <summary>
	/// 読み込んだ wave 形式の音を保持します。
	/// </summary>
	public class Sound
	{
		#region フィールド

		private readonly SoundPlayer _player = null;

		#endregion
		#region コンストラクタ

		/// <summary>
		/// wave 形式のデータを読み込みます。wave でないデータは例外になります。
		/// </summary>
		/// <param name="aStream">wave 形式のデータ</param>
		public Sound(Stream aStream)
		{
			_player = new SoundPlayer(aStream);
			_player.Load();
		}

		#endregion
	}
}
