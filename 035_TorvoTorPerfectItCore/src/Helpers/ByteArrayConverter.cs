/*
 * Converts values to and from bytes with BinaryFormatter, except that strings are read back by
 * parsing the stream directly, so no type is resolved while reading them.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace TorvoTor.PerfectIt.Core.Helpers
{
	public static class ByteArrayConverter
	{

		public static byte[] ToByteArray<T>(T value)
		{
			var bf = new BinaryFormatter();

			using var ms = new MemoryStream();

			bf.Serialize(ms, value);
			return ms.ToArray();

		}

		public static T FromByteArray<T>(byte[] arrBytes)
		{
			if (typeof(T) == typeof(string))
			{
				return (T)(object)ReadString(arrBytes);
			}

			using var memStream = new MemoryStream();
			var binForm = new BinaryFormatter();
			memStream.Write(arrBytes, 0, arrBytes.Length);
			// Rewinds after writing so that Deserialize reads from the start of the stream.
			memStream.Seek(0, SeekOrigin.Begin);
			return (T)binForm.Deserialize(memStream);
		}

		// Reads a string written by ToByteArray<string> without resolving any types:
		// header record, then a BinaryObjectString (or ObjectNull) record.
		private static string ReadString(byte[] arrBytes)
		{
			using var reader = new BinaryReader(new MemoryStream(arrBytes), Encoding.UTF8);
			if (reader.ReadByte() != 0)
			{
				throw new SerializationException("Unexpected header record.");
			}

			// Skips the four 32-bit fields that complete the header record.
			reader.ReadBytes(16);
			var recordType = reader.ReadByte();
			if (recordType == 10)
			{
				return null;
			}

			if (recordType != 6)
			{
				throw new SerializationException("Unexpected record type.");
			}

			// Skips the string record's object id, after which ReadString reads the 7-bit length
			// prefix and the UTF-8 text that the formatter wrote.
			reader.ReadInt32();
			return reader.ReadString();
		}
	}
}
