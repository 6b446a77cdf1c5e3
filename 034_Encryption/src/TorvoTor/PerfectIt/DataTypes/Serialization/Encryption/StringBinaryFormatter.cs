using System.IO;

namespace TorvoTor.PerfectIt.DataTypes.Serialization.Encryption
{
    /// <summary>
    /// Binary Formatter for serializing only strings
    /// Deliberately designed only to be deserialized by the same executable
    /// </summary>
    public static class StringBinaryFormatter
    {
        private static readonly byte[] binaryFormatterHeader =
            {0, 1, 0, 0, 0, 255, 255, 255, 255, 1, 0, 0, 0, 0, 0, 0, 0, 6, 1, 0, 0, 0};

        /// <summary>
        /// Serialize a given string to a byte array
        /// </summary>
        /// <param name="value">Value to serialize</param>
        /// <returns>The string serialized to a binary format</returns>
        public static byte[] Serialize(string value)
        {
            using (var stream = new MemoryStream())
            {
                Serialize(stream, value);
                // ToArray still works after the writer has closed the stream.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Serialize a string to a given stream
        /// </summary>
        /// <param name="stream">Stream to write the data to</param>
        /// <param name="value">Value to serialize</param>
        public static void Serialize(Stream stream, string value)
        {
            // Disposing the writer also closes the caller's stream, so it cannot be written to
            // afterwards.
            using (var writer = new BinaryWriter(stream))
                Serialize(writer, value);
        }

        /// <summary>
        /// Serialize a string to a binary writer
        /// </summary>
        /// <param name="writer">Binary Writer to write to</param>
        /// <param name="value">Value to serialize</param>
        public static void Serialize(BinaryWriter writer, string value)
        {
            writer.Write(binaryFormatterHeader);
            // BinaryWriter writes a 7-bit encoded length prefix and then the UTF-8 bytes, so "abc"
            // becomes 3 followed by three bytes; ReadString relies on this prefix.
            writer.Write(value);
            writer.Write((byte) 11);
        }

        /// <summary>
        /// Deserialize a binary array to a string
        /// </summary>
        /// <param name="bytes">Bytes that represent the binary-serialized string</param>
        /// <returns>Deserialized string</returns>
        public static string Deserialize(byte[] bytes)
        {
            return Deserialize(new MemoryStream(bytes));
        }

        /// <summary>
        /// Deserialize from a given stream
        /// </summary>
        /// <param name="stream">Stream to read from</param>
        /// <returns>Deserialized string</returns>
        public static string Deserialize(Stream stream)
        {
            // Disposing the reader also closes the caller's stream.
            using (var reader = new BinaryReader(stream))
                return Deserialize(reader);
        }

        /// <summary>
        /// Deserialize from a binary reader
        /// </summary>
        /// <param name="reader">Binary reader to deserialize from</param>
        /// <returns>Deserialized string</returns>
        public static string Deserialize(BinaryReader reader)
        {
            // Skips exactly the 22 header bytes written by Serialize without checking them, so the
            // count must stay equal to binaryFormatterHeader.Length; any input with a different
            // prefix is read as if it matched.
            reader.ReadBytes(22);
            var value = reader.ReadString();
            // Consumes the end marker so the reader is left after the record; its value is not
            // checked.
            reader.ReadByte();
            return value;
        }
    }
}
