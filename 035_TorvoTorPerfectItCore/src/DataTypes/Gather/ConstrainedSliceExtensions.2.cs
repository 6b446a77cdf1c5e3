/*
 * Reads and writes typed metadata items on a ConstrainedSlice, and derives table and
 * blank-paragraph facts from them. Each getter asks the slice's metadataItem optic for one item
 * type and substitutes a fixed default when that item is absent. Marker is the exception and
 * returns an Option. Each With method passes the slice and new value to the same optic's Set, so a
 * value written by WithRowNumber is what RowNumber later reads.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.Gather
{
    using TorvoTor.PerfectIt.DataTypes.DraftModel;
    using LanguageExt;
    using static TorvoTor.PerfectIt.DataTypes.DraftModel.Tables.TableCellTypeCon;

    public static class ConstrainedSliceExtensions
    {
        /// <summary>
        /// Keeps only pairs whose marker is present, unwrapping it, and drops pairs whose marker is
        /// None; the remaining pairs keep their order.
        /// </summary>
        public static Seq<(TMarker marker, ConstrainedSlice<TMarker> slice)> Somes<TMarker>(this Seq<(Option<TMarker> marker, ConstrainedSlice<TMarker> slice)> value)
            where TMarker : IMarker
        {
            return value.Map(pair => pair.marker.Map(marker => (marker, pair.slice))).Somes();
        }

        public static bool IsAbstract<TMarker>(this ConstrainedSlice<TMarker> slice)
            where TMarker : IMarker
        {
            // The flag lives inside an AbstractMetadata item, so a slice with no such item reads
            // as false.
            return ConstrainedSliceOptics
                .isAbstract<TMarker>().Get(slice)
                .IfNone(false);
        }

        public static TextBlockType TextBlockType<TMarker>(this ConstrainedSlice<TMarker> slice)
            where TMarker : IMarker
        {
            // A slice never tagged with a block type reports Unknown, which IsInTable treats as
            // outside any table.
            return ConstrainedSlice<TMarker>.metadataItem<TextBlockType>().Get(slice).IfNone(TextBlockTypeCon.Unknown());
        }

        public static PunctuationCode PunctuationCode<TMarker>(this ConstrainedSlice<TMarker> slice)
            where TMarker : IMarker
        {
            var code = ConstrainedSlice<TMarker>.metadataItem<PunctuationCode>().Get(slice);
            // A missing code becomes code 0; the lambda builds that default only when the item is
            // absent.
            return code.IfNone(() => new PunctuationCode(0));
        }

        public static RowNumber RowNumber<TMarker>(this ConstrainedSlice<TMarker> slice)
            where TMarker : IMarker
        {
            // Defaults to row 0, so GetTableRowNumber returns 0 when neither of its row sources is
            // set.
            return ConstrainedSlice<TMarker>.metadataItem<RowNumber>().Get(slice).IfNone(() => new RowNumber(0));
        }

        public static IndentLevel IndentLevel<TMarker>(this ConstrainedSlice<TMarker> slice)
            where TMarker : IMarker
        {
            return ConstrainedSlice<TMarker>.metadataItem<IndentLevel>().Get(slice).IfNone(() => new IndentLevel(0));
        }

        public static Option<TMarker> Marker<TMarker>(this ConstrainedSlice<TMarker> slice)
            where TMarker : IMarker
        {
            // There is no default here, so the caller must handle None, for instance through Somes
            // above.
            return ConstrainedSlice<TMarker>.metadataItem<TMarker>().Get(slice);
        }

        public static ParagraphMetadata ParagraphMetadata<TMarker>(this ConstrainedSlice<TMarker> slice)
            where TMarker : IMarker
        {
            // Absent metadata reads as ParagraphMetadata.Empty, so callers such as
            // GetTableRowNumber can read its fields without first checking for absence.
            return ConstrainedSlice<TMarker>.metadataItem<ParagraphMetadata>().Get(slice).IfNone(() => global::TorvoTor.PerfectIt.Core.DataTypes.Gather.ParagraphMetadata.Empty);
        }

        public static string Text<TMarker>(this ConstrainedSlice<TMarker> slice)
            where TMarker : IMarker
        {
            // A NullTextMarker item yields null. Otherwise the chunk texts are joined with no
            // separator: chunks "Hel" and "lo" give "Hello", and a slice with no chunks gives an
            // empty string.
            return ConstrainedSlice<TMarker>.metadataItem<NullTextMarker>().Get(slice).MatchUnsafe(
                nulltext => null,
                () => slice.Chunks.Map(chunk => chunk.Text.Value).Apply(s => string.Join(string.Empty, s)));
        }

        /// <summary>
        /// Mark the provided slice as counting as an Abstract.
        /// </summary>
        public static ConstrainedSlice<TMarker> WithIsAbstract<TMarker>(
            this ConstrainedSlice<TMarker> slice, bool value)
            where TMarker : IMarker => ConstrainedSliceOptics.isAbstract<TMarker>().Set(slice, value);

        /// <summary>
        /// Marks the provided slice of a draft model as having a specific type of block.
        /// </summary>
        public static ConstrainedSlice<TMarker> WithTextBlockType<TMarker>(
            this ConstrainedSlice<TMarker> slice, TextBlockType value)
            where TMarker : IMarker =>
            ConstrainedSlice<TMarker>.metadataItem<TextBlockType>().Set(slice, value);

        public static TextBlockType GetBlankTextBlockType(this ConstrainedSlice<TextBlockMarker> slice)
        {
            // Text that is empty or a lone period counts as Blank. A null text matches neither
            // test, so it keeps the stored block type, as does any other text.
            return slice.Text() == string.Empty ||
                   slice.Text() == "."
                ? TextBlockTypeCon.Blank()
                : slice.TextBlockType();
        }

        /// <summary>
        /// Marks the provided slice of a draft model as having a specific punctuation code in the document.
        /// </summary>
        public static ConstrainedSlice<TMarker> WithPunctuationCode<TMarker>(
            this ConstrainedSlice<TMarker> slice, PunctuationCode value)
            where TMarker : IMarker =>
            ConstrainedSlice<TMarker>.metadataItem<PunctuationCode>().Set(slice, value);

        public static ConstrainedSlice<TMarker> WithRowNumber<TMarker>(
            this ConstrainedSlice<TMarker> slice, RowNumber value)
            where TMarker : IMarker =>
            ConstrainedSlice<TMarker>.metadataItem<RowNumber>().Set(slice, value);

        public static ConstrainedSlice<TMarker> WithIndentLevel<TMarker>(
            this ConstrainedSlice<TMarker> slice, IndentLevel value)
            where TMarker : IMarker =>
            ConstrainedSlice<TMarker>.metadataItem<IndentLevel>().Set(slice, value);

        public static ConstrainedSlice<TMarker> WithParagraphMetadata<TMarker>(
            this ConstrainedSlice<TMarker> slice, ParagraphMetadata value)
            where TMarker : IMarker =>
            ConstrainedSlice<TMarker>.metadataItem<ParagraphMetadata>().Set(slice, value);

        public static bool IsInTable(this ConstrainedSlice<TextBlockMarker> para)
        {
            // Only these seven Table variants count; a Title with any other style, or any
            // non-table type, returns false.
            return para.TextBlockType() == TextBlockTypeCon.Table(Data()) ||
                para.TextBlockType() == TextBlockTypeCon.Table(Title(TextStyle.Body)) ||
                para.TextBlockType() == TextBlockTypeCon.Table(Title(TextStyle.Heading1)) ||
                para.TextBlockType() == TextBlockTypeCon.Table(Title(TextStyle.Heading2)) ||
                para.TextBlockType() == TextBlockTypeCon.Table(Title(TextStyle.Heading3)) ||
                para.TextBlockType() == TextBlockTypeCon.Table(Title(TextStyle.Heading4)) ||
                para.TextBlockType() == TextBlockTypeCon.Table(Paragraph());
        }

        public static bool IsNotInTable(this ConstrainedSlice<TextBlockMarker> para)
        {
            return !para.IsInTable();
        }

        public static int GetTableRowNumber(this ConstrainedSlice<TextBlockMarker> para)
        {
            // A positive paragraph-metadata row wins, and otherwise the slice's own RowNumber is
            // used. For example, a metadata row of 3 gives 3, while a metadata row of 0 with a
            // slice row of 5 gives 5.
            return para.ParagraphMetadata().RowNumber > 0
                ? para.ParagraphMetadata().RowNumber
                : para.RowNumber().Value;
        }
    }
}
