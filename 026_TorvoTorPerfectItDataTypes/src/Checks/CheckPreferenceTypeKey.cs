/*
 * Wraps an int as a typed preference key that is read and written as JSON through
 * JsonIntConverter, with -1 reserved as the Empty key.
 */
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using Newtonsoft.Json;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
	[JsonConverter(typeof(JsonIntConverter<CheckPreferenceTypeKey>))]
	public class CheckPreferenceTypeKey : NumType<CheckPreferenceTypeKey, LanguageExt.ClassInstances.TInt, int>
	{
		[JsonConstructor]
		public CheckPreferenceTypeKey(int value) : base(value) { }

		public static readonly CheckPreferenceTypeKey Empty = CheckPreferenceTypeKey.New(-1);

		/// <summary>
		/// Empty always hashes to 0; any other key folds its int into the FNV offset basis through
		/// ChecksumHashHelper.
		/// </summary>
		public static int GetChecksumHash(CheckPreferenceTypeKey value) => 
			value == CheckPreferenceTypeKey.Empty 
				? 0
				: ChecksumHashHelper.Calculate(
					 FnvHashAlgorithm.FnvOffsetBasis, 
					  ( ChecksumHashHelper.HashCalculator<int>.Hash, value.Value )
				  );

	}
}
