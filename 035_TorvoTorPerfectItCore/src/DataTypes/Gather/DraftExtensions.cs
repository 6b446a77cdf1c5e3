/*
 * Runs the gather steps over a draft and reads or updates the DocumentMetadata stored in it.
 * ProcessDraft rewrites each TextBlockMarker slice twice, then stores the draft's frame text as
 * the document text; slice access is delegated to ConstrainedSlice.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.Gather {
using System;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using LanguageExt;

public static class DraftExtensions
{
    /// <summary>
    /// The document text comes from the input draft, not from the result of the two slice passes.
    /// </summary>
    public static Draft ProcessDraft(this Draft draft) =>
        draft
            .FilterAndProcess<TextBlockMarker>(
                slice => slice.WithParagraphMetadata(slice.ParagraphMetadata()))
            .FilterAndProcess<TextBlockMarker>(
                slice => slice.WithTextBlockType(slice.GetBlankTextBlockType()))
            .WithDocumentText(draft.GetDraftTextSplitByShapes())
            ;

    /// <summary>
    /// Each TextFrameMarker slice's text is followed by a newline, so slices "A" and "B" give
    /// "A\nB\n", and no slices give an empty string.
    /// </summary>
    public static string GetDraftTextSplitByShapes(this Draft draft) =>
            draft.GetSlices<TextFrameMarker>()
                .Map(slice => slice.Text() + "\n")
                .Apply(s => string.Join("", s));


    public static Draft ProcessAllSlices<TMarker>(
        this Draft draft,
        Func<Seq<(Option<TMarker> marker, ConstrainedSlice<TMarker> slice)>,
            Seq<(Option<TMarker> marker, ConstrainedSlice<TMarker> slice)>> transform)
        where TMarker : IMarker =>
            ConstrainedSlice<TMarker>.ProcessAllDraftSlices(draft, transform);

    public static Draft FilterAndProcess<TMarker>(
        this Draft draft,
        Func<ConstrainedSlice<TMarker>, ConstrainedSlice<TMarker>> transform)
        where TMarker :IMarker =>
            ConstrainedSlice<TMarker>.FilterAndProcessDraft(draft, transform);

    public static Seq<ConstrainedSlice<TMarker>> GetSlices<TMarker>(this Draft draft)
        where TMarker : IMarker =>
            ConstrainedSlice<TMarker>.GetSlices(draft);


    /// <summary>
    /// Returns Empty when the draft holds no DocumentMetadata item.
    /// </summary>
    public static DocumentMetadata DocumentMetadata(this Draft draft) =>
        DraftOptics.metadataItem<DocumentMetadata>()
            .Get(draft).IfNone(Gather.DocumentMetadata.Empty);
    public static string DocumentText(this Draft draft) =>
        draft.DocumentMetadata().DocumentText;
    /// <summary>
    /// Starts from the stored metadata or Empty, so the other fields are kept.
    /// </summary>
    public static Draft WithDocumentText(this Draft draft, string value) =>
        DraftOptics.metadataItem<DocumentMetadata>()
            .Set(draft,
            draft.DocumentMetadata().With(
                DocumentText: value));
                

}

}
