/*
 * Validation rules for a style choice, each returning a LanguageExt Validation: success carries
 * the same choice, and failure carries a PerfectItFailure value. Four rules check whether the
 * search or replace terms hold at least one value that is not null, empty or whitespace. The other
 * two compare the search and replace term lists case-insensitively, one failing when they match
 * and the other when they differ.
 */
using System;
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.DataTypes;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests
{
    internal static class CommonValidators
    {
        /// <summary>
        /// Fails when any search term has a non-blank Value. An empty list, or one holding only
        /// null, empty or whitespace values, passes.
        /// </summary>
        public static Validation<Failure, StyleChoice> ShouldNotHaveSearchTerm(StyleChoice choice) =>
            choice.SearchTerms.Count > 0 && choice.SearchTerms.Any(x => !string.IsNullOrWhiteSpace(x.Value)) ?
                Fail<Failure, StyleChoice>(PerfectItFailure.InvalidUseOfSearchTerm) :
                Success<Failure, StyleChoice>(choice);

        /// <summary>
        /// Same test as above, applied to the replace terms.
        /// </summary>
        public static Validation<Failure, StyleChoice> ShouldNotHaveReplaceTerm(StyleChoice choice) =>
            choice.ReplaceTerms.Count > 0 && choice.ReplaceTerms.Any(x => !string.IsNullOrWhiteSpace(x.Value)) ?
                Fail<Failure, StyleChoice>(PerfectItFailure.InvalidUseOfReplaceTerm) :
                Success<Failure, StyleChoice>(choice);

        /// <summary>
        /// The reverse of ShouldNotHaveSearchTerm: it needs at least one non-blank value, so a list
        /// holding only blanks fails with MissingSearchTerm.
        /// </summary>
        public static Validation<Failure, StyleChoice> ShouldHaveSearchTerm(StyleChoice choice) =>
            choice.SearchTerms.Count > 0 && choice.SearchTerms.Any(x => !string.IsNullOrWhiteSpace(x.Value)) ?
                Success<Failure, StyleChoice>(choice) :
                Fail<Failure, StyleChoice>(PerfectItFailure.MissingSearchTerm);

        public static Validation<Failure, StyleChoice> ShouldHaveReplaceTerm(StyleChoice choice) =>
            choice.ReplaceTerms.Count > 0 && choice.ReplaceTerms.Any(x => !string.IsNullOrWhiteSpace(x.Value)) ?
                Success<Failure, StyleChoice>(choice) :
                Fail<Failure, StyleChoice>(PerfectItFailure.MissingReplaceTerm);

        /*
         * Tk-7120
         * search term and replace term have to be different.
         */
        internal static Validation<Failure, StyleChoice> ShouldNotHaveSameTerms(StyleChoice choice) =>
            SameAbbreviationTerms(choice.SearchTerms.Map(x => (string)x), choice.ReplaceTerms.Map(x => (string)x)) ?
                Fail<Failure, StyleChoice>(PerfectItFailure.IdenticalTerms) :
                Success<Failure, StyleChoice>(choice);

        /// <summary>
        /// Lower-cases each term and compares the two Lst values, which LanguageExt compares item
        /// by item in order. So "A","b" equals "a","B", but "a","b" does not equal "b","a".
        /// </summary>
        private static bool SameAbbreviationTerms(Lst<string> searchTerms, Lst<string> replaceTerms)
        {
            var searchTerm = searchTerms.Select(x => x.ToLower());
            var replaceTerm = replaceTerms.Select(y => y.ToLower());
            return searchTerm.Equals(replaceTerm);
        }

        /*
         * Tk-7123 and TK-7122
         * Abbreviation style
         */
        internal static Validation<Failure, StyleChoice> SameAbbreviationTermsValidation(StyleChoice choice)
        {
            /*
             * tk-7123 : Abbreviation Cat has no rule to check and also abbreviation term and son on.
             * TK-7122 Abbreviation Replace term Uppercase
             */
            var searchTerm = choice.SearchTerms.Select(x => ((string)x).Replace(@"\b", string.Empty).ToUpper());
            // Every literal \b is removed and both lists are upper-cased, so "\bNASA\b" and "nasa"
            // become the same term. The comparison lower-cases them again and stays
            // case-insensitive.
            var replaceTerm = choice.ReplaceTerms.Select(y => ((string)y).Replace(@"\b", string.Empty).ToUpper());
            // Unlike ShouldNotHaveSameTerms, this rule fails when the lists differ and passes when
            // they match.
            if (!SameAbbreviationTerms(searchTerm, replaceTerm))
                return Fail<Failure, StyleChoice>(PerfectItFailure.MismatchAbbreviationTerms);

            return Success<Failure, StyleChoice>(choice);
        }

    }
}
