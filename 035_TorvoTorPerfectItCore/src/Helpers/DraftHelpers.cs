/*
 * Inserts or removes a paragraph in a Draft while keeping the NodeIsParagraph flags in its
 * DocumentMetadata in step. The Draft methods read the metadata and update the flag array through
 * the IList<bool> overloads. They then rebuild the draft with the changed content and the new
 * metadata. Each step yields an Either, so missing metadata or an out-of-range index returns a
 * Failure instead of a changed draft.
 */
namespace TorvoTor.PerfectIt.Core.Helpers
{
    using LanguageExt;
    using System.Collections.Generic;
    using System.Linq;
    using static TorvoTor.PerfectIt.Core.DataTypes.Gather.DraftExtensions;
    using static TorvoTor.PerfectIt.Core.DataTypes.Gather.ConstrainedSliceExtensions;
    using static LanguageExt.Prelude;
    using TorvoTor.DataTypes;
    using PerfectIt.DataTypes.DraftModel;

    using static TorvoTor.PerfectIt.DataTypes.Failures;
    using Core.DataTypes.Gather;

    public static class DraftHelpers
    {
        public static Either<Failure, Draft> InsertParagraph(this Draft draft, int index, ConstrainedSlice<TextBlockMarker> paragraph)
        {
            // Query syntax chains Either binds: a Failure from either generator skips the select,
            // so content is changed only after the flags were updated.
            return from md in draft.Metadata.Get<DocumentMetadata>().ToEither(new Failure(IncorrectDraftMetadataError))
                   from nodeIsParagraph in InsertParagraphAt(md.NodeIsParagraph, index)
                   select draft.ProcessAllSlices<TextBlockMarker>(ins =>
                   {
                       // The paragraph is paired with its own marker and inserted at the same
                       // index in the slice sequence that ProcessAllSlices passes in.
                       return ins.Freeze().Insert(index, (paragraph.Marker(), paragraph)).ToSeq();
                   }).With(Metadata: draft.Metadata.Put(md.With(NodeIsParagraph: nodeIsParagraph)));
        }

        public static Either<Failure, Draft> RemoveParagraphAt(this Draft document, int index)
        {
            return from md in document.Metadata.Get<DocumentMetadata>().ToEither(new Failure(IncorrectDraftMetadataError))
                   from nodeIsParagraph in RemoveParagraphAt(md.NodeIsParagraph, index)
                   select document.With(TextChunks: document.TextChunks.RemoveAt(index),
                                        Metadata: document.Metadata.Put(md.With(NodeIsParagraph: nodeIsParagraph)));
        }

        public static Either<Failure, bool[]> RemoveParagraphAt(this IList<bool> nodeIsParagraph, int index)
        {
            // Positions of the true entries, so index counts paragraphs rather than nodes: flags
            // [true, false, true] give [0, 2], and index 1 removes position 2, leaving [true,
            // false].
            var paraIndexes = nodeIsParagraph.SelectMany((b, i) => b ? List(i) : Prelude.List<int>()).ToList();
            var result = nodeIsParagraph.ToList();
            if (index >= paraIndexes.Length())
            {
                return new Failure(new System.IndexOutOfRangeException("Insufficient text chunks for doc"));
            }
            result.RemoveAt(paraIndexes.ElementAt(index));
            return result.ToArray();
        }

        public static Either<Failure, bool[]> InsertParagraphAt(this IList<bool> nodeIsParagraph, int index)
        {
            var paraIndexes = nodeIsParagraph.SelectMany((b, i) => b ? List(i) : Prelude.List<int>()).ToList();
            var result = nodeIsParagraph.ToList();
            var len = paraIndexes.Length();

            // With flags [true, false, true, false] the paragraphs sit at 0 and 2. Index 1 inserts
            // before position 2, giving [true, false, true, true, false]. Index 2 equals the count
            // and appends after the trailing non-paragraph node.
            if (index < len)
            {
                result.Insert(paraIndexes.ElementAt(index), true);
            }
            else if (index == len)
            {
                result.Add(true);
            }
            else
            {
                return new Failure("Insufficient text chunks for doc");
            }
            return result.ToArray();
        }
    }
}
