/*
 * Holds an immutable snapshot of text gathered from a document draft and gives it value semantics.
 * The snapshot has five fields: delimited reference text, full document text, a table count, one
 * flag per node and optional note text. Equality, ordering and hashing all walk the five fields in
 * declaration order, using LanguageExt type-class instances for each field. Copies are made
 * through With, where a null argument keeps the current value, and the static lenses are built on
 * With. Binary serialization writes and reads the fields by name through GetObjectData and the
 * private constructor.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorvoTor.DataTypes;
using LanguageExt;
using static LanguageExt.Prelude;
using ClassInstances = LanguageExt.ClassInstances;

namespace TorvoTor.PerfectIt.Core.DataTypes.Gather
{
    /// <summary>
    /// Metadata that accompanies a document draft.
    /// </summary>
    #region Generated record_3 (TorvoTor record generator; GetSetNoAttributes/XmlSerializable/BinarySerializable/GlobalRecord)
    [System.Serializable]
    public sealed class DocumentMetadata : System.IEquatable<DocumentMetadata>, System.IComparable<DocumentMetadata>, System.IComparable
    {
        public readonly string DelimitedTextOfRefs;
        public readonly string DocumentText;
        public readonly int TableCount;
        public readonly bool[] NodeIsParagraph;
        public readonly LanguageExt.Option<string> FootnoteAndEndnoteText;
        /// <summary>
        /// Stores each argument as given; the array reference is kept rather than copied, so later
        /// changes to the caller's array show through NodeIsParagraph.
        /// </summary>
        public DocumentMetadata(string DelimitedTextOfRefs, string DocumentText, int TableCount, bool[] NodeIsParagraph, LanguageExt.Option<string> FootnoteAndEndnoteText)
          {
            this.DelimitedTextOfRefs = DelimitedTextOfRefs;
            this.DocumentText = DocumentText;
            this.TableCount = TableCount;
            this.NodeIsParagraph = NodeIsParagraph;
            this.FootnoteAndEndnoteText = FootnoteAndEndnoteText;
          }


        // Deserializing Constructor.
        private DocumentMetadata(SerializationInfo info, StreamingContext context)
        {
            // Reads each field under the same nameof key that GetObjectData writes; renaming a
            // field changes its key on both sides, so data written under the old name no longer
            // matches.
            DelimitedTextOfRefs = (string)info.GetValue(nameof(DelimitedTextOfRefs), typeof(string));
            DocumentText = (string)info.GetValue(nameof(DocumentText), typeof(string));
            TableCount = (int)info.GetValue(nameof(TableCount), typeof(int));
            NodeIsParagraph = (bool[])info.GetValue(nameof(NodeIsParagraph), typeof(bool[]));
            FootnoteAndEndnoteText = (LanguageExt.Option<string>)info.GetValue(nameof(FootnoteAndEndnoteText), typeof(LanguageExt.Option<string>));
        }
        /// <summary>
        /// Fallback returned when a draft carries no stored metadata: both strings are empty,
        /// TableCount is 0, there are no node flags and the note text is None.
        /// </summary>
        public static readonly TorvoTor.PerfectIt.Core.DataTypes.Gather.DocumentMetadata Empty =
            New(string.Empty, string.Empty, 0, new bool[0], LanguageExt.Option<string>.None);
        /// <summary>
        /// Factory with the same parameters as the constructor, usable as a method group.
        /// </summary>
        public static TorvoTor.PerfectIt.Core.DataTypes.Gather.DocumentMetadata New(string DelimitedTextOfRefs, string DocumentText, int TableCount, bool[] NodeIsParagraph, LanguageExt.Option<string> FootnoteAndEndnoteText) => new TorvoTor.PerfectIt.Core.DataTypes.Gather.DocumentMetadata(DelimitedTextOfRefs, DocumentText, TableCount, NodeIsParagraph, FootnoteAndEndnoteText);

        /// <summary>
        /// Out parameters follow constructor order, so callers can write var (refs, text, tables,
        /// nodes, notes) = metadata.
        /// </summary>
        public void Deconstruct(out string DelimitedTextOfRefs, out string DocumentText, out int TableCount, out bool[] NodeIsParagraph, out LanguageExt.Option<string> FootnoteAndEndnoteText)
        {
             DelimitedTextOfRefs = this.DelimitedTextOfRefs;
             DocumentText = this.DocumentText;
             TableCount = this.TableCount;
             NodeIsParagraph = this.NodeIsParagraph;
             FootnoteAndEndnoteText = this.FootnoteAndEndnoteText;
         }

        /// <summary>
        /// Writes one entry per field; the keys must stay aligned with those read by the
        /// deserializing constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(DelimitedTextOfRefs), DelimitedTextOfRefs);
            info.AddValue(nameof(DocumentText), DocumentText);
            info.AddValue(nameof(TableCount), TableCount);
            info.AddValue(nameof(NodeIsParagraph), NodeIsParagraph);
            info.AddValue(nameof(FootnoteAndEndnoteText), FootnoteAndEndnoteText);
        }
        /// <summary>
        /// Two nulls are equal, and a null left side against a non-null right side is unequal
        /// without calling Equals.
        /// </summary>
        public static bool operator ==(DocumentMetadata x, DocumentMetadata y) => ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        public static bool operator !=(DocumentMetadata x, DocumentMetadata y) => !(x == y);

        /// <summary>
        /// A null left operand is never greater; with a non-null x and a null y, CompareTo returns
        /// 1, so x &gt; null is true.
        /// </summary>
        public static bool operator >(DocumentMetadata x, DocumentMetadata y) => !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts below every non-null value: null &lt; a is true, while a &lt; null reaches
        /// CompareTo, which returns 1, so it is false.
        /// </summary>
        public static bool operator <(DocumentMetadata x, DocumentMetadata y) => !ReferenceEquals(x, y) && (ReferenceEquals(x, null) || x.CompareTo(y) < 0);

        public static bool operator >=(DocumentMetadata x, DocumentMetadata y) => ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);

        public static bool operator <=(DocumentMetadata x, DocumentMetadata y) => ReferenceEquals(x, y) || ReferenceEquals(x, null) || x.CompareTo(y) <= 0;
        /// <summary>
        /// A null other is unequal; otherwise fields are checked in declaration order and the first
        /// difference returns false.
        /// </summary>
        public bool Equals(DocumentMetadata other)
        {
            if (isnull(other)) return false;
            if (!default(ClassInstances.EqDefault<string>).Equals(DelimitedTextOfRefs, other.DelimitedTextOfRefs)) return false;
            if (!default(ClassInstances.EqDefault<string>).Equals(DocumentText, other.DocumentText)) return false;
            if (!default(ClassInstances.EqDefault<Int32>).Equals(TableCount, other.TableCount)) return false;
            if (!default(ClassInstances.EqDefault<bool[]>).Equals(NodeIsParagraph, other.NodeIsParagraph)) return false;
            if (!default(ClassInstances.EqDefault<Option<string>>).Equals(FootnoteAndEndnoteText, other.FootnoteAndEndnoteText)) return false;
            return true;
        }

        public override bool Equals(object obj) => obj is DocumentMetadata other && this.Equals(other);
        /// <summary>
        /// Any argument that is not a DocumentMetadata, null included, yields 1, so this instance
        /// sorts after it.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!(obj is DocumentMetadata other)) return 1;
            return CompareTo(other);
        }
        /// <summary>
        /// Lexicographic over the fields, where DelimitedTextOfRefs decides first and later fields
        /// only break ties. Example: with equal reference text, DocumentText "a" against "b" gives
        /// a negative result before TableCount is looked at.
        /// </summary>
        public int CompareTo(DocumentMetadata other)
        {
            if (isnull(other)) return 1;
            int results = 0;
            results = default(ClassInstances.OrdDefault<string>).Compare(DelimitedTextOfRefs, other.DelimitedTextOfRefs);
            if (results != 0) return results;
            results = default(ClassInstances.OrdDefault<string>).Compare(DocumentText, other.DocumentText);
            if (results != 0) return results;
            results = default(ClassInstances.OrdDefault<Int32>).Compare(TableCount, other.TableCount);
            if (results != 0) return results;
            results = default(ClassInstances.OrdDefault<bool[]>).Compare(NodeIsParagraph, other.NodeIsParagraph);
            if (results != 0) return results;
            results = default(ClassInstances.OrdDefault<Option<string>>).Compare(FootnoteAndEndnoteText, other.FootnoteAndEndnoteText);
            if (results != 0) return results;
            return 0;
        }
        /// <summary>
        /// Folds each field's hash into an FNV-1a style accumulator: start from the 32-bit FNV
        /// offset basis, XOR in the field hash, then multiply by the FNV prime. The unchecked block
        /// lets the multiply wrap instead of throwing on overflow.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = (int)2166136261;
                hash = (default(ClassInstances.HashableDefault<string>).GetHashCode(DelimitedTextOfRefs) ^ hash) * 16777619;
                hash = (default(ClassInstances.HashableDefault<string>).GetHashCode(DocumentText) ^ hash) * 16777619;
                hash = (default(ClassInstances.HashableDefault<Int32>).GetHashCode(TableCount) ^ hash) * 16777619;
                hash = (default(ClassInstances.HashableDefault<bool[]>).GetHashCode(NodeIsParagraph) ^ hash) * 16777619;
                hash = (default(ClassInstances.HashableDefault<Option<string>>).GetHashCode(FootnoteAndEndnoteText) ^ hash) * 16777619;
                return hash;
            }
        }
        /// <summary>
        /// Builds a debug text that starts with the type name and then gives each field's name and
        /// value, showing a &lt;null ...&gt; marker for null fields.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder(nameof(DocumentMetadata));
            sb.Append(isnull(DelimitedTextOfRefs) ? $" {nameof(DelimitedTextOfRefs)} <null string>" : $" {nameof(DelimitedTextOfRefs)} {DelimitedTextOfRefs}");
            sb.Append(@"\n");
            sb.Append(isnull(DocumentText) ? $"{nameof(DocumentText)} <null string>" : $"{nameof(DocumentText)} {DocumentText}");
            sb.Append(@"\n");
            sb.Append(isnull(TableCount) ? $"{nameof(TableCount)} <null int>" : $"{nameof(TableCount)} {TableCount:0}");
            sb.Append(@"\n");
            sb.Append(isnull(NodeIsParagraph) ? $"{nameof(NodeIsParagraph)} <null bool[]>" : $"{nameof(NodeIsParagraph)} {NodeIsParagraph:0}");
            sb.Append(@"\n");
            sb.Append(isnull(FootnoteAndEndnoteText) ? $"{nameof(FootnoteAndEndnoteText)} <null LanguageExt.Option<string>>" : $"{nameof(FootnoteAndEndnoteText)} {FootnoteAndEndnoteText:0}");
            sb.Append(')');
            return sb.ToString();
        }
        /// <summary>
        /// Returns a copy with only the given fields replaced; a null argument, the default, keeps
        /// the current value, so With cannot set a field to null. Example: With(TableCount: 3)
        /// copies every field and changes only TableCount to 3.
        /// </summary>
        public DocumentMetadata With(string DelimitedTextOfRefs = null, string DocumentText = null, int? TableCount = null, bool[] NodeIsParagraph = null, LanguageExt.Option<string>? FootnoteAndEndnoteText = null)
            => new DocumentMetadata(DelimitedTextOfRefs ?? this.DelimitedTextOfRefs, DocumentText ?? this.DocumentText, TableCount ?? this.TableCount, NodeIsParagraph ?? this.NodeIsParagraph, FootnoteAndEndnoteText ?? this.FootnoteAndEndnoteText);
        /// <summary>
        /// Each lens getter reads one field, and each setter builds a new instance through With, so
        /// setting null through a lens leaves that field unchanged.
        /// </summary>
        public static Lens<TorvoTor.PerfectIt.Core.DataTypes.Gather.DocumentMetadata, string> delimitedTextOfRefs => Lens<TorvoTor.PerfectIt.Core.DataTypes.Gather.DocumentMetadata, string>.New(static a => a.DelimitedTextOfRefs, static a => b => b.With(DelimitedTextOfRefs: a));
        public static Lens<TorvoTor.PerfectIt.Core.DataTypes.Gather.DocumentMetadata, string> documentText => Lens<TorvoTor.PerfectIt.Core.DataTypes.Gather.DocumentMetadata, string>.New(static a => a.DocumentText, static a => b => b.With(DocumentText: a));
        public static Lens<TorvoTor.PerfectIt.Core.DataTypes.Gather.DocumentMetadata, int> tableCount => Lens<TorvoTor.PerfectIt.Core.DataTypes.Gather.DocumentMetadata, int>.New(static a => a.TableCount, static a => b => b.With(TableCount: a));
        public static Lens<TorvoTor.PerfectIt.Core.DataTypes.Gather.DocumentMetadata, bool[]> nodeIsParagraph => Lens<TorvoTor.PerfectIt.Core.DataTypes.Gather.DocumentMetadata, bool[]>.New(static a => a.NodeIsParagraph, static a => b => b.With(NodeIsParagraph: a));
        public static Lens<TorvoTor.PerfectIt.Core.DataTypes.Gather.DocumentMetadata, LanguageExt.Option<string>> footnoteAndEndnoteText => Lens<TorvoTor.PerfectIt.Core.DataTypes.Gather.DocumentMetadata, LanguageExt.Option<string>>.New(static a => a.FootnoteAndEndnoteText, static a => b => b.With(FootnoteAndEndnoteText: a));
    }
    #endregion Generated record_3 (TorvoTor record generator; GetSetNoAttributes/XmlSerializable/BinarySerializable/GlobalRecord)
}
