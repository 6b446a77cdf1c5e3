/*
 * Wraps a header level as a distinct int type that must be zero or more, with a JSON integer
 * converter and a checksum hash.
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
    [JsonConverter(typeof(JsonIntConverter<WordHeaderLevel>))]
	public class WordHeaderLevel : NumType<WordHeaderLevel, TInt, int, GreaterOrEq<TInt, int, Const.I0>> {
		[JsonConstructor]
		public WordHeaderLevel(int value) : base(value) {
		}

		public static int GetChecksumHash(WordHeaderLevel value) {
			// The hash uses the single wrapped int and nothing else, so any two instances with
			// equal values give the same checksum.
			return ChecksumHashHelper.Calculate(
				new (Func<object, int, int>, object)[] {
					(ChecksumHashHelper.HashCalculator<int>.Hash, value.Value)
				}
			);
		}
	}
}
