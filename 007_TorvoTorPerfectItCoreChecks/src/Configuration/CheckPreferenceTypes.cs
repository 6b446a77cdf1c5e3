/*
 * Builds fixed menus of choices for each style check. Each menu is an immutable LanguageExt Lst of
 * CheckPreferenceType entries, and each entry pairs an integer key with a display string taken
 * from CheckResource. Every list except one is written out by hand. The partner list is generated
 * from the StyleLocks enum, with the number itself as its text. All lists live in private static
 * readonly fields, filled once when the runtime first initializes the class. The public properties
 * at the end hand back those same instances, so callers need no setup and no particular call
 * order.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Licensing.DataTypes;
#region Using Directives
using System;
using System.Linq;
using LanguageExt;
using LanguageExt.ClassInstances;
using Pred = LanguageExt.ClassInstances.Pred;
using static LanguageExt.List;
using static LanguageExt.Prelude;

#endregion Using Directives

namespace TorvoTor.PerfectIt.Core.Checks.Configuration
{
    /// <summary>
    /// Defines the check preferences selector for this check.
    /// </summary>
    public static class CheckPreferenceTypes
    {

        /// <summary>
        /// The keys here are not contiguous: 0, 2, 7, 9 and 11. A key therefore cannot be used as a
        /// list index. For example, position 2 holds key 7, position 4 holds key 11, and reading
        /// index 7 would run past the five entries. Every key is wrapped through the NumType
        /// constructor with Pred.True, which accepts any int. Nothing in this class rejects a
        /// negative key or a key repeated within one list.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> bulletAndListPunctuationStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.BulletAndListStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(2),
                     CheckResource.BulletAndListStylePreferencesSelector_BulletPunctuation),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(7),
                     CheckResource.BulletAndListStylePreferencesSelector_BulletPunctuation_FullStops),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(9),
                     CheckResource.BulletAndListStylePreferencesSelector_BulletPunctuation_Semicolons),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(11),
                     CheckResource.BulletAndListStylePreferencesSelector_BulletPunctuation_FullStopsIncompleteStarTerminalOne));

        /// <summary>
        /// Keys 0, 1 and 2 sit at positions 0, 1 and 2, so here key and index coincide, unlike the
        /// punctuation list above. Key 2 exists in both bullet lists but carries a different label
        /// in each, so a key only has meaning together with the list it came from. Entry 0 uses the
        /// same BulletAndListStylePreferencesSelector_NoSyle string as the punctuation list, so
        /// editing that resource changes both menus.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> bulletAndListCapitalsStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.BulletAndListStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.BulletAndListStylePreferencesSelector_BulletCapitalisationMixedCaseSentences),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(2),
                     CheckResource.BulletAndListStylePreferencesSelector_BulletCapitaliationAllSentences));

        /// <summary>
        /// Static field initializers run in the order they are written. None of these lists reads
        /// another field, though, so moving fields around does not change any list. This one has
        /// four entries, keys 0 to 3, each equal to its position. A stored key of 2 is therefore
        /// found at index 2 and labelled with the NumberCharactersMed string.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> numberCharactersStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.NumberCharactersStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.NumberCharactersStylePreferencesSelector_NumberCharactersLow),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(2),
                     CheckResource.NumberCharactersStylePreferencesSelector_NumberCharactersMed),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(3),
                     CheckResource.NumberCharactersStylePreferencesSelector_NumberCharactersHigh));

        /// <summary>
        /// There are five entries, with keys 0 to 4 matching their positions, so Count is 5 and the
        /// highest key is 4. Lst is immutable. To add a choice you edit this List(...) call.
        /// Calling Add on the list elsewhere returns a new list and leaves this field, and every
        /// later caller of CompoundWordsStylePreferences, with the original five.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> compoundWordsStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.CompoundWordsStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.CompoundWordsStylePreferencesSelector_CompoundWordsIgnoreLocalPreferences),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(2),
                     CheckResource.CompoundWordsStylePreferencesSelector_CompoundWordsFollowLocalPreferences),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(3),
                     CheckResource.CompoundWordsStylePreferencesSelector_CompoundWordsMedium),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(4),
                     CheckResource.CompoundWordsStylePreferencesSelector_CompoundWordsHigh));

        /// <summary>
        /// A two-entry list: key 0 with the NoSyle string and key 1 with the StrictOnAbbrevations
        /// string, both from the AbbrevWithoutDefinitions resources. It is returned by
        /// AbbrevWithoutDefinitionsStylePreferences. As with every list here, the
        /// CheckPreferenceType values are built once during type initialization and then shared by
        /// all callers.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> abbrevWithoutDefinitionsStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.AbbrevWithoutDefinitionsStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.AbbrevWithoutDefinitionsStylePreferencesSelector_StrictOnAbbrevations));
        /// <summary>
        /// This list and the three below it hold the same keys, 0 and 1, and the same two
        /// AbbrevInTwoForms resource strings. Each is still built as its own Lst instance. Adding
        /// or removing an entry in one of them therefore leaves the other three as they are, while
        /// editing either resource string changes the text shown in all four.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> abbrevWithoutDefinitionsInTablesStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.AbbrevInTwoFormsStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.AbbrevInTwoFormsStylePreferencesSelector_CheckCommonAndUncommonAbbrevationsArePaired));
        /// <summary>
        /// The same content as the field above: key 0 with the AbbrevInTwoForms NoSyle string and
        /// key 1 with the CheckCommonAndUncommonAbbrevationsArePaired string. It is exposed through
        /// AbbrevWithoutDefinitionsInFigureTitlesStylePreferences. A caller holding a key of 1 gets
        /// the same label whichever of these four lists it asks.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> abbrevWithoutDefinitionsInFigureTitlesStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.AbbrevInTwoFormsStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.AbbrevInTwoFormsStylePreferencesSelector_CheckCommonAndUncommonAbbrevationsArePaired));
        /// <summary>
        /// The third of the four equal two-entry lists. It is returned by
        /// AbbrevInTwoFormsInTablesStylePreferences. Its keys are 0 and 1, each at the position of
        /// the same number.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> abbrevInTwoFormsInTablesStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.AbbrevInTwoFormsStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.AbbrevInTwoFormsStylePreferencesSelector_CheckCommonAndUncommonAbbrevationsArePaired));
        /// <summary>
        /// The last of the four equal two-entry lists. It is returned by
        /// AbbrevInTwoFormsFigureTitlesStylePreferences. Adding, say, a key 2 here would give this
        /// property three entries and leave the other three properties at two each.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> abbrevInTwoFormsFigureTitlesStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.AbbrevInTwoFormsStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.AbbrevInTwoFormsStylePreferencesSelector_CheckCommonAndUncommonAbbrevationsArePaired));
        /// <summary>
        /// Three entries, keys 0 to 2, each at its own position. Key 0 is labelled with the
        /// international-spelling NoSyle string. Keys 1 and 2 carry the two InternationalSpelling
        /// option strings. If a stored key is looked up by index, any value above 2 falls outside
        /// this list.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> internationalSpellingStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.InternationalSpellingStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.InternationalSpellingStylePreferencesSelector_RequireLocalPreferencesForMixedSpellings),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(2),
                     CheckResource.InternationalSpellingStylePreferencesSelector_WarnForMixedSpellingsInAlternativeEnglishDialects));

        /// <summary>
        /// Three entries with keys 0, 1 and 2 at matching positions. Keys 1 and 2 take their labels
        /// from the PreferredSpellingStylePreferencesSelector resources, Low and Medium. The list
        /// is exposed through PreferredSpellingStylePreferences.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> preferredSpellingStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.NumberCharactersStylePreferencesSelector_NumberCharactersHigh),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.PreferredSpellingStylePreferencesSelector_Low),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(2),
                     CheckResource.PreferredSpellingStylePreferencesSelector_Medium));

        /// <summary>
        /// Seventeen entries, keys 0 through 16, each equal to its position. Key k is found at
        /// index k and Count is 17. Keys 1 and 2 have descriptive resource names, and keys 3 to 16
        /// use resource members named only by option number. Those names say nothing about order or
        /// meaning beyond the key itself, so any new entry needs its own matching CheckResource
        /// member.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> longQuotesAndSentencesStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.LongQuotesAndSentencesStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.LongQuotesAndSentencesStylePreferencesSelector_EnableForQuotesFewerThan200NinetyPercentile),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(2),
                     CheckResource.LongQuotesAndSentencesStylePreferencesSelector_EnableForQuotesFewerThan150Seventyfifthpercentile),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(3),
                     CheckResource.LongQuotesAndSentencesStylePreferencesSelector_Option3),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(4),
                     CheckResource.LongQuotesAndSentencesStylePreferencesSelector_Option4),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(5),
                     CheckResource.LongQuotesAndSentencesStylePreferencesSelector_Option5),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(6),
                     CheckResource.LongQuotesAndSentencesStylePreferencesSelector_Option6),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(7),
                     CheckResource.LongQuotesAndSentencesStylePreferencesSelector_Option7),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(8),
                     CheckResource.LongQuotesAndSentencesStylePreferencesSelector_Option8),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(9),
                     CheckResource.LongQuotesAndSentencesStylePreferencesSelector_Option9),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(10),
                     CheckResource.LongQuotesAndSentencesStylePreferencesSelector_Option10),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(11),
                     CheckResource.LongQuotesAndSentencesStylePreferencesSelector_Option11),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(12),
                     CheckResource.LongQuotesAndSentencesStylePreferencesSelector_Option12),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(13),
                     CheckResource.LongQuotesAndSentencesStylePreferencesSelector_Option13),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(14),
                     CheckResource.LongQuotesAndSentencesStylePreferencesSelector_Option14),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(15),
                     CheckResource.LongQuotesAndSentencesStylePreferencesSelector_Option15),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(16),
                     CheckResource.LongQuotesAndSentencesStylePreferencesSelector_Option16));

        /// <summary>
        /// Six entries, keys 0 to 5 at matching positions. Key 0's
        /// ConfusedWordsStylePreferencesSelector_NoSyle string is also the label for key 0 of the
        /// on/off list and of the highlight list. Changing that one resource therefore changes the
        /// first choice in three menus. Keys 3 to 5 use option-numbered resource names.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> confusedWordsStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.ConfusedWordsStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.ConfusedWordsStylePreferencesSelector_WarningsAreFluency),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(2),
                     CheckResource.ConfusedWordsStylePreferencesSelector_WarningsArePotentialErrors),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(3),
                     CheckResource.ConfusedWordsStylePreferencesSelector_Option3),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(4),
                     CheckResource.ConfusedWordsStylePreferencesSelector_Option4),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(5),
                     CheckResource.ConfusedWordsStylePreferencesSelector_Option5));

        /// <summary>
        /// Two entries: key 0 with the ConfusedWords NoSyle string, and key 1 with
        /// OnOffStylePreferencesSelector_TurnOnThisCheck. The same turn-on string appears at key 0
        /// of the read-only list below. The same text can therefore stand for different keys in
        /// different lists, and a key must always be read against the list it was chosen from.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> onOffStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.ConfusedWordsStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.OnOffStylePreferencesSelector_TurnOnThisCheck));

        /// <summary>
        /// Two entries: key 0 with the CheckToInclude Option0 string, and key 1 with the
        /// TurnOffThisCheck string. That turn-off string sits at key 1 here, key 2 in the trinary
        /// list, key 4 in the italics and superscript lists, and key 0 in the Oxford comma list. No
        /// single key value means the same thing across all lists.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> checkToIncludeBinaryStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.CheckToIncludeStylePreferencesSelector_Option0),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.OnOffStylePreferencesSelector_TurnOffThisCheck));

        /// <summary>
        /// This starts like the binary list, with key 0 sharing its Option0 string, then inserts
        /// key 1 with its own Option1 string and moves the turn-off label to key 2. A key of 1
        /// saved against the binary list therefore shows as Option1, not as turn-off, if it is read
        /// against this list. Count here is 3.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> checkToIncludeTrinaryStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.CheckToIncludeStylePreferencesSelector_Option0),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.CheckToIncludeStylePreferencesSelector_Option1),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(2),
                     CheckResource.OnOffStylePreferencesSelector_TurnOffThisCheck));

        /// <summary>
        /// Two entries, in the opposite arrangement to the on/off list. Key 0 is labelled with the
        /// TurnOnThisCheck string, and key 1 with ReadOnlyStylePreferencesSelector_Option1. Both
        /// keys sit at the position of the same number. The list is returned by
        /// ReadOnlyStylePreferences.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> readOnlyStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.OnOffStylePreferencesSelector_TurnOnThisCheck),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.ReadOnlyStylePreferencesSelector_Option1));

        /// <summary>
        /// Eighteen entries, keys 0 through 17, each at the index of the same number, so Count is
        /// 18. Key 0 uses the shared ConfusedWords NoSyle string. Keys 1 to 17 use
        /// HighlightStylePreferencesSelector resources named by option number, each number matching
        /// the key it labels.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> highlightStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.ConfusedWordsStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.HighlightStylePreferencesSelector_Option1),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(2),
                     CheckResource.HighlightStylePreferencesSelector_Option2),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(3),
                     CheckResource.HighlightStylePreferencesSelector_Option3),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(4),
                     CheckResource.HighlightStylePreferencesSelector_Option4),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(5),
                     CheckResource.HighlightStylePreferencesSelector_Option5),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(6),
                     CheckResource.HighlightStylePreferencesSelector_Option6),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(7),
                     CheckResource.HighlightStylePreferencesSelector_Option7),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(8),
                     CheckResource.HighlightStylePreferencesSelector_Option8),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(9),
                     CheckResource.HighlightStylePreferencesSelector_Option9),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(10),
                     CheckResource.HighlightStylePreferencesSelector_Option10),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(11),
                     CheckResource.HighlightStylePreferencesSelector_Option11),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(12),
                     CheckResource.HighlightStylePreferencesSelector_Option12),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(13),
                     CheckResource.HighlightStylePreferencesSelector_Option13),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(14),
                     CheckResource.HighlightStylePreferencesSelector_Option14),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(15),
                     CheckResource.HighlightStylePreferencesSelector_Option15),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(16),
                     CheckResource.HighlightStylePreferencesSelector_Option16),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(17),
                     CheckResource.HighlightStylePreferencesSelector_Option17));

        /// <summary>
        /// Five entries, keys 0 to 4. Key 0 is the OnOff NoSyle string, keys 1 to 3 are the italics
        /// option strings, and key 4 is the shared turn-off string. The superscript list below has
        /// the same shape, differing only in the resources for keys 1 to 3.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> italicsStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.OnOffStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.ItalicsStylePreferencesSelector_Option1),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(2),
                     CheckResource.ItalicsStylePreferencesSelector_Option2),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(3),
                     CheckResource.ItalicsStylePreferencesSelector_Option3),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(4),
                     CheckResource.OnOffStylePreferencesSelector_TurnOffThisCheck));

        /// <summary>
        /// Same layout as the italics list: key 0 with OnOff NoSyle, keys 1 to 3 with the
        /// SuperscriptStylePreferencesSelector option strings, key 4 with TurnOffThisCheck. Count
        /// is 5 and each key equals its position. Editing either shared string changes both the
        /// italics and superscript menus.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> superscriptStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.OnOffStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.SuperscriptStylePreferencesSelector_Option1),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(2),
                     CheckResource.SuperscriptStylePreferencesSelector_Option2),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(3),
                     CheckResource.SuperscriptStylePreferencesSelector_Option3),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(4),
                     CheckResource.OnOffStylePreferencesSelector_TurnOffThisCheck));

        /// <summary>
        /// Three entries, keys 0 to 2 at matching positions. Here the TurnOffThisCheck string is on
        /// key 0, not on the last key as in the binary, trinary, italics and superscript lists.
        /// Keys 1 and 2 carry the two OxfordCommaStylePreferencesSelector option strings.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> oxfordCommaStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.OnOffStylePreferencesSelector_TurnOffThisCheck),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.OxfordCommaStylePreferencesSelector_Option1),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(2),
                     CheckResource.OxfordCommaStylePreferencesSelector_Option2));

        /// <summary>
        /// Five entries, keys 0 to 4, each at its own position. Key 0 uses the shared OnOff NoSyle
        /// string. Keys 1 to 4 use the CapitalisationandPunctuation resources, with ToTitleCase at
        /// 1, ToSentenceCase at 2, WarningOnly at 3 and Option4 at 4.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> capOfHeadingsStyleSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.OnOffStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.CapitalisationandPunctuationStylePreferencesSelector_ToTitleCase),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(2),
                     CheckResource.CapitalisationandPunctuationStylePreferencesSelector_ToSentenceCase),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(3),
                     CheckResource.CapitalisationandPunctuationStylePreferencesSelector_WarningOnly),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(4),
                     CheckResource.CapitalisationandPunctuationStylePreferencesSelector_Option4));

        /// <summary>
        /// Built from the StyleLocks enum instead of written out. Enum.GetValues returns a
        /// non-generic Array sorted by the unsigned magnitude of each value, Cast makes it typed,
        /// and Freeze turns it into a Lst. Map then makes one entry per value, with the number as
        /// key and its decimal text as label: a member with value 3 becomes key 3 labelled "3".
        /// Adding a StyleLocks member adds an entry here with no edit to this class.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> partnerStyleSelector = Enum
                    .GetValues(typeof(StyleLocks))
                    .Cast<StyleLocks>()
                    .Freeze()
                    .Map(i => CheckPreferenceType.New(
                                NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke((int)i),
                                ((int)i).ToString()));

        /// <summary>
        /// Forty-one entries, keys 0 through 40, each equal to its position, so key k is at index k
        /// and Count is 41. Keys 1 to 4 have descriptive resource names. Keys 5 to 40 use
        /// DateFormatStylePreferencesSelector resources named by the same option number. A new key
        /// 41 would need both a new entry here and a new resource member.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> dateFormatPreferencesSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.DateFormatStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.DateFormatStylePreferencesSelector_SpellOutMonth),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(2),
                     CheckResource.DateFormatStylePreferencesSelector_AbbreviateMonth),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(3),
                     CheckResource.DateFormatStylePreferencesSelector_MonthOneTwoDigitDayFourDigitYear),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(4),
                     CheckResource.DateFormatStylePreferencesSelector_FourDigitYear),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(5),
                     CheckResource.DateFormatStylePreferencesSelector_Option5),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(6),
                     CheckResource.DateFormatStylePreferencesSelector_Option6),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(7),
                     CheckResource.DateFormatStylePreferencesSelector_Option7),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(8),
                     CheckResource.DateFormatStylePreferencesSelector_Option8),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(9),
                     CheckResource.DateFormatStylePreferencesSelector_Option9),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(10),
                     CheckResource.DateFormatStylePreferencesSelector_Option10),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(11),
                     CheckResource.DateFormatStylePreferencesSelector_Option11),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(12),
                     CheckResource.DateFormatStylePreferencesSelector_Option12),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(13),
                     CheckResource.DateFormatStylePreferencesSelector_Option13),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(14),
                     CheckResource.DateFormatStylePreferencesSelector_Option14),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(15),
                     CheckResource.DateFormatStylePreferencesSelector_Option15),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(16),
                     CheckResource.DateFormatStylePreferencesSelector_Option16),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(17),
                     CheckResource.DateFormatStylePreferencesSelector_Option17),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(18),
                     CheckResource.DateFormatStylePreferencesSelector_Option18),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(19),
                     CheckResource.DateFormatStylePreferencesSelector_Option19),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(20),
                     CheckResource.DateFormatStylePreferencesSelector_Option20),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(21),
                     CheckResource.DateFormatStylePreferencesSelector_Option21),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(22),
                     CheckResource.DateFormatStylePreferencesSelector_Option22),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(23),
                     CheckResource.DateFormatStylePreferencesSelector_Option23),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(24),
                     CheckResource.DateFormatStylePreferencesSelector_Option24),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(25),
                     CheckResource.DateFormatStylePreferencesSelector_Option25),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(26),
                     CheckResource.DateFormatStylePreferencesSelector_Option26),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(27),
                     CheckResource.DateFormatStylePreferencesSelector_Option27),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(28),
                     CheckResource.DateFormatStylePreferencesSelector_Option28),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(29),
                     CheckResource.DateFormatStylePreferencesSelector_Option29),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(30),
                     CheckResource.DateFormatStylePreferencesSelector_Option30),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(31),
                     CheckResource.DateFormatStylePreferencesSelector_Option31),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(32),
                     CheckResource.DateFormatStylePreferencesSelector_Option32),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(33),
                     CheckResource.DateFormatStylePreferencesSelector_Option33),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(34),
                     CheckResource.DateFormatStylePreferencesSelector_Option34),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(35),
                     CheckResource.DateFormatStylePreferencesSelector_Option35),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(36),
                     CheckResource.DateFormatStylePreferencesSelector_Option36),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(37),
                     CheckResource.DateFormatStylePreferencesSelector_Option37),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(38),
                     CheckResource.DateFormatStylePreferencesSelector_Option38),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(39),
                     CheckResource.DateFormatStylePreferencesSelector_Option39),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(40),
                     CheckResource.DateFormatStylePreferencesSelector_Option40));

        /// <summary>
        /// Three entries, keys 0 to 2 at matching positions. Key 0 is the ellipses NoSyle string,
        /// and keys 1 and 2 carry the SpacedDotsAndGraphical and NotSpacedDotsAndGraphical strings.
        /// The list is returned by EllipsesPreferences, the last of the public properties below.
        /// Like the other properties, EllipsesPreferences simply returns this field every time it
        /// is read.
        /// </summary>
        private static readonly Lst<CheckPreferenceType> ellipsesPreferencesSelector = List(
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(0),
                     CheckResource.EllipsesStylePreferencesSelector_NoSyle),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(1),
                     CheckResource.EllipsesStylePreferencesSelector_SpacedDotsAndGraphical),
                 CheckPreferenceType.New(
                     NumType<CheckPreferenceTypeKey, TInt, int, Pred.True<int>>.New.Invoke(2),
                     CheckResource.EllipsesStylePreferencesSelector_NotSpacedDotsAndGraphical));

        /// <summary>
        /// Check preferences for the bullet and list punctuation check.
        /// </summary>
        public static Lst<CheckPreferenceType> BulletAndListPunctuationStylePreferences => bulletAndListPunctuationStyleSelector;

        /// <summary>
        /// Check preferences for the bullet and list capitals check.
        /// </summary>
        public static Lst<CheckPreferenceType> BulletAndListCapitalsStylePreferences => bulletAndListCapitalsStyleSelector;
        /// <summary>
        /// Check preferences for the number characters check.
        /// </summary>
        public static Lst<CheckPreferenceType> NumberCharactersStylePreferences => numberCharactersStyleSelector;
        /// <summary>
        /// Check preferences for the compound words check.
        /// </summary>
        public static Lst<CheckPreferenceType> CompoundWordsStylePreferences => compoundWordsStyleSelector;
        /// <summary>
        /// Check preferences for the abbrev without definitions check.
        /// </summary>
        public static Lst<CheckPreferenceType> AbbrevWithoutDefinitionsStylePreferences => abbrevWithoutDefinitionsStyleSelector;
        /// <summary>
        /// Check preferences for the abbrev without definitions in tables check.
        /// </summary>
        public static Lst<CheckPreferenceType> AbbrevWithoutDefinitionsInTablesStylePreferences => abbrevWithoutDefinitionsInTablesStyleSelector;
        /// <summary>
        /// Check preferences for the abbrev without definitions in figure titles check.
        /// </summary>
        public static Lst<CheckPreferenceType> AbbrevWithoutDefinitionsInFigureTitlesStylePreferences => abbrevWithoutDefinitionsInFigureTitlesStyleSelector;
        /// <summary>
        /// Check preferences for the abbrev in two forms check.
        /// </summary>
        public static Lst<CheckPreferenceType> AbbrevInTwoFormsInTablesStylePreferences => abbrevInTwoFormsInTablesStyleSelector;
        /// <summary>
        /// Check preferences for the abbrev in two forms in figure titles check.
        /// </summary>
        public static Lst<CheckPreferenceType> AbbrevInTwoFormsFigureTitlesStylePreferences => abbrevInTwoFormsFigureTitlesStyleSelector;
        /// <summary>
        /// Check preferences for the international spelling check.
        /// </summary>
        public static Lst<CheckPreferenceType> InternationalSpellingStylePreferences => internationalSpellingStyleSelector;
        /// <summary>
        /// Check preferences for the preferred spelling check.
        /// </summary>
        public static Lst<CheckPreferenceType> PreferredSpellingStylePreferences => preferredSpellingStyleSelector;
        /// <summary>
        /// Check preferences for the long quotes and sentences.
        /// </summary>
        public static Lst<CheckPreferenceType> LongQuotesAndSentencesStylePreferences => longQuotesAndSentencesStyleSelector;
        /// <summary>
        /// Check preferences for the confused words.
        /// </summary>
        public static Lst<CheckPreferenceType> ConfusedWordsStylePreferences => confusedWordsStyleSelector;
        /// <summary>
        /// Check preferences for ON/OFF checks.
        /// </summary>
        public static Lst<CheckPreferenceType> OnOffStylePreferences => onOffStyleSelector;
        /// <summary>
        /// Check preferences for binary checks.
        /// </summary>
        public static Lst<CheckPreferenceType> CheckToIncludeBinaryStylePreferences => checkToIncludeBinaryStyleSelector;
        /// <summary>
        /// Check preferences for trinary checks.
        /// </summary>
        public static Lst<CheckPreferenceType> CheckToIncludeTrinaryStylePreferences => checkToIncludeTrinaryStyleSelector;
        /// <summary>
        /// Check preferences for read only.
        /// </summary>
        public static Lst<CheckPreferenceType> ReadOnlyStylePreferences => readOnlyStyleSelector;
        /// <summary>
        /// Check preferences for highlight.
        /// </summary>
        public static Lst<CheckPreferenceType> HighlightStylePreferences => highlightStyleSelector;
        /// <summary>
        /// Check preferences for italics.
        /// </summary>
        public static Lst<CheckPreferenceType> ItalicsStylePreferences => italicsStyleSelector;
        /// <summary>
        /// Check preferences for superscript.
        /// </summary>
        public static Lst<CheckPreferenceType> SuperscriptStylePreferences => superscriptStyleSelector;
        /// <summary>
        /// Check preferences for the Oxford comma.
        /// </summary>
        public static Lst<CheckPreferenceType> OxfordCommaStylePreferences => oxfordCommaStyleSelector;
        /// <summary>
        /// Check preferences for Cap of Headings.
        /// </summary>
        public static Lst<CheckPreferenceType> CapOfHeadingsStylePreferences => capOfHeadingsStyleSelector;
        /// <summary>
        /// Check preferences for partner styles.
        /// </summary>
        public static Lst<CheckPreferenceType> PartnerStylePreferences => partnerStyleSelector;
        /// <summary>
        /// Check preferences for Date formats.
        /// </summary>
        public static Lst<CheckPreferenceType> DateFormatPreferences => dateFormatPreferencesSelector;
        /// <summary>
        /// Check preferences for Ellipses formats.
        /// </summary>
        public static Lst<CheckPreferenceType> EllipsesPreferences => ellipsesPreferencesSelector;
    }
}
