/*
 * Immutable LanguageExt lookup tables for spelling numbers as English words and for turning those
 * words into ordinals.
 */
using System.Collections.Generic;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.DataTypes.Numbers
{
    public static class NumberMaps
    {
        /// <summary>
        /// Indexed by value from 0 to 19, so element 13 is "thirteen".
        /// </summary>
        public static readonly Lst<string> NumberUnitsMap = LanguageExt.Prelude.List("zero","one","two","three","four",
            "five","six","seven","eight","nine","ten","eleven","twelve","thirteen","fourteen","fifteen","sixteen","seventeen",
            "eighteen","nineteen");
        /// <summary>
        /// Indexed by tens digit, so element 4 is "forty"; entries 0 and 1 keep the positions
        /// aligned.
        /// </summary>
        public static readonly Lst<string> NumberTensMap = LanguageExt.Prelude.List("zero","ten","twenty","thirty","forty","fifty",
            "sixty","seventy","eighty","ninety");
        /// <summary>
        /// Keyed by the scale value itself, for example 1000 maps to "thousand".
        /// </summary>
        public static readonly Map<int,string> NumberBaseMap = Map((100,"hundred"),(1000,"thousand"),(1000000,"million"),(1000000000,"billion"));
        /// <summary>
        /// Maps a cardinal word to its ordinal form; thousand, million, billion and the empty word
        /// map to an empty string.
        /// </summary>
        public static readonly Map<string,string> OrdinalMap = Map(
            ("zero","zeroth"),("one","first"),("two","second"),("three","third"),("four","fourth"),
            ("five","fifth"),("six","sixth"),("seven","seventh"),("eight","eighth"),
            ("nine","ninth"),("ten","tenth"),("eleven","eleventh"),("twelve","twelfth"),
            ("thirteen","thirteenth"),("fourteen","fourteenth"),("fifteen","fifteenth"),
            ("sixteen","sixteenth"),("seventeen","seventeenth"),("eighteen","eighteenth"),
            ("nineteen","nineteenth"),("twenty","twentieth"),
            ("thirty","thirtieth"),("forty","fortieth"),("fifty","fiftieth"),
            ("sixty","sixtieth"),("seventy","seventieth"),("eighty","eightieth"),
            ("ninety","ninetieth"),
            ("hundred", "hundredth"),
            ("thousand", ""),("million", ""),("billion", ""),
            ("", "")
            );

        /// <summary>
        /// Endings that OrdinalNumeralsPredicate looks for at the end of a value and removes before
        /// parsing the rest as an int.
        /// </summary>
        public static readonly Lst<string> OrdinalEndings = LanguageExt.Prelude.List("hundredth","xth"
            ,"zillionth","megaxth"
        );
    }
}
