/*
 * Wraps a string as a custom check description with value semantics from the LanguageExt NewType
 * base, and turns a null input into an empty string. Also provides a shared Empty instance and a
 * checksum hash of the wrapped text.
 */
using System;

using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using Newtonsoft.Json;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
	/// <summary>
	/// The attribute tells Newtonsoft.Json to read and write this type with JsonStringConverter.
	/// </summary>
	[JsonConverter(typeof(JsonStringConverter<CustomCheckDescription>))]
	public class CustomCheckDescription : NewType<CustomCheckDescription, string>
	{
		/// <summary>
		/// A null value is stored as string.Empty, so New(null) is equal to Empty.
		/// </summary>
		public CustomCheckDescription(string value) : base(value ?? string.Empty)
		{
		}

		public static readonly CustomCheckDescription Empty = New(string.Empty);

		/// <summary>
		/// Hashes only the wrapped string, passing one (hash function, value) pair to
		/// ChecksumHashHelper.Calculate.
		/// </summary>
		public static int GetChecksumHash(CustomCheckDescription value) => ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[] { (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value) });
	}
}
