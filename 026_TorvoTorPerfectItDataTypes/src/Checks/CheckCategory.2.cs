using System;
using System.Runtime.Serialization;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Json;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    /// <summary>
    /// Represents a check category
    /// </summary>
    public class CheckCategory : Record<CheckCategory>
    {
        /// <summary>
        /// Only Id is structural, so equality, ordering and hashing depend on the id alone. Name
        /// and Description are ignored.
        /// </summary>
        [NonShow]
        public readonly int Id;

        [NonStructural]
        public readonly string Name;

        [NonStructural]
        [NonShow]
        public readonly string Description;

        public CheckCategory(int id, string name, string description)
        {
            Id = id;
            Name = name;
            Description = description;
        }

        private CheckCategory(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Sentinel category with id -1. Any category with id -1 is equal to it, whatever its text.
        /// </summary>
        public static readonly CheckCategory Empty = new CheckCategory(-1, "", string.Empty);

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString() => Name;

        public static CheckCategory New(int id, string name, string description) =>
            new CheckCategory(id, name, description);

        /// <summary>
        /// Helper function for calculating a checksum hash of a value
        /// </summary>
        /// <param name="value">Value to be calculated the checksum hash of</param>
        /// <returns>Checksum hash</returns>
        public static int GetChecksumHash(CheckCategory value) =>
            value == Empty
                ? 0
                : ChecksumHashHelper.Calculate(FnvHashAlgorithm.FnvOffsetBasis,
                                               new (Func<object, int, int>, object)[]
                                               {
                                                   (ChecksumHashHelper.HashCalculator<int>.Hash, value.Id)
                                               });
    }
}
