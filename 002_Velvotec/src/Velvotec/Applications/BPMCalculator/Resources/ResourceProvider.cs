/*
 * Supplies the application's icon, bitmap and debugging sound, each created on first read and
 * cached. Resource names are ResourcePath plus a folder suffix and a file name, and the base
 * class's createIcon and createSound receive them.
 */
using System.Drawing;
using System.Reflection;

namespace Velvotec.Applications.BPMCalculator.Resources
{
	public class ResourceProvider : Velvotec.Libraries.Resources.ResourceProviderBase
	{
		private Bitmap _applicationBitmap = null;

		private Icon _applicationIcon = null;

		private Libraries.Media.Sound _debuggingSound = null;

		public Libraries.Media.Sound DebuggingSound
		{
			get
			{
				if (_debuggingSound == null)
				{
					_debuggingSound = createSound(SoundPath + ".Debugging.wav");
				}
				return this._debuggingSound;
			}
		}

		protected override string ResourcePath
		{
			get { return "Velvotec.Applications.BPMCalculator.Resources"; }
		}

		private string BitmapPath
		{
			get { return ResourcePath + ".Bitmaps"; }
		}

		private string IconPath
		{
			get { return ResourcePath + ".Icons"; }
		}

		private string SoundPath
		{
			get { return ResourcePath + ".Sounds"; }
		}

		/// <summary>
		/// Derived from ApplicationIcon with Icon.ToBitmap, so reading it also loads the icon.
		/// </summary>
		public Bitmap ApplicationBitmap
		{
			get
			{
				if (_applicationBitmap == null)
				{
					_applicationBitmap = ApplicationIcon.ToBitmap();
				}
				return _applicationBitmap;
			}
		}

		public Icon ApplicationIcon
		{
			get
			{
				if (_applicationIcon == null)
				{
					// The name passed to createIcon is ResourcePath followed by
					// .Icons.Generic_Application.ico.
					_applicationIcon = createIcon(IconPath + ".Generic_Application.ico");
				}
				return _applicationIcon;
			}
		}

		public ResourceProvider(Assembly anAssembly)
			: base(anAssembly) { }
	}
}
