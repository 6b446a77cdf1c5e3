/*
 * Computes SHA-1 hex digests of streams and strings, and checks a stream's digest against a given
 * checksum.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
    public static class ChecksumHelper
    {

        public static bool Match(Stream stream, string checksum)
        {
            var compute = GenerateChecksum(stream);

            // Ordinal, case-sensitive comparison with lowercase hex, so an uppercase checksum
            // never matches.
            return compute == checksum;
        }


        public static string GenerateChecksum(Stream stream)
        {
            using (var sha1 = SHA1.Create())
            {
                // Rewinding makes the hash cover the whole stream, so the stream must be seekable;
                // it ends at its end.
                stream.Position = 0;

                var hash = sha1.ComputeHash(stream);

                var sb = new StringBuilder();
                foreach (var t in hash)
                {
                    sb.Append(t.ToString("x2"));
                }

                return sb.ToString();
            }
        }

        public static string GenerateChecksum(string data)
        {
            var bytes = Encoding.UTF8.GetBytes(data);
            // BitConverter gives uppercase pairs such as "0A-1F", which become "0A1F".
            return BitConverter.ToString(SHA1.Create().ComputeHash(bytes)).Replace("-", string.Empty);
        }
    }
}
