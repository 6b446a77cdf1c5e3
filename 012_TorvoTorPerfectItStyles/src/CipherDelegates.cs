/*
 * Binds one fixed key string into the generic encrypt and decrypt helpers, so callers supply only
 * the remaining arguments.
 */
using System;

using TorvoTor.PerfectIt.DataTypes.Serialization.Encryption;

using static LanguageExt.Prelude;

internal static class CipherDelegates<TObject>
{
	#region Private Constants

	/// <summary>
	/// Must stay above the delegates: static initializers run in text order and par captures the
	/// value then, so moving it below would bind null.
	/// </summary>
	private static readonly string _key = "6af04dc6d4694b70b841b441f14d98918c3aba877f3f434f93f799d635712b0df7f765bddc2f4a79a043cab5add967153032ff325e2e4039b81f289a79fe39c210d68b2c7f8e4c9796e60c1168867142054f45eb3b51eac93c297b04653f46efef7110reYP0t8D5xrBZA8Lj1itOKAwXtPgZJkWgxpFdeMbRjukTLeRbfJzjCAEAeia6kS5s4WuMSU3goaOGYuR3Jy5mIUkCeMnmZW5RDCZ0uKmjErWxjX236J4mAwlfGMFkuB40";
	#endregion

	#region Static Methods

	/// <summary>
	/// par fixes Encrypt's first parameter to _key, leaving a function of a string and the object
	/// that returns bytes.
	/// </summary>
	internal static Func<string, TObject, byte[]> Encryptor = par<string, string, TObject, byte[]>(LegacyEncryptionHelper<TObject>.Encrypt, _key);
	internal static Func<string, byte[], TObject> Decryptor = par<string, string, byte[], TObject>(LegacyEncryptionHelper<TObject>.Decrypt, _key);
	#endregion Static Methods
}
