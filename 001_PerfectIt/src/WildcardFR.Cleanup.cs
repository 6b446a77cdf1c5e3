// Written new: the members of WildcardFR that the Word task pane's clean-up commands call (PerfectItTaskPane.CleanUpAndReportTasks.cs:
// multiple spaces, hidden text, spaces before punctuation); the first commit does not hold them. Each returns the
// number of locations it changed.
using TorvoTor.PerfectIt.Interop.Word;

namespace PerfectIt
{
	public partial class WildcardFR
	{
		/// <summary>
		/// Set when the user cancels; a replacement in progress stops at its next hit.
		/// </summary>
		public bool CancelClicked { get; set; }

		/// <summary>
		/// Replaces every match of the Word wildcard pattern in the document (or the selection)
		/// with the replacement, one hit at a time, and returns the number of hits.
		/// </summary>
		public int ReplaceWild(string findPattern, string replacePattern)
		{
			int iLocations = 0;
			Range scope = selectionSearch ? WordApp.Selection.Range : docTesting.Content;
			Range search = scope.Duplicate;
			search.Find.ClearFormatting();
			while (!CancelClicked && search.Find.Execute(findText: findPattern, MatchWildcards: true, Forward: true,
				Wrap: WdFindWrap.wdFindStop, ReplaceWith: replacePattern, Replace: WdReplace.wdReplaceOne))
			{
				if (search.End > scope.End)
					break;
				++iLocations;
				// The search goes on after the replaced text, so a replacement is not found again.
				search.SetRange(search.End, scope.End);
			}

			return iLocations;
		}

		/// <summary>
		/// Removes the hidden text of the main text, footnotes and endnotes, and returns the number
		/// of hidden runs removed.
		/// </summary>
		public int RemoveHiddenText()
		{
			int iLocations = 0;
			arrCountResults = new int[1, 4];
			iCleanupItem = 0;
			StorySearcher(CleanupChoice.RemoveHiddenText, ref iLocations);
			return arrCountResults[0, 3];
		}

		/// <summary>
		/// Removes the spaces before punctuation, except in section numbers such as 1.1 or 1:1, and
		/// returns the count the story search reports.
		/// </summary>
		public int SpacesBeforePunctuation()
		{
			int iLocations = 0;
			StorySearcher(CleanupChoice.RemoveSpaceBeforePunctuationLoop, ref iLocations);
			return iLocations;
		}
	}
}
