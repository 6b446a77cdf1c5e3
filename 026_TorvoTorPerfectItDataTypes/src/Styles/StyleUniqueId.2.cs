/*
 * Wraps a Guid as a distinct identifier type for styles and serializes it to JSON through the Guid
 * converter. Fresh ids come from GuidHelper.Create, and the obsolete int and string overloads
 * convert older identifiers through GuidHelper.Parse.
 */
using System;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using Newtonsoft.Json;
using LanguageExt;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    /// <summary>
    ///     This is a Guid that defines what a StyleUniqueId looks like
    /// </summary>
    [JsonConverter(typeof(JsonGuidConverter<StyleUniqueId>))]
    public class StyleUniqueId : NewType<StyleUniqueId, Guid>
    {
        public StyleUniqueId(Guid value) : base(value)
        {
        }

        /// <summary>
        /// Wraps Guid.Empty.
        /// </summary>
        public static readonly StyleUniqueId Empty = New(Guid.Empty);

        public static StyleUniqueId New()
        {
            return New(GuidHelper.Create());
        }

        public static StyleUniqueId New(Guid value)
        {
            return new StyleUniqueId(value);
        }

		[Obsolete("Do not use integer unique ids. Convert to use Guids")]
        public static StyleUniqueId New(int value)
        {
            // Apply feeds the parsed Guid straight into New(Guid).
            return GuidHelper.Parse(value)
							 .Apply(New);
        }

		[Obsolete("Do not use string unique ids. Convert to use Guids")]
		public static StyleUniqueId New(string value)
		{
			// Text that GuidHelper.Parse cannot turn into a Guid yields Empty rather than failing.
			return GuidHelper.Parse(value)
							 .Match(New, Empty);
		}
		
		/// <summary>
		/// The checksum covers only the wrapped Guid.
		/// </summary>
		public static int GetChecksumHash(StyleUniqueId value)
		{
			return TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
			{
			 (TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper.HashCalculator<Guid>.Hash, value.Value)
			});
		}
    }
}
