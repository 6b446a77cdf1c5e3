/*
 * Identifies a style by a base name plus a decimal edition. The single-string constructor splits a
 * trailing "_edition" suffix off the name, ToString writes it back the same way, and
 * GetChecksumHash hashes both parts. With, and the name and edition lenses built on it, return
 * changed copies rather than touching the readonly fields.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    public class StyleId : Record<StyleId>
    {
        public readonly string Name;
        public readonly decimal Edition;

        public StyleId(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                Name = string.Empty;
                Edition = 0.0m;
            }
            else
            {
                // The pattern is anchored at the end, so only a final underscore followed by
                // digits, digits.digit or .digit counts: "Chicago_17.1" gives name "Chicago" and
                // edition 17.1, while "Chicago_v2" stays whole with edition 0.
                var matches = Regex.Matches(name, @"_(\d+\.\d|\d+|\.\d)$");
                if (matches.Count > 0)
                {
                    var edition = matches[matches.Count - 1].Groups[1].Value;
                    // Drops the edition text and its underscore; for "Chicago_17" that keeps 10 -
                    // 2 - 1 = 7 characters.
                    Name = name.Substring(0, name.Length - edition.Length - 1);
                    // The dot is swapped for the current culture's separator before parsing, and
                    // text that still fails to parse leaves the edition at 0.
                    edition = edition.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    Edition = parseDecimal(edition).IfNone(0.0m);
                }
                else
                {
                    Name = name;
                    Edition = 0.0m;
                }
            }
        }

        [JsonConstructor]
        public StyleId(string name, decimal edition)
        {
            Name = name;
            Edition = edition;
        }

        private StyleId(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        
        /// <summary>
        /// Special catch all id for an exception without a style which will ignore all styles
        /// </summary>
        public static readonly StyleId Empty = new StyleId(string.Empty, 1.0m);

        public override string ToString()
        {
            // Editions are written with one decimal place in the invariant culture, so 17 becomes
            // "Chicago_17.0", and a zero edition writes the bare name. Empty writes "_1.0", which
            // the string constructor reads back as an empty name with edition 1.0, equal to Empty;
            // a blank string instead gives edition 0.
            return Edition > 0 ? Name + "_" + Edition.ToString("#.0", CultureInfo.InvariantCulture) : Name;
        }

        public static StyleId New(string name, decimal edition)
        {
            return new StyleId(name, edition);
        }
        
        public static StyleId New(string name)
        {
            return new StyleId(name);
        }
        
        /// <summary>
        /// Empty hashes to 0; any other id combines its name and its edition, formatted as in
        /// ToString, starting from the FNV offset basis.
        /// </summary>
        public static int GetChecksumHash(StyleId value)
        {
            return value == Empty
                ? 0
                : ChecksumHashHelper.Calculate(
                    FnvHashAlgorithm.FnvOffsetBasis,
                    (ChecksumHashHelper.HashCalculator<string>.Hash, value.Name),
                    (ChecksumHashHelper.HashCalculator<string>.Hash, value.Edition.ToString("#.0", CultureInfo.InvariantCulture))
                );
        }

        /// <summary>
        /// A null argument keeps this instance's value; the two-argument constructor is used, so no
        /// suffix is parsed from the name.
        /// </summary>
        public StyleId With(string Name      = null,
                            decimal? Edition = null) =>
            new StyleId(Name ?? this.Name, Edition ?? this.Edition);

        public static Lens<StyleId, string> name => LensFields.NameLens;
        
        public static Lens<StyleId, decimal> edition => LensFields.EditionLens;

        private static class LensFields
        {
            public static readonly Lens<StyleId, string> NameLens =
                Lens<StyleId, string>.New(
                    a => a.Name,
                    a => (StyleId g) => g.With(Name: a)
                );

            public static readonly Lens<StyleId, decimal> EditionLens =
                Lens<StyleId, decimal>.New(
                    a => a.Edition,
                    a => (StyleId g) => g.With(Edition: a)
                );
        }
    }
}
