/*
 * Builds the plain-text table of abbreviations for a Word document or a PowerPoint presentation.
 * Each GetAcronymList overload reruns the abbreviation check for the table and turns its
 * definitions into Acronym entries tagged "Document". When a draft is available it also detects
 * any table of acronyms already in the draft, merges the two lists through
 * CombineAcronymsFromDocAndTable, then appends acronyms the style supplies and sorts everything by
 * name. The merge runs two passes: first it merges entries with the same name and definition, then
 * entries with the same name alone. GeneratePlainTableOfAbbreviationsText renders such a list as a
 * heading followed by up to three sections.
 */
using System;
using LanguageExt;
using System.Linq;
using System.Text;
using TorvoTor.PerfectIt.Core.Checks.Acronyms;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Detectors;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.Reports;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Services;
using PerfectIt.Properties;
using PerfectIt.Word.Models;
using AppModel = PerfectIt.Models.AppModel<TorvoTor.PerfectIt.Interop.Word.Document, TorvoTor.PerfectIt.Interop.Word.Range>;
using PPAppModel = PerfectIt.PowerPoint.Models.AppModel;
using TorvoTor.Utilities;

namespace PerfectIt.Shared.Reports;

public static class TableOfAcronymsGenerator
{
    /// <summary>
    /// Renders the given acronyms exactly as GeneratePlainTableOfAbbreviationsText does.
    /// </summary>
    [Cursive(Level.Info)]
    public static string GenerateTableOfAcronymsReport(this ReportType report, Seq<Acronym> acronyms)
    {
        return acronyms.GeneratePlainTableOfAbbreviationsText();
    }

    [Cursive(Level.Info)]
    public static string GeneratePlainTableOfAbbreviationsText(this Seq<Acronym> acronyms)
    {
        // Only a Source equal to "Style" is dropped; combined sources such as "Document,Existing
        // Table of Acronyms" are kept.
        acronyms = acronyms
            .Filter(acronym => acronym.Source != "Style");
        // With nothing left, the result is an empty string with no heading, so callers can test
        // for an empty table.
        if (!acronyms.Any())
        {
            return string.Empty;
        }

        // Sections follow in this order: defined entries not from the existing table, defined
        // entries found in the existing table, then entries with no definition. Within each
        // section the order is that of the input sequence, which GetAcronymList has already sorted
        // by name.
        var stringBuilder = new StringBuilder();
        stringBuilder = stringBuilder.AppendLine(StringResource.table_of_abbreviations);
        stringBuilder = stringBuilder.AddAcronymsWithDefinitions(acronyms);
        stringBuilder = stringBuilder.AddAcronymsFromExistingTable(acronyms);
        stringBuilder = stringBuilder.AddAcronymsWithoutDefinitions(acronyms);
        return stringBuilder.ToString();
    }
    private static StringBuilder AddAcronymsWithoutDefinitions(this StringBuilder stringBuilder,
        Seq<Acronym> acronyms)
    {
        // Entries of any source land here when they have no definition, and each is written as its
        // name alone.
        var acronymsWithoutDefinitions = acronyms
            .Where(acronym => acronym.MainDefinition.IsEmpty());
        // The sub-heading and its blank lines appear only when the section has at least one entry.
        if (acronymsWithoutDefinitions.Any())
        {
            stringBuilder = stringBuilder.AppendLine();
            stringBuilder = stringBuilder.AppendLine(StringResource.abbreviations_used_could_not_find_def);
            stringBuilder = stringBuilder.AppendLine();
        }

        foreach (var acronym in acronymsWithoutDefinitions)
        {
            stringBuilder = stringBuilder.AppendLine($"{acronym.AcronymName}");
        }

        return stringBuilder;
    }

    private static StringBuilder AddAcronymsFromExistingTable(this StringBuilder stringBuilder,
        Seq<Acronym> acronyms)

    {
        // Contains also matches merged sources, so an entry whose Source is "Document,Existing
        // Table of Acronyms" with definition "Alpha Beta" is listed here rather than in the first
        // section.
        var acronymsFromExistingTable = acronyms
            .Where(acronym => acronym.MainDefinition.IsNotEmpty()
                              && acronym.Source.Contains("Existing Table of Acronyms"));
        if (acronymsFromExistingTable.Any())
        {
            stringBuilder = stringBuilder.AppendLine();
            stringBuilder = stringBuilder.AppendLine(StringResource.abbrevs_found_in_existing_table);
            stringBuilder = stringBuilder.AppendLine();
        }

        foreach (var acronym in acronymsFromExistingTable)
        {
            // Name and definition are separated by a tab, for example "ABC\tAlpha Beta".
            stringBuilder = stringBuilder.AppendLine($"{acronym.AcronymName}\t{acronym.MainDefinition}");
        }

        return stringBuilder;
    }
    private static StringBuilder AddAcronymsWithDefinitions(this StringBuilder stringBuilder,
        Seq<Acronym> acronyms)
    {
        var acronymsWithDefinitions = acronyms
            .Where(acronym => acronym.MainDefinition.IsNotEmpty()
                              && acronym.Source.DoesNotContain("Existing Table of Acronyms"));
        // This section gets only a blank line and no sub-heading, so its entries sit directly
        // under the main heading.
        if (acronymsWithDefinitions.Any())
        {
            stringBuilder = stringBuilder.AppendLine();
        }

        foreach (var acronym in acronymsWithDefinitions)
        {
            stringBuilder = stringBuilder.AppendLine($"{acronym.AcronymName}\t{acronym.MainDefinition}");
        }

        return stringBuilder;
    }
    [Cursive(Level.Info)]
    public static Seq<Acronym> GetAcronymList(this PPAppModel appModel, StyleResults styleResults)
    {
        // A null style result returns an empty list before any gather or check is run.
        if (styleResults is null)
        {
            return []; 
        }
        // May replace Draft and DraftText with a fresh gather before the abbreviation check
        // reruns, so everything below reads the returned model.
        appModel = appModel.GetPowerPointAppModelForTableOfAcronyms(styleResults!);
        // Without check data there are no document acronyms; otherwise the definitions become
        // entries tagged "Document", sorted by name.
        var acronymsFromDoc = appModel.CommonCheckData == null
            ? []
            : LegacyAbbreviationToAcronymConverter
                .ConvertAbbreviationsToAcronymObjects(appModel.CommonCheckData.AcronymDefinitions, appModel.DraftText, "Document")
                .OrderBy(x => x.AcronymName)
                .ToSeq();
        // With no draft, no existing table can be detected, so only document and style acronyms
        // are returned.
        if (appModel.Draft is not null)
        {
            var acronymsInExistingTable = appModel.Draft.GetAcronymsInExistingTable();
            var combinedAcronymsFull = CombineAcronymsFromDocAndTable(acronymsFromDoc, acronymsInExistingTable);
            // Style acronyms are appended after the merge, so they are not combined with document
            // or table entries of the same name.
            return combinedAcronymsFull.Concat(styleResults!.GetBespokeAcronymsFromStyle(appModel.DraftText))
                    .OrderBy(x => x.AcronymName)
                    .ToSeq();
        }

        return acronymsFromDoc.Concat(styleResults!.GetBespokeAcronymsFromStyle(appModel.DraftText))
            .OrderBy(x => x.AcronymName)
            .ToSeq();
    }

    [Cursive(Level.Info)]
    public static Seq<Acronym> GetAcronymList(this AppModel appModel, string docText, StyleResults style)
    {
        // An empty document text or a null style returns an empty list without running the check.
        if (docText.IsEmpty() || style is null)
        {
            return [];
        }
        appModel = appModel.GetWordAppModelForTableOfAcronyms(docText, style);
        var acronymsFromDoc = appModel.CommonCheckData == null
            ? []
            : LegacyAbbreviationToAcronymConverter
                .ConvertAbbreviationsToAcronymObjects(appModel.CommonCheckData.AcronymDefinitions, docText, "Document")
                .OrderBy(x => x.AcronymName)
                .ToSeq();

        // The existing table is detected in a draft built from the gathered data, not from
        // docText.
        var draft = appModel.CurrentGatherData!.ToDraft();
        var acronymsInExistingTable = draft.GetAcronymsInExistingTable();
        var combinedAcronyms = CombineAcronymsFromDocAndTable(acronymsFromDoc, acronymsInExistingTable);

        // Style acronyms are searched in the draft's own text rather than in the docText argument.
        return combinedAcronyms.Concat(style.GetBespokeAcronymsFromStyle(draft.DocumentText()))
            .OrderBy(x => x.AcronymName)
            .ToSeq();
    }

    [Cursive(Level.Info)]
    public static Seq<Acronym> CombineAcronymsFromDocAndTable(Seq<Acronym> acronymsFromDoc, Seq<Acronym> acronymsInExistingTable)
    {
        // Document entries come first, so within a name the stable sorts below keep document
        // sources ahead of table sources when sources are joined.
        var combinedAcronyms = acronymsFromDoc.Concat(acronymsInExistingTable);
        // Identical name and definition pairs are merged before same-name handling. The order
        // matters, because HandleAcronymsWithSameName keeps two defined entries of one name as
        // separate entries.
        var acronymsWithMatchingNames = CombineAcronymsWithSameNameAndDefinitions(combinedAcronyms);
        acronymsWithMatchingNames = HandleAcronymsWithSameName(acronymsWithMatchingNames);
        // Rewrites only this exact source string, so the merged source reads with "Document"
        // first. Any other combination, such as a three-part source, is left as it is. The change
        // is made on the entry objects themselves.
        foreach (var c in acronymsWithMatchingNames)
        {
            if (c.Source == "Existing Table of Acronyms,Document")
            {
                c.Source = "Document,Existing Table of Acronyms";
            }
        }

        var combinedAcronymsFull = acronymsWithMatchingNames
            .OrderBy(x => x.AcronymName).ToSeq();
        return combinedAcronymsFull;
    }

    private static Seq<Acronym> HandleAcronymsWithSameName(Seq<Acronym> acronyms)
    {
        // Every entry whose name appears more than once is pulled out here and put back below only
        // in merged or paired form. Sorting by name keeps entries with the same name next to each
        // other for the loop below.
        var acronymsWithMatchingNames = acronyms
            .GroupBy(x => x.AcronymName)
            .Where(g => g.Count() > 1)
            .SelectMany(a => a)
            .OrderBy(x => x.AcronymName)
            .ToSeq();
        // The remaining entries have names that occur once; the matched entries are added back by
        // the loop below.
        acronyms = acronyms
            .Filter(x => !acronymsWithMatchingNames.Contains(x));
        // Walks the name-matched entries in order, carrying the entry held so far for the current
        // name and pairing it with each further entry of that name, so a name may occur any number
        // of times. The held entry is added when the name changes and after the last entry.
        Acronym firstAcronymWithMatchingName = null;
        foreach (var secondAcronymWithMatchingName in acronymsWithMatchingNames)
        {
            if (firstAcronymWithMatchingName?.AcronymName != secondAcronymWithMatchingName.AcronymName)
            {
                if (firstAcronymWithMatchingName != null)
                    acronyms = acronyms.Add(firstAcronymWithMatchingName);
                firstAcronymWithMatchingName = secondAcronymWithMatchingName;
                continue;
            }
            var definitionToUse = string.Empty;

            // When both entries have a definition, both are kept unchanged, so the same name can
            // appear more than once in the output with different definitions. The second is held
            // for the next entry of the name; the checks below then see two definitions and skip.
            if (firstAcronymWithMatchingName.MainDefinition.IsNotEmpty()
                && secondAcronymWithMatchingName.MainDefinition.IsNotEmpty())
            {
                acronyms = acronyms
                    .Add(firstAcronymWithMatchingName);
                firstAcronymWithMatchingName = secondAcronymWithMatchingName;
            }

            if (firstAcronymWithMatchingName.MainDefinition.IsEmpty()
                && secondAcronymWithMatchingName.MainDefinition.IsNotEmpty())
            {
                definitionToUse = secondAcronymWithMatchingName.MainDefinition;
            }

            if (secondAcronymWithMatchingName.MainDefinition.IsEmpty()
                && firstAcronymWithMatchingName.MainDefinition.IsNotEmpty())
            {
                definitionToUse = firstAcronymWithMatchingName.MainDefinition;
            }

            if (definitionToUse != string.Empty
                || (firstAcronymWithMatchingName.MainDefinition == string.Empty
                    && secondAcronymWithMatchingName.MainDefinition == string.Empty))
            {
                // For "ABC" with a document entry (no definition, Count 3) and a table entry
                // ("Alpha Beta", Count 1), the result is one entry with "Alpha Beta", Source
                // "Document,Existing Table of Acronyms" and Count 1. The smaller count is kept.
                var combinedAcronym = new Acronym
                {
                    AcronymName = firstAcronymWithMatchingName.AcronymName,
                    MainDefinition = definitionToUse,
                    Source = firstAcronymWithMatchingName.Source + "," + secondAcronymWithMatchingName.Source,
                    Count = Math.Min(firstAcronymWithMatchingName.Count, secondAcronymWithMatchingName.Count)
                };
                firstAcronymWithMatchingName = combinedAcronym;
            }
        }
        if (firstAcronymWithMatchingName != null)
            acronyms = acronyms.Add(firstAcronymWithMatchingName);

        return acronyms;
    }
    private static Seq<Acronym> CombineAcronymsWithSameNameAndDefinitions(Seq<Acronym> combinedAcronyms)
    {
        // Same-name entries with the same definition are merged first. This way the name-only pass
        // below sees one entry per agreeing group, rather than a pair it would keep as two
        // duplicates.
        var acronymsWithMatchingNameAndDefinition = combinedAcronyms
            .GroupBy(p => new { p.AcronymName, p.MainDefinition })
            .Where(g => g.Count() > 1)
            .SelectMany(a => a)
            .OrderBy(x => x.AcronymName)
            .ToSeq();
        // Entries in any group of two or more with the same name and definition are removed here
        // and put back below as merged entries.
        var combinedAcronymsFiltered = combinedAcronyms
            .Filter(x => !acronymsWithMatchingNameAndDefinition.Contains(x));
        // Merges each entry into the one held so far while name and definition stay the same, so
        // a (name, definition) group of any size becomes one entry. The held entry is added when
        // the group changes and after the last entry.
        Acronym firstAcronymWithMatchingNameAndDefinition = null;
        foreach (var secondAcronymWithMatchingNameAndDefinition in acronymsWithMatchingNameAndDefinition)
        {
            if (firstAcronymWithMatchingNameAndDefinition?.AcronymName != secondAcronymWithMatchingNameAndDefinition.AcronymName
                || firstAcronymWithMatchingNameAndDefinition.MainDefinition != secondAcronymWithMatchingNameAndDefinition.MainDefinition)
            {
                if (firstAcronymWithMatchingNameAndDefinition != null)
                    combinedAcronymsFiltered = combinedAcronymsFiltered.Add(firstAcronymWithMatchingNameAndDefinition);
                firstAcronymWithMatchingNameAndDefinition = secondAcronymWithMatchingNameAndDefinition;
                continue;
            }

            // The merged entry keeps the shared name and definition, joins the sources with a
            // comma and keeps the smaller count, so counts 4 and 2 give 2.
            firstAcronymWithMatchingNameAndDefinition = new Acronym
            {
                AcronymName = firstAcronymWithMatchingNameAndDefinition.AcronymName,
                MainDefinition = firstAcronymWithMatchingNameAndDefinition.MainDefinition,
                Source = firstAcronymWithMatchingNameAndDefinition.Source + "," +
                         secondAcronymWithMatchingNameAndDefinition.Source,
                Count = Math.Min(firstAcronymWithMatchingNameAndDefinition.Count,
                    secondAcronymWithMatchingNameAndDefinition.Count)
            };
        }
        if (firstAcronymWithMatchingNameAndDefinition != null)
            combinedAcronymsFiltered = combinedAcronymsFiltered.Add(firstAcronymWithMatchingNameAndDefinition);

        return combinedAcronymsFiltered;
    }

    private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(TableOfAcronymsGenerator));

    [Cursive(Level.Info)]
    public static Seq<Acronym> GetAcronymsInExistingTable(this Draft draft)
    {
        // Returns whatever entries the detector finds as an existing table of acronyms in the
        // whole draft.
        var acronymsInExistingTable = TableOfAcronymsDetector.DetectTableOfAcronyms(draft);
        return acronymsInExistingTable;
    }

    private static PPAppModel GetPowerPointAppModelForTableOfAcronyms(this PPAppModel appModel,
        StyleResults styleResults)
    {
        var abbreviationsCheck = CheckTypes.GenerateAbbrevTable;

        // A test presentation triggers a fresh gather. If the gather fails, Draft.Empty is used,
        // which gives empty draft text for the check below.
        if (appModel.PresentationTesting != null)
        {
            appModel.Draft = PowerPointGather
                .RunGather(appModel.PresentationTesting!)
                .Match(x => x.ProcessDraft(), _ => Draft.Empty);
            appModel.DraftText = appModel.Draft.DocumentText();
        }

        // Runs the abbreviations check of type GenerateAbbrevTable on the draft text and returns
        // the model that GetAcronymList then reads CommonCheckData from.
        return PerfectIt.PowerPoint.Models.AppModelSetupForAbbreviations.RunAbbreviationsAndSetupCommonCheckAndCheckData(appModel,
            abbreviationsCheck,
            appModel.DraftText,
            styleResults, false);
    }

    private static AppModel GetWordAppModelForTableOfAcronyms(this AppModel appModel,
        string draftText,
        StyleResults style)
    {
        // Runs the same GenerateAbbrevTable check for Word on the supplied text and returns the
        // updated model, whose CommonCheckData and CurrentGatherData GetAcronymList uses.
        return AppModelSetupForAbbreviations
            .RunAbbreviationsAndUpdateCommonCheckData(appModel, draftText, CheckTypes.GenerateAbbrevTable,
                style, false);
    }
}
