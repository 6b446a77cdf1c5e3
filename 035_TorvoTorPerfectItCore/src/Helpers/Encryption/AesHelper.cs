/*
 * Encrypts and decrypts byte arrays with AES, deriving key and IV bytes from strings by hashing.
 * SHA-256 of the key gives 32 bytes, so AES-256 is used, and the first 16 bytes of SHA-1 of the IV
 * string give the block-sized IV. Both methods derive these the same way, so decryption needs
 * exactly the strings used to encrypt. The provider's default CBC mode and PKCS7 padding apply, so
 * output grows to the next multiple of 16: 20 plain bytes give 32, and 16 give 32 as well.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace TorvoTor.PerfectIt.Core.Helpers.Encryption
{
    public static class AesHelper
    {
        /// <summary>
        /// Encrypts bytes using the specified key and an initialisation vector
        /// Note that the initialisation vector must be the same for encryption and decryption (so it needs to be known to both ends)
        /// </summary>
        public static byte[] Encrypt(byte[] bytes, string key, string iv)
        {
            if (bytes == null)
                throw new ArgumentNullException(nameof(bytes));

            if (string.IsNullOrEmpty(key))
                throw new ArgumentNullException(nameof(key));

            if (iv == null || iv.Length <= 0)
                throw new ArgumentNullException(nameof(iv));

            byte[] encrypted;
            // Hashing means any key length is accepted and always yields a valid AES key size.
            var aesKey = key.ConvertToSHA256Bytes();
            var initializationVector = iv.ConvertToSHA1SliceBytes();

            // Create an AES provider
            // with the specified key and IV.
            using (var aesAlg = new AesCryptoServiceProvider())
            {
                aesAlg.Key = aesKey;
                aesAlg.IV = initializationVector;

                // Create an encryptor to perform the transform.
                var encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                // Encrypt all the bytes in one block.
                encrypted = encryptor.TransformFinalBlock(bytes, 0, bytes.Length);
            }

            // Return the encrypted bytes.
            return encrypted;
        }


        /// <summary>
        /// Decrypts the bytes with the specified key and an initialisation vector
        /// Note that the initialisation vector must be the same for encryption and decryption (so it needs to be known to both ends)
        /// </summary>
        public static byte[] Decrypt(byte[] bytes, string key, string iv)
        {
            if (bytes == null)
                throw new ArgumentNullException(nameof(bytes));

            if (key == null || key.Length <= 0)
                throw new ArgumentNullException(nameof(key));

            if (iv == null || iv.Length <= 0)
                throw new ArgumentNullException(nameof(iv));

            // Derive the key and IV.
            var aesKey = key.ConvertToSHA256Bytes();
            var initializationVector = iv.ConvertToSHA1SliceBytes();

            using (var aesAlg = new AesCryptoServiceProvider())
            {
                aesAlg.Key = aesKey;
                aesAlg.IV = initializationVector;

                // Create a decryptor to perform the transform.
                var decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                // Decrypt all the bytes in one block.
                bytes = decryptor.TransformFinalBlock(bytes, 0, bytes.Length);
            }

            // The parameter now holds the plaintext; a wrong key or IV usually fails the padding
            // check with a CryptographicException.
            return bytes;
        }


        private static byte[] ConvertToSHA256Bytes(this string test)
        {
            using (SHA256 sha256 = new SHA256CryptoServiceProvider())
            {
                // ASCII encoding turns every non-ASCII character into '?' before hashing.
                byte[] contentBytes = Encoding.ASCII.GetBytes(test);
                return sha256.ComputeHash(contentBytes);
            }
        }


        private static byte[] ConvertToSHA1SliceBytes(this string test)
        {
            //we can create an initialisation vector by computing a hash of one of our strings

            using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())
            {
                byte[] contentBytes = Encoding.ASCII.GetBytes(test);
                var allBytes = sha1.ComputeHash(contentBytes);
                // SHA-1 gives 20 bytes and AES needs a 16-byte IV, so the last four are dropped.
                return allBytes.Take(16).ToArray();
            }
        }
    }
}
