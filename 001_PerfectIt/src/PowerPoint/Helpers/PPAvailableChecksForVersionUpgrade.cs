/*
 * Holds fixed lists of the check types available at each numbered version, from zero to five. Each
 * list is an immutable LanguageExt Seq built with the Prelude Seq function and stored in a static
 * readonly field. Every list contains all entries of the one before it and adds more. Entries
 * shared between lists keep the same relative order, so a new entry can sit in the middle of a
 * list rather than at its end.
 */
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.Helpers;

public static class PPAvailableChecksForVersionUpgrade
{
    /// <summary>
    /// Only the two spelling checks; both reappear in every later list.
    /// </summary>
    public static readonly Seq<CheckType> VersionZeroAvailableChecks =
        Seq(CheckTypes.PreferredSpelling, CheckTypes.IntlSpelling);

    /// <summary>
    /// Eleven checks covering hyphenation, en dashes, both spelling checks, accents, common typos,
    /// warning words, contractions and compound words.
    /// </summary>
    public static readonly Seq<CheckType> VersionOneAvailableChecks = Seq(
        CheckTypes.HyphenationSpaces,
        CheckTypes.HyphenationWords,
        CheckTypes.EnDashHyphens,
        CheckTypes.EnDashSpaces,
        CheckTypes.PreferredSpelling,
        CheckTypes.IntlSpelling,
        CheckTypes.Accents,
        CheckTypes.CommonTypos,
        CheckTypes.WarningWords,
        CheckTypes.Contractions,
        CheckTypes.CompoundWords);

    /// <summary>
    /// Version one's eleven checks plus four list checks for bullet punctuation and capitalisation,
    /// both within a list and outside one, fifteen in all.
    /// </summary>
    public static readonly Seq<CheckType> VersionTwoAvailableChecks = Seq(
        CheckTypes.HyphenationSpaces,
        CheckTypes.HyphenationWords,
        CheckTypes.EnDashHyphens,
        CheckTypes.EnDashSpaces,
        CheckTypes.PreferredSpelling,
        CheckTypes.IntlSpelling,
        CheckTypes.Accents,
        CheckTypes.CommonTypos,
        CheckTypes.WarningWords,
        CheckTypes.Contractions,
        CheckTypes.CompoundWords,
        CheckTypes.BulletPuncWithinAList,
        CheckTypes.PuncWithinANoList,
        CheckTypes.BulletCapWithinAList,
        CheckTypes.CapWithinANoList);

    /// <summary>
    /// Adds NumCharacters, placed after Accents rather than at the end, for sixteen checks.
    /// </summary>
    public static readonly Seq<CheckType> VersionThreeAvailableChecks = Seq(
        CheckTypes.HyphenationSpaces,
        CheckTypes.HyphenationWords,
        CheckTypes.EnDashHyphens,
        CheckTypes.EnDashSpaces,
        CheckTypes.PreferredSpelling,
        CheckTypes.IntlSpelling,
        CheckTypes.Accents,
        CheckTypes.NumCharacters,
        CheckTypes.CommonTypos,
        CheckTypes.WarningWords,
        CheckTypes.Contractions,
        CheckTypes.CompoundWords,
        CheckTypes.BulletPuncWithinAList,
        CheckTypes.PuncWithinANoList,
        CheckTypes.BulletCapWithinAList,
        CheckTypes.CapWithinANoList);

    /// <summary>
    /// Adds seven abbreviation checks between CompoundWords and the list checks, for twenty-three
    /// in all.
    /// </summary>
    public static readonly Seq<CheckType> VersionFourAvailableChecks = Seq(
        CheckTypes.HyphenationSpaces,
        CheckTypes.HyphenationWords,
        CheckTypes.EnDashHyphens,
        CheckTypes.EnDashSpaces,
        CheckTypes.PreferredSpelling,
        CheckTypes.IntlSpelling,
        CheckTypes.Accents,
        CheckTypes.NumCharacters,
        CheckTypes.CommonTypos,
        CheckTypes.WarningWords,
        CheckTypes.Contractions,
        CheckTypes.CompoundWords,
        CheckTypes.AbbrevInTwoForms,
        CheckTypes.AbbrevWithTwoDefinitions,
        CheckTypes.AbbrevUsedBeforeDefinition,
        CheckTypes.AbbrevDefinedTwice,
        CheckTypes.AbbrevWithoutDefinitions,
        CheckTypes.AbbrevNotUsed,
        CheckTypes.AbbrevUsedOnlyOnce,
        CheckTypes.BulletPuncWithinAList,
        CheckTypes.PuncWithinANoList,
        CheckTypes.BulletCapWithinAList,
        CheckTypes.CapWithinANoList);

    /// <summary>
    /// Adds the ellipsis check after CompoundWords, for twenty-four in all. It is taken from
    /// Ellipses.CheckType rather than from CheckTypes like every other entry.
    /// </summary>
    public static readonly Seq<CheckType> VersionFiveAvailableChecks = Seq(
        CheckTypes.HyphenationSpaces,
        CheckTypes.HyphenationWords,
        CheckTypes.EnDashHyphens,
        CheckTypes.EnDashSpaces,
        CheckTypes.PreferredSpelling,
        CheckTypes.IntlSpelling,
        CheckTypes.Accents,
        CheckTypes.NumCharacters,
        CheckTypes.CommonTypos,
        CheckTypes.WarningWords,
        CheckTypes.Contractions,
        CheckTypes.CompoundWords,
        Ellipses.CheckType,
        CheckTypes.AbbrevInTwoForms,
        CheckTypes.AbbrevWithTwoDefinitions,
        CheckTypes.AbbrevUsedBeforeDefinition,
        CheckTypes.AbbrevDefinedTwice,
        CheckTypes.AbbrevWithoutDefinitions,
        CheckTypes.AbbrevNotUsed,
        CheckTypes.AbbrevUsedOnlyOnce,
        CheckTypes.BulletPuncWithinAList,
        CheckTypes.PuncWithinANoList,
        CheckTypes.BulletCapWithinAList,
        CheckTypes.CapWithinANoList);

}
