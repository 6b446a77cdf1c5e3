namespace TorvoTor.Utilities.FileIO
{
    using System.IO;
    using System.Text;
    using LanguageExt;

    /// <summary>
    /// Extension methods for working with file encodings
    /// </summary>
    public static class FileEncodingHelpers
    {
        /// <summary>
        /// Get the encoding scheme used in a text-based file located at the specified file path
        /// </summary>
        /// <param name="filename">The fully qualified path to a file on disk</param>
        /// <returns>An Encoding object</returns>
        public static Encoding GetEncoding(string filename)
        {
            // Bytes that the file does not supply stay zero, so a file shorter than four bytes is
            // judged on zero padding.
            byte[] bom = new byte[4];

            using (var file = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                // A single Read may return fewer than four bytes, and the count is not checked.
                file.Read(bom, 0, 4);
            }

            return GetEncoding(bom);
        }

        /// <summary>
        /// Get the encoding scheme based on the first 4 bytes of text
        /// </summary>
        /// <param name="bytes">The bytes to evaluate</param>
        /// <returns>An Encoding object</returns>
        public static Encoding GetEncoding(byte[] bytes) => HeaderBytes(bytes).Apply(EncodingFromHeader);

        private static byte[] HeaderBytes(byte[] full)
        {
            var results = new byte[4];
            // Throws when fewer than four bytes are supplied, so callers must pass at least four.
            System.Array.Copy(full, 0, results, 0, 4);
            return results;
        }

        private static Encoding EncodingFromHeader(byte[] bom)
        {
            if (bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76) return Encoding.UTF7;
            if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) return Encoding.UTF8;
            // UTF-32LE starts with FF FE 00 00, which also begins with the UTF-16LE mark, so this
            // test must come before the UTF-16LE one.
            if (bom[0] == 0xff && bom[1] == 0xfe && bom[2] == 0 && bom[3] == 0) return Encoding.UTF32; //UTF-32LE 
            if (bom[0] == 0xff && bom[1] == 0xfe) return Encoding.Unicode; //UTF-16LE 
            if (bom[0] == 0xfe && bom[1] == 0xff) return Encoding.BigEndianUnicode; //UTF-16BE 
            // Big-endian UTF-32 is built here because Encoding.UTF32 is little-endian; IsUTF32
            // therefore returns false for it.
            if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff) return new UTF32Encoding(true, true);
            // Anything without a recognised mark, including UTF-8 without a BOM and empty files,
            // is reported as ASCII.
            return Encoding.ASCII;
        }

        /// <summary>
        /// Test whether a file's encoding is UTF7
        /// </summary>
        public static bool IsUTF7(string filename) => IsUTF7(GetEncoding(filename));

        /// <summary>
        /// Test whether an encoding object is UTF7
        /// </summary>
        public static bool IsUTF7(this Encoding encoding) => encoding.Equals(Encoding.UTF7);

        /// <summary>
        /// Test whether a file's encoding is UTF8
        /// </summary>
        public static bool IsUTF8(string filename) => GetEncoding(filename).Equals(Encoding.UTF8);

        /// <summary>
        /// Test whether an encoding object is UTF8
        /// </summary>
        public static bool IsUTF8(this Encoding encoding) => encoding.Equals(Encoding.UTF8);

        /// <summary>
        /// Test whether a file's encoding is UTF16
        /// </summary>
        public static bool IsUTF16(string filename) => IsUTF16(GetEncoding(filename));

        /// <summary>
        /// Test whether an encoding object is UTF16
        /// </summary>
        public static bool IsUTF16(this Encoding encoding) => encoding.Equals(Encoding.Unicode);

        /// <summary>
        /// Test whether a file's encoding is UTF32
        /// </summary>
        public static bool IsUTF32(string filename) => IsUTF32(GetEncoding(filename));

        /// <summary>
        /// Test whether an encoding object is UTF32
        /// </summary>
        public static bool IsUTF32(this Encoding encoding) => encoding.Equals(Encoding.UTF32);

        /// <summary>
        /// Test whether a file's encoding is ASCII
        /// </summary>
        public static bool IsAscii(string filename) => IsAscii(GetEncoding(filename));

        /// <summary>
        /// Test whether an encoding object is ASCII
        /// </summary>
        public static bool IsAscii(this Encoding encoding) => encoding.Equals(Encoding.ASCII);
    }
}
