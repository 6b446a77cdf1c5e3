using System;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.ClassInstances.Pred;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    /// <summary>
    /// The identifier of a check.
    /// there are semantics applied to the checks based on how they are identified,
    /// in particular identifiers which are Guids are treated as Custom checks,
    /// and those which are ints (stored as strings) as built-in checks.
    ///
    /// In general you should always operate on the <see cref="Check"/> data type,
    /// but there are seldom time when you need to reference the <see cref="CheckId"/> outside
    /// of core business logic. Try to encapsulate <see cref="CheckId"/>
    /// </summary>
    [JsonConverter(typeof(CheckIdJsonConverter))]
    public class CheckId : NewType<CheckId, string>
    {
        public CheckId(int value) : base(value.ToString())
        {
        }

        public CheckId(System.Guid value) : base(value.ToString())
        {
        }

        /// <summary>
        /// The string is normalised. A GUID is rewritten in lowercase hyphenated form, and an int
        /// is rewritten in its plain digits, so "007" becomes "7". Equal ids therefore compare
        /// equal as strings.
        /// </summary>
        public CheckId(string value) : base(StringIfGuidOrIntElseException(value))
        {
        }

        /// <summary>
        /// Empty is the numeric id 0, so it is not a custom check.
        /// </summary>
        public static readonly CheckId Empty = CheckId.New(0);

        /// <summary>
        /// The future-tense check, whose except terms compare case-sensitively. Its number is
        /// taken as 53, the one left free between the built-in tests 52 and 54.
        /// </summary>
        public static readonly CheckId FutureTense = CheckId.New(53);

        /// <summary>
        /// The international spelling check (built-in test 9), whose bespoke settings are named by
        /// its style options.
        /// </summary>
        public static readonly CheckId IntlSpelling = CheckId.New(9);

        /// <summary>
        /// Built-in check numbers as constants, for switches on an id (an id converts to its int).
        /// </summary>
        public const int i_1 = 1, i_2 = 2, i_3 = 3, i_4 = 4, i_6 = 6, i_7 = 7, i_8 = 8, i_9 = 9, i_12 = 12, i_13 = 13, i_14 = 14, i_16 = 16, i_17 = 17, i_18 = 18, i_19 = 19, i_20 = 20, i_21 = 21, i_23 = 23, i_25 = 25, i_27 = 27, i_29 = 29, i_33 = 33, i_35 = 35, i_36 = 36, i_37 = 37, i_38 = 38, i_42 = 42, i_44 = 44, i_45 = 45, i_46 = 46, i_47 = 47, i_49 = 49, i_54 = 54, i_59 = 59;

        /// <summary>
        /// Empty always gives 0 rather than a hash of "0". Other ids are seeded with the FNV offset
        /// basis, unlike the name checksums.
        /// </summary>
        public static int GetChecksumHash(CheckId value)
        {
            if (value == Empty)
            {
                return 0;
            }

            return ChecksumHashHelper.Calculate(FnvHashAlgorithm.FnvOffsetBasis, new (Func<object, int, int>, object)[]
            {
                (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
            });
        }

        static string StringIfGuidOrIntElseException(string id_orString)
        {
            if (System.Guid.TryParse(id_orString, out var id))
            {
                return id.ToString();
            }

            if (int.TryParse(id_orString, out var intId))
            {
                return intId.ToString();
            }

            // Null, blank and any other text that is neither a GUID nor an int end up here.
            throw new ArgumentOutOfRangeException(nameof(id_orString));
        }

        public static implicit operator CheckId(int value) => new CheckId(value);

        /// <summary>
        /// A custom (GUID) id converts to -1.
        /// </summary>
        public static implicit operator int(CheckId value) => Prelude.parseInt(value.Value).IfNone(-1);

        public static implicit operator CheckId(System.Guid value) => new CheckId(value);

        /// <summary>
        /// A numeric id converts to Guid.Empty.
        /// </summary>
        public static implicit operator System.Guid(CheckId value) => Prelude.parseGuid(value.Value).IfNone(System.Guid.Empty);

        /// <summary>
        /// This implicit conversion throws on text that is neither a GUID nor an int.
        /// </summary>
        public static implicit operator CheckId(string value) => new CheckId(value);

        /// <summary>
        /// Custom means exactly "parses as a GUID". Every other stored value is numeric.
        /// </summary>
        public bool IsCustomCheck() => Prelude.parseGuid(Value).IsSome;

        public static CheckId New(string value) => new CheckId(value);

        public static CheckId New(int value) => new CheckId(value);

        public static CheckId New(System.Guid value) => new CheckId(value);
    }
}
