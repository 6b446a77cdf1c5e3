using System;
using LanguageExt;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    /// <summary>
    /// Forms part of a unique identifier for each style
    /// </summary>
    /// <remarks>
    /// As styles can be copied and will travel around, identifying an individual style
    /// becomes difficult without some kind of unique identifier. We decided not use
    /// names as these can be duplicated and presently the id attribute was using only
    /// an integer so too many duplicates were generated when reading files from disk.
    /// This new class makes the move to a string based unique id using a GUID so 
    /// this level of duplication cannot occur for the next 13m years. Phew!
    /// </remarks>
    [JsonConverter(typeof(JsonGuidConverter<StyleUniqueId>))]
    public class StyleUniqueId : LanguageExt.NewType<StyleUniqueId, Guid>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public StyleUniqueId(Guid value) : base(value) { }

        /// <summary>
        /// Singleton 'empty' state
        /// </summary>
        public static readonly StyleUniqueId Empty = New(System.Guid.Empty);

        /// <summary>
        /// Create
        /// </summary>
        /// <remarks>Creates a new random GUID</remarks>
        public static StyleUniqueId New() => New(GuidHelper.Create());

        /// <summary>
        /// Create from GUID
        /// </summary>
        /// <param name="value">Guid</param>
        public static StyleUniqueId New(Guid value) => new StyleUniqueId(value);

        /// <summary>
        /// Create from a potentially old integer value - this still needs to remain to
        /// allow conversion of styles in the user's store to be upgraded.
        /// </summary>
        /// <param name="value">Integer presenting the GUID</param>
        [Obsolete("Do not use integer unique ids. Convert to use Guids")]
        public static StyleUniqueId New(int value) => GuidHelper.Parse(value).Apply(New);

        /// <summary>
        /// Create from a potentially old string.
        /// </summary>
        /// <param name="value">String presenting the GUID</param>
        /// <remarks>If not empty, this could be a parsable GUID or a string representation of an old style integer unique id</remarks>
#pragma warning disable CA1307
        [System.Obsolete("Do not use string unique ids. Convert to use Guids")]
        public static StyleUniqueId New(string value) => GuidHelper.Parse(value).Match(New, Empty);
#pragma warning restore CA1307

        /// <summary>
        /// Checksum hash of the value
        /// </summary>
        public static int GetChecksumHash(StyleUniqueId value) =>
            ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
            {
                (ChecksumHashHelper.HashCalculator<Guid>.Hash, value.Value)
            });
    }
}
