/*
 * Holds a list of objects that is saved to and loaded from a binary file through the
 * StoragbleDataBase base class.
 */
using System.Reflection;
using Velvotec.Libraries;
using Velvotec.Libraries.Data;
using Velvotec.Libraries.Collections;

namespace Velvotec.Applications.ApplicationName.Data
{
	public class ItemData : StoragbleDataBase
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

		#region リスト

		/// <summary>
		/// Created empty on first read. A successful Load replaces it with the deserialized list.
		/// </summary>
		private List<object> _list = null;
		protected List<object> List
		{
			get
			{
				if (_list == null)
				{
					_list = new List<object>();
				}
				return _list;
			}
		}

		#endregion

		#endregion
		#region メソッド

		public void Reset()
		{
			List.Clear();
		}

		/// <summary>
		/// 設定データをファイルに保存します
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public override void Save()
		{
			// Backup is called before SerializeByBinary writes to File.FullName. Synchronized
			// locks this instance, so Save and Load never overlap on one object.
			Backup();
			List.SerializeByBinary(File.FullName);
		}

		/// <summary>
		/// 設定データをファイルから読み込みます
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public override void Load()
		{
			// Any failure here, including data that does not cast to List<object>, goes to
			// RestoreFromBackupFile and leaves _list unchanged.
			try
			{
				_list = (List<object>)File.Deserialize();
			}
			catch
			{
				RestoreFromBackupFile();
			}
		}

		#endregion
		#region コンストラクタ

		public ItemData(Assembly anAssembly)
			: base(anAssembly)
		{
		}

		#endregion

	}

}
