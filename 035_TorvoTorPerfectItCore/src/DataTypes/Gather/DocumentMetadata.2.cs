/*
 * Holds an immutable snapshot of what was gathered from a document: delimited reference text, the
 * document text, a table count, per-node paragraph flags and optional footnote and endnote text.
 * Instances are built by New or the constructor and copied with changes through With or the
 * lenses. Equality, ordering and hashing all walk the fields in declaration order. The
 * serialization constructor and GetObjectData share one set of string keys, so both must change
 * together.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.Gather {
using System;
using System.Linq;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;
using System.Runtime.Serialization;


[Serializable]
public sealed class DocumentMetadata :
    IEquatable<DocumentMetadata>,
    IComparable<DocumentMetadata>,
    IComparable
 {
// FIELDS

    public readonly string DelimitedTextOfRefs;

    public readonly string DocumentText;

    public readonly int TableCount;

    /// <summary>
    /// The array is stored by reference as passed in. Readonly stops the field being reassigned,
    /// but not writes to its elements, so a caller that keeps the array can still change its
    /// contents.
    /// </summary>
    public readonly bool[] NodeIsParagraph;

    /// <summary>
    /// None when no footnote or endnote text is held; Empty uses None.
    /// </summary>
    public readonly Option<string> FootnoteAndEndnoteText;

// CTOR

    public DocumentMetadata(string DelimitedTextOfRefs, string DocumentText, int TableCount, bool[] NodeIsParagraph, Option<string> FootnoteAndEndnoteText)
    {
        this.DelimitedTextOfRefs = DelimitedTextOfRefs;
        this.DocumentText = DocumentText;
        this.TableCount = TableCount;
        this.NodeIsParagraph = NodeIsParagraph;
        this.FootnoteAndEndnoteText = FootnoteAndEndnoteText;
    }

// SERIALIZATION

    DocumentMetadata(SerializationInfo info, StreamingContext context)
    {
        // Each key must match the one GetObjectData writes for the same field; if a key differs,
        // GetValue cannot find that entry when reading.
        DelimitedTextOfRefs = (string)info.GetValue("{160c00ca-d6e8-4dd9-8e50-37c492b7e499}", typeof(string));
        DocumentText = (string)info.GetValue("{126d4fa0-23f3-42df-932b-2767bbfbfaa5}", typeof(string));
        TableCount = (int)info.GetValue("{1cd1b4be-efa6-4a3b-8606-80ed577b85f6}", typeof(int));
        NodeIsParagraph = (bool[])info.GetValue("{aa823f6d-24ad-48c8-8f9c-117b79fac655}", typeof(bool[]));
        FootnoteAndEndnoteText = (Option<string>)info.GetValue("{80fa9461-3fd6-4921-86ef-a09a68f4b5e5}", typeof(Option<string>));
    }

// FACTORIES

    public static readonly DocumentMetadata Empty = New(string.Empty, string.Empty, 0, new bool[0], Option<string>.None);


// TUPLIZED VERSION OF CTOR

    public static DocumentMetadata New(
        string DelimitedTextOfRefs,
        string DocumentText,
        int TableCount,
        bool[] NodeIsParagraph,
        Option<string> FootnoteAndEndnoteText) =>
         new DocumentMetadata(DelimitedTextOfRefs: DelimitedTextOfRefs, DocumentText: DocumentText, TableCount: TableCount, NodeIsParagraph: NodeIsParagraph, FootnoteAndEndnoteText: FootnoteAndEndnoteText);

// DECONSTRUCTION

    public void Deconstruct(out string DelimitedTextOfRefs, out string DocumentText, out int TableCount, out bool[] NodeIsParagraph, out Option<string> FootnoteAndEndnoteText) {
        // Supports positional deconstruction, e.g. var (refs, text, tables, flags, notes) =
        // metadata; the array comes out as the same reference.
        DelimitedTextOfRefs = this.DelimitedTextOfRefs;
        DocumentText = this.DocumentText;
        TableCount = this.TableCount;
        NodeIsParagraph = this.NodeIsParagraph;
        FootnoteAndEndnoteText = this.FootnoteAndEndnoteText;
    }

/// <summary>
/// Writes each field under the key the serialization constructor reads back; the Option value is
/// stored as one object.
/// </summary>
public void GetObjectData(SerializationInfo info, StreamingContext context)
{
info.AddValue("{160c00ca-d6e8-4dd9-8e50-37c492b7e499}", DelimitedTextOfRefs);
info.AddValue("{126d4fa0-23f3-42df-932b-2767bbfbfaa5}", DocumentText);
info.AddValue("{1cd1b4be-efa6-4a3b-8606-80ed577b85f6}", TableCount);
info.AddValue("{aa823f6d-24ad-48c8-8f9c-117b79fac655}", NodeIsParagraph);
info.AddValue("{80fa9461-3fd6-4921-86ef-a09a68f4b5e5}", FootnoteAndEndnoteText);

}

// EQUALITY

    public static bool operator ==(DocumentMetadata x, DocumentMetadata y) =>
        ReferenceEquals(x, y) ? true : x?.Equals(y) ?? false;

    /// <summary>
    /// Negates ==, which is true for the same reference or both null and false when only one side
    /// is null.
    /// </summary>
    public static bool operator !=(DocumentMetadata x, DocumentMetadata y) =>
        !(x == y);

// RELATIONS

    public static bool operator >(DocumentMetadata x, DocumentMetadata y) =>
        !(ReferenceEquals(x, y)) && (!ReferenceEquals(x, null) && x.CompareTo(y) > 0);

    /// <summary>
    /// A null left operand sorts below any non-null right one: null &lt; m is true, m &lt; null is
    /// false because CompareTo(null) returns 1, and null &lt; null is false because the references
    /// are equal.
    /// </summary>
    public static bool operator <(DocumentMetadata x, DocumentMetadata y) =>
        !(ReferenceEquals(x, y)) && ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0);

    /// <summary>
    /// Both &gt;= and &lt;= are true for the same reference, including both null; with x null and y
    /// non-null, &gt;= is false and &lt;= is true, so null keeps sorting first.
    /// </summary>
    public static bool operator >=(DocumentMetadata x, DocumentMetadata y) =>
        ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));

    public static bool operator <=(DocumentMetadata x, DocumentMetadata y) =>
        ReferenceEquals(x, y) || ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || !(x.CompareTo(y) > 0));


    /// <summary>
    /// The first field that differs returns false; a null other is never equal.
    /// </summary>
    public bool Equals(DocumentMetadata other) =>
        isnull(other) ? false :
        !default(EqDefault<string>).Equals(DelimitedTextOfRefs, other.DelimitedTextOfRefs) ? false :
        !default(EqDefault<string>).Equals(DocumentText, other.DocumentText) ? false :
        !default(EqDefault<int>).Equals(TableCount, other.TableCount) ? false :
        !default(EqDefault<bool[]>).Equals(NodeIsParagraph, other.NodeIsParagraph) ? false :
        !default(EqDefault<Option<string>>).Equals(FootnoteAndEndnoteText, other.FootnoteAndEndnoteText) ? false :
        true;

    public override bool Equals(object obj) =>
        obj is DocumentMetadata objDocumentMetadata && Equals(objDocumentMetadata);

    /// <summary>
    /// Any argument that is not a DocumentMetadata, including null, sorts this instance after it.
    /// </summary>
    public int CompareTo(object obj) =>
        !(obj is DocumentMetadata objDocumentMetadata) ? 1 : CompareTo(objDocumentMetadata);

    public int CompareTo(DocumentMetadata other)
    {
        if (isnull(other)) return 1;
        // Lexicographic over the fields: later fields only break ties, e.g. two values with equal
        // reference and document text are ordered by TableCount, 2 before 5.
        var result = default(OrdDefault<string>).Compare(DelimitedTextOfRefs, other.DelimitedTextOfRefs);
        if (result != 0) return result;
        result = default(OrdDefault<string>).Compare(DocumentText, other.DocumentText);
        if (result != 0) return result;
        result = default(OrdDefault<int>).Compare(TableCount, other.TableCount);
        if (result != 0) return result;
        result = default(OrdDefault<bool[]>).Compare(NodeIsParagraph, other.NodeIsParagraph);
        if (result != 0) return result;
        return default(OrdDefault<Option<string>>).Compare(FootnoteAndEndnoteText, other.FootnoteAndEndnoteText);
    }

    public override int GetHashCode()
    {
        // unchecked lets the multiplications overflow and wrap instead of throwing in a checked
        // build.
        unchecked
        {
            // FNV-1a style: start from the offset basis written as a signed int, then XOR in each
            // field's hash and multiply by the prime, in the same field order as Equals.
            int hash = -2128831035;
            hash = (default(HashableDefault<string>).GetHashCode(DelimitedTextOfRefs) ^ hash) * 16777619;
            hash = (default(HashableDefault<string>).GetHashCode(DocumentText) ^ hash) * 16777619;
            hash = (default(HashableDefault<int>).GetHashCode(TableCount) ^ hash) * 16777619;
            hash = (default(HashableDefault<bool[]>).GetHashCode(NodeIsParagraph) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<string>>).GetHashCode(FootnoteAndEndnoteText) ^ hash) * 16777619;
            return hash;
        }
    }


    public override string ToString() {

        var sb = new StringBuilder("DocumentMetadata(");

// A null string field prints as <null>; otherwise a double-quote character is put before the text.
sb.Append(isnull(DelimitedTextOfRefs) ? "<null>" : "\u0022" + DelimitedTextOfRefs);
sb.Append(", ");
sb.Append(isnull(DocumentText) ? "<null>" : "\u0022" + DocumentText);
sb.Append(", ");
sb.Append(isnull(TableCount) ? "<null>" : $"{TableCount}");
sb.Append(", ");
// The array is formatted by its default ToString, so its elements are not listed.
sb.Append(isnull(NodeIsParagraph) ? "<null>" : $"{NodeIsParagraph}");
sb.Append(", ");
sb.Append(isnull(FootnoteAndEndnoteText) ? "<null>" : $"{FootnoteAndEndnoteText}");
sb.Append(')');
return sb.ToString();

    }

// WITHS

    public DocumentMetadata With(
        string DelimitedTextOfRefs = null,
        string DocumentText = null,
        int? TableCount = null,
        bool[] NodeIsParagraph = null,
        Option<string>? FootnoteAndEndnoteText = null) =>
         new DocumentMetadata(DelimitedTextOfRefs == null ? this.DelimitedTextOfRefs : DelimitedTextOfRefs, 
DocumentText == null ? this.DocumentText : DocumentText, 
TableCount == null ? this.TableCount : TableCount.Value, 
NodeIsParagraph == null ? this.NodeIsParagraph : NodeIsParagraph, 
FootnoteAndEndnoteText == null ? this.FootnoteAndEndnoteText : FootnoteAndEndnoteText.Value);
// LENSES

public static Lens<DocumentMetadata, string> delimitedTextOfRefs =>
    Lens<DocumentMetadata, string>.New(x => x.DelimitedTextOfRefs, a => x => x.With(DelimitedTextOfRefs: a));
/// <summary>
/// Each lens reads one field and sets it by calling With, so the setter returns a new instance and
/// leaves the source unchanged. Because With treats null as keeping the current value, setting a
/// string or array lens to null leaves the old value in place.
/// </summary>
public static Lens<DocumentMetadata, string> documentText =>
    Lens<DocumentMetadata, string>.New(x => x.DocumentText, a => x => x.With(DocumentText: a));
public static Lens<DocumentMetadata, int> tableCount =>
    Lens<DocumentMetadata, int>.New(x => x.TableCount, a => x => x.With(TableCount: a));
public static Lens<DocumentMetadata, bool[]> nodeIsParagraph =>
    Lens<DocumentMetadata, bool[]>.New(x => x.NodeIsParagraph, a => x => x.With(NodeIsParagraph: a));
public static Lens<DocumentMetadata, Option<string>> footnoteAndEndnoteText =>
    Lens<DocumentMetadata, Option<string>>.New(x => x.FootnoteAndEndnoteText, a => x => x.With(FootnoteAndEndnoteText: a));
}


}
