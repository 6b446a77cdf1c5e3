/*
 * Wraps an int that must be zero or more, enforced by the GreaterOrEq predicate with Const.I0 when
 * the base constructor runs, and adds JSON conversion as an integer and a checksum hash.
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
    [JsonConverter(typeof(JsonIntConverter<LegacyExpectedType>))]
	public class LegacyExpectedType : NumType<LegacyExpectedType, TInt, int, GreaterOrEq<TInt, int, Const.I0>> {
		[JsonConstructor]
		public LegacyExpectedType(int value) : base(value) {
		}

		public static int GetChecksumHash(LegacyExpectedType value) {
			// Passes a single pair, the int hash calculator and the wrapped value, so the checksum
			// depends on that number alone.
			return ChecksumHashHelper.Calculate(
				new (Func<object, int, int>, object)[] {
					(ChecksumHashHelper.HashCalculator<int>.Hash, value.Value)
				}
			);
		}
	}
}
