using System;
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.Core.Gather.DataTypes;
using TorvoTor.PerfectIt.Core.Gather.Converters;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.Sections;
using SectionsData = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Gather.Dynamic
{
    /// <summary>
    /// Adjusts expected values and sections data with respect to paragraphs.
    /// </summary>
    public class ParagraphAdjuster
    {
        private readonly IInterParagraphChangeAdjuster adjustInterParagraph;

        /// <summary>
        /// Instantiates an instance of the ParagraphAdjuster class.
        /// </summary>
        /// <param name="adjustInterParagraph">An object which adjusts for inter-paragraph differences.</param>
        public ParagraphAdjuster(IInterParagraphChangeAdjuster adjustInterParagraph)
        {
            this.adjustInterParagraph = adjustInterParagraph;
        }

        /// <summary>
        /// Adjusts gather data and sections data with respect to paragraphs.
        /// </summary>
        /// <param name="data">The <see cref="GatherData"/>.</param>
        /// <param name="sections">The <see cref="SectionsData"/>.</param>
        /// <param name="documentText">The latest document text as returned from VSTO.</param>
        /// <returns>A tuple containing a <see cref="GatherData"/> and the <see cref="SectionsData"/>.</returns>
        public (GatherData, SectionsData) AdjustExpected(GatherData data, SectionsData sections, string documentText)
        {
            // The change is classified by comparing the cached text with the latest text before
            // choosing how to adjust.
            var changes = DiffAssessor.AssessChanges(data.VSTODocumentText, documentText);
            return AdjustExpected(changes, data, sections, documentText);
        }

        /// <summary>
        /// Adjusts gather data and sections data with respect to paragraphs.
        /// </summary>
        /// <param name="changeStatus">The <see cref="ModificationStatus"/>.</param>
        /// <param name="data">The <see cref="GatherData"/>.</param>
        /// <param name="sections">The <see cref="SectionsData"/>.</param>
        /// <param name="documentText">The latest document text as returned from VSTO.</param>
        /// <returns>A tuple containing a <see cref="GatherData"/> and the <see cref="SectionsData"/>.</returns>
        public (GatherData, SectionsData) AdjustExpected(ModificationStatus changeStatus, GatherData data, SectionsData sections, string documentText)
        {
            switch (changeStatus)
            {
                case Added(var newParagraphKeys):
                    // Paragraphs in the document text are separated by carriage returns, so index
                    // i of this array is paragraph i + 1.
                    var newParaStrings = documentText.Split('\r');
                    var draft = data.ToDraft();

                    // Keys are applied in ascending order so that each insertion lands where the
                    // new text expects it, with earlier inserts already in place; any failure
                    // short-circuits the fold and the whole change falls back to the
                    // inter-paragraph adjuster.
                    var result =
                        newParagraphKeys
                            .OrderBy(x => x)
                            .Fold(Right<Failure, Draft>(draft), (x, y) => x.Bind(currDraft =>
                                  (from parsedChunk in GetParaString(y, newParaStrings)
                                                        .IfNone(string.Empty)
                                                        .Apply(TextChunk.FromNullableText)
                                                        .WithMarker(TextBlockMarker.New())
                                                        .Apply(ConstrainedSlice<TextBlockMarker>.New)
                                   from insertedDraftWithSource in DraftHelpers.InsertParagraph(currDraft, y.Value, parsedChunk)
                                   select insertedDraftWithSource
                                  )));

                    (data, sections) = result.Match(x =>
                    {
                        // Sections are updated with the same ascending keys and text as the draft,
                        // keeping the two views aligned.
                        var sectionsWithNewParagraphs = newParagraphKeys.OrderBy(x => x)
                            .Fold(sections, (sections, key) =>
                            {
                                var value = GetParaString(key, newParaStrings).IfNone(string.Empty);
                                return sections.InsertParagraphRange(key, value);
                            });

                        // The stored document text is rebuilt from the draft's own chunks so the
                        // metadata matches what the draft now holds.
                        DocumentMetadata documentMetadata = x.Metadata.Get<DocumentMetadata>().IfNone(DocumentMetadata.Empty);                            
                        var draftWithUpdatedMetadata = x.Metadata.Put<DocumentMetadata>(documentMetadata.With(DocumentText: String.Join("",x.TextChunks.Select(x => x.Text))));
                        x = Draft.metadata.Set(draftWithUpdatedMetadata, x);

                        var updatedGatherData = x.ToLegacyGatherData();
                        // The cached text is set after conversion so the next diff compares
                        // against the text just absorbed.
                        updatedGatherData.VSTODocumentText = documentText;

                        return (updatedGatherData, sectionsWithNewParagraphs);
                    },
                    _ => AdjustInterParagraphChanges(data, sections));
                    break;

                case Removed(var removedParagraphKeys):
                    var existingDraft = data.ToDraft();

                    // Removal runs from the highest key down so that deleting one paragraph never
                    // shifts the position of one still to be removed.
                    var result2 =
                        removedParagraphKeys
                            .ToList()
                            .OrderByDescending(x => x)
                            .Fold(Right<Failure, Draft>(existingDraft), (x, y) => x.Bind(draft =>
                                DraftHelpers.RemoveParagraphAt(draft, y.Value)
                            ));

                    (data, sections) = result2.Match(x =>
                    {
                        // Sections are trimmed in the same descending order as the draft, for the
                        // same reason.
                        var sectionsWithParagraphsRemoved = removedParagraphKeys.OrderByDescending(x => x)
                            .Fold(sections, (sections, key) => sections.RemoveParagraphRange(key));

                        DocumentMetadata documentMetadata = x.Metadata.Get<DocumentMetadata>().IfNone(DocumentMetadata.Empty);
                        var draftWithUpdatedMetadata = x.Metadata.Put<DocumentMetadata>(documentMetadata.With(DocumentText: String.Join("", x.TextChunks.Select(x => x.Text))));
                        x = Draft.metadata.Set(draftWithUpdatedMetadata, x);

                        var updatedGatherData = x.ToLegacyGatherData();
                        updatedGatherData.VSTODocumentText = documentText;

                        return (updatedGatherData, sectionsWithParagraphsRemoved);
                    },
                    _ => AdjustInterParagraphChanges(data, sections));

                    break;

                case Complex:
                    (data, sections) = AdjustInterParagraphChanges(data, sections);
                    break;

                case TextOnly:
                    // The textual changes are measured against the previously cached text, which
                    // is why the cache is only replaced after this.
                    var changes = ChangeAssessor.TextualChangesFor(data.VSTODocumentText, documentText);
                    (data, sections) = ChangeAssessor.UpdatedText(data.arrParagraphStrings, changes, documentText)
                        .Match(x =>
                        {
                            data.arrParagraphStrings = x;
                            // The count is the number of pieces left after splitting on single
                            // spaces, minus one; "one two three" splits into three pieces and
                            // gives 2. A null paragraph counts as 0.
                            data.WordCountInEachParaFromSplit = data.arrParagraphStrings.Select(x => x == null ? 0 : x.Trim().Split(' ').Count() - 1).ToArray();
                            // The cached text is replaced only once the change is absorbed, so the
                            // same change is not assessed again.
                            data.VSTODocumentText = documentText;
                            return (data, sections);
                        },
                        _ => AdjustInterParagraphChanges(data, sections));
                    break;
            }

            return (data, sections);
        }

        /// <summary>
        /// Converts to the adjuster's paragraph form and merges its result back into the existing
        /// gather data.
        /// </summary>
        private (GatherData, SectionsData) AdjustInterParagraphChanges(GatherData x, SectionsData y)
        {
            var result = adjustInterParagraph.AdjustFor(ParagraphAdjustmentConverters.FromGatherData(x), y);
            var (paragraphs, sections) = result;
            return (paragraphs.MergeInto(x), sections);
        }

        /// <summary>
        /// Gets the string from the supplied array at the location indicated by the supplied <see cref="ParagraphKey"/>.
        /// </summary>
        /// <param name="key">The <see cref="ParagraphKey"/>.</param>
        /// <param name="newParagraphs">The string array using 1-based index keys.</param>
        /// <returns>An optional string.</returns>
        public static Option<string> GetParaString(ParagraphKey key, string[] newParagraphs)
        {
            // Keys are 1-based, so key 1 reads index 0; a key past the end of the array, or zero,
            // gives None rather than throwing.
            return newParagraphs.ElementAtOrDefault(key.Value - 1).Apply(Optional);
        }
    }
}
