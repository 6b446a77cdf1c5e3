/*
 * Keeps a document's Paragraphs list and its metadata's NodeIsParagraph flags in step on insert
 * and remove. Paragraph index n maps to the position of the n-th true flag. The document-level
 * methods return a Failure when Metadata is None. Otherwise they compute the new flag array, and
 * SelectMany's result selector builds a new document with the edited paragraph list and metadata.
 * A Failure from the flag step is passed through.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.DataTypes.Documents;
using LanguageExt;
using System;
using System.Collections.Generic;
using System.Linq;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class DocumentHelpers
    {
        public static Either<Failure, Document<DocumentMetadata, TParagraphMetadata>> InsertParagraph<TParagraphMetadata>(this Document<DocumentMetadata, TParagraphMetadata> document, int index, Paragraph<TParagraphMetadata> paragraph)
        {
            return document.Metadata.ToEither(new Failure("Document metadata must have a value.")).SelectMany(a => InsertParagraphAt(a.NodeIsParagraph, index), (a, b) => document.With(document.Paragraphs.Insert(index, paragraph), a.With(NodeIsParagraph: b)));
        }
        public static Either<Failure, Document<DocumentMetadata, TParagraphMetadata>> RemoveParagraphAt<TParagraphMetadata>(this Document<DocumentMetadata, TParagraphMetadata> document, int index)
        {
            return document.Metadata.ToEither(new Failure("Document metadata must have a value.")).SelectMany(a => RemoveParagraphAt(a.NodeIsParagraph, index), (a, b) => document.With(document.Paragraphs.RemoveAt(index), a.With(NodeIsParagraph: b)));
        }
        public static Either<Failure, bool[]> RemoveParagraphAt(this IList<bool> nodeIsParagraph, int index)
        {
            // Gathers the node positions of paragraphs: flags [false,true,false,true] give [1,3],
            // so removing paragraph 1 drops position 3 and leaves [false,true,false].
            var paragraphIndexes = nodeIsParagraph.SelectMany((n, i) => n ? List(i) : List<int>()).ToList();
            var mutable = nodeIsParagraph.ToList();
            // An index equal to or past the paragraph count returns a Failure, not an exception.
            if (index >= paragraphIndexes.Length())
                return new Failure(new IndexOutOfRangeException("Cannot remove a paragraph that doesn't exist."));
            mutable.RemoveAt(paragraphIndexes.ElementAt(index));
            return mutable.ToArray();
        }

        public static Either<Failure, bool[]> InsertParagraphAt(this IList<bool> nodeIsParagraph, int index)
        {
            var paragraphIndexes = nodeIsParagraph.SelectMany((n, i) => n ? List(i) : List<int>()).ToList();
            var mutable = nodeIsParagraph.ToList();
            var length = paragraphIndexes.Length();
            // The new flag goes before the existing paragraph's node. With [true,false,true],
            // index 1 inserts at position 2, giving [true,false,true,true]. An index equal to the
            // count appends after any trailing non-paragraph nodes.
            if (index < length)
                mutable.Insert(paragraphIndexes.ElementAt(index), true);
            else if (index == length)
                mutable.Add(true);
            else
                return new Failure("The index to insert a new paragraph should fall in the range 0 <= i < Length.");
            return mutable.ToArray();
        }
    }
}
