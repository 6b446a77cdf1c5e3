/*
 * Encrypts and decrypts byte arrays with AES, deriving both the key and the IV from caller strings
 * by hashing, so Encrypt and Decrypt must be given the same pair of strings. GetKey hashes with
 * SHA-256 to a 32-byte key, and GetIv hashes with SHA-1 and keeps 16 bytes. Each call builds a
 * fresh provider and disposes it afterwards.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace TorvoTor.PerfectIt.DataTypes.Serialization.Encryption
{
    public static class AesHelper
    {
        public static byte[] Encrypt(byte[] bytes, string key, string iv)
        {
            if(bytes == null) throw new ArgumentNullException(nameof(bytes));
            if(string.IsNullOrEmpty(key)) throw new ArgumentNullException(nameof(key));
            if(iv == null || iv.Length <= 0) throw new ArgumentNullException(nameof(iv));

            byte[] encryptedBytes;
            var encryptKey = GetKey(key);
            var encryptIv = GetIv(iv);

            using (var aes = new AesCryptoServiceProvider())
            {
                aes.Key = encryptKey;
                aes.IV = encryptIv;
                // With the provider's default CBC mode and PKCS7 padding, the output is rounded up
                // to whole 16-byte blocks: 20 input bytes give 32, and an empty array gives 16.
                encryptedBytes = aes.CreateEncryptor(aes.Key, aes.IV).TransformFinalBlock(bytes, 0, bytes.Length);
            }

            return encryptedBytes;
        }

        public static byte[] Decrypt(byte[] bytes, string key, string iv)
        {
            if (bytes == null) throw new ArgumentNullException(nameof(bytes));
            if (key == null || key.Length <= 0) throw new ArgumentNullException(nameof(key));
            if (iv == null || iv.Length <= 0) throw new ArgumentNullException(nameof(iv));

            var encryptKey = GetKey(key);
            var encryptIv = GetIv(iv);

            using (var aes = new AesCryptoServiceProvider())
            {
                aes.Key = encryptKey;
                aes.IV = encryptIv;
                // The input must be ciphertext produced by Encrypt with the same key and iv
                // strings, otherwise padding removal can fail.
                bytes = aes.CreateDecryptor(aes.Key, aes.IV).TransformFinalBlock(bytes, 0, bytes.Length);
            }

            return bytes;
        }

        private static byte[] GetKey(string input)
        {
            byte[] key;

            using (var sha256 = new SHA256CryptoServiceProvider())
            {
                byte[] bytes = Encoding.ASCII.GetBytes(input);
                key = sha256.ComputeHash(bytes);
            }

            return key;
        }

        private static byte[] GetIv(string input)
        {
            byte[] key;

            using (var sha1 = new SHA1CryptoServiceProvider())
            {
                byte[] bytes = Encoding.ASCII.GetBytes(input);
                key = sha1.ComputeHash(bytes);
            }

            // SHA-1 yields 20 bytes but an AES IV must be one 16-byte block, so the last 4 bytes
            // are dropped.
            return key.Take(16).ToArray();
        }
    }
}
