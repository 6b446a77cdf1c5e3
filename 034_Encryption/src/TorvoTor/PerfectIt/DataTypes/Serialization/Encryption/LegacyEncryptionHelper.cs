/*
 * Follows the same encrypt and decrypt pipeline as EncryptionHelper. It uses Newtonsoft.Json for
 * the JSON step and a BinaryFormatter bound by SafeSerializationBinder to wrap the JSON string in
 * bytes.
 */
using LanguageExt;
using Newtonsoft.Json;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace TorvoTor.PerfectIt.DataTypes.Serialization.Encryption
{
    /// <summary>
    /// General encryption/decryption utility tooling for serializing objects.
    /// </summary>
    public static class LegacyEncryptionHelper<T>
    {
        public static byte[] Encrypt(string salt, string key, T data) =>
            data
            ?.Apply(x => JsonConvert.SerializeObject(x))
            .Apply(Encode)
            .Apply(x => AesHelper.Encrypt(x, key, salt));

        /// <summary>
        /// Null or empty input returns default(T) without decrypting. Otherwise the AES step runs
        /// first, then the binary unwrapping, then Newtonsoft deserialization.
        /// </summary>
        public static T Decrypt(string salt, string key, byte[] bytes) =>
            bytes == null || bytes.Length == 0
            ? default
            : bytes
                .Apply(x => AesHelper.Decrypt(x, key, salt))
                .Apply(Decode)
                .Apply(JsonConvert.DeserializeObject<T>);
        
        private static byte[] Encode(string data)
        {
            var formatter = new BinaryFormatter();
            formatter.Binder = new SafeSerializationBinder();
            using(var stream = new MemoryStream())
            {
                formatter.Serialize(stream, data);
                return stream.ToArray();
            }
        }

        private static string Decode(byte[] data)
        {
            using (var stream = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                // The binder is consulted for type names read from the stream and throws for
                // anything not named String.
                formatter.Binder = new SafeSerializationBinder();
                stream.Write(data, 0, data.Length);
                // Writing leaves the stream position at the end, so it is rewound before the
                // formatter reads.
                stream.Seek(0, SeekOrigin.Begin);
                // The cast assumes the payload is a string, which is the only thing Encode ever
                // writes.
                return (string)formatter.Deserialize(stream);
            }
        }
    }
}
