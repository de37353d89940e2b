/*
 * Builds icons and sounds from the manifest resources of the assembly given to the constructor.
 * Subclasses supply the full resource names, using ResourcePath as their prefix.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using Velvotec.Libraries.Media;

namespace Velvotec.Libraries.Resources
{
	/// <summary>
	/// アセンブリに埋め込まれたアイコンや音を読み込む基底クラスです。
	/// </summary>
	public abstract class ResourceProviderBase
	{
		#region フィールド

		private readonly Assembly _assembly = null;

		#endregion
		#region アクセサ

		/// <summary>
		/// 埋め込みリソース名の先頭部分
		/// </summary>
		protected abstract string ResourcePath { get; }

		#endregion
		#region メソッド

		/// <summary>
		/// 埋め込みリソースからアイコンを作ります。
		/// </summary>
		/// <param name="aResourceName">埋め込みリソースの名前</param>
		protected Icon createIcon(string aResourceName)
		{
			// GetManifestResourceStream returns null for an unknown name, so a wrong name fails
			// here.
			using (Stream aStream = _assembly.GetManifestResourceStream(aResourceName))
			{
				return new Icon(aStream);
			}
		}

		/// <summary>
		/// 埋め込みリソースから音を作ります。
		/// </summary>
		/// <param name="aResourceName">埋め込みリソースの名前</param>
		protected Sound createSound(string aResourceName)
		{
			// The stream is not disposed here. Sound's constructor loads it through
			// SoundPlayer.Load, so non-wave data fails at once.
			return new Sound(_assembly.GetManifestResourceStream(aResourceName));
		}

		#endregion
		#region コンストラクタ

		protected ResourceProviderBase(Assembly anAssembly)
		{
			_assembly = anAssembly;
		}

		#endregion
	}
}
