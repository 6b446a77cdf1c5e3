/*
 * Finds ellipses in text and sorts them by spacing style, so a checker can report which styles a
 * document mixes and offer option-button labels for each. GetConsistencyRegexMatches pulls out
 * each ellipsis-like run with one character of context on each side. OrganiseConsistencyResults
 * splits those runs by symbol: the ellipsis character, EllipsesStyles.ThreePeriods, or neither but
 * spaced. It validates each group and files the failures into overlapping spacing categories.
 * UpdateConsistencyResults then packs the two leading lists and the rest into fixed-size tables.
 * GetTopOrBottomOptionButtonString works on one match at a time, trimming it to the ellipsis and
 * picking a label that IsEllipsisOptionString recognises, or the text plus " inconsistent" when no
 * rule fits.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using LanguageExt;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.PerfectIt.Core.Checks.Helpers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Spelling;
using TorvoTor.Utilities;

#pragma warning disable RCS1077
#pragma warning disable RCS1169
#pragma warning disable RCS1146 // Use conditional access.

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Declares no fields, so calls share nothing except the EllipsesStyles values that many checks
    /// read, and results travel only through return values.
    /// </summary>
    public static class EllipsesConsistency
    {
        /// <summary>
        /// Get consistency regex matches
        /// </summary>
        [Tracer]
        public static Seq<string> GetConsistencyRegexMatches(this string input)
        {
            // The pattern keeps one character of context on each side, and (.|\s) also takes a
            // line break there; the classifiers later read these neighbours to judge spacing. The
            // alternatives cover the ellipsis character, periods separated by spaces, periods
            // split across line breaks, whitespace before three periods, three periods followed by
            // spaces, and a space-led three periods not followed by a closing bracket, quotation
            // mark or a ?!-style mark.
            var matches = RegexMatchExtensions.GetMatches($@"(.|\s)(…|( \.( \.)+)|(\.( \.)+)|(\. *\n+ *\.)|(\s+ *\.\.\.)|(\.\.\.(\s+)?( )+)|( \.\.\.(?![〙》\)\]‟”’\""\'»›\?!⸮‽‼⁈⁉])))(.|\s)", input, RegexOptions.IgnoreCase);

            // The matches go through EllipsesHelpers.HandleMatchesWithLineBreaks, and the Seq of
            // strings it returns is the input OrganiseConsistencyResults expects.
            return EllipsesHelpers.HandleMatchesWithLineBreaks(matches);
        }

        /// <summary>
        /// Returns 24 lists: three passed groups and twelve failure categories ranked by size, then
        /// six NBS-period categories and three catch-all groups in fixed order, with every empty
        /// list moved to the end. A failed match can sit in several categories, since the filters
        /// overlap; only the three "other" lists are built to exclude items that are already
        /// caught.
        /// </summary>
        [Tracer]
        public static Seq<Seq<string>> OrganiseConsistencyResults(this Seq<string> matches)
        {
            // Keeps a match if it has an ellipsis character followed by whitespace, or a period,
            // whitespace and a word character, or at most four periods; "a . . . . . b" holds five
            // periods but is kept through ". b", while a run of five periods with no whitespace
            // after any of them is dropped.
            matches = matches.Where(i => Regex.IsMatch(i, @"…\s|\.\s\w") || i.Count(s => s == '.') <= 4).ToSeq();

            // Drops any match that holds two or more ellipsis characters, so the index-based
            // checks below see at most one symbol.
            matches = matches.Where(i => i.Count(s => s == '…') <= 1).ToSeq();

            // The groups come from substring tests and are not exclusive: a match holding both the
            // ellipsis character and EllipsesStyles.ThreePeriods lands in both patternOneDot and
            // patternXDot. patternInvalid takes only matches with neither symbol that still
            // contain a space or non-breaking space.
            var patternOneDot = matches.Where(i => i.Contains('…'));
            var patternXDot = matches.Where(i => i.Contains(EllipsesStyles.ThreePeriods));
            var patternInvalid = matches.Where(i => !i.Contains('…') && i.DoesNotContain(EllipsesStyles.ThreePeriods) && (i.Contains(' ') || i.Contains('\u00A0') || i.Contains('\u00A0') || i.Contains(' ')));

            // The two symbol groups are judged by the characters around the symbol, while the
            // symbol-less group is judged against the non-breaking-space styles.
            var patternOneDotValidated = GetValidMatches(patternOneDot, '…'.ToString());
            var patternXDotValidated = GetValidMatches(patternXDot, EllipsesStyles.ThreePeriods);
            var patternInvalidValidated = ValidateNonBreakingSpaceEllipsis(patternInvalid);

            // Only the failed halves are broken down further; the passed halves go straight into
            // the result list.
            var oneDotFailed = patternOneDotValidated.Failed;
            var xDotFailed = patternXDotValidated.Failed;
            var invalidFailed = patternInvalidValidated.Failed;

            // These filters overlap, so one failed match may appear in several categories; " … ."
            // with no non-breaking space fits both oneDotSpaceAfter and oneDotSpaceBefore.
            var oneDotSpaceAfter = oneDotFailed.WithSpaceAfterEllipsis();
            var oneDotSpaceBefore = oneDotFailed.WithSpaceBeforeEllipsis();
            // Bracketed ellipses with an extra period are removed from the mixed-spacing list
            // only, so such a match can still turn up in another category or in oneDotOther.
            var oneDotMixed = oneDotFailed.WithMixedSpacingAroundEllipsis().RemoveBracketedEllipsesWithPeriod('…'.ToString());
            var xDotSpaceAfter = xDotFailed.WithSpaceAfterThreePeriods();
            var xDotSpaceBefore = xDotFailed.WithSpaceBeforeThreePeriods();
            var xDotMixed = xDotFailed.WithMixedSpacingAroundThreePeriods().RemoveBracketedEllipsesWithPeriod(EllipsesStyles.ThreePeriods);
            // A non-breaking space on both sides gets its own list; the single-side NBS filters
            // exclude that exact form in their first test but can still catch it through their
            // other tests.
            var oneDotBothNbs = oneDotFailed.Where(i => i.Contains($"{'\u00A0'}…{'\u00A0'}"));
            var oneDotNbsAfter = oneDotFailed.WithNbsAfterEllipsis();
            var oneDotNbsBefore = oneDotFailed.WithNbsBeforeEllipsis();
            var xDotBothNbs = xDotFailed.Where(i => i.Contains($"{'\u00A0'}{EllipsesStyles.ThreePeriods}{'\u00A0'}"));
            var xDotNbsAfter = xDotFailed.WithNbsAfterThreePeriods();
            var xDotNbsBefore = xDotFailed.WithNbsBeforeThreePeriods();

            // Three of these checks run on the text cut down by
            // EllipsisTextAdjuster.ClipToEllipsis, mostly because they test the exact string or
            // its start; the Contains-based checks work on the whole match with its context
            // characters.
            var invalidNbsPeriods = invalidFailed.Where(i => EllipsisTextAdjuster.ClipToEllipsis(i).IsNbsSeparatedPeriods());
            var invalidSpaceBeforeNbsPeriods = invalidFailed.Where(i => i.ContainsSpaceBeforeNbsPeriods());
            var invalidLeadingNbsPeriods = invalidFailed.Where(i => EllipsisTextAdjuster.ClipToEllipsis(i).StartsWithNbsPeriodsAndSpace());
            var invalidNbsBeforePeriods = invalidFailed.Where(i => i.ContainsNbsBeforePeriods());
            var invalidNbsAfterPeriods = invalidFailed.Where(i => i.ContainsNbsAfterPeriods());
            // IsValidLastMatch is true for any text without a period–NBS–period–NBS–period run, so
            // most symbol-less failures that lack that run land here too.
            var invalidSpaceAroundPeriods = invalidFailed.Where(i => EllipsisTextAdjuster.ClipToEllipsis(i).IsValidLastMatch());

            // Each "other" list takes the failures that none of its own family's six categories
            // caught, so every failed match appears in at least one list of the result.
            var invalidOther = invalidFailed.Where(i => i.IsInNone(invalidNbsPeriods, invalidLeadingNbsPeriods, invalidSpaceBeforeNbsPeriods, invalidNbsBeforePeriods, invalidNbsAfterPeriods, invalidSpaceAroundPeriods));
            var xDotOther = xDotFailed.Where(i => i.IsInNone(xDotMixed, xDotBothNbs, xDotNbsAfter, xDotSpaceAfter, xDotSpaceBefore, xDotNbsBefore));
            var oneDotOther = oneDotFailed.Where(i => i.IsInNone(oneDotMixed, oneDotBothNbs, oneDotNbsAfter, oneDotSpaceAfter, oneDotSpaceBefore, oneDotNbsBefore));

            // The lists are ranked by element count (Seq.Length), largest first, so the most
            // common forms move to indices 0 and 1, which UpdateConsistencyResults reads as its
            // two headline lists. A passed list ranks first only when no failure category is
            // larger.
            var results = Seq<Seq<string>>.Empty
                .Add(patternInvalidValidated.Passed)
                .Add(patternOneDotValidated.Passed)
                .Add(patternXDotValidated.Passed)
                .Add(oneDotSpaceAfter)
                .Add(oneDotSpaceBefore)
                .Add(oneDotMixed)
                .Add(xDotSpaceAfter)
                .Add(xDotSpaceBefore)
                .Add(xDotMixed)
                .Add(oneDotBothNbs)
                .Add(oneDotNbsAfter)
                .Add(oneDotNbsBefore)
                .Add(xDotBothNbs)
                .Add(xDotNbsAfter)
                .Add(xDotNbsBefore)
                .OrderByDescending(i => i.Length)
                .ToSeq();

            // Sorting on Count == 0 puts false before true, and LINQ ordering is stable, so
            // non-empty lists move to the front in their earlier order; the nine late lists are
            // never ranked by size. With one-dot passed at 5, oneDotSpaceAfter at 3 and
            // invalidOther at 2, the result starts 5, 3, 2, and the other 21 lists follow empty.
            // If invalidOther held 7 instead, it would still come third.
            var emptyRows = results
                .Add(invalidNbsPeriods)
                .Add(invalidSpaceBeforeNbsPeriods)
                .Add(invalidLeadingNbsPeriods)
                .Add(invalidNbsBeforePeriods)
                .Add(invalidNbsAfterPeriods)
                .Add(invalidSpaceAroundPeriods)
                .Add(oneDotOther)
                .Add(xDotOther)
                .Add(invalidOther)
                .OrderBy(i => i.Count == 0)
                .ToSeq();

            return emptyRows;
        }

        /// <summary>
        /// Drops from a mixed-spacing list any match that holds one of four bracketed forms with a
        /// stray period, built from the square-bracket and parentheses styles; s chooses whether
        /// the symbol is the ellipsis character or EllipsesStyles.ThreePeriods. Insert throws
        /// ArgumentOutOfRangeException if a style string is shorter than the insert index.
        /// </summary>
        private static Seq<string> RemoveBracketedEllipsesWithPeriod(this Seq<string> i, string s)
        {
            // A period is inserted into the bracketed style at position 2 or just after the symbol
            // (2 + the length of the ellipsis character). This builds the bracketed form with an
            // extra period before or after it. The template holds the ellipsis character, so the
            // period goes in at index 3.
            var ellipsesStyleThreePeriodsOpenBracketNBSBefore = EllipsesStyles.EllipsisSymbolInsideSquareBracketsStyle.Insert(2, '.'.ToString());
            var ellipsesStyleThreePeriodsOpenBracketNBSAfter = EllipsesStyles.EllipsisSymbolInsideSquareBracketsStyle.Insert(2 + '…'.ToString().Length, '.'.ToString());
            var ellipsesStyleThreePeriodsOpenParenthesesNBSBefore = EllipsesStyles.EllipsisSymbolInsideParenthesesStyle.Insert(2, '.'.ToString());
            var ellipsesStyleThreePeriodsOpenParenthesesNBSAfter = EllipsesStyles.EllipsisSymbolInsideParenthesesStyle.Insert(2 + '…'.ToString().Length, '.'.ToString());

            // The period is placed while the template still holds the one-character ellipsis, so
            // index 3 counts that single character; only afterwards is the symbol swapped for s,
            // which keeps the inserted period outside the three periods.
            if (s == EllipsesStyles.ThreePeriods)
            {
                ellipsesStyleThreePeriodsOpenBracketNBSBefore = ellipsesStyleThreePeriodsOpenBracketNBSBefore.Replace('…'.ToString(), s);
                ellipsesStyleThreePeriodsOpenBracketNBSAfter = ellipsesStyleThreePeriodsOpenBracketNBSAfter.Replace('…'.ToString(), s);
                ellipsesStyleThreePeriodsOpenParenthesesNBSBefore = ellipsesStyleThreePeriodsOpenParenthesesNBSBefore.Replace('…'.ToString(), s);
                ellipsesStyleThreePeriodsOpenParenthesesNBSAfter = ellipsesStyleThreePeriodsOpenParenthesesNBSAfter.Replace('…'.ToString(), s);
            }

            // Each Filter keeps only the items lacking that form, so an item holding any one of
            // the four forms is removed.
            var options = i.Filter(x => x.DoesNotContain(ellipsesStyleThreePeriodsOpenBracketNBSBefore));
            options = options.Filter(x => x.DoesNotContain(ellipsesStyleThreePeriodsOpenBracketNBSAfter));
            options = options.Filter(x => x.DoesNotContain(ellipsesStyleThreePeriodsOpenParenthesesNBSBefore));
            return i = options.Filter(x => x.DoesNotContain(ellipsesStyleThreePeriodsOpenParenthesesNBSAfter));
        }

        /// <summary>
        /// Membership uses string equality, so an item counts as caught only when the identical
        /// string is in one of the lists; each call site passes its family's six categories.
        /// </summary>
        private static bool IsInNone(this string item, Seq<string> first, Seq<string> second, Seq<string> third, Seq<string> fourth, Seq<string> fifth, Seq<string> sixth)
        {
            return !first.Contains(item) && !second.Contains(item) && !third.Contains(item) && !fourth.Contains(item) && !fifth.Contains(item) && !sixth.Contains(item);
        }

        private static bool IsValidLastMatch(this string i)
        {
            // The run is space, period, NBS, period, NBS, period, space. The result is true when
            // the text has no period–NBS–period–NBS–period at all, or when it has the
            // space-flanked run followed by a punctuation mark that is neither an opening bracket
            // nor an opening quotation mark. When the run is absent, indexPosition is meaningless,
            // but nextChar is never consulted because Contains fails first; reading past the end
            // gives '\0'.
            var matchEndString = $@"{' '}.{'\u00A0'}.{'\u00A0'}.{' '}";
            var indexPosition = i.IndexOf(matchEndString) + matchEndString.Length;
            var nextChar = i.ElementAtOrDefault(indexPosition);

            return i.DoesNotContain($@".{'\u00A0'}.{'\u00A0'}.") || (i.Contains(matchEndString) && nextChar.IsAnyPunctuationMark() && !nextChar.IsOpeningBracket() && !nextChar.IsOpeningQuotationMark());
        }

        private static bool ContainsNbsAfterPeriods(this string i)
        {
            // Period, NBS, period, NBS, period, NBS: true only when a non-breaking space follows
            // the final period. ContainsNbsBeforePeriods below is the mirror form, with the NBS
            // before the first period.
            var matchEndString = $@"{'.'}{'\u00A0'}.{'\u00A0'}.{'\u00A0'}";
            return i.Contains(matchEndString);
        }

        private static bool ContainsNbsBeforePeriods(this string i)
        {
            var matchStartString = $@"{'\u00A0'}.{'\u00A0'}.{'\u00A0'}.";
            return i.Contains(matchStartString);
        }

        private static bool StartsWithNbsPeriodsAndSpace(this string i)
        {
            var nbsPeriods = $".{'\u00A0'}.{'\u00A0'}.{' '}";
            return i.StartsWith(nbsPeriods) || (i[0].IsAnyPunctuationMark() && i.Substring(1).StartsWith(nbsPeriods));
        }

        private static bool ContainsSpaceBeforeNbsPeriods(this string i)
        {
            // True when a space precedes period–NBS–period–NBS–period and that run is nowhere
            // followed by a space or NBS. The exclusions scan the whole string, so a second
            // occurrence elsewhere that is followed by a space makes the result false.
            return i.Contains($"{' '}.{'\u00A0'}.{'\u00A0'}.") && i.DoesNotContain($"{' '}.{'\u00A0'}.{'\u00A0'}.{' '}") && i.DoesNotContain($"{' '}.{'\u00A0'}.{'\u00A0'}.{'\u00A0'}");
        }

        private static bool IsNbsSeparatedPeriods(this string i)
        {
            var nbsPeriods = $".{'\u00A0'}.{'\u00A0'}.";
            var nextIndex = i.IndexOf(nbsPeriods) + nbsPeriods.Length;
            var isExactMatch = i == nbsPeriods;
            var isPunctuationBefore = i[0].IsAnyPunctuationMark() && i.Substring(1) == nbsPeriods;
            var isPunctuationAfter = i.ElementAtOrDefault(nextIndex).IsAnyPunctuationMark() && i.StartsWith(nbsPeriods);
            return isExactMatch || isPunctuationBefore || isPunctuationAfter;
        }

        /// <summary>
        /// Catches a failed three-period match in any of four cases: an NBS before the symbol but
        /// not on both sides, an NBS before symbol-plus-period, an NBS before period-plus-symbol,
        /// or any NBS, period, space sequence. The last test is not tied to where the symbol is.
        /// </summary>
        private static Seq<string> WithNbsBeforeThreePeriods(this Seq<string> i)
        {
            var threePeriods = EllipsesStyles.ThreePeriods;
            return i.Where(s => (s.Contains($"{'\u00A0'}{threePeriods}") && s.DoesNotContain($"{'\u00A0'}{threePeriods}{'\u00A0'}"))
                || s.Contains($"{'\u00A0'}{threePeriods}.")
                || s.Contains($"{'\u00A0'}.{threePeriods}")
                || s.Contains($"{'\u00A0'}.{' '}"));
        }

        /// <summary>
        /// Mirror of WithNbsBeforeThreePeriods with the NBS after the symbol; the final test
        /// accepts any space, period, NBS sequence.
        /// </summary>
        private static Seq<string> WithNbsAfterThreePeriods(this Seq<string> i)
        {
            var threePeriods = EllipsesStyles.ThreePeriods;
            return i.Where(s => (s.Contains($"{threePeriods}{'\u00A0'}") && s.DoesNotContain($"{'\u00A0'}{threePeriods}{'\u00A0'}"))
                || s.Contains($"{threePeriods}.{'\u00A0'}")
                || s.Contains($".{threePeriods}{'\u00A0'}")
                || s.Contains($"{' '}.{'\u00A0'}"));
        }

        /// <summary>
        /// Same four tests as WithNbsBeforeThreePeriods, with the single ellipsis character in
        /// place of EllipsesStyles.ThreePeriods.
        /// </summary>
        private static Seq<string> WithNbsBeforeEllipsis(this Seq<string> i)
        {
            return i.Where(s => (s.Contains($"{'\u00A0'}…") && s.DoesNotContain($"{'\u00A0'}…{'\u00A0'}"))
                || s.Contains($"{'\u00A0'}….")
                || s.Contains($"{'\u00A0'}.…")
                || s.Contains($"{'\u00A0'}.{' '}"));
        }

        /// <summary>
        /// Same four tests as WithNbsAfterThreePeriods, with the single ellipsis character as the
        /// symbol.
        /// </summary>
        private static Seq<string> WithNbsAfterEllipsis(this Seq<string> i)
        {
            return i.Where(s => (s.Contains($"…{'\u00A0'}") && s.DoesNotContain($"{'\u00A0'}…{'\u00A0'}"))
                || s.Contains($"….{'\u00A0'}")
                || s.Contains($".…{'\u00A0'}")
                || s.Contains($"{' '}.{'\u00A0'}"));
        }

        /// <summary>
        /// Reads the character just before the symbol and the one three characters past its start.
        /// Inputs come from xDotFailed, so the symbol is present and IndexOf is not -1. The result
        /// is true when the match has no space or NBS at all, or when punctuation sits on one side
        /// and neither a space nor an NBS sits on the other. ElementAtOrDefault gives '\0' past
        /// either end, for example when the symbol starts the string.
        /// </summary>
        private static Seq<string> WithMixedSpacingAroundThreePeriods(this Seq<string> i)
        {
            return i.Where(s =>
            {
                var previousChar = s.ElementAtOrDefault(s.IndexOf(EllipsesStyles.ThreePeriods) - 1);
                var nextChar = s.ElementAtOrDefault(s.IndexOf(EllipsesStyles.ThreePeriods) + 3);
                return (s.DoesNotContain(' '.ToString()) && s.DoesNotContain('\u00A0'.ToString()))
                    || (nextChar.IsAnyPunctuationMark() && previousChar != ' ' && previousChar != '\u00A0')
                    || (previousChar.IsAnyPunctuationMark() && nextChar != ' ' && nextChar != '\u00A0');
            });
        }

        /// <summary>
        /// Four tests: a plain space before the symbol with no NBS anywhere and no space after it;
        /// a spaced period before the symbol; a space then a period joined to the symbol; or space,
        /// symbol, space, period, provided " . " appears nowhere.
        /// </summary>
        private static Seq<string> WithSpaceBeforeThreePeriods(this Seq<string> i)
        {
            var threePeriods = EllipsesStyles.ThreePeriods;
            return i.Where(s => (s.DoesNotContain($"{'\u00A0'}") && s.DoesNotContain($"{threePeriods}{' '}") && s.Contains($"{' '}{threePeriods}"))
                || s.Contains($"{' '}.{' '}{threePeriods}")
                || s.Contains($"{' '}.{threePeriods}")
                || (s.Contains($"{' '}{threePeriods}{' '}.") && s.DoesNotContain($"{' '}.{' '}")));
        }

        /// <summary>
        /// Three tests: symbol then space, with no NBS and no space-period anywhere; period joined
        /// before the symbol then space, with no space-period; or symbol, space, period when no
        /// space precedes the symbol. " TP ." (TP standing for the symbol) therefore fails here.
        /// </summary>
        private static Seq<string> WithSpaceAfterThreePeriods(this Seq<string> i)
        {
            var threePeriods = EllipsesStyles.ThreePeriods;
            return i.Where(s => (s.Contains($"{threePeriods}{' '}") && s.DoesNotContain('\u00A0'.ToString()) && s.DoesNotContain($"{' '}."))
                || (s.Contains($".{threePeriods}{' '}") && s.DoesNotContain($"{' '}."))
                || (s.Contains($"{threePeriods}{' '}.") && s.DoesNotContain($"{' '}{threePeriods}")));
        }

        /// <summary>
        /// Same rule as the three-period version, but the next character is one past the single
        /// ellipsis character. "x…, " contains a space, so the first test fails. If ',' counts as a
        /// punctuation mark, the comma after the symbol and the 'x' before it make the match mixed.
        /// </summary>
        private static Seq<string> WithMixedSpacingAroundEllipsis(this Seq<string> i)
        {
            return i.Where(s =>
            {
                var previousChar = s.ElementAtOrDefault(s.IndexOf('…') - 1);
                var nextChar = s.ElementAtOrDefault(s.IndexOf('…') + 1);
                return (s.DoesNotContain(' '.ToString()) && s.DoesNotContain('\u00A0'.ToString()))
                    || (nextChar.IsAnyPunctuationMark() && previousChar != ' ' && previousChar != '\u00A0')
                    || (previousChar.IsAnyPunctuationMark() && nextChar != ' ' && nextChar != '\u00A0');
            });
        }

        /// <summary>
        /// Same four tests as WithSpaceBeforeThreePeriods, with the ellipsis character as the
        /// symbol; " … ." passes through the last test.
        /// </summary>
        private static Seq<string> WithSpaceBeforeEllipsis(this Seq<string> i)
        {
            return i.Where(s => (s.DoesNotContain($"{'\u00A0'}") && s.DoesNotContain($"…{' '}") && s.Contains($"{' '}…"))
                || s.Contains($"{' '}.{' '}…")
                || s.Contains($"{' '}.…")
                || (s.Contains($"{' '}…{' '}.") && s.DoesNotContain($"{' '}.{' '}")));
        }

        /// <summary>
        /// Unlike the three-period version, the first test here does not reject a space before a
        /// period, so " … ." qualifies in this list as well as in WithSpaceBeforeEllipsis.
        /// </summary>
        private static Seq<string> WithSpaceAfterEllipsis(this Seq<string> i)
        {
            return i.Where(s => (s.Contains($"…{' '}") && s.DoesNotContain('\u00A0'.ToString()))
                || (s.Contains($".…{' '}") && s.DoesNotContain($"{' '}."))
                || (s.Contains($"…{' '}.") && s.DoesNotContain($"{' '}…")));
        }

        /// <summary>
        /// Packs the organised lists into a 1×9 string table and a 1×6 int table. Columns 0 and 2
        /// hold the list at index 1 and columns 1 and 3 the list at index 0, each joined with ", ";
        /// column 4 holds the remaining lists joined. Meta columns 0 and 1 hold the two counts and
        /// column 5 the underline-style preference. String columns 5–8 stay null, meta columns 2–4
        /// stay zero, and the regex argument is returned unchanged.
        /// </summary>
        [Tracer]
        public static (string RegexString, string[,] Results, int[,] ResultsMeta) UpdateConsistencyResults(this Seq<Seq<string>> results, StyleResults styleData, string regex)
        {
            var allResults = new string[1, 9];
            var resultsMeta = new int[1, 6];

            var ellipsesNBSBefore = results.ElementAtOrDefault(1);
            var ellipsesSpaceBefore = results.ElementAtOrDefault(0);
            var otherEllipses = Seq<string>.Empty;

            // Seq addition concatenates, so otherEllipses becomes one flat list of every string
            // from index 2 onward, in result order, with duplicates kept.
            for (var e = 2; e < results.Count; e++)
            {
                otherEllipses += results.ElementAtOrDefault(e);
            }

            // Because OrganiseConsistencyResults moves empty lists last, an empty list at index 0
            // means every list is empty. The early return then gives empty regex text, an all-null
            // string table and an all-zero meta table.
            if (ellipsesNBSBefore.Count() == 0 && ellipsesSpaceBefore.Count() == 0)
            {
                // Not an invalid check run
                return (string.Empty, allResults, resultsMeta);
            }

            resultsMeta[0, 0] = ellipsesNBSBefore.Count();
            resultsMeta[0, 1] = ellipsesSpaceBefore.Count();
            // Only this column reads styleData; the counts above depend on results alone.
            resultsMeta[0, 5] = styleData.GetPreferenceInt(PreferenceStore.ANALYZE_UNDERLINE_STYLE);

            // Update general check results
            allResults[0, 0] = $"{string.Join(", ", ellipsesNBSBefore)}";
            allResults[0, 1] = $"{string.Join(", ", ellipsesSpaceBefore)}";

            // Update options button results
            allResults[0, 2] = $"{string.Join(", ", ellipsesNBSBefore)}";
            allResults[0, 3] = $"{string.Join(", ", ellipsesSpaceBefore)}";

            // An empty remainder gives string.Empty rather than null, so column 4 is never null
            // once the early return has been passed.
            if (otherEllipses.Count > 0)
            {
                allResults[0, 4] = $"{string.Join(", ", otherEllipses)}";
            }
            else
            {
                allResults[0, 4] = string.Empty;
            }

            return (regex, allResults, resultsMeta);
        }

        /// <summary>
        /// Splits one symbol group into passed and failed by looking at the first occurrence of
        /// symbol. An item passes when a space precedes the symbol and a space or
        /// char.IsPunctuation follows it, or when it uses the spaced multi-period form; any NBS
        /// fails it outright. " … " passes and "a…b" fails at the start. " ….x" has both the symbol
        /// and a period but neither spaced form, so multipleDots fails it.
        /// </summary>
        private static (Seq<string> Passed, Seq<string> Failed) GetValidMatches(Seq<string> i, string symbol)
        {
            var passed = new Seq<string>();
            var failed = new Seq<string>();
            foreach (var item in i)
            {
                var index = item.IndexOf(symbol);
                var validAtStart = false;
                if (index - 1 >= 0)
                {
                    // An opening bracket directly before the symbol is accepted only when a space
                    // precedes the bracket, and the index - 2 test keeps that read inside the
                    // string.
                    validAtStart = item[index - 1] == ' ' || (item[index - 1].IsOpeningBracket() && index - 2 >= 0 && item[index - 2] == ' ');
                }

                var validAtEnd = false;
                // multipleDots is true for an ellipsis character together with any period, or for
                // exactly four periods in all; consistenMultipleDotsFormat then decides, and an
                // NBS anywhere rules that form out.
                var multipleDots = (item.Contains('…') && item.Contains('.')) || item.Count(c => c == '.') == 4;
                var consistenMultipleDotsFormat = (item.Contains($". {symbol} ") || item.Contains($" {symbol} . ")) && item.DoesNotContain($"{'\u00A0'}");
                // When the symbol ends the string there is no following character, so validAtEnd
                // stays false and the item can pass only through the spaced multi-period form.
                if (index + symbol.Length < item.Length)
                {
                    validAtEnd = item[index + symbol.Length] == ' ' || char.IsPunctuation(item[index + symbol.Length]);
                }

                // An item added here is skipped by both branches below, because failed now
                // contains it. A duplicate string that hits this test is added again each time, a
                // duplicate that fails in the else branch is recorded once, and a passing
                // duplicate is added to passed each time.
                if (item.Contains('\u00A0') || (multipleDots && !consistenMultipleDotsFormat))
                {
                    failed = failed.Add(item);
                }

                if (!failed.Contains(item) && (validAtStart && validAtEnd || consistenMultipleDotsFormat))
                {
                    passed = passed.Add(item);
                }
                else if (!failed.Contains(item))
                {
                    failed = failed.Add(item);
                }
            }

            return (passed, failed);
        }

        /// <summary>
        /// Partitions the symbol-less group in input order with IsValidNonBreakingSpaceEllipsis;
        /// every item lands in exactly one of the two lists.
        /// </summary>
        private static (Seq<string> Passed, Seq<string> Failed) ValidateNonBreakingSpaceEllipsis(Seq<string> input)
        {
            var passed = new Seq<string>();
            var failed = new Seq<string>();
            foreach (var item in input)
            {
                if (item.IsValidNonBreakingSpaceEllipsis())
                {
                    passed = passed.Add(item);
                }
                else
                {
                    failed = failed.Add(item);
                }
            }

            return (passed, failed);
        }

        /// <summary>
        /// Builds four flags from the EllipsesStyles patterns and lets IsValid weigh them against
        /// the item. GetDefaultOptionString also uses this method, and there a true result selects
        /// the invalid-pattern label.
        /// </summary>
        [Tracer]
        public static bool IsValidNonBreakingSpaceEllipsis(this string item)
        {
            // isNBSBeforeQuotation therefore accepts the style with its last character swapped for
            // a closing mark or space, and isNBSAfterBracket the style with its first character
            // swapped the same way.
            var ellipsisNBSBeforeQuotation = EllipsesStyles.EllipsisNonBreakingSpace.RemoveLast();
            var ellipsisNBSAfterBracket = EllipsesStyles.EllipsisNonBreakingSpace.Substring(1);
            var closingMarkOrSpacePattern = @"[〙》\)\]‟”’\""\' ]";

            var isNBSBeforeQuotation = item.IsRegexMatch(ellipsisNBSBeforeQuotation + closingMarkOrSpacePattern, true);
            var isNBSAfterBracket = item.IsRegexMatch(closingMarkOrSpacePattern + ellipsisNBSAfterBracket, true);
            // The opening-quotation form counts only when the character before its first
            // occurrence is an opening quotation mark; at index 0, ElementAtOrDefault(-1) gives
            // '\0'.
            var isValidNBSAfterOpeningQuotation = item.Contains(EllipsesStyles.EllipsisNonBreakingSpaceAfterOpeningQuotationStyle) && item.ElementAtOrDefault(item.IndexOf(EllipsesStyles.EllipsisNonBreakingSpaceAfterOpeningQuotationStyle) - 1).IsOpeningQuotationMark();
            var isValidNBSPunctuationCombination = item.IsValidNBSSquareBracketPunctuationCombination() || item.IsValidNBSParenthesisPunctuationCombination();
            return IsValid(item, isNBSBeforeQuotation, isNBSAfterBracket, isValidNBSAfterOpeningQuotation, isValidNBSPunctuationCombination);
        }

        /// <summary>
        /// Order matters. A quotation mark followed by a space and a period rejects the item before
        /// any flag is consulted. Then any flag, or an exact match with the plain style, accepts
        /// it. Only after that do the three mutually exclusive follow-character tests run, and
        /// anything left over is false.
        /// </summary>
        private static bool IsValid(string item, bool isNBSBeforeQuotation, bool isNBSAfterBracket, bool isValidNBSAfterOpeningQuotation, bool isValidNBSPunctuationCombination)
        {
            if (item.ContainsValidNBSSpaceAndLeadingPeriod())
            {
                return false;
            }

            if (item == EllipsesStyles.EllipsisNonBreakingSpace || isValidNBSAfterOpeningQuotation || isNBSAfterBracket || isNBSBeforeQuotation || isValidNBSPunctuationCombination)
            {
                return true;
            }

            // This branch is taken only when the before-closing-quotation style appears without
            // the plain or before-punctuation styles; it checks the first character after the
            // style's first occurrence.
            if (item.Contains(EllipsesStyles.EllipsisNonBreakingSpaceBeforeClosingQuotationStyle) && !item.Contains(EllipsesStyles.EllipsisNonBreakingSpace) && !item.Contains(EllipsesStyles.EllipsisNonBreakingSpaceBeforePunctuationStyle))
            {
                var nextChar = item.IndexOf(EllipsesStyles.EllipsisNonBreakingSpaceBeforeClosingQuotationStyle) + EllipsesStyles.EllipsisNonBreakingSpaceBeforeClosingQuotationStyle.Length;
                if (item.Length > nextChar && (item[nextChar].IsClosingQuotationMark() || item[nextChar].IsClosingBracket()))
                {
                    return true;
                }
            }
            else if (item.Contains(EllipsesStyles.EllipsisNonBreakingSpaceBeforePunctuationStyle))
            {
                var nextChar = item.IndexOf(EllipsesStyles.EllipsisNonBreakingSpaceBeforePunctuationStyle) + EllipsesStyles.EllipsisNonBreakingSpaceBeforePunctuationStyle.Length;
                // Accepts punctuation after the style except closing quotation marks and opening
                // brackets; the length test keeps the index inside the string.
                if (item.Length > nextChar && char.IsPunctuation(item[nextChar]) && !item[nextChar].IsClosingQuotationMark() /* ASCII quote is punctuation so must check AFTER quote */
                    && !item[nextChar].IsOpeningBracket())
                {
                    return true;
                }
            }
            else if (item.Contains(EllipsesStyles.EllipsisNonBreakingSpace))
            {
                // The + 1 skips one character past the style, so with the style at index 0 and
                // length L, the tested character is item[L + 1]. When the item ends right after
                // that skipped character (length L + 1), the last character must be a letter,
                // digit or opening bracket. A punctuation character just before the style also
                // accepts.
                var nextChar = item.IndexOf(EllipsesStyles.EllipsisNonBreakingSpace) + EllipsesStyles.EllipsisNonBreakingSpace.Length + 1;
                var previousChar = item.IndexOf(EllipsesStyles.EllipsisNonBreakingSpace) - 1;
                if ((item.Length > nextChar && char.IsLetterOrDigit(item[nextChar]))
                    || (item.Length == nextChar && (char.IsLetterOrDigit(item.Last()) || item.Last().IsOpeningBracket()))
                    || (previousChar >= 0 && item[previousChar].IsPunctuation()))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True for the NBS square-bracket style in three cases: when it is spaced after a closing
        /// curly double quote; when its space-led form is present and the character after the first
        /// ']' is a punctuation mark; or when one of four quotation marks and a space precede it.
        /// </summary>
        private static bool IsValidNBSSquareBracketPunctuationCombination(this string item)
        {
            var opening = $@"{' '}{EllipsesStyles.EllipsisNonBreakingSpaceBetweenSquareBracketsStyle}";
            var closingBracketIndex = item.IndexOf(']') + 1;

            if (item.Contains(@"” " + EllipsesStyles.EllipsisNonBreakingSpaceBetweenSquareBracketsStyle + $"{' '}") || (item.Contains(opening) && closingBracketIndex < item.Length && TorvoTor.PerfectIt.Core.Helpers.CharExtensions.IsAnyPunctuationMark(item[closingBracketIndex])) || item.Contains(@"“" + opening) || item.Contains(@"‘" + opening) || item.Contains(@"" + @"""" + opening) || item.Contains(@"'" + opening))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same tests with EllipsesStyles.EllipsisNonBreakingSpaceBetweenSquareBracketsStyle2 and
        /// ')' as the closing character, plus one more: the space-led style followed directly by a
        /// period.
        /// </summary>
        private static bool IsValidNBSParenthesisPunctuationCombination(this string item)
        {
            var opening = $@"{' '}{EllipsesStyles.EllipsisNonBreakingSpaceBetweenSquareBracketsStyle2}";
            var closingBracketIndex = item.IndexOf(')') + 1;

            if (item.Contains(@"” " + EllipsesStyles.EllipsisNonBreakingSpaceBetweenSquareBracketsStyle2 + $"{' '}") || (item.Contains(opening) && closingBracketIndex < item.Length && TorvoTor.PerfectIt.Core.Helpers.CharExtensions.IsAnyPunctuationMark(item[closingBracketIndex])) || item.Contains($@"{' '}{EllipsesStyles.EllipsisNonBreakingSpaceBetweenSquareBracketsStyle2}.") || item.Contains(@"“" + opening) || item.Contains(@"‘" + opening) || item.Contains(@"" + @"""" + opening) || item.Contains(@"'" + opening))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Any of four quotation marks followed by a space and a period; IsValid returns false on
        /// this before it checks anything else.
        /// </summary>
        private static bool ContainsValidNBSSpaceAndLeadingPeriod(this string item)
        {
            return item.Contains(@"""" + $"{' '}.") || item.Contains(@"'" + $"{' '}.") || item.Contains(@"“" + $"{' '}.") || item.Contains(@"‘" + $"{' '}.");
        }

        // Handle options buttons strings
        [Tracer]
        public static string GetTopOrBottomOptionButtonString(this string reverseWord)
        {
            // The untrimmed match is kept so that line breaks dropped by ClipToEllipsis can be put
            // back. The steps run in a fixed order: clip, restore line breaks, drop one leading
            // context character, locate the neighbours, then pick a label by which symbol is
            // present.
            var originalMatch = reverseWord;

            reverseWord = EllipsisTextAdjuster.ClipToEllipsis(reverseWord);

            // An empty clip yields an empty label, which IsEllipsisOptionString does not
            // recognise.
            if (reverseWord.IsEmpty())
            {
                return string.Empty;
            }

            // Line breaks are restored first, so HandlePreviousChar then judges the restored "\r"
            // as the leading character rather than the clipped text's first character.
            reverseWord = reverseWord.HandlePrecedingLBChar(originalMatch);
            reverseWord = reverseWord.HandlePreviousChar();
            var prevNext = reverseWord.GetPreviousAndNextChar();
            var previous = prevNext.Previous;
            var next = prevNext.Next;

            // Process according to pattern
            if (reverseWord.Contains('…'))
            {
                return reverseWord.GetNBSOptionString(previous, next);
            }

            if (reverseWord.Contains(EllipsesStyles.ThreePeriods))
            {
                return reverseWord.GetSpaceOptionString(previous, next);
            }

            return reverseWord.GetDefaultOptionString();
        }

        /// <summary>
        /// Tests run in a fixed priority and the first hit returns. IsValidLastMatch is true for
        /// any text without a period–NBS–period–NBS–period run, so most strings that get that far
        /// receive the NBS-period option rather than the inconsistent fallback.
        /// </summary>
        private static string GetDefaultOptionString(this string reverseWord)
        {
            if (reverseWord.IsValidNonBreakingSpaceEllipsis())
            {
                return $@" {EllipsesStyles.EllipsisNonBreakingSpace} invalid pattern";
            }

            // The second call retries after TrimStart('\r'), because HandlePrecedingLBChar may
            // have added one, which would defeat the exact-string and start-of-string tests in
            // IsNbsSeparatedPeriods.
            if (reverseWord.IsNbsSeparatedPeriods() || reverseWord.TrimStart('\r').IsNbsSeparatedPeriods())
            {
                return $@" Inconsistent spacing (+ NBS option)";
            }

            if (reverseWord.StartsWithNbsPeriodsAndSpace())
            {
                return $@" Mix of non-breaking spaces and leading period";
            }

            if (reverseWord.ContainsSpaceBeforeNbsPeriods())
            {
                return $@" Space and trailing period - {EllipsesStyles.EllipsisNonBreakingSpace}.{EllipsesStyles.EllipsisNonBreakingSpace}.{EllipsesStyles.EllipsisNonBreakingSpace} option";
            }

            if (reverseWord.ContainsNbsBeforePeriods())
            {
                return $@" Mix of spaces and trailing period ";
            }

            if (reverseWord.ContainsNbsAfterPeriods())
            {
                return $@" Mix of non-breaking spaces and preceding period";
            }

            if (reverseWord.IsValidLastMatch())
            {
                return $@" {EllipsesStyles.EllipsisNonBreakingSpace}.{EllipsesStyles.EllipsisNonBreakingSpace} option";
            }

            return reverseWord + $@" inconsistent";
        }

        /// <summary>
        /// Each test returns on its first hit, so the order decides the label. " … ", with spaces
        /// on both sides and no NBS, stops at the first block as all spaces. "… y" has no previous
        /// character, so the first block fails, and it stops at the NBS-after label.
        /// </summary>
        private static string GetNBSOptionString(this string reverseWord, char previousChar, char nextChar)
        {
            if (reverseWord.Contains('…'))
            {
                if (previousChar == ' ' || previousChar.IsOpeningBracket())
                {
                    if (nextChar == ' ' || char.IsPunctuation(nextChar))
                    {
                        if (reverseWord.DoesNotContain($@"{'\u00A0'}"))
                        {
                            return $@" All spaces around ellipsis";
                        }
                    }
                }
            }

            if (reverseWord.Contains($@"…{' '}"))
            {
                if (reverseWord.DoesNotContain('\u00A0'.ToString()))
                {
                    return $@" NBS after ellipsis - {EllipsesStyles.EllipsisNonBreakingSpace}… option";
                }
            }

            if (reverseWord.StartsWith($@"{' '}…") || reverseWord.StartsWith($@"{' '}."))
            {
                if (reverseWord.DoesNotContain('\u00A0'.ToString()))
                {
                    return $@" NBS before ellipsis - …{EllipsesStyles.EllipsisNonBreakingSpace} option";
                }
            }

            // Mixed space and NBS rule
            if ((reverseWord.Contains('…') && reverseWord.DoesNotContain(' '.ToString()) && reverseWord.DoesNotContain('\u00A0'.ToString())) || (nextChar.IsAnyPunctuationMark() && previousChar != ' ' && previousChar != 160) || (nextChar.IsAnyPunctuationMark() && nextChar != ' ' && nextChar != 160))
            {
                // The comparisons with 160 test for U+00A0 by its character code.
                return $@" NBS and space before ellipsis";
            }

            // Reached only when the mixed rule did not fire, so an NBS on both sides is labelled
            // here only if the neighbours avoid that rule.
            if (reverseWord.Contains($@"{'\u00A0'}…{'\u00A0'}"))
            {
                return $@" Both NBS - {EllipsesStyles.EllipsisNonBreakingSpace}…{EllipsesStyles.EllipsisNonBreakingSpace} option";
            }

            // Any trailing NBS also selects this label, even one that does not touch the symbol.
            if (reverseWord.Contains($@"…{'\u00A0'}") || reverseWord.Contains($@".…{'\u00A0'}") || reverseWord.Contains($@"….{'\u00A0'}") || reverseWord.EndsWith($@"{'\u00A0'}"))
            {
                return $@" NBS between period and ellipsis - {EllipsesStyles.EllipsisNonBreakingSpace}… or {EllipsesStyles.EllipsisNonBreakingSpace}.{EllipsesStyles.EllipsisNonBreakingSpace} options";
            }

            if (reverseWord.Contains($@"{'\u00A0'}…") || reverseWord.Contains($@"{'\u00A0'}….") || reverseWord.Contains($@"{'\u00A0'}.…") || reverseWord.StartsWith($@"{'\u00A0'}"))
            {
                return $@" NBS before ellipsis - …{EllipsesStyles.EllipsisNonBreakingSpace} or .{EllipsesStyles.EllipsisNonBreakingSpace} options";
            }

            return reverseWord + $@" inconsistent";
        }

        /// <summary>
        /// Mirrors GetNBSOptionString for EllipsesStyles.ThreePeriods with the same check order.
        /// Its mixed rule fires on a punctuation mark after the symbol whenever the text has no
        /// NBS. Its both-NBS label is the same string the ellipsis path returns.
        /// </summary>
        private static string GetSpaceOptionString(this string reverseWord, char previousChar, char nextChar)
        {
            var threeDots = EllipsesStyles.ThreePeriods;
            if (reverseWord.Contains(threeDots))
            {
                if (previousChar == ' ' || previousChar.IsOpeningBracket())
                {
                    if (nextChar == ' ' || char.IsPunctuation(nextChar))
                    {
                        if (reverseWord.DoesNotContain($@"{'\u00A0'}"))
                        {
                            return $@" All spaces around three periods";
                        }
                    }
                }
            }

            if (reverseWord.Contains($@"{threeDots}{' '}"))
            {
                if (reverseWord.DoesNotContain('\u00A0'.ToString()))
                {
                    return $@" NBS after three periods - {EllipsesStyles.ThreePeriods}{EllipsesStyles.EllipsisNonBreakingSpace} option";
                }
            }

            if (reverseWord.StartsWith($@"{' '}{threeDots}") || reverseWord.StartsWith($@"{' '}."))
            {
                if (reverseWord.DoesNotContain('\u00A0'.ToString()))
                {
                    return $@" NBS before three periods - {EllipsesStyles.EllipsisNonBreakingSpace}{EllipsesStyles.ThreePeriods} option";
                }
            }

            // Mixed space and NBS rule
            if ((reverseWord.Contains(threeDots) && reverseWord.DoesNotContain(' '.ToString()) && reverseWord.DoesNotContain('\u00A0'.ToString())) || (nextChar.IsAnyPunctuationMark() && reverseWord.DoesNotContain($@"{'\u00A0'}")) || (nextChar.IsAnyPunctuationMark() && reverseWord.DoesNotContain($@"{'\u00A0'}")))
            {
                return $@" NBS and space before three periods";
            }

            if (reverseWord.Contains($@"{'\u00A0'}{threeDots}{'\u00A0'}"))
            {
                return $@" Both NBS - {EllipsesStyles.EllipsisNonBreakingSpace}…{EllipsesStyles.EllipsisNonBreakingSpace} option";
            }

            if (reverseWord.Contains($@"{threeDots}{'\u00A0'}") || reverseWord.Contains($@".{threeDots}{'\u00A0'}") || reverseWord.Contains($@"{threeDots}.{'\u00A0'}") || reverseWord.EndsWith($@"{'\u00A0'}"))
            {
                return $@" NBS between period and three periods - {EllipsesStyles.EllipsisNonBreakingSpace}… or {EllipsesStyles.EllipsisNonBreakingSpace}.{EllipsesStyles.EllipsisNonBreakingSpace} options";
            }

            if (reverseWord.Contains($@"{'\u00A0'}{threeDots}") || reverseWord.Contains($@"{'\u00A0'}{threeDots}.") || reverseWord.Contains($@"{'\u00A0'}.{threeDots}") || reverseWord.StartsWith($@"{'\u00A0'}"))
            {
                return $@" NBS before three periods - …{EllipsesStyles.EllipsisNonBreakingSpace} or .{EllipsesStyles.EllipsisNonBreakingSpace} options";
            }

            return reverseWord + $@" inconsistent";
        }

        /// <summary>
        /// Finds the first '…', else the first EllipsesStyles.ThreePeriods, else the first "...",
        /// and returns the characters just before and after it. A side that runs off the string, or
        /// a string with no symbol, gives '\0'. " … " gives (' ', ' ') and "…" alone gives ('\0',
        /// '\0').
        /// </summary>
        private static (char Previous, char Next) GetPreviousAndNextChar(this string reverseWord)
        {
            var previousChar = '\0';
            var nextChar = '\0';
            if (reverseWord.Contains('…') || reverseWord.Contains(EllipsesStyles.ThreePeriods) || reverseWord.Contains($@"..."))
            {
                var symbol = '…'.ToString();
                var ellipsesIndex = reverseWord.IndexOf('…');
                if (ellipsesIndex == -1)
                {
                    ellipsesIndex = reverseWord.IndexOf(EllipsesStyles.ThreePeriods);
                    symbol = EllipsesStyles.ThreePeriods;
                }

                if (ellipsesIndex == -1)
                {
                    ellipsesIndex = reverseWord.IndexOf($@"...");
                    symbol = $@"...";
                }

                if (ellipsesIndex > 0)
                {
                    previousChar = reverseWord[ellipsesIndex - 1];
                }

                // The bound keeps the index at most Length - 1, so a symbol that ends the string
                // leaves nextChar as '\0'.
                if (ellipsesIndex + symbol.Length <= reverseWord.Length - 1)
                {
                    nextChar = reverseWord[ellipsesIndex + symbol.Length];
                }
            }

            return (previousChar, nextChar);
        }

        /// <summary>
        /// Removes one leading character unless it is a period, '…', space, NBS, opening bracket,
        /// opening quotation mark or line break; at most one character goes, so "ab… " becomes "b…
        /// ". reverseWord[0] needs a non-empty string, which the caller's IsEmpty check ensures.
        /// </summary>
        private static string HandlePreviousChar(this string reverseWord)
        {
            if (reverseWord.DoesNotStartWith('.'.ToString()))
            {
                if (reverseWord.DoesNotStartWith('…'.ToString()))
                {
                    if (reverseWord.DoesNotStartWith(' '.ToString()))
                    {
                        if (reverseWord.DoesNotStartWith('\u00A0'.ToString()))
                        {
                            if (!reverseWord[0].IsOpeningBracket() && !reverseWord[0].IsOpeningQuotationMark() && !reverseWord[0].IsLineBreakCharacter())
                            {
                                reverseWord = reverseWord.Substring(1);
                            }
                        }
                    }
                }
            }

            return reverseWord;
        }

        /// <summary>
        /// If originalMatch starts or ends with a line-break character that reverseWord lacks at
        /// that end, a "\r" is added there. The added character is always "\r", whatever the break
        /// was: "\n… " clipped to "… " becomes "\r… " when '\n' counts as a line break.
        /// </summary>
        private static string HandlePrecedingLBChar(this string reverseWord, string originalMatch)
        {
            if (originalMatch.First().IsLineBreakCharacter() && reverseWord.First().IsLineBreakCharacter() == false)
            {
                reverseWord = "\r" + reverseWord;
            }

            if (originalMatch.Last().IsLineBreakCharacter() && reverseWord.Last().IsLineBreakCharacter() == false)
            {
                reverseWord = reverseWord + "\r";
            }

            return reverseWord;
        }

        /// <summary>
        /// Plain negation of IsEllipsisOptionString, for filters that keep non-label strings.
        /// </summary>
        [Tracer]
        public static bool IsNotEllipsisOptionString(this string value)
        {
            return !value.IsEllipsisOptionString();
        }

        // Checks to see if string matches final update value
        [Tracer]
        public static bool IsEllipsisOptionString(this string value)
        {
            // Compares by exact equality against every fixed label the option-string builders
            // return, built from the same EllipsesStyles values, so leading and trailing spaces
            // matter. The fallback that appends " inconsistent" and the empty string from a blank
            // clip never match, since no label here ends that way or is empty.
            return value == $@" All spaces around ellipsis"
                || value == $@" NBS after ellipsis - {EllipsesStyles.EllipsisNonBreakingSpace}… option"
                || value == $@" NBS before ellipsis - …{EllipsesStyles.EllipsisNonBreakingSpace} option"
                || value == $@" Both NBS - {EllipsesStyles.EllipsisNonBreakingSpace}…{EllipsesStyles.EllipsisNonBreakingSpace} option"
                || value == $@" NBS between period and ellipsis - {EllipsesStyles.EllipsisNonBreakingSpace}… or {EllipsesStyles.EllipsisNonBreakingSpace}.{EllipsesStyles.EllipsisNonBreakingSpace} options"
                || value == $@" NBS before ellipsis - …{EllipsesStyles.EllipsisNonBreakingSpace} or .{EllipsesStyles.EllipsisNonBreakingSpace} options"
                || value == $@" NBS and space before ellipsis"
                || value == $@" All spaces around three periods"
                || value == $@" NBS before three periods - {EllipsesStyles.EllipsisNonBreakingSpace}{EllipsesStyles.ThreePeriods} option"
                || value == $@" NBS after three periods - {EllipsesStyles.ThreePeriods}{EllipsesStyles.EllipsisNonBreakingSpace} option"
                || value == $@" NBS between period and three periods - {EllipsesStyles.EllipsisNonBreakingSpace}… or {EllipsesStyles.EllipsisNonBreakingSpace}.{EllipsesStyles.EllipsisNonBreakingSpace} options"
                || value == $@" NBS before three periods - …{EllipsesStyles.EllipsisNonBreakingSpace} or .{EllipsesStyles.EllipsisNonBreakingSpace} options"
                || value == $@" Both NBS - {EllipsesStyles.EllipsisNonBreakingSpace}…{EllipsesStyles.EllipsisNonBreakingSpace} option"
                || value == $@" NBS and space before three periods"
                || value == $@" {EllipsesStyles.EllipsisNonBreakingSpace} invalid pattern"
                || value == $@" Inconsistent spacing (+ NBS option)"
                || value == $@" Space and trailing period - {EllipsesStyles.EllipsisNonBreakingSpace}.{EllipsesStyles.EllipsisNonBreakingSpace}.{EllipsesStyles.EllipsisNonBreakingSpace} option"
                || value == $@" Mix of non-breaking spaces and leading period"
                || value == $@" Mix of spaces and trailing period "
                || value == $@" Mix of non-breaking spaces and preceding period"
                || value == $@" {EllipsesStyles.EllipsisNonBreakingSpace}.{EllipsesStyles.EllipsisNonBreakingSpace} option";
        }
    }
}
