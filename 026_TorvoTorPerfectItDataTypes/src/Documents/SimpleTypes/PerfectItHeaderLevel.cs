/*
 * Wraps a header level as a distinct int type that must be zero or more, converted to and from a
 * JSON integer, with a checksum hash of the number.
 */
using System;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.ClassInstances.Pred;
using Newtonsoft.Json;
using Const = LanguageExt.ClassInstances.Const;

namespace TorvoTor.PerfectIt.DataTypes.Documents.SimpleTypes {
    [JsonConverter(typeof(JsonIntConverter<PerfectItHeaderLevel>))]
	public class PerfectItHeaderLevel : NumType<PerfectItHeaderLevel, TInt, int, GreaterOrEq<TInt, int, Const.I0>> {
		/// <summary>
		/// Newtonsoft uses this constructor when deserializing, so a negative number read from JSON
		/// goes through the same zero-or-more check as code that builds the value directly.
		/// </summary>
		[JsonConstructor]
		public PerfectItHeaderLevel(int value) : base(value) {
		}

		public static int GetChecksumHash(PerfectItHeaderLevel value) {
			return ChecksumHashHelper.Calculate(
				new (Func<object, int, int>, object)[] {
					(ChecksumHashHelper.HashCalculator<int>.Hash, value.Value)
				}
			);
		}
	}
}
