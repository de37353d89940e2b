/*
 * Writes any serializable object to a file with BinaryFormatter and reads it back.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Velvotec.Libraries
{
	/// <summary>
	/// オブジェクトをバイナリ形式でファイルへ保存し、ファイルから読み戻します。
	/// </summary>
	public static class SerializationExtender
	{
		/// <summary>
		/// オブジェクトをバイナリ形式で指定したファイルへ書き込みます。
		/// </summary>
		/// <param name="aTarget">保存するオブジェクト</param>
		/// <param name="aFilePath">保存先のファイルパス</param>
		public static void SerializeByBinary(this object aTarget, string aFilePath)
		{
			// FileMode.Create truncates an existing file, so the whole previous content is
			// replaced.
			using (FileStream aStream = new FileStream(aFilePath, FileMode.Create, FileAccess.Write))
			{
				new BinaryFormatter().Serialize(aStream, aTarget);
			}
		}

		/// <summary>
		/// バイナリ形式で保存されたファイルからオブジェクトを読み込みます。
		/// </summary>
		/// <param name="aFile">読み込むファイル</param>
		/// <returns>読み込んだオブジェクト</returns>
		public static object Deserialize(this FileInfo aFile)
		{
			using (FileStream aStream = aFile.OpenRead())
			{
				// Data that is not a valid serialized object makes this throw, and callers can
				// treat that as a failed load.
				return new BinaryFormatter().Deserialize(aStream);
			}
		}
	}
}
