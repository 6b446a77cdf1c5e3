/*
 * Encrypts and decrypts byte arrays with AES, deriving the cipher key and IV from caller strings
 * rather than taking raw bytes. Encrypt and Decrypt follow the same path: check the arguments,
 * hash the key text to 32 bytes with SHA-256 and the IV text to 16 bytes via SHA-1, then run a
 * single TransformFinalBlock. The same two strings must be given to both methods for a round trip
 * to succeed.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace TorvoTor.PerfectIt.Core.Encryption
{
	public static class AesHelper
	{
		public static byte[] Encrypt(byte[] bytes, string key, string iv)
		{
			if (bytes == null)
			{
				throw new ArgumentNullException(nameof(bytes));
			}

			if (string.IsNullOrEmpty(key))
			{
				throw new ArgumentNullException(nameof(key));
			}

			if (iv == null || iv.Length <= 0)
			{
				throw new ArgumentNullException(nameof(iv));
			}

			byte[] encrypted;
			

			// Hashing makes any non-empty key length usable: a 5-character key and a 500-character
			// key both yield 32 bytes, so AES runs with a 256-bit key.
			byte[] actualKey = HashKey(key);

			byte[] actualIv = HashIv(iv);

			// Create an AesCryptoServiceProvider object 
			// with the specified key and IV. 
			using (var aesAlg = new AesCryptoServiceProvider())
			{
				aesAlg.Key = actualKey;
				aesAlg.IV = actualIv;

				// With the provider's default block padding, the output is the input rounded up to
				// the next 16-byte block and always gains at least one block of padding: 20 bytes
				// give 32, 32 give 48, and an empty array gives 16.
				encrypted = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV).TransformFinalBlock(bytes, 0,
					bytes.Length);
			}

			// Return the encrypted bytes.
			return encrypted;

		}

		public static byte[] Decrypt(byte[] bytes, string key, string iv)
		{
			// Check arguments. 
			if (bytes == null)
			{
				throw new ArgumentNullException(nameof(bytes));
			}

			if (key == null || key.Length <= 0)
			{
				throw new ArgumentNullException(nameof(bytes));
			}

			if (iv == null || iv.Length <= 0)
			{
				throw new ArgumentNullException(nameof(bytes));
			}

			byte[] actualKey = HashKey(key);

			byte[] actualIv = HashIv(iv);

			// Create AesCryptoServiceProvider object 
			// with the specified key and IV.
			using (var aesAlg = new AesCryptoServiceProvider())
			{
				aesAlg.Key = actualKey;
				aesAlg.IV = actualIv;

				bytes = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV).TransformFinalBlock(bytes, 0, bytes.Length);
			}

			return bytes;
		}

		private static byte[] HashKey(string keyText)
		{
			// SHA256 is not fast, but for just doing initial encrypt/decrypt of
			// settings is not going to be noticed and it will create a nice 32 byte key
			byte[] key;
			using (var sha256 = new SHA256CryptoServiceProvider())
			{
				var keyBytes = Encoding.ASCII.GetBytes(keyText);
				key = sha256.ComputeHash(keyBytes);
			}
			return key;
		}

		private static byte[] HashIv(string ivText)
		{
			byte[] ivHash;
			using (var sha1 = new SHA1CryptoServiceProvider())
			{
				var ivBytes = Encoding.ASCII.GetBytes(ivText);
				ivHash = sha1.ComputeHash(ivBytes);
			}

			// SHA1 is 160-bits. We only need 16bytes for the CBC IV
			// using 16 byte string for the IV.  The encryption does not need to be secure,
			// it just needs to not be trivial to decode.
			return ivHash.Take(16).ToArray();
		}
	}
}
