/*
 * Prepares one word for a search for similar words in the draft. The constructor lowercases the
 * word and stores its length, first character and last character. GetPattern must be called next:
 * it sets levDistNumber, the minimum and maximum character counts, and searchPattern. The
 * resulting regex keeps the first and last characters fixed and lets the middle length vary by the
 * tolerance.
 */
namespace TorvoTor.PerfectIt.Core.Checks
{
    using TorvoTor.PerfectIt.Core.DataTypes.Checks;
    using Helpers;
    using TorvoTor.PerfectIt.Core.Helpers;
    using TorvoTor.Utilities;
    using PerfectIt.DataTypes.Checks;
    using System;
    using System.Runtime.CompilerServices;

    class WordMatch
    {
        public string origWord;
        public string searchWord;
        public string firstCharacter;
        public string lastCharacter;
        public string searchPattern;
        public int iLength;
        public int levDistNumber;
        public string similarWords;
        public bool foundWords;
        public bool hasBadChars;
        public bool caseSensitiveFix;
        public int minCharacterCount;
        public int maxCharacterCount;

        /// <summary>
        /// The word must not be empty, because the Substring calls need at least one character.
        /// similarWords starts as the lowercased word between "//" markers.
        /// </summary>
        public WordMatch(string strWord)
        {
            this.origWord = strWord;
            this.searchWord = strWord.ToLower();
            this.similarWords = "//" + this.searchWord + "//";
            this.iLength = this.searchWord.Length;
            this.firstCharacter = this.searchWord.Substring(0, 1);
            this.lastCharacter = this.searchWord.Substring(strWord.Length - 1, 1);
        }

        public void GetPattern(double levDistPercentage)
        {
            string emptyString = @"{min,max}";
            double maxCalc = levDistPercentage * this.iLength;
            // Math.Round uses banker's rounding by default, so a product of 2.5 gives 2. Any
            // result below 1 is raised to 1.
            this.levDistNumber = (int)Math.Round(maxCalc);
            if (this.levDistNumber < 1)
            {
                this.levDistNumber = 1;
            }

            // The two counts give the length range for the middle of the word. For example,
            // "colour" (length 6) at 0.2 gives 1.2, rounded to 1. The range is then 3 to 5, and
            // the pattern is "c.{3,5}r\b".
            this.minCharacterCount = Math.Max(0, this.iLength - 2 - this.levDistNumber);
            this.maxCharacterCount = this.iLength - 2 + this.levDistNumber;

            string countResult = Convert.ToString(this.minCharacterCount)
                + ","
                + Convert.ToString(this.maxCharacterCount);


            this.searchPattern = this.firstCharacter
                + "." + emptyString.Replace(@"min,max", countResult);

            // lastCharacter is overwritten with its regex-safe form, so after this call the field
            // holds that form, not the raw character.
            this.lastCharacter = this.lastCharacter.MakeSafeForRegex(false);
            this.searchPattern += this.lastCharacter;

            // \b is added only after a digit or letter. A word boundary after a non-word character
            // would need a word character to follow it.
            if (this.lastCharacter[0].IsNumeric() || this.lastCharacter[0].IsEnglishLetter() || this.lastCharacter[0].IsForeignLetter())
            { this.searchPattern += @"\b"; }
        }
    }
}
