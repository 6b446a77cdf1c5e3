/*
 * Computes SHA-1 checksums as 40-character uppercase hex strings, either from a stream or from a
 * string's UTF-8 bytes, and checks a stream against an expected checksum. Both overloads give the
 * same format, so equal bytes give equal text.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
    public static class ChecksumHelper
    {
        /// <summary>
        /// The comparison is exact and case-sensitive, so a lowercase expected checksum never
        /// matches.
        /// </summary>
        public static bool Match(
            Stream stream,
            string checksum) =>
            GenerateChecksum(stream) == checksum;

        public static string GenerateChecksum(
            Stream stream)
        {
            using (var sha1 = SHA1.Create())
            {
                // Rewinds so the whole stream is hashed whatever was read before, and the stream
                // is left at its end.
                stream.Position = 0;
                var checksum = sha1.ComputeHash(stream);
                var builder = new StringBuilder();
                for (var index = 0; index < checksum.Length; index++)
                {
                    builder.Append(checksum[index].ToString("X2"));
                }

                return builder.ToString();
            }
        }

        public static string GenerateChecksum(
            string data)
        {
            var bytes = Encoding.UTF8.GetBytes(data);
            return BitConverter
                .ToString(SHA1.Create().ComputeHash(bytes))
                .Replace("-", string.Empty);
        }
    }
}
