/*
 * Builds fixed catalogues of check options, one per kind of check. Each option pairs a key, a name
 * string and the list of preference types it accepts. Most catalogues are static readonly lists
 * written out entry by entry and created once when the class is first used. Getter properties hand
 * out those lists, and because Lst is immutable, callers share them without being able to change
 * them. The legacy style-point catalogue is generated from StyleObject instead, with each option's
 * preferences parsed from a pipe-separated string. Global settings take their keys from
 * GlobalSettingsKeys rather than from numbers written in place.
 */
using System;
using System.Collections.Generic;
using TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.ChecksHelpers.Objects;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Checks.Configuration
{
  /// <summary>
  /// The class holds no mutable state, and every list is built by its static initializer in field
  /// order. If any entry fails to construct, the language wraps that failure in a
  /// TypeInitializationException. That exception is raised on the first use of any member, and
  /// every later use of the class fails as well.
  /// </summary>
  public static class CheckOptionTypes
  {
    #region None

    /// <summary>
    /// Returns the library's shared empty list, for checks that offer no options. Callers can test
    /// its count instead of testing for null.
    /// </summary>
    public static Lst<CheckOptionType> None
    {
      get { return Lst<CheckOptionType>.Empty; }
    }

    #endregion

    #region Bullets and Lists style points

    /// <summary>
    /// Prelude's List(...) builds an immutable Lst in argument order. The keys are literal numbers
    /// starting at 0, so the same key values appear again in every other group. A key therefore
    /// identifies an option only together with the list it came from. All three entries accept the
    /// same preference list.
    /// </summary>
    private static readonly Lst<CheckOptionType> _bulletAndListPunctuationStyleOptions =
      List(
          new CheckOptionType(CheckOptionTypeKey.New(0), "NoBulletOrListPunct", CheckPreferenceTypes.BulletAndListPunctuationStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(1), "BulletsAndListPunct", CheckPreferenceTypes.BulletAndListPunctuationStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(2), "BulletsAndListPunctUpperMain", CheckPreferenceTypes.BulletAndListPunctuationStylePreferences)
      );

    /// <summary>
    /// Each call returns the same list instance that was built at type initialization.
    /// </summary>
    public static Lst<CheckOptionType> BulletAndListPunctuationStyleOptions
    {
      get { return _bulletAndListPunctuationStyleOptions; }
    }

    /// <summary>
    /// Follows the same pattern as the punctuation group: keys 0 to 2, with one shared preference
    /// list. The keys are written by hand, so reordering entries keeps each entry's number, and a
    /// new entry needs the next unused number.
    /// </summary>
    private static readonly Lst<CheckOptionType> _bulletAndListCapitalsStyleOptions =
      List(
          new CheckOptionType(CheckOptionTypeKey.New(0), "NoBulletsAndListCase", CheckPreferenceTypes.BulletAndListCapitalsStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(1), "BulletsAndListCapsFirstEach", CheckPreferenceTypes.BulletAndListCapitalsStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(2), "PrimaryBulletAndListCase", CheckPreferenceTypes.BulletAndListCapitalsStylePreferences)
      );

    public static Lst<CheckOptionType> BulletAndListCapitalsStyleOptions
    {
      get { return _bulletAndListCapitalsStyleOptions; }
    }

    /// <summary>
    /// Six options with keys 0 to 5, all sharing the number-characters preference list.
    /// </summary>
    private static readonly Lst<CheckOptionType> _numberCharactersStyleOptions =
      List(
          new CheckOptionType(CheckOptionTypeKey.New(0), "NoWordNumDegreeC", CheckPreferenceTypes.NumberCharactersStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(1), "WordNumDegreeArial", CheckPreferenceTypes.NumberCharactersStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(2), "WordNumDegreeNoArial", CheckPreferenceTypes.NumberCharactersStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(3), "WordNumDegreeTNR", CheckPreferenceTypes.NumberCharactersStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(4), "WordNumDegreeSup", CheckPreferenceTypes.NumberCharactersStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(5), "WordNumDegreeLit", CheckPreferenceTypes.NumberCharactersStylePreferences)
      );

    public static Lst<CheckOptionType> NumberCharactersStyleOptions
    {
      get { return _numberCharactersStyleOptions; }
    }

    /// <summary>
    /// The largest of the bullet and heading groups, with nine options keyed 0 to 8. The key order
    /// matches the declaration order, so index 4 in the list and key 4 both refer to the same
    /// entry.
    /// </summary>
    private static readonly Lst<CheckOptionType> _capOfHeadingsStyleOptions =
      List(
          new CheckOptionType(CheckOptionTypeKey.New(0), "WordsInHeadingsTitlesCase", CheckPreferenceTypes.CapOfHeadingsStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(1), "SentenceCapFollowingColons", CheckPreferenceTypes.CapOfHeadingsStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(2), "SentenceCapFollowingSentences", CheckPreferenceTypes.CapOfHeadingsStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(3), "SentenceCapFollowingPuncOther", CheckPreferenceTypes.CapOfHeadingsStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(4), "WordsInHeadingsTitlesCaseOnlyIE", CheckPreferenceTypes.CapOfHeadingsStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(5), "FollowingColon", CheckPreferenceTypes.CapOfHeadingsStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(6), "FollowingSentences", CheckPreferenceTypes.CapOfHeadingsStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(7), "FollowingPuncOther", CheckPreferenceTypes.CapOfHeadingsStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(8), "HeadingsChapterCrossRefCap", CheckPreferenceTypes.CapOfHeadingsStylePreferences)
      );

    public static Lst<CheckOptionType> CapOfHeadingsStyleOptions
    {
      get { return _capOfHeadingsStyleOptions; }
    }

    #endregion

    #region General checks style points

    /// <summary>
    /// Three options keyed 0 to 2 that share the compound-words preference list.
    /// </summary>
    private static readonly Lst<CheckOptionType> _compoundWordsStyleOptions =
      List(
          new CheckOptionType(CheckOptionTypeKey.New(0), "FlagCompoundNoShow", CheckPreferenceTypes.CompoundWordsStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(1), "HeadingsTitlesColonsFlagCompound", CheckPreferenceTypes.CompoundWordsStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(2), "AlphaListsFlagCompound", CheckPreferenceTypes.CompoundWordsStylePreferences)
      );

    public static Lst<CheckOptionType> CompoundWordsStyleOptions
    {
      get { return _compoundWordsStyleOptions; }
    }

    /// <summary>
    /// Two options, keyed 0 and 1.
    /// </summary>
    private static readonly Lst<CheckOptionType> _internationalSpellingStyleOptions =
      List(
          new CheckOptionType(CheckOptionTypeKey.New(0), "WordsInSentencesOnlyIE", CheckPreferenceTypes.InternationalSpellingStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(1), "SentencesAndHeadingsTitles", CheckPreferenceTypes.InternationalSpellingStylePreferences)
      );

    public static Lst<CheckOptionType> InternationalSpellingStyleOptions
    {
      get { return _internationalSpellingStyleOptions; }
    }

    /// <summary>
    /// A single-entry group, so its only key is 0.
    /// </summary>
    private static readonly Lst<CheckOptionType> _preferredSpellingStyleOptions =
      List(
          new CheckOptionType(CheckOptionTypeKey.New(0), "FlagPreferredSpelling", CheckPreferenceTypes.PreferredSpellingStylePreferences)
      );

    public static Lst<CheckOptionType> PreferredSpellingStyleOptions
    {
      get { return _preferredSpellingStyleOptions; }
    }

    #endregion

    #region Unspecified style points

    /// <summary>
    /// A single option keyed 0, tied to the confused-words preference list.
    /// </summary>
    private static readonly Lst<CheckOptionType> _confusedWordsStyleOptions =
      List(
          new CheckOptionType(CheckOptionTypeKey.New(0), "FlagConfusedWords", CheckPreferenceTypes.ConfusedWordsStylePreferences)
      );

    public static Lst<CheckOptionType> ConfusedWordsStyleOptions
    {
      get { return _confusedWordsStyleOptions; }
    }

    #endregion

    #region Quotes style points

    /// <summary>
    /// Unlike the groups above, each entry here carries its own preference list: plain
    /// abbreviations, abbreviations in tables, and abbreviations in figure titles.
    /// </summary>
    private static readonly Lst<CheckOptionType> _abbrevWithoutDefinitionsStyleOptions =
      List(
          new CheckOptionType(CheckOptionTypeKey.New(0), "AbbrevWithoutDefinitions", CheckPreferenceTypes.AbbrevWithoutDefinitionsStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(1), "AbbrevWithoutDefinitionsInTables", CheckPreferenceTypes.AbbrevWithoutDefinitionsInTablesStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(2), "AbbrevWithoutDefinitionsInFigureTitles", CheckPreferenceTypes.AbbrevWithoutDefinitionsInFigureTitlesStylePreferences)
      );

    public static Lst<CheckOptionType> AbbrevWithoutDefinitionsStyleOptions
    {
      get { return _abbrevWithoutDefinitionsStyleOptions; }
    }

    /// <summary>
    /// The name strings match entries 1 and 2 of the previous group, but here they are keyed 0 and
    /// 1 and paired with the two-forms preference lists. A name alone therefore does not pick out
    /// one entry across groups.
    /// </summary>
    private static readonly Lst<CheckOptionType> _abbrevInTwoFormsInTablesStyleOptions =
      List(
          new CheckOptionType(CheckOptionTypeKey.New(0), "AbbrevWithoutDefinitionsInTables", CheckPreferenceTypes.AbbrevInTwoFormsInTablesStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(1), "AbbrevWithoutDefinitionsInFigureTitles", CheckPreferenceTypes.AbbrevInTwoFormsFigureTitlesStylePreferences)
      );

    /// <summary>
    /// Exposes the two-forms list that is built in the field above.
    /// </summary>
    public static Lst<CheckOptionType> AbbrevInTwoFormsStyleOptions
    {
      get { return _abbrevInTwoFormsInTablesStyleOptions; }
    }

    /// <summary>
    /// Shares its preference list with the long-quotes group below, so any change to that shared
    /// list affects both checks.
    /// </summary>
    private static readonly Lst<CheckOptionType> _longSentencesStyleOptions =
      List(
          new CheckOptionType(CheckOptionTypeKey.New(0), "FlagLongSenLen", CheckPreferenceTypes.LongQuotesAndSentencesStylePreferences)
      );

    public static Lst<CheckOptionType> LongSentencesStyleOptions
    {
      get { return _longSentencesStyleOptions; }
    }

    /// <summary>
    /// Five options keyed 0 to 4, all using the same long-quotes-and-sentences preference list as
    /// the long-sentences group.
    /// </summary>
    private static readonly Lst<CheckOptionType> _longQuotesStyleOptions =
      List(
          new CheckOptionType(CheckOptionTypeKey.New(0), "FlaglongQuote", CheckPreferenceTypes.LongQuotesAndSentencesStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(1), "FlaglongQuoteLenType", CheckPreferenceTypes.LongQuotesAndSentencesStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(2), "FlaglongQuoteAdv", CheckPreferenceTypes.LongQuotesAndSentencesStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(3), "FlagItalLongQuote", CheckPreferenceTypes.LongQuotesAndSentencesStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(4), "FlagItalLongQuoteAdv", CheckPreferenceTypes.LongQuotesAndSentencesStylePreferences)
      );

    public static Lst<CheckOptionType> LongQuotesStyleOptions
    {
      get { return _longQuotesStyleOptions; }
    }

    /// <summary>
    /// A single option keyed 0.
    /// </summary>
    private static readonly Lst<CheckOptionType> _oxfordCommaStyleOptions =
      List(
          new CheckOptionType(CheckOptionTypeKey.New(0), "FlagOxfordCommaInLists", CheckPreferenceTypes.OxfordCommaStylePreferences)
      );

    public static Lst<CheckOptionType> OxfordCommaStyleOptions
    {
      get { return _oxfordCommaStyleOptions; }
    }

    /// <summary>
    /// A single option keyed 0, tied to the ellipses preference list.
    /// </summary>
    private static readonly Lst<CheckOptionType> _ellipsesStyleOptions =
      List(
          new CheckOptionType(CheckOptionTypeKey.New(0), "EllipsesInUse", CheckPreferenceTypes.EllipsesPreferences)
      );

    public static Lst<CheckOptionType> EllipsesStyleOptions
    {
      get { return _ellipsesStyleOptions; }
    }

    #endregion

    #region Cleanup style options

    /// <summary>
    /// There are 32 options with keys 0 to 31. Every entry up to key 30 uses the on/off preference
    /// list. The last entry, key 31, is the only one that uses the highlight preference list
    /// instead.
    /// </summary>
    private static readonly Lst<CheckOptionType> _cleanupStyleOptions =
      List(
          new CheckOptionType(CheckOptionTypeKey.New(0), "DisplayFootnoteReferenceMarks", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(1), "DisplayEndnoteReferenceMarks", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(2), "DisplayCrossReferences", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(3), "DisplayHiddenText", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(4), "DisplayKeepWithNext", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(5), "DisplayKeepLinesTogether", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(6), "DisplaySuppressLineNumbers", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(7), "DisplayNoProofing", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(8), "DisplayPositionCheck", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(9), "DisplayLanguageCheck", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(10), "DisplaySpecialIndents", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(11), "DisplayHeaderTables", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(12), "DisplayHeadingTableFirstCell", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(13), "DisplayTableSomeCentered", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(14), "DisplayParaRunsNoStyle", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(15), "FlagExcludedParaRunsNoStyle", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(16), "DisplayDirectFormattingOfCommentAnchors", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(17), "DisplayAllCapRuns", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(18), "DisplayDateFormat", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(19), "DisplayDateFormatFirstOccurrence", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(20), "DisplayDateFormatNumerical", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(21), "DisplayVariantSpellings", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(22), "DisplayUnexpectedSubscriptSuperscript", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(23), "DisplayUnexpectedHyperlink", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(24), "DisplayNoFillerWords", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(25), "DisplayContractionUsage", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(26), "DisplayUnderlineUsage", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(27), "DisplayRedundantPhrases", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(28), "DisplaySpaceMultiStrings", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(29), "DisplayDoubleBlankRegex", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(30), "DisplayStyleDifference", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(CheckOptionTypeKey.New(31), "ReplacementsToShow", CheckPreferenceTypes.HighlightStylePreferences)
      );

    /// <summary>
    /// Returns the shared cleanup list built once in the field above.
    /// </summary>
    public static Lst<CheckOptionType> CleanupStyleOptions
    {
      get { return _cleanupStyleOptions; }
    }

    #endregion

    #region Legacy style points

    /// <summary>
    /// Generated rather than written out. Map passes each style point name together with its
    /// zero-based position, and that position becomes the key. For example, the third name returned
    /// by StylePointNames gets key 2. Its preferences are then looked up for the StyleTypes member
    /// whose value is 2. Changing the order of StylePointNames therefore changes both the keys and
    /// the preferences each name receives.
    /// </summary>
    private static readonly Lst<CheckOptionType> _stylePointsStyleOptions =
      new Lst<CheckOptionType>(
        new Legacy.PerfectItTests.ChecksHelpers.Objects.StyleObject().StylePointNames()
          .Map((i, s) =>
          {
            // The key is built once and used both for the option and for the preference lookup, so
            // the two always refer to the same position.
            var key = CheckOptionTypeKey.New(i);
            // The name comes straight from StylePointNames, and the preferences come from the
            // helper below.
            return new CheckOptionType(key, s, StyleTypePreferences(key));
          })
      );

    /// <summary>
    /// Converts the key to int and then to StyleTypes, so key i selects the StyleTypes member with
    /// numeric value i. It creates a new StyleObject on every call, which means one per style point
    /// during initialization. The returned string is split on '|', and each segment becomes one
    /// preference keyed by its position. For example, a three-segment string yields preferences
    /// keyed 0, 1 and 2, in segment order.
    /// </summary>
    private static Lst<CheckPreferenceType> StyleTypePreferences(CheckOptionTypeKey i)
    {
      return new Lst<CheckPreferenceType>(
        new StyleObject()
          .StyleTypePreferences((StyleTypes)(int)i)
          .Split('|')
          .Map((index, s) =>
            new CheckPreferenceType(
              CheckPreferenceTypeKey.New(index)
              , s
            )
          )
      );
    }

    /// <summary>
    /// Returns the generated legacy list. Its length equals the number of names from
    /// StylePointNames at initialization time.
    /// </summary>
    public static Lst<CheckOptionType> StylePointsStyleOptions
    {
      get { return _stylePointsStyleOptions; }
    }

    #endregion

    #region GlobalSettings style options

    /// <summary>
    /// There are 23 settings, each keyed by a GlobalSettingsKeys value rather than a literal
    /// number, and their names start with an underscore. Three settings take an empty preference
    /// list: the section to check, the section to exclude, and the detailed-explanation CSS. Style
    /// editing uses the read-only preference list and the partner style uses its own list; all the
    /// others use the on/off list.
    /// </summary>
    private static readonly Lst<CheckOptionType> _globalSettingsStyleOptions =
      List(
          new CheckOptionType(GlobalSettingsKeys.IgnoreReferences, "_ignoreReferences", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.IgnoreItalics, "_ignoreItalics", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.CheckFootnotes, "_checkFootnotes", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.CheckSectionsWithNoProofing, "_checkSectionsWithNoProofing", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.StraightDoubleQuotes, "_straightDoubleQuotes", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.StraightSingleQuotes, "_straightSingleQuotes", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.Guillemet, "_guillemet", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.SmartDoubleQuotes, "_smartDoubleQuotes", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.SmartSingleQuotes, "_smartSingleQuotes", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.Parentheses, "_parenthesesTag", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.Brackets, "_brackets", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.CurlyBraces, "_curlyBraces", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.BodyText, "_bodyText", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.TextOutsideOfBrackets, "_textOutsideOfBrackets", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.SectionToCheck, "_sectionToCheck", Lst<CheckPreferenceType>.Empty)
        , new CheckOptionType(GlobalSettingsKeys.SectionToExclude, "_sectionToExclude", Lst<CheckPreferenceType>.Empty)
        , new CheckOptionType(GlobalSettingsKeys.AllowStyleEditing, "_allowStyleEditing", CheckPreferenceTypes.ReadOnlyStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.HiddenStyle, "_hiddenStyle", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.PartnerStyle, "_partnerStyle", CheckPreferenceTypes.PartnerStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.DetailedExplanationCSS, "_detailedExplanationCSS", Lst<CheckPreferenceType>.Empty)
        , new CheckOptionType(GlobalSettingsKeys.IgnoreTables, "_ignoreTables", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.IgnoreTableBoxFigureTitles, "_ignoreTableBoxFigureTitles", CheckPreferenceTypes.OnOffStylePreferences)
        , new CheckOptionType(GlobalSettingsKeys.IgnoreAbstracts, "_ignoreAbstracts", CheckPreferenceTypes.OnOffStylePreferences)
      );

    /// <summary>
    /// Returns the shared global-settings list. Entries appear in declaration order, not in key
    /// order.
    /// </summary>
    public static Lst<CheckOptionType> GlobalSettingsStyleOptions
    {
      get { return _globalSettingsStyleOptions; }
    }

    #endregion

    #region DateFormat style options

    /// <summary>
    /// A single option keyed 0 that carries the date-format preference list.
    /// </summary>
    private static readonly Lst<CheckOptionType> _dateFormatOptions =
      List(
          new CheckOptionType(CheckOptionTypeKey.New(0), "Dateformat_dateFormatKey", CheckPreferenceTypes.DateFormatPreferences)
      );

    /// <summary>
    /// Returns the one-entry date-format list built above.
    /// </summary>
    public static Lst<CheckOptionType> DateFormatOptions
    {
      get { return _dateFormatOptions; }
    }

    #endregion

  }
}
