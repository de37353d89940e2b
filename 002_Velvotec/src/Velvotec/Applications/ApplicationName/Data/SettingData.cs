/*
 * Keeps settings in a StoragebleDictionary<string> and persists it through the StoragbleDataBase
 * base class. Save calls Backup and then writes binary data to File.FullName, and Load reads that
 * data back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Velvotec.Libraries;
using Velvotec.Libraries.Data;
using Velvotec.Libraries.Collections;

namespace Velvotec.Applications.ApplicationName.Data
{
	public class SettingData : StoragbleDataBase
	{
		#region アクセサ

		#region ファイル名

		protected override string DefaultFileName
		{
			get { return "SettingDefault.dat"; }
		}

		protected override string FileName
		{
			get { return "Setting.dat"; }
		}

		#endregion

		#region 辞書

		/// <summary>
		/// Built on first read with its own FileInfo. A successful Load replaces it with the
		/// deserialized dictionary.
		/// </summary>
		private StoragebleDictionary<string> _dictionary = null;
		protected StoragebleDictionary<string> Dictionary
		{
			get
			{
				if (_dictionary == null)
				{
					_dictionary = new StoragebleDictionary<String>(new FileInfo("setting.dat"));
				}
				return _dictionary;
			}
		}
		#endregion
		#endregion
		#region メソッド

		/// <summary>
		/// Clears only the in-memory dictionary. The file changes on the next Save.
		/// </summary>
		public void Reset()
		{
			Dictionary.Clear();
		}

		/// <summary>
		/// 設定データをファイルに保存します
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override void Save()
		{
			// Backup runs before SerializeByBinary. Synchronized takes a lock on this instance, so
			// Save and Load never overlap.
			Backup();
			Dictionary.SerializeByBinary(File.FullName);
		}

		/// <summary>
		/// 設定データをファイルから読み込みます
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override void Load()
		{
			// A read failure or a cast failure goes to RestoreFromBackupFile and leaves
			// _dictionary unchanged.
			try
			{
				_dictionary = (StoragebleDictionary<string>)File.Deserialize();
			}
			catch
			{
				RestoreFromBackupFile();
			}
		}

		#endregion

		#region コンストラクタ
		public SettingData(Assembly anAssembly)
			: base(anAssembly)
		{
		}

		#endregion
	}
}
