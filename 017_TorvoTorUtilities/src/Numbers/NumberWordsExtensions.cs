/*
 * Converts between English number words and integers in both directions. Words are split on spaces
 * and hyphens. Parsing peels off each base word from NumberMaps.NumberBaseMap, multiplies it by
 * the recursively parsed text before it, and finishes with tens and units looked up by their
 * position in the units and tens maps. Writing walks the same base map with division and
 * remainder. Ordinalize swaps only the last word through NumberMaps.OrdinalMap.
 */
using System;
using System.Linq;
using System.Text;
using TorvoTor.DataTypes.Numbers;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.Utilities.Numbers
{
    public static class NumberWordsExtensions
    {
        public static OrdinalWords Ordinalize(this NumberWords value)
        {
            if (value.IsEmpty())
                return OrdinalWords.Empty;

            var txt = value.Value
                .TrimEnd()
                .TrimEnd(NamedChars.Hyphen);

            // With no space or hyphen the index is -1, so the whole text is the last word and the
            // kept prefix is empty; in "twenty-one" the hyphen at 6 leaves "one" to look up, and a
            // word missing from OrdinalMap is kept as it is.
            int index = txt.LastIndexOfAny(new[] { 
                    NamedChars.Space, 
                    NamedChars.Hyphen, 
                });
            string subtxt = txt.Substring(index + 1);
            subtxt = NumberMaps.OrdinalMap
                .Find(subtxt)
                .IfNone(subtxt);

            return OrdinalWords.New(txt.Substring(0, index + 1) + subtxt);
        }        

        /// <summary>
        /// Converts number in words to its corresponding integer representation. 
        /// eg. fifty-five million seven hundred thousand
        /// </summary>
        public static NumberNumerals ToNumberNumerals(this NumberWords words)
        {
            return words.ToInt()
                .Apply(NumberNumerals.New);
        }

        public static int ToInt(this NumberWords words)
        {
            return words.Value.ToInt();
        }

        static int ToInt(this string value)
        {
            if (value.IsEmpty())
                return 0;

            value = value.Trim().Trim(NamedChars.Hyphen);
            int retVal = 0;
            int sign = 1;

            if (value.StartsWith("negative"))
            {
                sign = -1;
                value = value.Substring("negative".Length).Trim().Trim(NamedChars.Hyphen);
            }
            
            (int units, string rest) = NumberMaps.NumberBaseMap.FoldBack((units: retVal, rest: value),
                (@do, b) =>
                {
                    // Text before a base word is parsed recursively and multiplied by its key, and
                    // the search goes on after it; larger bases must be visited first, since
                    // otherwise "hundred" would be found in "five million seven hundred" and take
                    // "five million seven" as its multiplier.
                    int index = @do.rest.IndexOf(b.Value);
                    if (index < 0) return (@do.units, @do.rest);

                    string subRest = @do.rest.Substring(0, index).Trim().Trim(NamedChars.Hyphen);
                    var number = b.Key * subRest.ToInt();
                    var nextRest = @do.rest.Substring(index + b.Value.Length).Trim().Trim(NamedChars.Hyphen);

                    return (units: @do.units + number, rest: nextRest);
                });

            retVal = units;
            value = rest;

            if (value.StartsWith("and"))
                value = value.Substring(4);

            // A hyphen left after the bases splits a tens-units pair: "fifty-five" adds the parse
            // of "fifty" here and then looks up "five" below.
            int ifIndex = value.IndexOf(NamedChars.Hyphen);
            if (ifIndex > -1)
            {
                string ifRest = value.Substring(0, ifIndex).Trim().Trim('-');
                retVal += ifRest.ToInt();
                value = value.Substring(ifIndex + 1).Trim().Trim('-');
            }

            // A word's position in the units map is its value and a tens word's position times ten
            // is its value; a word in neither map adds nothing.
            int uIndex = NumberMaps.NumberUnitsMap.IndexOf(value);
            if (uIndex > -1)
            {
                retVal += uIndex;
            }
            else
            {
                int tIndex = NumberMaps.NumberTensMap.IndexOf(value);
                if (tIndex > -1)
                    retVal += (tIndex * 10);
            }

            return sign * retVal;
        }

        public static NumberWords ToNumberWords(this int number)
        {
            var sb = new StringBuilder();
            return sb.ZInt(number)
                .ToString()
                .Trim()
                .Apply(NumberWords.New);
        }

        /// <summary>
        /// Writes each base group as the recursive words for n / base, a hyphen and the base word.
        /// It then goes on with n % base and finishes with the words for anything under one
        /// hundred, each group after the first set off by a space.
        /// </summary>
        static StringBuilder ZInt(this StringBuilder sb, int n)
        {
            if (n == 0) return sb.Append(NumberMaps.NumberUnitsMap[0]);
            if (n < 0) return sb.Append("negative ").Append(ZInt(new StringBuilder(), Math.Abs(n)));

            (sb, n) = NumberMaps.NumberBaseMap.FoldBack((sb, n),
                (a, b) => 
                {
                    // For a base key of 100 and n = 250, 250 / 100 = 2 writes the words for two, a
                    // hyphen and the base word, then n becomes 250 % 100 = 50; a base larger than
                    // n writes nothing.
                    if (a.n / b.Key <= 0) return (sb: a.sb, n: a.n);
                    return (sb: a.sb.AppendIf(x => x.Length > 0, () => NamedChars.Space).Append(ZInt(new StringBuilder(), a.n / b.Key))
                            .Append(NamedChars.Hyphen)
                            .Append(b.Value), n: a.n % b.Key);
                });

            if (n > 0)
            {
                // Under 20 the remainder is one units word, otherwise the tens word for n / 10
                // plus a hyphen and a units word when n % 10 is not zero, so 45 gives the tens
                // word for 4, a hyphen and the units word for 5.
                sb = sb.AppendIf(x => x.Length > 0, () => NamedChars.Space)
                    .Append("")
                    .AppendIf(y => n < 20, () => NumberMaps.NumberUnitsMap[n], () => NumberMaps.NumberTensMap[n / 10])
                    .AppendIf(z => n >= 20 && n % 10 > 0, () => NamedChars.Hyphen + NumberMaps.NumberUnitsMap[n % 10]);
            }

            return sb;
        }
    }
}
