/*
 * Acts as the application's static hub, where settings, resources, forms and application facts are
 * built lazily and cached in static fields so callers share them. Start enables visual styles and
 * sets text rendering before it first touches MainForm. It then runs an online version check and
 * hands MainForm to Application.Run, which builds the form through its property. The About and
 * exception forms take the name, version, web address and bitmap from the other properties.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Velvotec.Libraries.IO;
using Velvotec.Libraries.Diagnostics;
using Velvotec.Libraries.UI;
using Velvotec.Libraries.UI.Services;
using Velvotec.Libraries.UI.Windows;
using Velvotec.Applications.BPMCalculator.Resources;
using Velvotec.Applications.ApplicationName.Data;
using BPMCalculator.UI;

namespace Velvotec.Applications.BPMCalculator
{
    public static class Manager
    {
        #region フィールド

        private static Directory _directory = null;
        private static MainForm _mainForm = null;
        private static SettingData _settings = null;
        private static ResourceProvider _resources = null;
        private static AboutForm _aboutForm = null;
        private static ExceptionMessageForm _exceptionMessageForm = null;
        private static string _applicationName = null;
        private static Uri _applicationUri = null;
        private static bool _isDebugging = false;
        private static Version _version = null;
        private static string _filePath = null;

        #endregion

        #region アクセサ

        #region アプリ情報

        internal static string ApplicationName
        {
            get 
            {
                if(_applicationName == null)
				{
					_applicationName = "BPMCalculator";
				}
				return _applicationName;
            }
        }

		/// <summary>
		/// Parsed from Application.ProductVersion on first read and then cached.
		/// </summary>
		internal static Version Version
        {
            get 
            {
				if (_version == null)
				{
					_version = new Version(Application.ProductVersion);
				}
				return _version;
			}
        }

        internal static Uri ApplicationUri
        {
            get 
            {
                if(_applicationUri == null)
                {
                    _applicationUri = new Uri("http://www.bpmcalculator.example/softwares/bpmcalculator/");
                }
                return _applicationUri;
            }
        }

        /// <summary>
        /// Location of the executing assembly, passed to the version checker in Start.
        /// </summary>
        internal static string FilePath
        {
            get 
            {
				if(_filePath == null)
                {
                    _filePath = Assembly.GetExecutingAssembly().Location;
                }
                return _filePath;
            }
        }
		#endregion

		#region 作者のメールアドレス

        internal static string MailAddress
        {
            get
            {
                return "support@bpmcalculator.example";
            }
        }
		#endregion
		#region リソースプロバイダ

		/// <summary>
		/// A single provider over the executing assembly. Its ApplicationBitmap is shared by the
		/// About form and the exception form.
		/// </summary>
		public static ResourceProvider Resources
		{
			get
			{
				if (_resources == null)
				{
					_resources = new ResourceProvider(Assembly.GetExecutingAssembly());
				}
				return _resources;
			}
		}

		#endregion
		#region メインフォーム
		/// <summary>
		/// First read inside Start, through Application.Run. The Shown handler added here calls
		/// FormExtender.Active and runs alongside the handler added by MainForm's constructor.
		/// </summary>
		public static MainForm MainForm
		{
			get
			{
				if (_mainForm == null)
				{
					_mainForm = new MainForm();
                    _mainForm.Shown += delegate(Object sender, EventArgs e)
                    {
                        FormExtender.Active(_mainForm);
                    };
				}
				return _mainForm;
			}
		}

		#endregion

        #region owner's Directory path 

        /// <summary>
        /// Wraps the folder that contains the executing assembly.
        /// </summary>
        internal static Directory Directory
        {
            get 
            {
                if(_directory == null)
                {
                    _directory = new Directory(System.IO.Directory.GetParent(Assembly.GetExecutingAssembly().Location));
                }
                return _directory;
            }
        }

        #endregion
		#region 設定

		/// <summary>
		/// Created on first read for the executing assembly.
		/// </summary>
		public static SettingData Settings
        {
            get 
            {
                if(_settings == null)
                {
                    _settings = new SettingData(Assembly.GetExecutingAssembly());
                }
                return _settings; 
            }
        }

		#endregion
		#region デバッグ中かのフラグ

		internal static bool IsDebugging
		{
			get { return _isDebugging; }
			set { _isDebugging = value; }
		}
		#endregion
		#region アバウトフォーム
		/// <summary>
		/// Built once with no disposal check, so each ShowAboutForm call shows the same instance.
		/// </summary>
		private static AboutForm AboutForm
        {
            get 
            {
                if(_aboutForm == null)
                {
                    _aboutForm = new AboutForm(ApplicationName,Version.ToString(),ApplicationUri.ToString(), Assembly.GetExecutingAssembly(), Resources.ApplicationBitmap);
                }
                return _aboutForm;
            }
        }
		#endregion
		#region エクセプションメーセージフォーム


		/// <summary>
		/// Rebuilt when it is missing or already disposed, so a disposed dialog is never shown
		/// again.
		/// </summary>
		private static ExceptionMessageForm ExceptionMessageForm
        {
            get 
            {
                if (_exceptionMessageForm == null || _exceptionMessageForm.IsDisposed)
                {
                    _exceptionMessageForm = new ExceptionMessageForm(ApplicationName, Version.ToString(), MailAddress, Resources.ApplicationBitmap);
                }
                return _exceptionMessageForm;
            }
        }

		#endregion

		#endregion
		#region メソッド

        public static void ShowAboutForm()
        {
            AboutForm.ShowDialog();
        }

        /// <summary>
        /// SetCompatibleTextRenderingDefault throws once a window has been created, so it must come
        /// before MainForm is read. Application.Run then blocks until the main form closes.
        /// </summary>
        public static void Start()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

			OnlineVersionChecker aChecker = new OnlineVersionChecker(FilePath, ApplicationName, Version, ApplicationUri.ToString());
			aChecker.Check();

			Application.Run(MainForm);
        }

        public static void Close()
        {

        }

        /// <summary>
        /// Both calls go through the property and so reach the same instance. The form is filled
        /// from the exception before it opens as a modal dialog.
        /// </summary>
        public static void ShowExceptionMessage(Exception anException)
        {
            
            ExceptionMessageForm.InitializeBy(anException);
            ExceptionMessageForm.ShowDialog();
            
        }

		#endregion
	}
}
