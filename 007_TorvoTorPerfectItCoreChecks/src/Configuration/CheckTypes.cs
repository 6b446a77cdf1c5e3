/*
 * Defines every built-in check as a static property that builds its CheckType on the first read,
 * keeps it in a private static field and returns that same object on every later read. All reads
 * each of those properties plus Ellipses.CheckType, appends whatever list is stored in
 * CustomChecks and sorts the result by Order into a new Lst on each call. GetById and
 * GetByDisplayName both search that list, so their answers depend on what CustomChecks holds when
 * they run. The exception is eight lowered display names that GetByDisplayName answers directly
 * from their properties. The properties at the end hand out CheckType.Empty and are not part of
 * All.
 */
using System;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Checks.Configuration
{
	/// <summary>
	/// Static only, so each cached instance lives as long as the type and is shared by every
	/// caller. No member here resets a backing field once it has been set, so a built-in keeps the
	/// values it was first built with.
	/// </summary>
	public static class CheckTypes
	{
		#region Logging


		/// <summary>
		/// Logger named after this class, created when the type is first initialised rather than on
		/// first use of any check.
		/// </summary>
		private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(CheckTypes));


		#endregion
		#region Member Fields


		/// <summary>
		/// Backing store for the property of the same name below. It is null until that property is
		/// first read and afterwards holds the one instance the property built. Every field from
		/// here down to cleanup follows this rule and is assigned nowhere else.
		/// </summary>
		private static CheckType hyphenationSpaces;
		private static CheckType hyphenationWords;
		private static CheckType enDashHyphens;
		private static CheckType enDashSpaces;
		private static CheckType emDash;
		private static CheckType confusedWords;
		private static CheckType wildcards;
		private static CheckType preferredSpelling;
		private static CheckType intlSpelling;
		private static CheckType languageTool;
		private static CheckType spag;
		private static CheckType accents;
		private static CheckType numCharacters;
		private static CheckType stylePoints;
		private static CheckType isoCurrencyCodes;
		private static CheckType commonTypos;
		private static CheckType warningWords;
		private static CheckType contractions;
		private static CheckType compoundWords;
		private static CheckType italics;
		private static CheckType abbrevInTwoForms;
		private static CheckType definedPhraseInTwoForms;
		private static CheckType abbrevWithTwoDefinitions;
		private static CheckType definedPhraseWithTwoDefinitions;
		private static CheckType abbrevUsedBeforeDefinition;
		private static CheckType definedPhraseUsedBeforeDefinition;
		private static CheckType abbrevDefinedTwice;
		private static CheckType definedPhraseDefinedTwice;
		private static CheckType abbrevWithoutDefinitions;
		private static CheckType definedPhraseWithoutDefinitions;
		private static CheckType abbrevNotUsed;
		private static CheckType definedPhraseNotUsed;
		private static CheckType abbrevUsedOnlyOnce;
		private static CheckType definedPhraseUsedOnlyOnce;
		private static CheckType capOfPhrases;
		private static CheckType capOfHeadings;
		private static CheckType longQuotes;
		private static CheckType longSentences;
		private static CheckType oxfordComma;
		private static CheckType chemicalSymbols;
		private static CheckType openBrackets;
		private static CheckType superscript;
		private static CheckType bulletPuncWithinAList;
		private static CheckType puncWithinANoList;
		private static CheckType bulletCapWithinAList;
		private static CheckType capWithinANoList;
		private static CheckType tablePunc;
		private static CheckType capInTbls;
		private static CheckType tableTitlesConsistency;
		private static CheckType tableBoxFigureOrder;
		private static CheckType tableTitlesMissing;
		private static CheckType editorialComments;
		private static CheckType extraTest1;
		private static CheckType extraTest2;
		private static CheckType additionalTasks;
		private static CheckType generateAbbrevTable;
		private static CheckType autoFix;
		private static CheckType cleanup;
		/// <summary>
		/// Unlike the fields above, this one is never built here; it holds only what is assigned
		/// through CustomChecks, and All appends its contents after the built-ins.
		/// </summary>
		private static Lst<CheckType> customChecks;


		#endregion
		#region Member Properties


		/// <summary>
		/// Replaces the whole list on set rather than adding to it. Every later read of All, and
		/// through it GetById and GetByDisplayName, sees the new contents.
		/// </summary>
		public static Lst<CheckType> CustomChecks
		{
			get { return customChecks; }
			// Stores the given list as it is. Ids, orders or display names that match a built-in
			// are not rejected here; they only matter at lookup time, where the first match in
			// sorted order is returned.
			set { customChecks = value; }
		}
		/// <summary>
		/// Get all checks that are available to Perfect It.
		/// </summary>
		public static Lst<CheckType> All
		{
			get
			{
				// Reading each property here creates any built-in not yet cached, so the first
				// call to All builds all of them at once. Ellipses.CheckType sits between
				// Superscript and BulletPuncWithinAList in this sequence. LINQ's OrderBy is a
				// stable sort, so entries with equal Order keep their relative order from before
				// the sort: built-ins in the order written here, then custom checks in their list
				// order. Apply hands the sorted sequence to the Lst constructor, so each call
				// returns a new list holding the same cached objects.
				return Seq(
						HyphenationSpaces,
						HyphenationWords,
						EnDashHyphens,
						EnDashSpaces,
						EmDash,
						ConfusedWords,
						Wildcards,
						PreferredSpelling,
						IntlSpelling,
						LanguageTool,
						Spag,
						Accents,
						NumCharacters,
						StylePoints,
						IsoCurrencyCodes,
						CommonTypos,
						WarningWords,
						Contractions,
						CompoundWords,
						Italics,
						AbbrevInTwoForms,
						DefinedPhraseInTwoForms,
						AbbrevWithTwoDefinitions,
						DefinedPhraseWithTwoDefinitions,
						AbbrevUsedBeforeDefinition,
						DefinedPhraseUsedBeforeDefinition,
						AbbrevDefinedTwice,
						DefinedPhraseDefinedTwice,
						AbbrevWithoutDefinitions,
						DefinedPhraseWithoutDefinitions,
						AbbrevNotUsed,
						DefinedPhraseNotUsed,
						AbbrevUsedOnlyOnce,
						DefinedPhraseUsedOnlyOnce,
						CapOfPhrases,
						CapOfHeadings,
						LongQuotes,
						LongSentences,
						OxfordComma,
						ChemicalSymbols,
						OpenBrackets,
						Superscript,
						Ellipses.CheckType,
						BulletPuncWithinAList,
						PuncWithinANoList,
						BulletCapWithinAList,
						CapWithinANoList,
						TablePunc,
						CapInTbls,
						TableTitlesConsistency,
						TableBoxFigureOrder,
						TableTitlesMissing,
						EditorialComments,
						ExtraTest1,
						ExtraTest2,
						AdditionalTasks,
						GenerateAbbrevTable,
						AutoFix,
						Cleanup
						)
					.Concat(CustomChecks)
					.OrderBy(i => i.Order)
					.Apply(i => new Lst<CheckType>(i));
			}
		}
		/// <summary>
		/// Its third argument is 1, and the numbering rises through the properties below in the
		/// same sequence as All's list. The description passes the Tooltip text twice and then the
		/// Grammarly text twice. Three later arguments come from the hyphenation stylesheet
		/// directives (Us, Uk, Broken) and are followed by a StyleFile heading. The preferences are
		/// trinary, and the four flags are false, true, true, true.
		/// </summary>
		public static CheckType HyphenationSpaces
		{
			get
			{
				// Lazy build: the first read finds null and constructs the object, and every later
				// read skips straight to the return. The constants are therefore read once and
				// every caller shares one object. Every built-in property below repeats this null
				// test.
				if (hyphenationSpaces == null)
				{
					hyphenationSpaces = new CheckType(
						CheckBuiltInId.HyphenationSpaces,
						Option<CheckId>.None,
						1,
						CheckName.New(Constants.Checks.Name.HyphenationSpaces),
						CheckDisplayName.New(Constants.Checks.DisplayName.HyphenationSpaces),
						Constants.Checks.Help.HyphenationSpaces,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.HyphenationSpaces,
							Constants.Checks.Tooltip.HyphenationSpaces,
							Constants.Checks.Grammarly.HyphenationSpaces,
							Constants.Checks.Grammarly.HyphenationSpaces
						),
						CheckCategories.Hyphenation,
						Constants.Checks.Prereqs.HyphenationSpaces,
						Constants.StylesheetDirectives.Directives.Hyphenates.Us,
						Constants.StylesheetDirectives.Directives.Hyphenates.Uk,
						string.Empty,
						string.Empty,
						Constants.StylesheetDirectives.Directives.Hyphenates.Broken,
						Constants.StyleFile.Headings.HyphenationSpaces,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences,
						false, true, true, true);
				}
				// Returns the cached instance, which is the same reference on every call after the
				// first.
				return hyphenationSpaces;
			}
		}
		/// <summary>
		/// Built like HyphenationSpaces with third argument 2. The differences are that the
		/// fifteenth argument is a hyphenation comment label rather than the Broken directive and
		/// that the sixteenth is empty.
		/// </summary>
		public static CheckType HyphenationWords
		{
			get
			{
				if (hyphenationWords == null)
				{
					hyphenationWords = new CheckType(
						CheckBuiltInId.HyphenationWords,
						Option<CheckId>.None,
						2,
						CheckName.New(Constants.Checks.Name.HyphenationWords),
						CheckDisplayName.New(Constants.Checks.DisplayName.HyphenationWords),
						Constants.Checks.Help.HyphenationWords,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.HyphenationWords,
							Constants.Checks.Tooltip.HyphenationWords,
							Constants.Checks.Grammarly.HyphenationWords,
							Constants.Checks.Grammarly.HyphenationWords
						),
						CheckCategories.Hyphenation,
						Constants.Checks.Prereqs.HyphenationWords,
						Constants.StylesheetDirectives.Directives.Hyphenates.Us,
						Constants.StylesheetDirectives.Directives.Hyphenates.Uk,
						string.Empty,
						string.Empty,
						Constants.CategoryCommentLabels.Hyphenation.HyphenationWords,
						string.Empty,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences,
						false, true, true, true);

				}
				return hyphenationWords;
			}
		}
		/// <summary>
		/// Third argument 3. It stays in the Hyphenation category but takes the hyphen and
		/// incorrect-word comment labels where the two entries above take the Us and Uk directives.
		/// Its StyleFile heading is in the fifteenth argument, and its second flag is false where
		/// theirs is true.
		/// </summary>
		public static CheckType EnDashHyphens
		{
			get
			{
				if (enDashHyphens == null)
				{
					enDashHyphens = new CheckType(
						CheckBuiltInId.EnDashHyphens,
						Option<CheckId>.None,
						3,
						CheckName.New(Constants.Checks.Name.EnDashHyphens),
						CheckDisplayName.New(Constants.Checks.DisplayName.EnDashHyphens),
						Constants.Checks.Help.EnDashHyphens,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.EnDashHyphens,
							Constants.Checks.Tooltip.EnDashHyphens,
							Constants.Checks.Grammarly.EnDashHyphens,
							Constants.Checks.Grammarly.EnDashHyphens
						),
						CheckCategories.Hyphenation,
						Constants.Checks.Prereqs.EnDashHyphens,
						Constants.CategoryCommentLabels.Dash.Hyphen,
						Constants.CategoryCommentLabels.Spelling.BinaryIncorrectWord,
						string.Empty,
						string.Empty,
						Constants.StyleFile.Headings.EnDashHyphens,
						string.Empty,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences,
						false, false, true, true);
				}
				return enDashHyphens;
			}
		}
		/// <summary>
		/// Third argument 4. It shares every other argument with EnDashHyphens, including the
		/// prereqs constant, the labels, the option type, the preference type and the flags. It
		/// differs only in id, name, display name, help, tooltip and Grammarly texts and the
		/// StyleFile heading.
		/// </summary>
		public static CheckType EnDashSpaces
		{
			get
			{
				if (enDashSpaces == null)
				{
					enDashSpaces = new CheckType(
						CheckBuiltInId.EnDashSpaces,
						Option<CheckId>.None,
						4,
						CheckName.New(Constants.Checks.Name.EnDashSpaces),
						CheckDisplayName.New(Constants.Checks.DisplayName.EnDashSpaces),
						Constants.Checks.Help.EnDashSpaces,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.EnDashSpaces,
							Constants.Checks.Tooltip.EnDashSpaces,
							Constants.Checks.Grammarly.EnDashSpaces,
							Constants.Checks.Grammarly.EnDashSpaces
						),
						CheckCategories.Hyphenation,
						Constants.Checks.Prereqs.EnDashHyphens,
						Constants.CategoryCommentLabels.Dash.Hyphen,
						Constants.CategoryCommentLabels.Spelling.BinaryIncorrectWord,
						string.Empty,
						string.Empty,
						Constants.StyleFile.Headings.EnDashSpaces,
						string.Empty,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences,
						false, false, true, true);
				}
				return enDashSpaces;
			}
		}
		/// <summary>
		/// Third argument 5. Only the id, number, name and display name carry content: the help,
		/// all four description parts and every later text argument are empty, the category is None
		/// and there are no options. The flags are false, false, false, true. Later entries built
		/// the same way are described here as having the EmDash shape.
		/// </summary>
		public static CheckType EmDash
		{
			get
			{
				if (emDash == null)
				{
					emDash = new CheckType(
						CheckBuiltInId.EmDash,
						Option<CheckId>.None,
						5,
						CheckName.New(Constants.Checks.Name.EmDash),
						CheckDisplayName.New(Constants.Checks.DisplayName.EmDash),
						string.Empty,
						2,
						CheckDescription.New(string.Empty, string.Empty, string.Empty, string.Empty),
						CheckCategories.None, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
						string.Empty, string.Empty, CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, false, true);
				}
				return emDash;
			}
		}
		/// <summary>
		/// Third argument 6, in the Spelling category. The same Tooltip text fills all four
		/// description parts. It is one of the built-ins that carry their own option type,
		/// ConfusedWordsStyleOptions, and it uses binary preferences. The first two label arguments
		/// are the same confused-words label.
		/// </summary>
		public static CheckType ConfusedWords
		{
			get
			{
				if (confusedWords == null)
				{
					confusedWords = new CheckType(
						CheckBuiltInId.ConfusedWords,
						Option<CheckId>.None,
						6,
						CheckName.New(Constants.Checks.Name.ConfusedWords),
						CheckDisplayName.New(Constants.Checks.DisplayName.ConfusedWords),
						Constants.Checks.Help.ConfusedWords,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.ConfusedWords,
							Constants.Checks.Tooltip.ConfusedWords,
							Constants.Checks.Tooltip.ConfusedWords,
							Constants.Checks.Tooltip.ConfusedWords
						),
						CheckCategories.Spelling,
						Constants.Checks.Prereqs.ConfusedWords,
						Constants.CategoryCommentLabels.Spelling.ConfusedWords,
						Constants.CategoryCommentLabels.Spelling.ConfusedWords,
						string.Empty,
						string.Empty,
						Constants.CategoryCommentLabels.Spelling.BinaryHouseStyle,
						string.Empty,
						CheckOptionTypes.ConfusedWordsStyleOptions,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
						, false, true, true, true);
				}
				return confusedWords;
			}
		}
		/// <summary>
		/// Third argument 7. The description alternates the Tooltip and Second texts, so the first
		/// and third parts match, as do the second and fourth. Wildcards and AutoFix are the only
		/// built-ins here whose last flag is false.
		/// </summary>
		public static CheckType Wildcards
		{
			get
			{
				if (wildcards == null)
				{
					wildcards = new CheckType(
						CheckBuiltInId.Wildcards,
						Option<CheckId>.None,
						7,
						CheckName.New(Constants.Checks.Name.Wildcards),
						CheckDisplayName.New(Constants.Checks.DisplayName.Wildcards),
						Constants.Checks.Help.Wildcards,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.Wildcards,
							Constants.Checks.Second.Wildcards,
							Constants.Checks.Tooltip.Wildcards,
							Constants.Checks.Second.Wildcards
						),
						CheckCategories.Spelling,
						Constants.Checks.Prereqs.Wildcards,
						Constants.CategoryCommentLabels.Spelling.BinaryIncorrectWord,
						Constants.CategoryCommentLabels.Spelling.BinaryIncorrectWord,
						string.Empty,
						string.Empty,
						Constants.CategoryCommentLabels.Spelling.Wildcards,
						string.Empty,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
						, false, false, true, false);
				}
				return wildcards;
			}
		}
		/// <summary>
		/// Third argument 8. The description is laid out like Wildcards, but this check carries
		/// PreferredSpellingStyleOptions and its flags end false, true, true, true rather than with
		/// a false.
		/// </summary>
		public static CheckType PreferredSpelling
		{
			get
			{
				if (preferredSpelling == null)
				{
					preferredSpelling = new CheckType(
						CheckBuiltInId.PreferredSpelling,
						Option<CheckId>.None,
						8,
						CheckName.New(Constants.Checks.Name.PreferredSpelling),
						CheckDisplayName.New(Constants.Checks.DisplayName.PreferredSpelling),
						Constants.Checks.Help.PreferredSpelling,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.PreferredSpelling,
							Constants.Checks.Second.PreferredSpelling,
							Constants.Checks.Tooltip.PreferredSpelling,
							Constants.Checks.Second.PreferredSpelling),
						CheckCategories.Spelling,
						Constants.Checks.Prereqs.PreferredSpelling,
						Constants.CategoryCommentLabels.Spelling.BinaryIncorrectWord,
						Constants.CategoryCommentLabels.Spelling.BinaryIncorrectWord,
						string.Empty,
						string.Empty,
						Constants.CategoryCommentLabels.Spelling.BinaryPreferredSpelling,
						string.Empty,
						CheckOptionTypes.PreferredSpellingStyleOptions,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
						, false, true, true, true);
				}
				return preferredSpelling;
			}
		}
		/// <summary>
		/// Third argument 9. Its seventh argument is 4, where most built-ins pass 2. The first two
		/// label arguments are Count2 and then Count1, and a Second text fills the fifteenth
		/// argument. It carries international spelling options with trinary preferences.
		/// </summary>
		public static CheckType IntlSpelling
		{
			get
			{
				if (intlSpelling == null)
				{
					intlSpelling = new CheckType(
						CheckBuiltInId.IntlSpelling,
						Option<CheckId>.None,
						9,
						CheckName.New(Constants.Checks.Name.IntlSpelling),
						CheckDisplayName.New(Constants.Checks.DisplayName.IntlSpelling),
						Constants.Checks.Tooltip.IntlSpelling,
						4,
						CheckDescription.New(
							Constants.Checks.Tooltip.IntlSpelling,
							Constants.Checks.Tooltip.IntlSpelling,
							Constants.Checks.Grammarly.IntlSpelling,
							Constants.Checks.Grammarly.IntlSpelling),
						CheckCategories.Spelling,
						Constants.Checks.Prereqs.IntlSpelling,
						Constants.CategoryCommentLabels.Spelling.Count2,
						Constants.CategoryCommentLabels.Spelling.Count1,
						string.Empty,
						string.Empty,
						Constants.Checks.Second.IntlSpelling,
						string.Empty,
						CheckOptionTypes.InternationalSpellingStyleOptions,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, true, true, true);
				}
				return intlSpelling;
			}
		}
		/// <summary>
		/// Third argument 10. It has the EmDash shape: content only in the id, number and names,
		/// category None, no options, and flags false, false, false, true.
		/// </summary>
		public static CheckType LanguageTool
		{
			get
			{
				if (languageTool == null)
				{
					languageTool = new CheckType(
						CheckBuiltInId.LanguageTool,
						Option<CheckId>.None,
						10,
						CheckName.New(Constants.Checks.Name.LanguageTool),
						CheckDisplayName.New(Constants.Checks.DisplayName.LanguageTool),
						string.Empty,
						2,
						CheckDescription.New(string.Empty, string.Empty, string.Empty, string.Empty),
						CheckCategories.None, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
						string.Empty, string.Empty, CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, false, true);
				}
				return languageTool;
			}
		}
		/// <summary>
		/// Third argument 11. It has the same EmDash shape, with every text empty and category
		/// None.
		/// </summary>
		public static CheckType Spag
		{
			get
			{
				if (spag == null)
				{
					spag = new CheckType(
						CheckBuiltInId.Spag,
						Option<CheckId>.None,
						11,
						CheckName.New(Constants.Checks.Name.Spag),
						CheckDisplayName.New(Constants.Checks.DisplayName.Spag),
						string.Empty,
						2,
						CheckDescription.New(string.Empty, string.Empty, string.Empty, string.Empty),
						CheckCategories.None, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
						string.Empty, string.Empty, CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, false, true);
				}
				return spag;

			}
		}
		/// <summary>
		/// Third argument 12, in the Spelling category. The description passes Tooltip twice and
		/// then Second twice. The first label comes from the Accents label group, the second is the
		/// incorrect-word label, and the fifteenth argument is the diacritics-or-idioms label.
		/// </summary>
		public static CheckType Accents
		{
			get
			{
				if (accents == null)
				{
					accents = new CheckType(
						CheckBuiltInId.Accents,
						Option<CheckId>.None,
						12,
						CheckName.New(Constants.Checks.Name.Accents),
						CheckDisplayName.New(Constants.Checks.DisplayName.Accents),
						Constants.Checks.Help.Accents,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.Accents,
							Constants.Checks.Tooltip.Accents,
							Constants.Checks.Second.Accents,
							Constants.Checks.Second.Accents
						),
						CheckCategories.Spelling,
						Constants.Checks.Prereqs.Accents,
						Constants.CategoryCommentLabels.Accents.AccentsApostrophe,
						Constants.CategoryCommentLabels.Spelling.BinaryIncorrectWord, string.Empty, string.Empty,
						Constants.CategoryCommentLabels.Accents.TrinaryDiacriticsOrIdioms,
						string.Empty,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, true, true, true);
				}
				return accents;
			}
		}
		/// <summary>
		/// Third argument 13, with a seventh argument of 5. The help is empty, while the
		/// description, the labels and a Second text in the sixteenth argument are all set. Its
		/// third flag is false, unlike most Spelling entries, and it carries number-character
		/// options.
		/// </summary>
		public static CheckType NumCharacters
		{
			get
			{
				if (numCharacters == null)
				{
					numCharacters = new CheckType(
						CheckBuiltInId.NumCharacters,
						Option<CheckId>.None,
						13,
						CheckName.New(Constants.Checks.Name.NumCharacters),
						CheckDisplayName.New(Constants.Checks.DisplayName.NumCharacters),
						string.Empty,
						5,
						CheckDescription.New(
							Constants.Checks.Tooltip.NumCharacters,
							Constants.Checks.Tooltip.NumCharacters,
							Constants.Checks.Grammarly.NumCharacters,
							Constants.Checks.Grammarly.NumCharacters
						),
						CheckCategories.Spelling,
						Constants.Checks.Prereqs.NumCharacters,
						string.Empty,
						Constants.CategoryCommentLabels.Spelling.BinaryIncorrectWord,
						string.Empty,
						string.Empty,
						Constants.CategoryCommentLabels.Spelling.NumCharacters,
						Constants.Checks.Second.NumCharacters,
						CheckOptionTypes.NumberCharactersStyleOptions,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, true, false, true);
				}
				return numCharacters;
			}
		}
		/// <summary>
		/// Third argument 14. It is in the Formats category even though its first two labels come
		/// from the Spelling group. One Tooltip text fills all four description parts, and it
		/// carries its own option type with binary preferences.
		/// </summary>
		public static CheckType StylePoints
		{
			get
			{
				if (stylePoints == null)
				{
					stylePoints = new CheckType(
						CheckBuiltInId.StylePoints,
						Option<CheckId>.None,
						14,
						CheckName.New(Constants.Checks.Name.StylePoints),
						CheckDisplayName.New(Constants.Checks.DisplayName.StylePoints),
						Constants.Checks.Help.StylePoints,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.StylePoints,
							Constants.Checks.Tooltip.StylePoints,
							Constants.Checks.Tooltip.StylePoints,
							Constants.Checks.Tooltip.StylePoints),
						CheckCategories.Formats,
						Constants.Checks.Prereqs.StylePoints,
						Constants.CategoryCommentLabels.Spelling.BinaryIncorrectWord,
						Constants.CategoryCommentLabels.Spelling.BinaryIncorrectWord,
						string.Empty,
						string.Empty,
						Constants.Checks.Second.StylePoints,
						string.Empty,
						CheckOptionTypes.StylePointsStyleOptions,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences,
						false, true, true, true);
				}
				return stylePoints;
			}
		}
		/// <summary>
		/// Third argument 15. It has the EmDash shape: every text empty, category None, no options.
		/// </summary>
		public static CheckType IsoCurrencyCodes
		{
			get
			{
				if (isoCurrencyCodes == null)
				{
					isoCurrencyCodes = new CheckType(
						CheckBuiltInId.IsoCurrencyCodes,
						Option<CheckId>.None,
						15,
						CheckName.New(Constants.Checks.Name.IsoCurrencyCodes),
						CheckDisplayName.New(Constants.Checks.DisplayName.IsoCurrencyCodes),
						string.Empty,
						2,
						CheckDescription.New(string.Empty, string.Empty, string.Empty, string.Empty),
						CheckCategories.None, string.Empty, string.Empty, string.Empty, string.Empty,
						string.Empty, string.Empty, string.Empty, CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, false, true);
				}
				return isoCurrencyCodes;
			}
		}
		/// <summary>
		/// Third argument 16. Only the first two description parts are set, and the last two are
		/// empty. It has a single comment label, no options and binary preferences, with flags
		/// false, false, true, true.
		/// </summary>
		public static CheckType CommonTypos
		{
			get
			{
				if (commonTypos == null)
				{
					commonTypos = new CheckType(
						CheckBuiltInId.CommonTypos,
						Option<CheckId>.None,
						16,
						CheckName.New(Constants.Checks.Name.CommonTypos),
						CheckDisplayName.New(Constants.Checks.DisplayName.CommonTypos),
						Constants.Checks.Help.CommonTypos,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.CommonTypos,
							Constants.Checks.Tooltip.CommonTypos,
							string.Empty,
							string.Empty
						),
						CheckCategories.Spelling,
						Constants.Checks.Prereqs.CommonTypos,
						Constants.CategoryCommentLabels.Spelling.CommonTypos,
						string.Empty,
						string.Empty,
						string.Empty,
						string.Empty,
						string.Empty,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
						, false, false, true, true);
				}
				return commonTypos;
			}
		}
		/// <summary>
		/// Third argument 17. It is one of two built-ins, along with EditorialComments, that fill
		/// the fourteenth argument, here with a help label. GetByDisplayName returns this object
		/// for the lowered name "warning words" without building All.
		/// </summary>
		public static CheckType WarningWords
		{
			get
			{
				if (warningWords == null)
				{
					warningWords = new CheckType(
						CheckBuiltInId.WarningWords,
						Option<CheckId>.None,
						17,
						CheckName.New(Constants.Checks.Name.WarningWords),
						CheckDisplayName.New(Constants.Checks.DisplayName.WarningWords),
						Constants.Checks.Help.WarningWords,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.WarningWords,
							Constants.Checks.Tooltip.WarningWords,
							Constants.Checks.Tooltip.WarningWords,
							Constants.Checks.Tooltip.WarningWords
						),
						CheckCategories.Spelling,
						Constants.Checks.Prereqs.WarningWords,
						Constants.CategoryCommentLabels.Spelling.WarningWords,
						Constants.CategoryCommentLabels.Spelling.WarningWords,
						string.Empty,
						Constants.CategoryCommentLabels.Spelling.WarningWordsHelp,
						Constants.Checks.Second.WarningWords,
						string.Empty,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
						, false, false, true, true);
				}
				return warningWords;
			}
		}
		/// <summary>
		/// Third argument 18. It is laid out exactly like CommonTypos, with the first two
		/// description parts set, one label and the same flags, but it uses trinary preferences.
		/// </summary>
		public static CheckType Contractions
		{
			get
			{
				if (contractions == null)
				{
					contractions = new CheckType(
						CheckBuiltInId.Contractions,
						Option<CheckId>.None,
						18,
						CheckName.New(Constants.Checks.Name.Contractions),
						CheckDisplayName.New(Constants.Checks.DisplayName.Contractions),
						Constants.Checks.Help.Contractions,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.Contractions,
							Constants.Checks.Tooltip.Contractions,
							string.Empty,
							string.Empty
						),
						CheckCategories.Spelling,
						Constants.Checks.Prereqs.Contractions,
						Constants.CategoryCommentLabels.Spelling.AvoidUsingContractions,
						string.Empty,
						string.Empty,
						string.Empty,
						string.Empty,
						string.Empty,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, true, true);
				}
				return contractions;
			}
		}
		/// <summary>
		/// Third argument 19. Like NumCharacters it has a seventh argument of 5 and a third flag of
		/// false. It is in the Hyphenation category; its first label is the Us hyphenation
		/// directive, its second is the incorrect-word label, and it carries compound-word options.
		/// </summary>
		public static CheckType CompoundWords
		{
			get
			{
				if (compoundWords == null)
				{
					compoundWords = new CheckType(
						CheckBuiltInId.CompoundWords,
						Option<CheckId>.None,
						19,
						CheckName.New(Constants.Checks.Name.CompoundWords),
						CheckDisplayName.New(Constants.Checks.DisplayName.CompoundWords),
						string.Empty,
						5,
						CheckDescription.New(
							Constants.Checks.Tooltip.CompoundWords,
							Constants.Checks.Tooltip.CompoundWords,
							Constants.Checks.Grammarly.CompoundWords,
							Constants.Checks.Grammarly.CompoundWords
						),
						CheckCategories.Hyphenation,
						Constants.Checks.Prereqs.CompoundWords,
						Constants.StylesheetDirectives.Directives.Hyphenates.Us,
						Constants.CategoryCommentLabels.Spelling.BinaryIncorrectWord,
						string.Empty,
						string.Empty,
						Constants.CategoryCommentLabels.Hyphenation.CompoundWords,
						string.Empty,
						CheckOptionTypes.CompoundWordsStyleOptions,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, true, false, true);
				}
				return compoundWords;
			}
		}
		/// <summary>
		/// Third argument 20, in the Formats category, with binary preferences and no options. Its
		/// first label is the Use2Superscript spelling label, the same constant Superscript uses as
		/// its first label.
		/// </summary>
		public static CheckType Italics
		{
			get
			{
				if (italics == null)
				{
					italics = new CheckType(
						CheckBuiltInId.Italics,
						Option<CheckId>.None,
						20,
						CheckName.New(Constants.Checks.Name.Italics),
						CheckDisplayName.New(Constants.Checks.DisplayName.Italics),
						Constants.Checks.Help.Italics,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.Italics,
							Constants.Checks.Tooltip.Italics,
							Constants.Checks.Grammarly.Italics,
							Constants.Checks.Grammarly.Italics
						),
						CheckCategories.Formats,
						Constants.Checks.Prereqs.Italics,
						Constants.CategoryCommentLabels.Spelling.Use2Superscript,
						Constants.CategoryCommentLabels.Spelling.BinaryIncorrectWord,
						string.Empty,
						string.Empty,
						Constants.CategoryCommentLabels.Formats.Italics,
						string.Empty,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
						, false, true, true, true);
				}
				return italics;
			}
		}
		/// <summary>
		/// Third argument 21, the first in the Abbreviations category. It sets both the fifteenth
		/// and sixteenth text arguments and carries its own option type with trinary preferences.
		/// </summary>
		public static CheckType AbbrevInTwoForms
		{
			get
			{
				if (abbrevInTwoForms == null)
				{
					abbrevInTwoForms = new CheckType(
						CheckBuiltInId.AbbrevInTwoForms,
						Option<CheckId>.None,
						21,
						CheckName.New(Constants.Checks.Name.AbbrevInTwoForms),
						CheckDisplayName.New(Constants.Checks.DisplayName.AbbrevInTwoForms),
						Constants.Checks.Help.AbbrevInTwoForms,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.AbbrevInTwoForms,
							Constants.Checks.Tooltip.AbbrevInTwoForms,
							Constants.Checks.Grammarly.AbbrevInTwoForms,
							Constants.Checks.Grammarly.AbbrevInTwoForms
						),
						CheckCategories.Abbreviations,
						Constants.Checks.Prereqs.AbbrevInTwoForms,
						Constants.CategoryCommentLabels.Abbreviations.BinaryDoubleFormat,
						Constants.CategoryCommentLabels.Spelling.BinaryIncorrectWordFormat,
						string.Empty,
						string.Empty,
						Constants.CategoryCommentLabels.Abbreviations.BinaryAbbreviation,
						Constants.Checks.Second.AbbrevInTwoForms,
						CheckOptionTypes.AbbrevInTwoFormsStyleOptions,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, true, true, true);
				}
				return abbrevInTwoForms;
			}
		}
		/// <summary>
		/// Third argument 22. It has the EmDash shape, with empty texts and category None, unlike
		/// the abbreviation entry just above it.
		/// </summary>
		public static CheckType DefinedPhraseInTwoForms
		{
			get
			{
				if (definedPhraseInTwoForms == null)
				{
					definedPhraseInTwoForms = new CheckType(
						CheckBuiltInId.DefinedPhraseInTwoForms,
						Option<CheckId>.None,
						22,
						CheckName.New(Constants.Checks.Name.DefinedPhraseInTwoForms),
						CheckDisplayName.New(Constants.Checks.DisplayName.DefinedPhraseInTwoForms),
						string.Empty,
						2,
						CheckDescription.New(string.Empty, string.Empty, string.Empty, string.Empty),
						CheckCategories.None, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
						string.Empty, string.Empty, CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, false, true);
				}
				return definedPhraseInTwoForms;
			}
		}
		/// <summary>
		/// Third argument 23. The description sets only its first two parts; a Second text fills
		/// the fifteenth argument and the sixteenth stays empty. AbbrevUsedBeforeDefinition,
		/// AbbrevDefinedTwice and AbbrevNotUsed use this same layout with their own constants.
		/// </summary>
		public static CheckType AbbrevWithTwoDefinitions
		{
			get
			{
				if (abbrevWithTwoDefinitions == null)
				{
					abbrevWithTwoDefinitions = new CheckType(
						CheckBuiltInId.AbbrevWithTwoDefinitions,
						Option<CheckId>.None,
						23,
						CheckName.New(Constants.Checks.Name.AbbrevWithTwoDefinitions),
						CheckDisplayName.New(Constants.Checks.DisplayName.AbbrevWithTwoDefinitions),
						Constants.Checks.Help.AbbrevWithTwoDefinitions,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.AbbrevWithTwoDefinitions,
							Constants.Checks.Tooltip.AbbrevWithTwoDefinitions,
							string.Empty,
							string.Empty
						),
						CheckCategories.Abbreviations,
						Constants.Checks.Prereqs.AbbrevWithTwoDefinitions,
						Constants.CategoryCommentLabels.Abbreviations.AbbreviationTwoDefinitions,
						string.Empty,
						string.Empty,
						string.Empty,
						Constants.Checks.Second.AbbrevWithTwoDefinitions,
						string.Empty,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
						, false, true, true, true);
				}
				return abbrevWithTwoDefinitions;
			}
		}
		/// <summary>
		/// Third argument 24. It has the EmDash shape, with every text empty and category None.
		/// </summary>
		public static CheckType DefinedPhraseWithTwoDefinitions
		{
			get
			{
				if (definedPhraseWithTwoDefinitions == null)
				{
					definedPhraseWithTwoDefinitions = new CheckType(
						CheckBuiltInId.DefinedPhraseWithTwoDefinitions,
						Option<CheckId>.None,
						24,
						CheckName.New(Constants.Checks.Name.DefinedPhraseWithTwoDefinitions),
						CheckDisplayName.New(Constants.Checks.DisplayName.DefinedPhraseWithTwoDefinitions),
						string.Empty,
						2,
						CheckDescription.New(string.Empty, string.Empty, string.Empty, string.Empty),
						CheckCategories.None, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
						string.Empty, string.Empty, CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, false, true);
				}
				return definedPhraseWithTwoDefinitions;
			}
		}
		/// <summary>
		/// Third argument 25. It uses the same layout as AbbrevWithTwoDefinitions, with the
		/// defined-after label as its first label.
		/// </summary>
		public static CheckType AbbrevUsedBeforeDefinition
		{
			get
			{
				if (abbrevUsedBeforeDefinition == null)
				{
					abbrevUsedBeforeDefinition = new CheckType(
						CheckBuiltInId.AbbrevUsedBeforeDefinition,
						Option<CheckId>.None,
						25,
						CheckName.New(Constants.Checks.Name.AbbrevUsedBeforeDefinition),
						CheckDisplayName.New(Constants.Checks.DisplayName.AbbrevUsedBeforeDefinition),
						Constants.Checks.Help.AbbrevUsedBeforeDefinition,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.AbbrevUsedBeforeDefinition,
							Constants.Checks.Tooltip.AbbrevUsedBeforeDefinition,
							string.Empty,
							string.Empty
						),
						CheckCategories.Abbreviations,
						Constants.Checks.Prereqs.AbbrevUsedBeforeDefinition,
						Constants.CategoryCommentLabels.Abbreviations.AbbreviationDefinedAfter,
						string.Empty,
						string.Empty,
						string.Empty,
						Constants.Checks.Second.AbbrevUsedBeforeDefinition,
						string.Empty,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
						, false, true, true, true);
				}
				return abbrevUsedBeforeDefinition;
			}
		}
		/// <summary>
		/// Third argument 26. It has the EmDash shape.
		/// </summary>
		public static CheckType DefinedPhraseUsedBeforeDefinition
		{
			get
			{
				if (definedPhraseUsedBeforeDefinition == null)
				{
					definedPhraseUsedBeforeDefinition = new CheckType(
						CheckBuiltInId.DefinedPhraseUsedBeforeDefinition,
						Option<CheckId>.None,
						26,
						CheckName.New(Constants.Checks.Name.DefinedPhraseUsedBeforeDefinition),
						CheckDisplayName.New(Constants.Checks.DisplayName.DefinedPhraseUsedBeforeDefinition),
						string.Empty,
						2,
						CheckDescription.New(string.Empty, string.Empty, string.Empty, string.Empty),
						CheckCategories.None, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
						string.Empty, string.Empty, CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, false, true);
				}
				return definedPhraseUsedBeforeDefinition;
			}
		}
		/// <summary>
		/// Third argument 27. It uses the same layout as AbbrevWithTwoDefinitions, with the
		/// defined-more-than-once label.
		/// </summary>
		public static CheckType AbbrevDefinedTwice
		{
			get
			{
				if (abbrevDefinedTwice == null)
				{
					abbrevDefinedTwice = new CheckType(
						CheckBuiltInId.AbbrevDefinedTwice,
						Option<CheckId>.None,
						27,
						CheckName.New(Constants.Checks.Name.AbbrevDefinedTwice),
						CheckDisplayName.New(Constants.Checks.DisplayName.AbbrevDefinedTwice),
						Constants.Checks.Help.AbbrevDefinedTwice,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.AbbrevDefinedTwice,
							Constants.Checks.Tooltip.AbbrevDefinedTwice,
							string.Empty,
							string.Empty
						),
						CheckCategories.Abbreviations,
						Constants.Checks.Prereqs.AbbrevDefinedTwice,
						Constants.CategoryCommentLabels.Abbreviations.AbbreviationDefinedMoreThanOnce,
						string.Empty,
						string.Empty,
						string.Empty,
						Constants.Checks.Second.AbbrevDefinedTwice,
						string.Empty,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
						, false, true, true, true);
				}
				return abbrevDefinedTwice;
			}
		}
		/// <summary>
		/// Third argument 28. It has the EmDash shape.
		/// </summary>
		public static CheckType DefinedPhraseDefinedTwice
		{
			get
			{
				if (definedPhraseDefinedTwice == null)
				{
					definedPhraseDefinedTwice = new CheckType(
						CheckBuiltInId.DefinedPhraseDefinedTwice,
						Option<CheckId>.None,
						28,
						CheckName.New(Constants.Checks.Name.DefinedPhraseDefinedTwice),
						CheckDisplayName.New(Constants.Checks.DisplayName.DefinedPhraseDefinedTwice),
						string.Empty,
						2,
						CheckDescription.New(string.Empty, string.Empty, string.Empty, string.Empty),
						CheckCategories.None, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
						string.Empty, string.Empty, CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, false, true);
				}
				return definedPhraseDefinedTwice;
			}
		}
		/// <summary>
		/// Third argument 29. It uses numbered constant variants: the description alternates 1Pt1
		/// and 2Pt1, and the Pt2 parts fill the fifteenth and sixteenth arguments in the order 2
		/// then 1. A Second text sits in the thirteenth argument, and it carries its own option
		/// type.
		/// </summary>
		public static CheckType AbbrevWithoutDefinitions
		{
			get
			{
				if (abbrevWithoutDefinitions == null)
				{
					abbrevWithoutDefinitions = new CheckType(
						CheckBuiltInId.AbbrevWithoutDefinitions,
						Option<CheckId>.None,
						29,
						CheckName.New(Constants.Checks.Name.AbbrevWithoutDefinitions),
						CheckDisplayName.New(Constants.Checks.DisplayName.AbbrevWithoutDefinitions),
						Constants.Checks.Help.AbbrevWithoutDefinitions,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.AbbrevWithoutDefinitions1Pt1,
							Constants.Checks.Tooltip.AbbrevWithoutDefinitions2Pt1,
							Constants.Checks.Tooltip.AbbrevWithoutDefinitions1Pt1,
							Constants.Checks.Tooltip.AbbrevWithoutDefinitions2Pt1
						),
						CheckCategories.Abbreviations,
						Constants.Checks.Prereqs.AbbrevWithoutDefinitions1,
						Constants.CategoryCommentLabels.Abbreviations.AbbreviationDefinedAfter,
						string.Empty,
						Constants.Checks.Second.AbbrevWithoutDefinitions1,
						string.Empty,
						Constants.Checks.Tooltip.AbbrevWithoutDefinitions2Pt2,
						Constants.Checks.Tooltip.AbbrevWithoutDefinitions1Pt2,
						CheckOptionTypes.AbbrevWithoutDefinitionsStyleOptions,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
						, false, true, true, true);
				}
				return abbrevWithoutDefinitions;
			}
		}
		/// <summary>
		/// Third argument 30. It has the EmDash shape.
		/// </summary>
		public static CheckType DefinedPhraseWithoutDefinitions
		{
			get
			{
				if (definedPhraseWithoutDefinitions == null)
				{
					definedPhraseWithoutDefinitions = new CheckType(
						CheckBuiltInId.DefinedPhraseWithoutDefinitions,
						Option<CheckId>.None,
						30,
						CheckName.New(Constants.Checks.Name.DefinedPhraseWithoutDefinitions),
						CheckDisplayName.New(Constants.Checks.DisplayName.DefinedPhraseWithoutDefinitions),
						string.Empty,
						2,
						CheckDescription.New(string.Empty, string.Empty, string.Empty, string.Empty),
						CheckCategories.None, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
						string.Empty, string.Empty, CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, false, true);
				}
				return definedPhraseWithoutDefinitions;
			}
		}
		/// <summary>
		/// Third argument 31. It uses the same layout as AbbrevWithTwoDefinitions, with the
		/// not-used label.
		/// </summary>
		public static CheckType AbbrevNotUsed
		{
			get
			{
				if (abbrevNotUsed == null)
				{
					abbrevNotUsed = new CheckType(
						CheckBuiltInId.AbbrevNotUsed,
						Option<CheckId>.None,
						31,
						CheckName.New(Constants.Checks.Name.AbbrevNotUsed),
						CheckDisplayName.New(Constants.Checks.DisplayName.AbbrevNotUsed),
						Constants.Checks.Help.AbbrevNotUsed,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.AbbrevNotUsed,
							Constants.Checks.Tooltip.AbbrevNotUsed,
							string.Empty,
							string.Empty
						),
						CheckCategories.Abbreviations,
						Constants.Checks.Prereqs.AbbrevNotUsed,
						Constants.CategoryCommentLabels.Abbreviations.AbbreviationNotUsed,
						string.Empty,
						string.Empty,
						string.Empty,
						Constants.Checks.Second.AbbrevNotUsed,
						string.Empty,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
						, false, true, true, true);
				}
				return abbrevNotUsed;
			}
		}
		/// <summary>
		/// Third argument 32. It has the EmDash shape.
		/// </summary>
		public static CheckType DefinedPhraseNotUsed
		{
			get
			{
				if (definedPhraseNotUsed == null)
				{
					definedPhraseNotUsed = new CheckType(
						CheckBuiltInId.DefinedPhraseNotUsed,
						Option<CheckId>.None,
						32,
						CheckName.New(Constants.Checks.Name.DefinedPhraseNotUsed),
						CheckDisplayName.New(Constants.Checks.DisplayName.DefinedPhraseNotUsed),
						string.Empty,
						2,
						CheckDescription.New(string.Empty, string.Empty, string.Empty, string.Empty),
						CheckCategories.None, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
						string.Empty, string.Empty, CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, false, true);
				}
				return definedPhraseNotUsed;
			}
		}
		/// <summary>
		/// Third argument 33. Like AbbrevWithoutDefinitions, it puts a Second text (variant 1) in
		/// the thirteenth argument and a Tooltip text (variant 2) in the fifteenth. Unlike that
		/// entry, it leaves the sixteenth empty and has no options.
		/// </summary>
		public static CheckType AbbrevUsedOnlyOnce
		{
			get
			{
				if (abbrevUsedOnlyOnce == null)
				{
					abbrevUsedOnlyOnce = new CheckType(
						CheckBuiltInId.AbbrevUsedOnlyOnce,
						Option<CheckId>.None,
						33,
						CheckName.New(Constants.Checks.Name.AbbrevUsedOnlyOnce),
						CheckDisplayName.New(Constants.Checks.DisplayName.AbbrevUsedOnlyOnce),
						Constants.Checks.Help.AbbrevUsedOnlyOnce,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.AbbrevUsedOnlyOnce,
							Constants.Checks.Tooltip.AbbrevUsedOnlyOnce,
							string.Empty,
							string.Empty
						),
						CheckCategories.Abbreviations,
						Constants.Checks.Prereqs.AbbrevUsedOnlyOnce,
						Constants.CategoryCommentLabels.Abbreviations.AbbreviationDefinedAfter,
						string.Empty,
						Constants.Checks.Second.AbbrevUsedOnlyOnce1,
						string.Empty,
						Constants.Checks.Tooltip.AbbrevUsedOnlyOnce2,
						string.Empty,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
						, false, true, true, true);
				}
				return abbrevUsedOnlyOnce;
			}
		}
		/// <summary>
		/// Third argument 34. It has the EmDash shape and is the last of the defined-phrase
		/// entries.
		/// </summary>
		public static CheckType DefinedPhraseUsedOnlyOnce
		{
			get
			{
				if (definedPhraseUsedOnlyOnce == null)
				{
					definedPhraseUsedOnlyOnce = new CheckType(
						CheckBuiltInId.DefinedPhraseUsedOnlyOnce,
						Option<CheckId>.None,
						34,
						CheckName.New(Constants.Checks.Name.DefinedPhraseUsedOnlyOnce),
						CheckDisplayName.New(Constants.Checks.DisplayName.DefinedPhraseUsedOnlyOnce),
						string.Empty,
						2,
						CheckDescription.New(string.Empty, string.Empty, string.Empty, string.Empty),
						CheckCategories.None, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
						string.Empty, string.Empty, CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, false, true);
				}
				return definedPhraseUsedOnlyOnce;
			}
		}
		/// <summary>
		/// Third argument 35. Its seventh argument is 3, and it is the only built-in here that
		/// passes 3. It is in the Capitals category, its four labels are all trinary capitals
		/// labels, and its flags are false, false, true, true. It is also reachable by the fixed
		/// name "cap of phrases".
		/// </summary>
		public static CheckType CapOfPhrases
		{
			get
			{
				if (capOfPhrases == null)
				{
					capOfPhrases = new CheckType(
						CheckBuiltInId.CapOfPhrases,
						Option<CheckId>.None,
						35,
						CheckName.New(Constants.Checks.Name.CapOfPhrases),
						CheckDisplayName.New(Constants.Checks.DisplayName.CapOfPhrases),
						Constants.Checks.Help.CapOfPhrases,
						3,
						CheckDescription.New(
							Constants.Checks.Tooltip.CapOfPhrases,
							Constants.Checks.Tooltip.CapOfPhrases,
							Constants.Checks.Second.CapOfPhrases,
							Constants.Checks.Second.CapOfPhrases
						),
						CheckCategories.Capitals,
						Constants.Checks.Prereqs.CapOfPhrases,
						Constants.CategoryCommentLabels.Capitals.TrinaryConfusedWords,
						Constants.CategoryCommentLabels.Capitals.TrinarySeparateFromList,
						string.Empty,
						string.Empty,
						Constants.CategoryCommentLabels.Capitals.TrinaryListComment,
						Constants.CategoryCommentLabels.Capitals.TrinaryIncorrectWord,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, true, true);
				}
				return capOfPhrases;
			}
		}
		/// <summary>
		/// Third argument 36. Outside the Lists and Tables categories, it is the only built-in
		/// whose first flag is true; all four of its flags are true. The second and fourth
		/// description parts use the Headings variants of the texts, and it carries
		/// heading-capitalisation options.
		/// </summary>
		public static CheckType CapOfHeadings
		{
			get
			{
				if (capOfHeadings == null)
				{
					capOfHeadings = new CheckType(
						CheckBuiltInId.CapOfHeadings,
						Option<CheckId>.None,
						36,
						CheckName.New(Constants.Checks.Name.CapOfHeadings),
						CheckDisplayName.New(Constants.Checks.DisplayName.CapOfHeadings),
						Constants.Checks.Help.CapOfHeadings,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.CapOfHeadings,
							Constants.Checks.Tooltip.CapOfHeadingsHeadings,
							Constants.Checks.Grammarly.CapOfHeadings,
							Constants.Checks.Grammarly.CapOfHeadingsHeadings),
						CheckCategories.Capitals,
						Constants.Checks.Prereqs.CapOfHeadings,
						Constants.CategoryCommentLabels.Spelling.BinaryIncorrectCap,
						Constants.CategoryCommentLabels.Spelling.BinaryIncorrectWord,
						string.Empty,
						string.Empty,
						Constants.CategoryCommentLabels.Capitals.TrinaryIncorrectHeadingCap,
						string.Empty,
						CheckOptionTypes.CapOfHeadingsStyleOptions,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, true, true, true, true);
				}
				return capOfHeadings;
			}
		}
		/// <summary>
		/// Third argument 37, in the Comments category. The description alternates Tooltip and
		/// Grammarly texts. Every label argument is empty except the fifteenth, and it carries
		/// long-quote options with binary preferences.
		/// </summary>
		public static CheckType LongQuotes
		{
			get
			{
				if (longQuotes == null)
				{
					longQuotes = new CheckType(
						CheckBuiltInId.LongQuotes,
						Option<CheckId>.None,
						37,
						CheckName.New(Constants.Checks.Name.LongQuotes),
						CheckDisplayName.New(Constants.Checks.DisplayName.LongQuotes),
						Constants.Checks.Help.LongQuotes,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.LongQuotes,
							Constants.Checks.Grammarly.LongQuotes,
							Constants.Checks.Tooltip.LongQuotes,
							Constants.Checks.Grammarly.LongQuotes
						),
						CheckCategories.Comments,
						Constants.Checks.Prereqs.LongQuotes,
						string.Empty,
						string.Empty,
						string.Empty,
						string.Empty,
						Constants.CategoryCommentLabels.Comments.LongQuote1Pt1,
						string.Empty,
						CheckOptionTypes.LongQuotesStyleOptions,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
						, false, true, true, true);
				}
				return longQuotes;
			}
		}
		/// <summary>
		/// Third argument 38. It is laid out like LongQuotes, except that only the first two
		/// description parts are set and it carries long-sentence options.
		/// </summary>
		public static CheckType LongSentences
		{
			get
			{
				if (longSentences == null)
				{
					longSentences = new CheckType(
						CheckBuiltInId.LongSentences,
						Option<CheckId>.None,
						38,
						CheckName.New(Constants.Checks.Name.LongSentences),
						CheckDisplayName.New(Constants.Checks.DisplayName.LongSentences),
						Constants.Checks.Help.LongSentences,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.LongSentences,
							Constants.Checks.Grammarly.LongSentences,
							string.Empty,
							string.Empty
						),
						CheckCategories.Comments,
						Constants.Checks.Prereqs.LongSentences,
						string.Empty,
						string.Empty,
						string.Empty,
						string.Empty,
						Constants.CategoryCommentLabels.Comments.LongSentence1,
						string.Empty,
						CheckOptionTypes.LongSentencesStyleOptions,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
						, false, true, true, true);
				}
				return longSentences;
			}
		}
		/// <summary>
		/// Third argument 39, in the Formats category. The first two labels are the same Comma
		/// label, and the Oxford-comma and non-coordinating labels fill the fifteenth and sixteenth
		/// arguments.
		/// </summary>
		public static CheckType OxfordComma
		{
			get
			{
				if (oxfordComma == null)
				{
					oxfordComma = new CheckType(
						CheckBuiltInId.OxfordComma,
						Option<CheckId>.None,
						39,
						CheckName.New(Constants.Checks.Name.OxfordComma),
						CheckDisplayName.New(Constants.Checks.DisplayName.OxfordComma),
						Constants.Checks.Help.OxfordComma,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.OxfordComma,
							Constants.Checks.Tooltip.OxfordComma,
							Constants.Checks.Grammarly.OxfordComma,
							Constants.Checks.Grammarly.OxfordComma
						),
						CheckCategories.Formats,
						Constants.Checks.Prereqs.OxfordComma,
						Constants.CategoryCommentLabels.Formats.Comma,
						Constants.CategoryCommentLabels.Formats.Comma,
						string.Empty,
						string.Empty,
						Constants.CategoryCommentLabels.Formats.OxfordComma,
						Constants.CategoryCommentLabels.Formats.WithoutNonCoordinating,
						CheckOptionTypes.OxfordCommaStyleOptions,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
						, false,
						true, true, true);
				}
				return oxfordComma;
			}
		}
		/// <summary>
		/// Third argument 40. Its texts are empty and its category is None, as in EmDash, but its
		/// third flag is true, so its flags read false, false, true, true.
		/// </summary>
		public static CheckType ChemicalSymbols
		{
			get
			{
				if (chemicalSymbols == null)
				{
					chemicalSymbols = new CheckType(
						CheckBuiltInId.ChemicalSymbols,
						Option<CheckId>.None,
						40,
						CheckName.New(Constants.Checks.Name.ChemicalSymbols),
						CheckDisplayName.New(Constants.Checks.DisplayName.ChemicalSymbols),
						string.Empty,
						2,
						CheckDescription.New(string.Empty, string.Empty, string.Empty, string.Empty),
						CheckCategories.None, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
						string.Empty, string.Empty, CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, true, true);
				}
				return chemicalSymbols;
			}
		}
		/// <summary>
		/// Third argument 41. It sets the thirteenth argument (content may be misplaced) but leaves
		/// the fourteenth empty. The description uses Tooltip and then Second, with its last two
		/// parts empty.
		/// </summary>
		public static CheckType OpenBrackets
		{
			get
			{
				if (openBrackets == null)
				{
					openBrackets = new CheckType(
						CheckBuiltInId.OpenBrackets,
						Option<CheckId>.None,
						41,
						CheckName.New(Constants.Checks.Name.OpenBrackets),
						CheckDisplayName.New(Constants.Checks.DisplayName.OpenBrackets),
						Constants.Checks.Help.OpenBrackets,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.OpenBrackets,
							Constants.Checks.Second.OpenBrackets,
							string.Empty,
							string.Empty
						),
						CheckCategories.Formats,
						Constants.Checks.Prereqs.OpenBrackets,
						Constants.CategoryCommentLabels.Formats.OpenBrackets,
						string.Empty,
						Constants.CategoryCommentLabels.Formats.BracketsContentMayBeMisplaced,
						string.Empty,
						Constants.CategoryCommentLabels.Formats.ShortenSentencesBrackets,
						string.Empty, CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
						, false, false, true, true);
				}
				return openBrackets;
			}
		}
		/// <summary>
		/// Third argument 42. The description uses the numbered tooltips 1 and 2 followed by the
		/// Grammarly text twice. In All's sequence Ellipses.CheckType comes next, while the next
		/// property here has third argument 45. It is reachable by the fixed name "superscript".
		/// </summary>
		public static CheckType Superscript
		{
			get
			{
				if (superscript == null)
				{
					superscript = new CheckType(
						CheckBuiltInId.Superscript,
						Option<CheckId>.None,
						42,
						CheckName.New(Constants.Checks.Name.Superscript),
						CheckDisplayName.New(Constants.Checks.DisplayName.Superscript),
						Constants.Checks.Help.Superscript,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.Superscript1,
							Constants.Checks.Tooltip.Superscript2,
							Constants.Checks.Grammarly.Superscript,
							Constants.Checks.Grammarly.Superscript
						),
						CheckCategories.Formats,
						Constants.Checks.Prereqs.Superscript,
						Constants.CategoryCommentLabels.Spelling.Use2Superscript,
						Constants.Checks.Second.Superscript,
						string.Empty,
						string.Empty,
						Constants.CategoryCommentLabels.Formats.SuperscriptRefs,
						string.Empty,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
						, false, true, true, true);
				}
				return superscript;
			}
		}
		/// <summary>
		/// Third argument 45. This entry and the three list entries after it all use flags true,
		/// true, false, true and trinary preferences. It shares the Punc tooltip, both full-stop
		/// labels and the punctuation option type with PuncWithinANoList; they differ in id, names,
		/// Grammarly texts, prereqs and the fifteenth argument.
		/// </summary>
		public static CheckType BulletPuncWithinAList
		{
			get
			{
				if (bulletPuncWithinAList == null)
				{
					bulletPuncWithinAList = new CheckType(
						CheckBuiltInId.BulletPuncWithinAList,
						Option<CheckId>.None,
						45,
						CheckName.New(Constants.Checks.Name.BulletPuncWithinAList),
						CheckDisplayName.New(Constants.Checks.DisplayName.BulletPuncWithinAList),
						Constants.Checks.Help.BulletPuncWithinAList,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.Punc,
							Constants.Checks.Tooltip.Punc,
							Constants.Checks.Grammarly.BulletPuncWithinAList,
							Constants.Checks.Grammarly.BulletPuncWithinAList
						),
						CheckCategories.Lists,
						Constants.Checks.Prereqs.BulletPuncWithinAList,
						Constants.CategoryCommentLabels.Lists.FullstopBullets,
						Constants.CategoryCommentLabels.Lists.OmittedFullstopBullets,
						string.Empty,
						string.Empty,
						Constants.CategoryCommentLabels.Lists.TrinaryDeletePunc,
						string.Empty,
						CheckOptionTypes.BulletAndListPunctuationStyleOptions,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences,
						true, true, false, true);
				}
				return bulletPuncWithinAList;
			}
		}
		/// <summary>
		/// Third argument 46. See BulletPuncWithinAList for the arguments the two share; here the
		/// fifteenth argument is a Second text rather than the delete-punctuation label.
		/// </summary>
		public static CheckType PuncWithinANoList
		{
			get
			{
				if (puncWithinANoList == null)
				{
					puncWithinANoList = new CheckType(
						CheckBuiltInId.PuncWithinANoList,
						Option<CheckId>.None,
						46,
						CheckName.New(Constants.Checks.Name.PuncWithinANoList),
						CheckDisplayName.New(Constants.Checks.DisplayName.PuncWithinANoList),
						Constants.Checks.Help.PuncWithinANoList,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.Punc,
							Constants.Checks.Tooltip.Punc,
							Constants.Checks.Grammarly.PuncWithinANoList,
							Constants.Checks.Grammarly.PuncWithinANoList
						),
						CheckCategories.Lists,
						Constants.Checks.Prereqs.PuncWithinANoList,
						Constants.CategoryCommentLabels.Lists.FullstopBullets,
						Constants.CategoryCommentLabels.Lists.OmittedFullstopBullets,
						string.Empty,
						string.Empty,
						Constants.Checks.Second.PuncWithinANoList,
						string.Empty,
						CheckOptionTypes.BulletAndListPunctuationStyleOptions,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences,
						true, true, false, true);
				}
				return puncWithinANoList;
			}
		}
		/// <summary>
		/// Third argument 47. It pairs with CapWithinANoList: both use the Cap2 tooltip, the same
		/// two capitals labels and the capitals option type. They differ in the fifteenth argument
		/// and the named constants. It is reachable by the fixed name "bullet cap within a list".
		/// </summary>
		public static CheckType BulletCapWithinAList
		{
			get
			{
				if (bulletCapWithinAList == null)
				{
					bulletCapWithinAList = new CheckType(
						CheckBuiltInId.BulletCapWithinAList,
						Option<CheckId>.None,
						47,
						CheckName.New(Constants.Checks.Name.BulletCapWithinAList),
						CheckDisplayName.New(Constants.Checks.DisplayName.BulletCapWithinAList),
						Constants.Checks.Help.BulletCapWithinAList,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.Cap2,
							Constants.Checks.Tooltip.Cap2,
							Constants.Checks.Grammarly.BulletCapWithinAList,
							Constants.Checks.Grammarly.BulletCapWithinAList
						),
						CheckCategories.Lists,
						Constants.Checks.Prereqs.BulletCapWithinAList,
						Constants.CategoryCommentLabels.Capitals.BinaryIncorrectListCap,
						Constants.CategoryCommentLabels.Capitals.TrinaryIncorrectListCapHelp,
						string.Empty,
						string.Empty,
						Constants.CategoryCommentLabels.Lists.TrinaryIncorrectListCap,
						string.Empty,
						CheckOptionTypes.BulletAndListCapitalsStyleOptions,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences,
						true, true, false, true);
				}
				return bulletCapWithinAList;
			}
		}
		/// <summary>
		/// Third argument 48. The next property, TablePunc, has third argument 51. This one is
		/// matched by the fixed name "cap within a no list".
		/// </summary>
		public static CheckType CapWithinANoList
		{
			get
			{
				if (capWithinANoList == null)
				{
					capWithinANoList = new CheckType(
						CheckBuiltInId.CapWithinANoList,
						Option<CheckId>.None,
						48,
						CheckName.New(Constants.Checks.Name.CapWithinANoList),
						CheckDisplayName.New(Constants.Checks.DisplayName.CapWithinANoList),
						Constants.Checks.Help.CapWithinANoList,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.Cap2,
							Constants.Checks.Tooltip.Cap2,
							Constants.Checks.Grammarly.CapWithinANoList,
							Constants.Checks.Grammarly.CapWithinANoList
						),
						CheckCategories.Lists,
						Constants.Checks.Prereqs.CapWithinANoList,
						Constants.CategoryCommentLabels.Capitals.BinaryIncorrectListCap,
						Constants.CategoryCommentLabels.Capitals.TrinaryIncorrectListCapHelp,
						string.Empty,
						string.Empty,
						Constants.Checks.Second.CapWithinANoList,
						string.Empty,
						CheckOptionTypes.BulletAndListCapitalsStyleOptions,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences,
						true, true, false, true);
				}
				return capWithinANoList;
			}
		}
		/// <summary>
		/// Third argument 51. All five Tables entries from here use binary preferences, no options
		/// and flags true, false, true, true. TablePunc takes list labels, including two trinary
		/// hyphen labels in the fifteenth and sixteenth arguments. It is reachable by the fixed
		/// name "table punc".
		/// </summary>
		public static CheckType TablePunc
		{
			get
			{
				if (tablePunc == null)
				{
					tablePunc = new CheckType(
						CheckBuiltInId.TablePunc,
						Option<CheckId>.None,
						51,
						CheckName.New(Constants.Checks.Name.TablePunc),
						CheckDisplayName.New(Constants.Checks.DisplayName.TablePunc),
						Constants.Checks.Help.TablePunc,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.TablePunc,
							Constants.Checks.Tooltip.TablePunc,
							string.Empty,
							string.Empty
						),
						CheckCategories.Tables,
						Constants.Checks.Prereqs.TablePunc,
						Constants.CategoryCommentLabels.Lists.FullstopBullets,
						string.Empty, string.Empty,
						string.Empty,
						Constants.CategoryCommentLabels.Lists.TrinaryCheckHyphenPunc1,
						Constants.CategoryCommentLabels.Lists.TrinarySpacesAroundHyphen,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences,
						true, false, true, true);
				}
				return tablePunc;
			}
		}
		/// <summary>
		/// Third argument 52. Its id is CheckBuiltInId.CapInTables while its name constants use
		/// CapInTbls. GetByDisplayName's fixed name "cap in tbls" returns this same cached object.
		/// </summary>
		public static CheckType CapInTbls
		{
			get
			{
				if (capInTbls == null)
				{
					capInTbls = new CheckType(
						CheckBuiltInId.CapInTables,
						Option<CheckId>.None,
						52,
						CheckName.New(Constants.Checks.Name.CapInTbls),
						CheckDisplayName.New(Constants.Checks.DisplayName.CapInTbls),
						Constants.Checks.Help.CapInTbls,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.CapInTbls,
							Constants.Checks.Second.CapInTbls,
							string.Empty,
							string.Empty
						),
						CheckCategories.Tables,
						Constants.Checks.Prereqs.CapInTbls,
						Constants.CategoryCommentLabels.Spelling.BinaryIncorrectCap,
						string.Empty, string.Empty,
						string.Empty,
						Constants.CategoryCommentLabels.Capitals.TrinaryIncorrectCapInTable,
						string.Empty,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences,
						true, false, true, true);
				}
				return capInTbls;
			}
		}
		/// <summary>
		/// Third argument 53. It fills the thirteenth, fifteenth and sixteenth text arguments and
		/// leaves the fourteenth empty. Its help text is empty.
		/// </summary>
		public static CheckType TableTitlesConsistency
		{
			get
			{
				if (tableTitlesConsistency == null)
				{
					tableTitlesConsistency = new CheckType(
						CheckBuiltInId.TableTitlesConsistency,
						Option<CheckId>.None,
						53,
						CheckName.New(Constants.Checks.Name.TableTitlesConsistency),
						CheckDisplayName.New(Constants.Checks.DisplayName.TableTitlesConsistency),
						string.Empty,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.TableTitlesConsistency,
							Constants.Checks.Tooltip.TableTitlesConsistency,
							string.Empty,
							string.Empty
						),
						CheckCategories.Tables,
						Constants.Checks.Prereqs.TableTitlesConsistency,
						Constants.CategoryCommentLabels.Abbreviations.AbbreviationDefinedAfter,
						string.Empty,
						Constants.CategoryCommentLabels.Capitals.TableTitlesConsistency2,
						string.Empty,
						Constants.Checks.Tooltip.TableTitlesConsistency1,
						Constants.CategoryCommentLabels.Tables.TableTitlesConsistency,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences,
						true, false, true, true);
				}
				return tableTitlesConsistency;
			}
		}
		/// <summary>
		/// Third argument 54. It uses the same layout as TableTitlesConsistency with its own
		/// constants, but unlike that entry it has a help text.
		/// </summary>
		public static CheckType TableBoxFigureOrder
		{
			get
			{
				if (tableBoxFigureOrder == null)
				{
					tableBoxFigureOrder = new CheckType(
						CheckBuiltInId.TableBoxFigureOrder,
						Option<CheckId>.None,
						54,
						CheckName.New(Constants.Checks.Name.TableBoxFigureOrder),
						CheckDisplayName.New(Constants.Checks.DisplayName.TableBoxFigureOrder),
						Constants.Checks.Help.TableBoxFigureOrder,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.TableBoxFigureOrder,
							Constants.Checks.Tooltip.TableBoxFigureOrder,
							string.Empty,
							string.Empty
						),
						CheckCategories.Tables,
						Constants.Checks.Prereqs.TableBoxFigureOrder,
						Constants.CategoryCommentLabels.Abbreviations.AbbreviationDefinedAfter,
						string.Empty,
						Constants.CategoryCommentLabels.Capitals.TableBoxFigureOrder2,
						string.Empty,
						Constants.CategoryCommentLabels.Tables.TableBoxFigureOrder1,
						Constants.CategoryCommentLabels.Tables.TableBoxFigureOrder,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences,
						true, false, true, true);
				}
				return tableBoxFigureOrder;
			}
		}
		/// <summary>
		/// Third argument 55. It is laid out like the two table entries above, but its sixteenth
		/// argument is empty. The next property has third argument 57.
		/// </summary>
		public static CheckType TableTitlesMissing
		{
			get
			{
				if (tableTitlesMissing == null)
				{
					tableTitlesMissing = new CheckType(
						CheckBuiltInId.TableTitlesMissing,
						Option<CheckId>.None,
						55,
						CheckName.New(Constants.Checks.Name.TableTitlesMissing),
						CheckDisplayName.New(Constants.Checks.DisplayName.TableTitlesMissing),
						string.Empty,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.TableTitlesMissing,
							Constants.Checks.Tooltip.TableTitlesMissing,
							string.Empty,
							string.Empty
						),
						CheckCategories.Tables,
						Constants.Checks.Prereqs.TableTitlesMissing,
						Constants.CategoryCommentLabels.Abbreviations.AbbreviationDefinedAfter,
						string.Empty,
						Constants.CategoryCommentLabels.Tables.TableTitlesMissing,
						string.Empty,
						Constants.Checks.Second.TableTitlesMissing,
						string.Empty,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences,
						true, false, true, true);
				}
				return tableTitlesMissing;
			}
		}
		/// <summary>
		/// Third argument 57, in the Comments category. One Tooltip text fills all four description
		/// parts. Its Second text fills both the eleventh and twelfth arguments, and the
		/// CheckWrappers text fills both the thirteenth and fourteenth.
		/// </summary>
		public static CheckType EditorialComments
		{
			get
			{
				if (editorialComments == null)
				{
					editorialComments = new CheckType(
						CheckBuiltInId.EditorialComments,
						Option<CheckId>.None,
						57,
						CheckName.New(Constants.Checks.Name.EditorialComments),
						CheckDisplayName.New(Constants.Checks.DisplayName.EditorialComments),
						string.Empty,
						2,
						CheckDescription.New(
							Constants.Checks.Tooltip.EditorialComments,
							Constants.Checks.Tooltip.EditorialComments,
							Constants.Checks.Tooltip.EditorialComments,
							Constants.Checks.Tooltip.EditorialComments
						),
						CheckCategories.Comments,
						Constants.Checks.Prereqs.EditorialComments,
						Constants.Checks.Second.EditorialComments,
						Constants.Checks.Second.EditorialComments,
						Constants.Checks.Second.CheckWrappers,
						Constants.Checks.Second.CheckWrappers,
						Constants.CategoryCommentLabels.Comments.EditorialComment,
						string.Empty,
						CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, true, true);
				}
				return editorialComments;
			}
		}
		/// <summary>
		/// Third argument 59. It has the EmDash shape, and no property here uses 58.
		/// </summary>
		public static CheckType ExtraTest1
		{
			get
			{
				if (extraTest1 == null)
				{
					extraTest1 = new CheckType(
						CheckBuiltInId.ExtraTest1,
						Option<CheckId>.None,
						59,
						CheckName.New(Constants.Checks.Name.ExtraTest1),
						CheckDisplayName.New(Constants.Checks.DisplayName.ExtraTest1),
						string.Empty,
						2,
						CheckDescription.New(string.Empty, string.Empty, string.Empty, string.Empty),
						CheckCategories.None, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
						string.Empty, string.Empty, CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, false, true);
				}
				return extraTest1;
			}
		}
		/// <summary>
		/// Third argument 60. It has the same shape as ExtraTest1.
		/// </summary>
		public static CheckType ExtraTest2
		{
			get
			{
				if (extraTest2 == null)
				{
					extraTest2 = new CheckType(
						CheckBuiltInId.ExtraTest2,
						Option<CheckId>.None,
						60,
						CheckName.New(Constants.Checks.Name.ExtraTest2),
						CheckDisplayName.New(Constants.Checks.DisplayName.ExtraTest2),
						string.Empty,
						2,
						CheckDescription.New(string.Empty, string.Empty, string.Empty, string.Empty),
						CheckCategories.None, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
						string.Empty, string.Empty, CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, false, true);
				}
				return extraTest2;
			}
		}
		/// <summary>
		/// Third argument 61. It is the only built-in here in the Finalize category. It carries a
		/// prereqs constant and a Second text in the sixteenth argument; everything else is empty.
		/// </summary>
		public static CheckType AdditionalTasks
		{
			get
			{
				if (additionalTasks == null)
				{
					additionalTasks = new CheckType(
						CheckBuiltInId.AdditionalTasks,
						Option<CheckId>.None,
						61,
						CheckName.New(Constants.Checks.Name.AdditionalTasks),
						CheckDisplayName.New(Constants.Checks.DisplayName.AdditionalTasks),
						string.Empty,
						2,
						CheckDescription.New(string.Empty, string.Empty, string.Empty, string.Empty),
						CheckCategories.Finalize, Constants.Checks.Prereqs.AdditionalTasks, string.Empty, string.Empty, string.Empty, string.Empty,
						string.Empty, Constants.Checks.Second.AdditionalTasks, CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, false, true);
				}
				return additionalTasks;
			}
		}
		/// <summary>
		/// Third argument 62. It has a help text and a Second text but an empty description and
		/// category None.
		/// </summary>
		public static CheckType GenerateAbbrevTable
		{
			get
			{
				if (generateAbbrevTable == null)
				{
					generateAbbrevTable = new CheckType(
						CheckBuiltInId.GenerateAbbrevTable,
						Option<CheckId>.None,
						62,
						CheckName.New(Constants.Checks.Name.GenerateAbbrevTable),
						CheckDisplayName.New(Constants.Checks.DisplayName.GenerateAbbrevTable),
						Constants.Checks.Help.GenerateAbbrevTable,
						2,
						CheckDescription.New(string.Empty, string.Empty, string.Empty, string.Empty),
						CheckCategories.None, string.Empty,
						Constants.Checks.Prereqs.GenerateAbbrevTable, string.Empty, string.Empty, string.Empty,
						Constants.Checks.Second.GenerateAbbrevTable, string.Empty, CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, false, true);
				}
				return generateAbbrevTable;
			}
		}
		/// <summary>
		/// Third argument 63. All four of its flags are false, and no other built-in here has that.
		/// Its category is None, and its only text is a prereqs constant.
		/// </summary>
		public static CheckType AutoFix
		{
			get
			{
				if (autoFix == null)
				{
					autoFix = new CheckType(
						CheckBuiltInId.AutoFix,
						Option<CheckId>.None,
						63,
						CheckName.New(Constants.Checks.Name.AutoFix),
						CheckDisplayName.New(Constants.Checks.DisplayName.AutoFix),
						string.Empty,
						2,
						CheckDescription.New(string.Empty, string.Empty, string.Empty, string.Empty),
						CheckCategories.None, Constants.Checks.Prereqs.AutoFix, string.Empty, string.Empty, string.Empty, string.Empty,
						string.Empty, string.Empty, CheckOptionTypes.None,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences
						, false, false, false,
						false);
				}
				return autoFix;
			}
		}
		/// <summary>
		/// Third argument 64, the largest among the built-ins. Its category is None, it has a
		/// prereqs constant and cleanup options, and its flags are false, false, false, true.
		/// </summary>
		public static CheckType Cleanup
		{
			get
			{
				if (cleanup == null)
				{
					cleanup = new CheckType(
						CheckBuiltInId.Cleanup,
						Option<CheckId>.None,
						64,
						CheckName.New(Constants.Checks.Name.Cleanup),
						CheckDisplayName.New(Constants.Checks.DisplayName.Cleanup),
						string.Empty,
						2,
						CheckDescription.New(string.Empty, string.Empty, string.Empty, string.Empty),
						CheckCategories.None,
						Constants.Checks.Prereqs.Cleanup,
						string.Empty,
						string.Empty,
						string.Empty,
						string.Empty,
						string.Empty,
						string.Empty,
						CheckOptionTypes.CleanupStyleOptions,
						CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences,
						false, false, false, true);
				}
				return cleanup;
			}
		}


		#endregion
		#region Public Methods


		/// <summary>
		///     Get CheckType by its Id.
		/// </summary>
		/// <param name="id">Id</param>
		/// <returns>Check type in Some if found, otherwise None</returns>
		public static Option<CheckType> GetById(TorvoTor.PerfectIt.DataTypes.Checks.CheckId id) => All.Find(i => i.Id == id);

		/// <summary>
		///     Get CheckType by its DisplayNamw.
		/// </summary>
		/// <param name="name">Name</param>
		/// <returns>Check type in Some if found, otherwise None</returns>
		public static Option<CheckType> GetByDisplayName(string name)
		{
			// Null, empty or whitespace-only input returns None before any list is built, so
			// ToLower is never called on null.
			if (string.IsNullOrWhiteSpace(name))
				return Option<CheckType>.None;
			// ToLower follows the current culture. Both the switch and the final search compare
			// against this lowered form, so case is ignored but spaces are not trimmed: "Table
			// Punc" matches below while " table punc" misses the switch.
			var lname = name.ToLower();
			// Eight lowered names are answered directly from their properties without building
			// All. Each returned CheckType converts implicitly to Some. These strings are compared
			// with the input only, not with any DisplayName, so they resolve whatever the display
			// names read.
			switch (lname)
			{
				// For example, "Warning Words" lowers to "warning words" and returns the cached
				// WarningWords object.
				case "warning words":
					return CheckTypes.WarningWords;
				case "cap of phrases":
					return CheckTypes.CapOfPhrases;
				case "cap of headings":
					return CheckTypes.CapOfHeadings;
				case "superscript":
					return CheckTypes.Superscript;
				case "bullet cap within a list":
					return CheckTypes.BulletCapWithinAList;
				case "cap within a no list":
					return CheckTypes.CapWithinANoList;
				case "table punc":
					return CheckTypes.TablePunc;
				// This returns the property whose id is CheckBuiltInId.CapInTables.
				case "cap in tbls":
					return CheckTypes.CapInTbls;
			}

			// Any other name falls back to a linear search of a freshly built All in sorted order.
			// Find returns the first entry whose lowered DisplayName.Value equals the input. If a
			// custom check shares a display name with a built-in, the one with the lower Order
			// wins, and on equal Order the built-in wins. No match gives None.
			return All.Find(i => i.DisplayName.Value.ToLower() == lname);
		}


		#endregion

		/// <summary>
		/// The search functions also name two checks that no check of this program defines (the
		/// punctuation of the acronym definition table, phrases to consider). Each is the empty
		/// check type: it is in no list of checks, so the cases on it never meet a check that runs.
		/// </summary>
		public static CheckType AcroDefinitionTablePunctuation => CheckType.Empty;
		/// <summary>
		/// Like the property above, it reads CheckType.Empty on every access; no backing field
		/// caches it, unlike the built-ins.
		/// </summary>
		public static CheckType PhrasesToConsider => CheckType.Empty;

		/// <summary>
		/// The Word task pane names more checks that no check of this program defines: the run of
		/// all checks together, the definition of abbreviations and acronyms it goes back to on a
		/// reset, and the six "alternatives" checks behind its radio buttons. Each is the empty
		/// check type, as above.
		/// </summary>
		public static CheckType AllChecks => CheckType.Empty;
		/// <summary>
		/// Each of these reads CheckType.Empty on every access and never appears in All. GetById
		/// therefore cannot return one of them unless a custom check equal to it is added.
		/// </summary>
		public static CheckType AbbreviationAndAcronymDefinition => CheckType.Empty;
		public static CheckType PunctuationAlternatives => CheckType.Empty;
		public static CheckType CapitalizationStyleAlternatives => CheckType.Empty;
		public static CheckType HyphenationAlternatives => CheckType.Empty;
		public static CheckType ParaNumAlternative => CheckType.Empty;
		public static CheckType ListCaseAlternatives => CheckType.Empty;
		public static CheckType ParaLineAlternatives => CheckType.Empty;
	}
}
