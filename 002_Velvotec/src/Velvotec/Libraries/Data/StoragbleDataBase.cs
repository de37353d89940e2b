/*
 * Stores a subclass's data in a file beside the given assembly, named by the subclass, with a
 * ".bak" copy alongside. Subclasses implement Save and Load, call Backup before writing, and call
 * RestoreFromBackupFile when reading fails. Restoring copies the backup, or failing that the
 * default file, over the data file and calls Load again.
 */
using System.IO;
using System.Reflection;

namespace Velvotec.Libraries.Data
{
	/// <summary>
	/// アセンブリと同じフォルダのファイルへ保存するデータの基底クラスです。
	/// 保存の前に前回のファイルをバックアップし、読み込みに失敗した時はバックアップから戻します。
	/// </summary>
	public abstract class StoragbleDataBase
	{
		#region フィールド

		/// <summary>
		/// This is set once from the assembly's location. File, the backup and the default file all
		/// live here.
		/// </summary>
		private readonly string _directoryPath = null;
		/// <summary>
		/// The flag is true only while the restore's own Load runs, so a nested restore returns at
		/// once instead of recursing.
		/// </summary>
		private bool _isRestoring = false;

		#endregion
		#region アクセサ

		/// <summary>
		/// ファイルもバックアップも読めない時に使う、既定のデータのファイル名
		/// </summary>
		protected abstract string DefaultFileName { get; }

		/// <summary>
		/// データを保存するファイル名
		/// </summary>
		protected abstract string FileName { get; }

		/// <summary>
		/// データを保存するファイル
		/// </summary>
		protected FileInfo File
		{
			// A new FileInfo is built on each access, so Exists reflects the disk at that moment.
			get { return new FileInfo(Path.Combine(_directoryPath, FileName)); }
		}

		/// <summary>
		/// 前回保存したファイルのバックアップ
		/// </summary>
		private FileInfo BackupFile
		{
			get { return new FileInfo(File.FullName + ".bak"); }
		}

		#endregion
		#region メソッド

		/// <summary>
		/// 設定データをファイルに保存します
		/// </summary>
		public abstract void Save();

		/// <summary>
		/// 設定データをファイルから読み込みます
		/// </summary>
		public abstract void Load();

		/// <summary>
		/// 今のファイルをバックアップへ写します。ファイルがまだ無い時は何もしません。
		/// </summary>
		protected void Backup()
		{
			if (File.Exists)
			{
				// Overwriting keeps only the latest previous file as the backup.
				File.CopyTo(BackupFile.FullName, true);
			}
		}

		/// <summary>
		/// バックアップ (無ければ既定のデータのファイル) をファイルへ戻して読み込み直します。
		/// 戻したファイルも読めない時は、それ以上戻しません。
		/// </summary>
		protected void RestoreFromBackupFile()
		{
			// The default file is used only when there is no backup.
			FileInfo aSourceFile = BackupFile.Exists ? BackupFile : new FileInfo(Path.Combine(_directoryPath, DefaultFileName));
			if (_isRestoring || !aSourceFile.Exists)
			{
				return;
			}
			_isRestoring = true;
			try
			{
				// The copy overwrites the data file. Exceptions from Load propagate, and finally
				// still clears the flag.
				aSourceFile.CopyTo(File.FullName, true);
				Load();
			}
			finally
			{
				_isRestoring = false;
			}
		}

		#endregion
		#region コンストラクタ

		protected StoragbleDataBase(Assembly anAssembly)
		{
			_directoryPath = Path.GetDirectoryName(anAssembly.Location);
		}

		#endregion
	}
}
