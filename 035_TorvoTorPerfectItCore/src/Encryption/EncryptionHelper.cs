/*
 * Wraps AesHelper so any value can be stored encrypted. Encrypt serializes the value to JSON,
 * packs that string with ByteArrayConverter and encrypts it, and Decrypt runs those steps in
 * reverse. A null value encrypts to null, and null or empty bytes decrypt to default(T).
 */
using System;
using TorvoTor.PerfectIt.Core.Helpers;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.Core.Encryption
{
	public static class EncryptionHelper<T>
	{
		public static Func<string, string, T, byte[]> Encrypt = (key, iv, v) => v == null
			? null
			: v
				.Apply(x => JsonConvert.SerializeObject(x))
				.Apply(ByteArrayConverter.ToByteArray<string>)
				.Apply(x => AesHelper.Encrypt(x, iv, key));

		public static Func<string, string , byte[], T> Decrypt = (key, iv, v) => v != null && v.Length != 0
			? v
				.Apply(x => AesHelper.Decrypt(x, iv, key))
				.Apply(ByteArrayConverter.FromByteArray<string>)
				.Apply(JsonConvert.DeserializeObject<T>)
			: default(T);
			
	}
}
