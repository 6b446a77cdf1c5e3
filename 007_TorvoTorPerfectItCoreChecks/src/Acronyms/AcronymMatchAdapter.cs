namespace TorvoTor.PerfectIt.Core.Checks.Acronyms
{
    using System.Collections.Generic;
    using LanguageExt;

    public static class AcronymMatchAdapter
    {
        /// <summary>
        /// Converting native arrays back to an Seq of AcronymMatch. When the arrays passed are of different sizes, an empty Seq will
        /// be returned. When either of the arrays passed is null, an empty Seq returned.
        /// </summary>
        /// <param name="stringResults">Native array of strings (variations, comments and detailed explanation)</param>
        /// <param name="countResults">Native array of ints (occurences and if bespoke)</param>
        /// <returns><see cref="AcronymMatch"/> deserialised from the arrays passed</returns>
        public static Seq<AcronymMatch> ParseFromArrays(string[,] stringResults, int[,] countResults)
        {
            if (stringResults == null || countResults == null)
            {
                return Seq<AcronymMatch>.Empty;
            }

            int lengthStrings = stringResults.GetLength(0);
            int lengthCounts = countResults.GetLength(0);
            // Rows must pair one to one, and every column read below must exist (string columns 0,
            // 1, 2 and 5, count columns 0 to 2); otherwise return empty rather than throw.
            if (lengthStrings != lengthCounts || stringResults.GetLength(1) < 6 || countResults.GetLength(1) < 3 || lengthStrings == 0)
            {
                return Seq<AcronymMatch>.Empty;
            }

            var tempResult = new List<AcronymMatch>(lengthStrings);

            for (int i = 0; i < lengthStrings; i++)
            {
                tempResult.Add(GetAcronymMatchForIndex(stringResults, countResults, i));
            }

            return tempResult.ToSeq();
        }

        static AcronymMatch GetAcronymMatchForIndex(string[,] stringResults, int[,] countResults, int i)
        {
            // when any of these strings are not set, return as an empty string for simplicity
            string variationOne = stringResults[i, 0] ?? string.Empty;
            int occurrenceVariationOne = countResults[i, 0];
            string variationTwo = stringResults[i, 1] ?? string.Empty;
            int occurrenceVariationTwo = countResults[i, 1];

            var firstVar = AcronymVariation.Empty.With(variationOne, occurrenceVariationOne);
            var secondVar = AcronymVariation.Empty.With(variationTwo, occurrenceVariationTwo);

            string comment = stringResults[i, 2] ?? string.Empty;
            string detailedExplanation = stringResults[i, 5] ?? string.Empty;
            // Only a flag value of exactly 1 counts as bespoke; 0, 2 or any other value reads as
            // not bespoke.
            bool isBesopke = countResults[i, 2] == 1;

            // The fourth argument is always empty here because no grid column carries it.
            return AcronymMatch.New(firstVar, secondVar, string.Empty, comment, detailedExplanation, isBesopke);
        }

        /// <summary>
        /// Prospering to a natively supported type so that it could be passed to the engine natively.
        /// </summary>
        /// <param name="acronymMatches">List of acronyms to be written</param>
        /// <param name="numberOfAcronymsFound">count of acronyms found</param>
        /// <returns>ValueTuple containing two arrays - the first being a string array and the second being an int array</returns>
        public static (string[,] StringResults, int[,] CountResults) WriteToArrays(this Seq<AcronymMatch> acronymMatches, int numberOfAcronymsFound)
        {
            // The grid is sized by numberOfAcronymsFound, so more matches than that would overrun
            // it; a negative size is also rejected, giving 0x0 grids.
            if (numberOfAcronymsFound < 0 || acronymMatches.Count > numberOfAcronymsFound)
            {
                return (new string[0, 0], new int[0, 0]);
            }

            int totalElements = numberOfAcronymsFound;

            // The string grid has six columns but only 0, 1, 2 and 5 are written, so columns 3 and
            // 4 stay null; the layout matches what ParseFromArrays reads.
            string[,] stringResults = new string[totalElements, 6];
            int[,] countResults = new int[totalElements, 3];

            if (acronymMatches.Any())
            {
                // When there are fewer matches than numberOfAcronymsFound, the remaining rows keep
                // default nulls and zeros; e.g. 2 matches with a count of 5 leave rows 2 to 4
                // blank.
                for (int i = 0; i < acronymMatches.Count; i++)
                {
                    var match = acronymMatches[i];

                    stringResults[i, 0] = match.FirstVariation.VariationWord;
                    stringResults[i, 1] = match.SecondVariation.VariationWord;
                    stringResults[i, 2] = match.Comment;
                    stringResults[i, 5] = match.DetailedExplanation;

                    countResults[i, 0] = match.FirstVariation.AppearancesCount;
                    countResults[i, 1] = match.SecondVariation.AppearancesCount;

                    // The bespoke flag is stored as 1 or 0 so that it can travel in the int grid.
                    countResults[i, 2] = match.IsBespoke ? 1 : 0;
                }
            }

            return (stringResults, countResults);
        }
    }
}
