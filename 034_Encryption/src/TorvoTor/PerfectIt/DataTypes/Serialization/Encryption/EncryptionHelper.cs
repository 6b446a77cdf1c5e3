/*
 * Turns a value into encrypted bytes and back. It serializes to JSON with System.Text.Json, wraps
 * the string in bytes with StringBinaryFormatter, then runs AesHelper with salt passed as the IV
 * string. Decrypt runs the same steps in reverse order.
 */
using LanguageExt;
using System.IO;
using System.Text.Json;

namespace TorvoTor.PerfectIt.DataTypes.Serialization.Encryption
{
    public static class EncryptionHelper<T>
    {
        /// <summary>
        /// The null-conditional covers the whole chain, so null data returns null instead of
        /// encrypting anything.
        /// </summary>
        public static byte[] Encrypt(string salt, string key, T data) =>
            data
            ?.Apply(x => JsonSerializer.Serialize<T>(x))
            .Apply(Encode)
            .Apply(x => AesHelper.Encrypt(x, key, salt));

        /// <summary>
        /// Null or empty input returns default(T) without calling AesHelper.
        /// </summary>
        public static T Decrypt(string salt, string key, byte[] bytes) =>
            bytes == null || bytes.Length == 0
            ? default
            : bytes
                .Apply(x => AesHelper.Decrypt(x, key, salt))
                .Apply(Decode)
                .Apply(x => JsonSerializer.Deserialize<T>(x));

        private static byte[] Encode(string data)
        {
            using(var stream = new MemoryStream())
            {
                StringBinaryFormatter.Serialize(stream, data);
                return stream.ToArray();
            }
        }

        private static string Decode(byte[] data)
        {
            using (var stream = new MemoryStream())
            {
                stream.Write(data, 0, data.Length);
                // Writing leaves the stream position at the end, so it is rewound before reading.
                stream.Seek(0, SeekOrigin.Begin);
                return StringBinaryFormatter.Deserialize(stream);
            }
        }
    }
}
