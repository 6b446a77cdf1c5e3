/*
 * Wraps a header level integer as a LanguageExt NumType whose predicate accepts only values of
 * zero or more, and serializes it to JSON as a plain integer.
 */
using Newtonsoft.Json;
using LanguageExt;
using LanguageExt.ClassInstances;
using Pred = LanguageExt.ClassInstances.Pred;
using Const = LanguageExt.ClassInstances.Const;
using static LanguageExt.Prelude;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;

namespace TorvoTor.PerfectIt.DataTypes.Documents
{
	[JsonConverter(typeof(JsonIntConverter<WordHeaderLevel>))]
	public class WordHeaderLevel :
		NumType<WordHeaderLevel, TInt, int, Pred.GreaterOrEq<TInt, int, Const.I0>>
	{
		[JsonConstructor]
		public WordHeaderLevel(int value) : base(value)
        {
        }

		/// <summary>
		/// Passes the wrapped int, paired with the int hash function, to the shared checksum
		/// helper.
		/// </summary>
		public static int GetChecksumHash(WordHeaderLevel value)
		{
			return ChecksumHashHelper.Calculate(
				(ChecksumHashHelper.HashCalculator<int>.Hash, value.Value));
		}
	}

}
