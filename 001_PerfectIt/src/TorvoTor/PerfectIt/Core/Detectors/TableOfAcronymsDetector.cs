/*
 * Finds an existing list of acronyms in a draft and turns its entries into Acronym records. The
 * scan over the text blocks first looks for a heading that IsPossibleTableOfAcronymsHeader
 * accepts. It then reads either the plain paragraphs below that heading, one acronym per
 * paragraph, or the rows of a table below it, one acronym per row. Each record gets a Source label
 * and a count of how often its name appears in the draft.
 */
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.Core.Checks.Acronyms;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.Utilities;
using System.Linq;

namespace TorvoTor.PerfectIt.Core.Detectors
{
    public static class TableOfAcronymsDetector
    {
		/// <summary>
		/// Extension entry point: it passes the draft's text-block slices and its full text to the
		/// scan.
		/// </summary>
		public static Seq<Acronym> DetectTableOfAcronyms(this Draft draft) =>
	        DetectAcronymsInTable(draft.GetSlices<TextBlockMarker>(), draft.DocumentText());

        static Seq<Acronym> DetectAcronymsInTable(
			Seq<ConstrainedSlice<TextBlockMarker>> paragraphs,
            string draftText
        )
        {
            // Position of the current paragraph, so a later heading match can record where it was
            // found.
            int index = -1;
	        int tableOfAcronymsHeadingIndex = -1;
            var acronyms = Seq<Acronym>();
            Seq<(string, int)> tableStrings = default;
            bool startSavingTable = false;
            bool tableHeaderFound = false;
            TextBlockType foundTableHeadingType = TextBlockTypeCon.Blank();

            foreach (var paragraph in paragraphs)
            {
                index++;
                if (paragraph.Text().IsNotEmpty() && paragraph.Text()
                        .ToUpper()
                        .IsPossibleTableOfAcronymsHeader() && paragraph.TextBlockType() is not TableOfContents)
                {
                    tableOfAcronymsHeadingIndex = index;
                }

                // Stops the list made of plain paragraphs at the first empty paragraph, or at the
                // first paragraph whose block type differs from the first entry's type.
                if (tableHeaderFound && (paragraph.Text().IsEmpty() || paragraph.TextBlockType() != foundTableHeadingType))
                {
                    break;
                }

                // Once a heading has been seen, a non-empty paragraph outside any table that is
                // not itself a heading becomes one list entry. Its block type then sets the type
                // that the rest of the list must share.
                if (tableOfAcronymsHeadingIndex > -1 && paragraph.Text().IsNotEmpty() && !paragraph.Text()
                        .ToUpper()
                        .IsPossibleTableOfAcronymsHeader() && paragraph.IsNotInTable() && paragraph.TextBlockType() is not TableOfContents)
                {
                    tableHeaderFound = true;
                    foundTableHeadingType = paragraph.TextBlockType();
                    acronyms = GetAcronymFromParagraph(paragraph.Text(), draftText).Match(
                        acronym => acronyms.Add(acronym),
                        () => acronyms
                    );
				}

                if (tableOfAcronymsHeadingIndex > -1 && paragraph.IsInTable())
                {
                    int rowNumber = paragraph.GetTableRowNumber();
                    // Cells from rows numbered zero or below are not collected.
                    if (rowNumber > 0)
                    {
                        tableStrings = tableStrings.Add((paragraph.Text(), rowNumber));
                        startSavingTable = true;
                    }
                }

                // Ends the scan at the first paragraph outside the table, once table cells have
                // started to be saved.
                if (startSavingTable && paragraph.IsNotInTable())
                    break;
                
            }

            if (tableStrings.Any())
            {
                // When a table was found, its entries replace any entries parsed from paragraphs.
                acronyms = GetAcronymsFromTable(tableStrings, draftText);
            }

            return acronyms;
        }

        static Option<Acronym> GetAcronymFromParagraph(string text, string draftText)
        {
	        var acronym = new Acronym();

            if (text.Trim().IsNotEmpty())
            {
	            // Splits at the first space or tab of the trimmed text. For example, "NASA
	            // National Aeronautics" gives the name "NASA" and the definition "National
	            // Aeronautics".
	            var index = text.Trim().IndexOfAny(new [] { ' ', '\t' });

                if (index is -1)
                {
	                acronym.AcronymName = text.Trim();
                }

				if (index > -1)
				{
		            acronym.AcronymName = text.Trim().Substring(0, index).CleanWhiteSpace().Trim();
		            acronym.MainDefinition = text.Trim().Substring(index).CleanWhiteSpace().Trim();
				}

				if (acronym.AcronymName.IsNotEmpty())
				{
					acronym.Source = "Existing Table of Acronyms";
					// Subtracts one from the number of occurrences in the draft.
					acronym.Count = draftText.CountOccurrences(acronym.AcronymName) - 1;
				}

				return acronym;
            }
			return None;
        }

        static Seq<Acronym> GetAcronymsFromTable(Seq<(string, int)> tableStrings, string draftText)
        {
            // Group the strings by row number
            var groupedStrings = tableStrings.GroupBy(x => x.Item2)
                .Select(group => group.Select(x => x.Item1).ToList());

            var acronyms = Seq<Acronym>();

            foreach (var group in groupedStrings)
            {
                var acronym = new Acronym();

                if (group.Count > 0)
                {
                    acronym.AcronymName = group[0].Trim();
                    acronym.Source = "Existing Table of Acronyms";
                    acronym.Count = draftText.CountOccurrences(acronym.AcronymName) - 1;
				}

                if (group.Count > 1)
                {
                    acronym.MainDefinition = group[1].Trim();
                }

                acronyms = acronyms.Add(acronym);
            }
            return acronyms;
        }

        public static bool IsPossibleTableOfAcronymsHeader(this string text)
        {
            text = HeaderNumberStringHelper.RemoveHeaderNumberingFromStartOfString(text);
            text = text.ToUpper().CleanStartStringOfAllPunc();

            // The first word is what the exceptions list is matched against.
            string firstWord = text.Split(' ').FirstOrDefault();
            bool isAcronymHeader = text.Contains("ACRONYMS") || text.Contains("ABBREVIATIONS");
            bool isAcronymHeaderSpecial1 = text.Contains("ACRONYM LIST") || text.Contains("ACRONYM REFERENCE") || text.Contains("ACRONYM KEY");
            bool isAcronymHeaderSpecial2 = text.Contains("ABBREVIATIONS & ACRONYMS") || text.Contains("ABBREVIATIONS AND ACRONYMS") || text.Contains("ACRONYMS & ABBREVIATIONS") || text.Contains("ACRONYMS AND ABBREVIATIONS");
            bool isAcronymHeaderSpecial3 = text.Contains("ACRONYMS & INITIALISMS") || text.Contains("ACRONYMS AND INITIALISMS");

            var exceptions = Seq("GLOSSARY", "TABLE", "LIST", "ANNEX", "APPENDIX", "DEFINITIONS");
            // A bare "ACRONYMS" or "ABBREVIATIONS" inside longer text only counts when the first
            // word is one of the exceptions, so "LIST OF ACRONYMS" passes. "ABBREVIATIONS" alone
            // fails, because its first word is not in the list, it is not exactly "ACRONYMS" and
            // it matches no special phrase.
            return (isAcronymHeader && exceptions.Contains(firstWord)) || text == "ACRONYMS" ||
                   isAcronymHeaderSpecial1 ||
                   isAcronymHeaderSpecial2 ||
                   isAcronymHeaderSpecial3;
        }
    }
}
