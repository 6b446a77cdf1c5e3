/*
 * Stores whole objects encrypted. Encrypt serializes to JSON, converts the text to bytes and calls
 * AesHelper; Decrypt runs the chain backwards. A null object encrypts to null, and null or empty
 * bytes decrypt to T's default.
 */
using System;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.Core.Helpers.Encryption
{

    /// <summary>
    /// Provides helper methods for encrypting and decrypting objects serialised as JSON
    /// </summary>
    public static class EncryptionHelper<T>
    {
        /// <summary>
        /// Arguments run iv then key, the reverse of AesHelper's order.
        /// </summary>
        public static Func<string, string, T, byte[]> Encrypt = (iv, key, value) => value == null
            ? null
            : value.Apply(obj => JsonConvert.SerializeObject(obj))
                .Apply(ByteArrayConverter.ToByteArray<string>)
                .Apply(json => AesHelper.Encrypt(json, key, iv));


        public static Func<string, string, byte[], T> Decrypt = (iv, key, bytes) => 
            (bytes == null || bytes.Length == 0)
                ? default(T)
                : bytes.Apply(encrypted => AesHelper.Decrypt(encrypted, key, iv))
                    .Apply(ByteArrayConverter.FromByteArray<string>)
                    .Apply(JsonConvert.DeserializeObject<T>);
    }
}
