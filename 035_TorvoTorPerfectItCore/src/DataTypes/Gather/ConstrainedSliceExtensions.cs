/*
 * Reads and writes the typed metadata items of a ConstrainedSlice as extension methods, each going
 * through ConstrainedSlice's metadataItem<T>() optional or the composed isAbstract optic, so
 * getters and the matching With setters share one access path. Getters turn a missing item into a
 * default: false, Unknown, a zero-valued wrapper or ParagraphMetadata.Empty, and only Marker keeps
 * the Option. Helpers for TextBlockMarker slices build on these getters to test table membership,
 * detect blank text and pick a table row number.
 */
using TorvoTor.Optics;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using LanguageExt;
using LanguageExt.ClassInstances.Pred;
using static TorvoTor.PerfectIt.Core.DataTypes.Gather.ConstrainedSliceOptics;
using static TorvoTor.PerfectIt.DataTypes.DraftModel.TextBlockTypeCon;
using Tables = TorvoTor.PerfectIt.DataTypes.DraftModel.Tables;

namespace TorvoTor.PerfectIt.Core.DataTypes.Gather
{
    public static class ConstrainedSliceExtensions
    {
        public static Seq<(TMarker, ConstrainedSlice<TMarker>)> Somes<TMarker>(
            this Seq<(Option<TMarker> Marker, ConstrainedSlice<TMarker> Paragraph)> value)
            where TMarker : IMarker
        {
            // Keeps only the pairs whose marker is present, in their original order, unwrapping
            // the marker; a pair with a None marker is dropped rather than failing.
            return value
                .Map(x => x.Marker.Map(y => (y, x.Paragraph)))
                .Somes();
        }

        public static bool IsAbstract<TMarker>(this ConstrainedSlice<TMarker> slice)
            where TMarker : IMarker
        {
            // Goes through the AbstractMetadata item and its isAbstract lens, so a slice without
            // that item reads as false.
            return isAbstract<TMarker>().Get(slice).IfNone(false);
        }

        public static TextBlockType TextBlockType<TMarker>(this ConstrainedSlice<TMarker> slice)
            where TMarker : IMarker
        {
            return ConstrainedSlice<TMarker>
                .metadataItem<TextBlockType>()
                .Get(slice)
                .IfNone(Unknown);
        }

        public static PunctuationCode PunctuationCode<TMarker>(this ConstrainedSlice<TMarker> slice)
            where TMarker : IMarker
        {
            Option<PunctuationCode> g = ConstrainedSlice<TMarker>.metadataItem<PunctuationCode>().Get(slice);
            // A slice without a PunctuationCode item reads as code 0, so callers cannot tell an
            // absent code from an explicit 0.
            return g.IfNone(() => new PunctuationCode(0));
        }
        public static RowNumber RowNumber<TMarker>(this ConstrainedSlice<TMarker> slice)
            where TMarker : IMarker
        {
            Option<RowNumber> g = ConstrainedSlice<TMarker>.metadataItem<RowNumber>().Get(slice);
            // An absent RowNumber reads as 0, which GetTableRowNumber relies on as its fallback
            // value.
            return g.IfNone(() => new RowNumber(0));
        }
        public static IndentLevel IndentLevel<TMarker>(this ConstrainedSlice<TMarker> slice)
            where TMarker : IMarker
        {
            Option<IndentLevel> g = ConstrainedSlice<TMarker>.metadataItem<IndentLevel>().Get(slice);
            return g.IfNone(() => new IndentLevel(0));
        }

        public static Option<TMarker> Marker<TMarker>(this ConstrainedSlice<TMarker> slice)
            where TMarker : IMarker
        {
            // Unlike the other getters this keeps the Option, since no default marker can be built
            // for an arbitrary TMarker.
            return ConstrainedSlice<TMarker>
                .metadataItem<TMarker>()
                .Get(slice);
        }
        
        public static ParagraphMetadata ParagraphMetadata<TMarker>(this ConstrainedSlice<TMarker> slice)
            where TMarker : IMarker
        {
            return ConstrainedSlice<TMarker>.metadataItem<ParagraphMetadata>().Get(slice).IfNone(() => Core.DataTypes.Gather.ParagraphMetadata.Empty);
        }

        public static string Text<TMarker>(this ConstrainedSlice<TMarker> slice)
            where TMarker : IMarker
        {
            // A NullTextMarker item makes the result null despite the non-nullable return type;
            // otherwise chunk texts are concatenated in order with no separator, so a slice with
            // no chunks gives an empty string.
            return ConstrainedSlice<TMarker>
                .metadataItem<NullTextMarker>()
                .Get(slice)
                .MatchUnsafe<string?>(
                    _ => null, 
                    () => slice.Chunks.Map(x => x.Text.Value)
                    .Apply(x => string.Join(string.Empty, x)));
        }

        public static ConstrainedSlice<TMarker> WithIsAbstract<TMarker>(
            this ConstrainedSlice<TMarker> slice,
            bool value)
            where TMarker : IMarker
        {
            return isAbstract<TMarker>().Set(slice, value);
        }

        public static ConstrainedSlice<TMarker> WithTextBlockType<TMarker>(
            this ConstrainedSlice<TMarker> slice,
            TextBlockType value)
            where TMarker : IMarker
        {
            return ConstrainedSlice<TMarker>.metadataItem<TextBlockType>().Set(slice, value);
        }

        public static TextBlockType GetBlankTextBlockType(
            this ConstrainedSlice<TextBlockMarker> slice)
        {
            // Empty text or text equal to the literal compared here counts as blank; null text
            // from a NullTextMarker differs from both, so such a slice keeps its stored
            // TextBlockType.
            if (slice.Text() != string.Empty && slice.Text() != "â˜º")
                return slice.TextBlockType();
            else
                return Blank();
        }

        public static ConstrainedSlice<TMarker> WithPunctuationCode<TMarker>(
            this ConstrainedSlice<TMarker> slice,
            PunctuationCode value)
            where TMarker : IMarker
        {
            return ConstrainedSlice<TMarker>.metadataItem<PunctuationCode>().Set(slice, value);

        }
        public static ConstrainedSlice<TMarker> WithRowNumber<TMarker>(
            this ConstrainedSlice<TMarker> slice,
            RowNumber value)
            where TMarker : IMarker
        {
            return ConstrainedSlice<TMarker>.metadataItem<RowNumber>().Set(slice, value);
        }
        public static ConstrainedSlice<TMarker> WithIndentLevel<TMarker>(
            this ConstrainedSlice<TMarker> slice,
            IndentLevel value)
            where TMarker : IMarker
        {
            return ConstrainedSlice<TMarker>.metadataItem<IndentLevel>().Set(slice, value);
        }

        public static ConstrainedSlice<TMarker> WithParagraphMetadata<TMarker>(
            this ConstrainedSlice<TMarker> slice,
            ParagraphMetadata value)
            where TMarker : IMarker
        {
            return ConstrainedSlice<TMarker>.metadataItem<ParagraphMetadata>().Set(slice, value);
        }

        public static bool IsInTable(this ConstrainedSlice<TextBlockMarker> para)
        {
#pragma warning disable RS0030 // Do not use banned APIs
            // Membership holds only for these seven cell kinds: Data, Paragraph, and Title with
            // Subtitle, Heading, Heading2, Heading3 or Title style; a Title cell with any other
            // style returns false.
            return para.TextBlockType() == Table(Tables.TableCellTypeCon.Data()) ||
                   para.TextBlockType() == Table(Tables.TableCellTypeCon.Title(TextStyle.Subtitle)) ||
                   para.TextBlockType() == Table(Tables.TableCellTypeCon.Title(TextStyle.Heading)) ||
                   para.TextBlockType() == Table(Tables.TableCellTypeCon.Title(TextStyle.Heading3)) ||
                   para.TextBlockType() == Table(Tables.TableCellTypeCon.Title(TextStyle.Title)) ||
                   para.TextBlockType() == Table(Tables.TableCellTypeCon.Title(TextStyle.Heading2)) ||
                   para.TextBlockType() == Table(Tables.TableCellTypeCon.Paragraph());
#pragma warning restore RS0030 // Do not use banned APIs
        }
        public static bool IsNotInTable(this ConstrainedSlice<TextBlockMarker> para)
        {
            return !para.IsInTable();
        }
        public static int GetTableRowNumber(this ConstrainedSlice<TextBlockMarker> para)
        {
            // Prefers the row number in ParagraphMetadata when it is positive and otherwise falls
            // back to the slice's own RowNumber item; for example, metadata 0 with item 3 gives 3,
            // metadata 2 gives 2, and with neither set the result is 0.
            if (para.ParagraphMetadata().RowNumber <= 0)
                return para.RowNumber().Value;
            else
                return para.ParagraphMetadata().RowNumber;
        }
    }
}
