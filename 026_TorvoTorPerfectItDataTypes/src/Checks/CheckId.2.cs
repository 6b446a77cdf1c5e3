/*
 * Identifies a check by a string that holds either a canonical integer or a canonical GUID; the
 * string constructor normalizes its input and rejects anything else. Implicit conversions to and
 * from int, Guid and string let callers use either form. IsCustomCheck tells the two forms apart
 * by whether the text parses as a GUID. Empty is the id 0, and GetChecksumHash returns 0 for it.
 */
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;
using System;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    [JsonConverter(typeof(JsonConverters.CheckIdJsonConverter))]
    public partial class CheckId : NewType<CheckId, string>
    {
        public static readonly CheckId Empty = CheckId.New(0);

        /// <summary>
        /// Tries GUID first, then int, and keeps the parsed value's own ToString, so equivalent
        /// spellings collapse: "007" becomes "7", and a braced upper-case GUID becomes the
        /// lower-case hyphenated form. Null or any other text throws ArgumentOutOfRangeException.
        /// </summary>
        static string EnsureConvertible(string value)
        {
            if (Guid.TryParse(value, out Guid g)) return g.ToString();
            if (int.TryParse(value, out int i)) return i.ToString();
            throw new ArgumentOutOfRangeException(nameof(value));
        }

        public CheckId(int value) : base(value.ToString()) {}

        public CheckId(Guid value) : base(value.ToString()) {}

        public CheckId(string value) : base(EnsureConvertible(value)) {}
    }

    public partial class CheckId
    {
        public static Int32 GetChecksumHash(CheckId value)
        {
            // The comparison is by value, so any id normalized to "0", including one built from
            // "000", counts as Empty and hashes to 0; every other id is hashed from the fixed FNV
            // seed.
            return (value != Empty) switch
            {
                true => ChecksumHashHelper.Calculate(
                    FnvHashAlgorithm.FnvOffsetBasis,
                    new (Func<Object, Int32, Int32>, Object)[]
                    {
                        (ChecksumHashHelper.HashCalculator<String>.Hash, value.Value),
                    }
                ),
                false => 0,
            };
        }
    }

    public partial class CheckId
    {
        public static implicit operator CheckId(Int32 value) => new(value);

        /// <summary>
        /// A GUID id has no integer form, so it converts to -1 instead of throwing.
        /// </summary>
        public static implicit operator Int32(CheckId value) => parseInt(value.Value).IfNone(-1);

        public static implicit operator CheckId(Guid value) => new(value);

        /// <summary>
        /// A numeric id converts to Guid.Empty in the same way.
        /// </summary>
        public static implicit operator Guid(CheckId value) => parseGuid(value.Value).IfNone(Guid.Empty);

        /// <summary>
        /// Goes through the normalizing constructor, so converting unparseable text throws.
        /// </summary>
        public static implicit operator CheckId(String value) => new(value);

        public Boolean IsCustomCheck() => parseGuid(Value).IsSome;

        public static CheckId New(String value) => new(value);

        public static CheckId New(Int32 value) => new(value);

        public static CheckId New(Guid value) => new(value);
    }
}
