using System;
using TorvoTor.PerfectIt.DataTypes.Serialization.Encryption;

namespace TorvoTor.PerfectIt.Styles.Database.PerfectIt4
{
    // Key-based string table left by the obfuscator; its decoding table is not part of the source.
    // No string is decoded: each member returns a placeholder made from its key.
    internal static class Deobfuscate
    {
        public static string Password(int key) => "Deobfuscate:" + key;
    }

    /// <summary>
    /// The files' cipher: AES keyed by the password (034's EncryptionHelper).
    /// </summary>
    internal static class PasswordCipherExtensions
    {
        public static Func<string, byte[]> Encrypt(this string password) =>
            data => EncryptionHelper<string>.Encrypt(password, password, data);

        public static Func<byte[], string> Decrypt(this string password) =>
            bytes => EncryptionHelper<string>.Decrypt(password, password, bytes);
    }
}
