/*
 * A string-keyed dictionary that can be binary-serialized, remembering the file passed to its
 * public constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace Velvotec.Libraries.Data
{
	/// <summary>
	/// 名前をキーに値を持つ、バイナリ形式で保存できる辞書です。
	/// </summary>
	/// <typeparam name="T">値の型</typeparam>
	[Serializable]
	public class StoragebleDictionary<T> : Dictionary<string, T>
	{
		#region アクセサ

		/// <summary>
		/// この辞書を作った時に指定したファイル
		/// </summary>
		public FileInfo File { get; private set; }

		#endregion
		#region コンストラクタ

		public StoragebleDictionary(FileInfo aFile)
		{
			File = aFile;
		}

		/// <summary>
		/// The base GetObjectData does not write File, so a deserialized dictionary has File null.
		/// </summary>
		protected StoragebleDictionary(SerializationInfo anInfo, StreamingContext aContext)
			: base(anInfo, aContext)
		{
		}

		#endregion
	}
}
