/*
 * Builds Acronym objects from a two-dimensional table of strings whose columns are split into
 * sequences keyed by column number. The source label chooses the layout: an empty source or
 * HasDefinition reads names from column 1 and definitions from column 2, while FirstOccurrence
 * reads them from columns 0 and 1. The private helper then makes one object per usable row.
 */
using TorvoTor.PerfectIt.Core.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.Utilities;
using TorvoTor.Logging.NLog.Tracer.Attributes;

namespace TorvoTor.PerfectIt.Core.Checks.Acronyms
{
    public static class LegacyAbbreviationToAcronymConverter
    {
        [TraceGuid]
        public static Seq<Acronym> ConvertAbbreviationsToAcronymObjects(this string[,] acronymDefinitions, Option<string> draftText, Option<string> source)
        {
            var sourceNonNull = source.Match(i => i, string.Empty);
            // Get the columns, split out
            Map<int, Seq<string>> SegmentedDataFromBespokeAcronyms = acronymDefinitions.Convert2DArrayColumnsToSeqs();
            // Get columns
            var acronyms = default(Seq<string>);
            var definitions = default(Seq<string>);
            // Any other source leaves both sequences empty, so nothing is returned.
            if (sourceNonNull.IsEmpty() || sourceNonNull == BespokeAcronymSourceTypes.HasDefinition)
            {
                acronyms = SegmentedDataFromBespokeAcronyms.Find(1).Match(i => i, () => default(Seq<string>));
                definitions = SegmentedDataFromBespokeAcronyms.Find(2).Match(i => i, () => default(Seq<string>));
            }
            if (sourceNonNull == BespokeAcronymSourceTypes.FirstOccurrence)
            {
                acronyms = SegmentedDataFromBespokeAcronyms.Find(0).Match(i => i, () => default(Seq<string>));
                definitions = SegmentedDataFromBespokeAcronyms.Find(1).Match(i => i, () => default(Seq<string>));
            }

            var acronymObjects = LanguageExt.Seq<Acronym>.Empty;
            // If the two columns differ in length, no acronyms are made at all rather than a
            // partial list.
            if (!acronyms.IsEmpty && !definitions.IsEmpty && acronyms.Length == definitions.Length)
            {
                acronymObjects = acronymObjects.TranslateAcronymsIntoAcronymObjects(sourceNonNull, acronyms, definitions, draftText);
            }

            return acronymObjects;
        }

        /// <summary>
        /// Rows with an empty name are skipped. A row with an empty definition is still kept, but
        /// its MainDefinition is left unset. For example, names [ABC, ''] with definitions [x, y]
        /// give one acronym ABC defined as x.
        /// </summary>
        private static Seq<Acronym> TranslateAcronymsIntoAcronymObjects(this Seq<Acronym> acronymObjects, string source, Seq<string> acronyms, Seq<string> definitions, Option<string> draftText)
        {
            // Calculate how many actual occurrences of the defined acronyms there are
            var draftTextNonNull = draftText.Match(i => i, string.Empty);
            for (int i = 0; i < acronyms.Length; i++)
            {
                var acronymObject = new Acronym();
                if (acronyms[i].IsNotEmpty())
                {
                    // Count is set only when draft text was supplied.
                    if (draftTextNonNull.IsNotEmpty()) { acronymObject.Count = draftTextNonNull.CountOccurrences(acronyms[i]); }
                    acronymObject.AcronymName = acronyms[i];
                    acronymObject.Source = source;
                    if (definitions[i].IsNotEmpty()) { acronymObject.MainDefinition = definitions[i]; }

                    // Add returns a new sequence, so the result must be reassigned.
                    acronymObjects = acronymObjects.Add(acronymObject);
                }
            }
            return acronymObjects;
        }
    }
}
