/*
 * Decides whether a check type can be shown in a given StyleSheet Editor mode by comparing its Id
 * against a fixed list of check types for that mode. The single extension method holds no state
 * and needs no call order, so the same inputs always give the same answer.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using EditorMode = TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.EditorMode;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
	/// <summary>
	/// Helpers for identifying StyleSheet Editor-specific check type behaviours 
	/// </summary>
	public static class CheckTypeEditorModeExtensions
	{

		/// <summary>
		/// Whether this check type is available in a particular editor mode
		/// </summary>
		public static bool IsAvailableInEditorMode(this CheckType checkType, EditorMode editorMode)
		{
			// Matching is by Id alone, so any CheckType instance with a listed Id qualifies. A
			// null checkType throws only in the cases that read Id; styleChecksToInclude and
			// unlisted modes return without touching it.
			switch (editorMode)
			{
				// Only check types in this list are available here, for example PreferredSpelling,
				// EditorialComments and WarningWords.
				case EditorMode.styleFindReplace:
					return
						checkType.Id == CheckTypes.HyphenationSpaces.Id ||
						checkType.Id == CheckTypes.HyphenationWords.Id ||
						checkType.Id == CheckTypes.EnDashSpaces.Id ||
						checkType.Id == CheckTypes.EnDashHyphens.Id ||
						checkType.Id == CheckTypes.PreferredSpelling.Id ||
						checkType.Id == CheckTypes.Accents.Id ||
						checkType.Id == CheckTypes.ConfusedWords.Id ||
						checkType.Id == CheckTypes.IntlSpelling.Id ||
						checkType.Id == CheckTypes.AbbrevInTwoForms.Id ||
						checkType.Id == CheckTypes.CapOfPhrases.Id ||
						checkType.Id == CheckTypes.EditorialComments.Id ||
						checkType.Id == CheckTypes.AbbrevWithoutDefinitions.Id ||
						checkType.Id == CheckTypes.WarningWords.Id;
				// Unlike the find/replace list, this one adds CommonTypos and Contractions and
				// leaves out PreferredSpelling, EditorialComments and WarningWords.
				case EditorMode.styleExcludeWords:
					return
						checkType.Id == CheckTypes.HyphenationSpaces.Id ||
						checkType.Id == CheckTypes.HyphenationWords.Id ||
						checkType.Id == CheckTypes.EnDashSpaces.Id ||
						checkType.Id == CheckTypes.EnDashHyphens.Id ||
						checkType.Id == CheckTypes.ConfusedWords.Id ||
						checkType.Id == CheckTypes.IntlSpelling.Id ||
						checkType.Id == CheckTypes.Accents.Id ||
						checkType.Id == CheckTypes.CommonTypos.Id ||
						checkType.Id == CheckTypes.Contractions.Id ||
						checkType.Id == CheckTypes.AbbrevInTwoForms.Id ||
						checkType.Id == CheckTypes.AbbrevWithoutDefinitions.Id ||
						checkType.Id == CheckTypes.CapOfPhrases.Id;
				// The Ellipses check Id is read from its own check class in Core rather than from
				// CheckTypes. IntlSpelling also appears in both earlier lists, so it is available
				// in all three of these modes.
				case EditorMode.styleSettings:
					return
						checkType.Id == CheckTypes.NumCharacters.Id ||
						checkType.Id == CheckTypes.CompoundWords.Id ||
						checkType.Id == CheckTypes.BulletPuncWithinAList.Id ||
						checkType.Id == CheckTypes.PuncWithinANoList.Id ||
						checkType.Id == CheckTypes.BulletCapWithinAList.Id ||
						checkType.Id == CheckTypes.CapWithinANoList.Id ||
						checkType.Id == CheckTypes.IntlSpelling.Id ||
						checkType.Id == CheckTypes.PreferredSpelling.Id ||
						checkType.Id == CheckTypes.StylePoints.Id ||
						checkType.Id == CheckTypes.OxfordComma.Id ||
						checkType.Id == CheckTypes.ConfusedWords.Id ||
						checkType.Id == CheckTypes.AbbrevWithoutDefinitions.Id ||
						checkType.Id == CheckTypes.AbbrevInTwoForms.Id ||
						checkType.Id == CheckTypes.CapOfHeadings.Id ||
						checkType.Id == CheckTypes.LongQuotes.Id ||
						checkType.Id == CheckTypes.LongSentences.Id ||
						checkType.Id == TorvoTor.PerfectIt.Core.Checks.Ellipses.CheckType.Id;
				// Each of the next four modes accepts exactly one check type.
				case EditorMode.styleWildcards:
					return
						checkType.Id == CheckTypes.Wildcards.Id;
				// CompoundWords is also in the settings list, so that check is available in both
				// modes.
				case EditorMode.stylePrefixes:
					return
						checkType.Id == CheckTypes.CompoundWords.Id;
				case EditorMode.styleItalics:
					return
						checkType.Id == CheckTypes.Italics.Id;
				case EditorMode.styleSuperscripts:
					return
						checkType.Id == CheckTypes.Superscript.Id;
				// Every check type is available in this mode, whatever its Id.
				case EditorMode.styleChecksToInclude:
					return
						true;
				// Any other value, including an unnamed value cast to EditorMode, makes no check
				// type available.
				default:
					return
						false;
			}
		}

	}
}
