/*
 * Defines an immutable ParagraphType case with Tag 19 that holds a single
 * ParagraphTypes.TableCellType. Equality, ordering and hashing all depend only on that Type field.
 * They use the library's default Eq and Ord instances for the cell type, while comparison with
 * other ParagraphType cases orders by Tag. New copies come from With or the type lens, and binary
 * serialization writes and reads the field under the key "Type".
 */
using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;
using static LanguageExt.Prelude;
using type_int = LanguageExt.ClassInstances.TInt;
using TInt = LanguageExt.ClassInstances.TInt;


namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    #pragma warning disable IDE0005,CS0305
    using static LanguageExt.Prelude;
    using static LanguageExt.TypeClass;
    #pragma warning restore IDE0005,CS0305
    [Serializable]
    public sealed class Table : _ParagraphTypeBase, IEquatable<Table>, IComparable<Table>
    {
        public readonly ParagraphTypes.TableCellType Type;
        public Table(ParagraphTypes.TableCellType Type)
        {
            this.Type = Type;
        }

        Table(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // This is the counterpart of GetObjectData: the cast assumes the value stored under
            // "Type" is a TableCellType.
            Type = (ParagraphTypes.TableCellType)info.GetValue("Type", typeof(ParagraphTypes.TableCellType));
        }

        /// <summary>
        /// With Tag 19, a Table sorts after any other ParagraphType case that has a smaller Tag.
        /// </summary>
        public override int Tag { get { return 19; } }
        public static Table New(ParagraphTypes.TableCellType Type) =>
            new Table(Type);

        public void Deconstruct(out ParagraphTypes.TableCellType Type)
        {
            Type = this.Type;
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("Type", Type);
        }

        /// <summary>
        /// Null == null is true through ReferenceEquals; a null left side with a non-null right
        /// side yields false via ??.
        /// </summary>
        public static bool operator ==(Table x, Table y) =>
            ReferenceEquals(x, y) ? true : x?.Equals(y) ?? false;

        public static bool operator !=(Table x, Table y) =>
            !(x == y);

        public static bool operator >(Table x, Table y) =>
            !ReferenceEquals(x, y) &&
            !ReferenceEquals(x, null) && 
            x.CompareTo(y) > 0;

        /// <summary>
        /// With x null and y non-null, x &lt; y is true, matching CompareTo's rule that null sorts
        /// first.
        /// </summary>
        public static bool operator <(Table x, Table y) =>
            !ReferenceEquals(x, y) && 
            (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        public static bool operator >=(Table x, Table y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0);

        public static bool operator <=(Table x, Table y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0));

        [Pure]
        public bool Equals(Table other)
        {
            if(isnull(other)) return false;
            // Delegates to the default equality for TableCellType; a mismatch here is the only way
            // two non-null Tables differ.
            if(!default(EqDefault<ParagraphTypes.TableCellType>).Equals(Type, other.Type)) return false;
            return true;
        }

        [Pure]
        public override bool Equals(object obj) =>
            obj is Table v && Equals(v);
        

        [Pure]
        public override bool Equals(ParagraphType obj) =>
            obj is Table v && Equals(v);
        

        [Pure]
        public override int CompareTo(object obj) =>
            obj is ParagraphType v ? CompareTo(v) : 1;
        

        /// <summary>
        /// For example, comparing with a ParagraphType case whose Tag is 4 returns 19.CompareTo(4)
        /// = 1.
        /// </summary>
        [Pure]
        public override int CompareTo(ParagraphType obj) =>
            obj is Table v ? CompareTo(v) : obj == null ? 1 : Tag.CompareTo(obj.Tag);
        
        
        [Pure]
        public int CompareTo(Table other)
        {
            if(isnull(other)) return 1;
            int __result = 0;
            // Ordering uses the single field: a nonzero comparison is returned at once, and equal
            // types give 0.
            __result = default(OrdDefault<ParagraphTypes.TableCellType>).Compare(Type, other.Type);
            if (__result != 0) return __result;
            return 0;
        }

        [Pure]
        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the same FNV-style scheme as PerfectItDetected, so identical Type values
                // give identical hashes, as Equals requires.
                int hash = -2128831035;
                hash = (default(EqDefault<ParagraphTypes.TableCellType>).GetHashCode(Type) ^ hash) * 16777619;
                return hash;
            }
        }

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder("TableHeader(");
            // A null Type prints as "Type: None".
            sb.Append(isnull(Type) ? "Type: None" : $"Type: {Type}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// A null argument keeps the existing Type, so the field cannot be cleared through With or
        /// the lens.
        /// </summary>
        public Table With(ParagraphTypes.TableCellType Type = null) =>
            new Table(
                Type ?? this.Type);

        public static Lens<Table, ParagraphTypes.TableCellType> type { get; } = 
            Lens<Table, ParagraphTypes.TableCellType>.New(a => a.Type, b => c => c.With(Type: b));
    }
}
