/*
 * Models the table block kind, tag 19, whose only state is the TableCellType held in Type.
 * Equality, ordering and hashing all reduce to that one field through LanguageExt's default Eq,
 * Ord and Hashable instances, so two Tables match exactly when their Types do. The serialization
 * constructor and GetObjectData move Type under the key "Type". With and the Type lens build
 * modified copies instead of changing an instance.
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using TorvoTor.PerfectIt.DataTypes.DraftModel.Tables;
    using static LanguageExt.Prelude;
    
    [Serializable]
    public sealed class Table : _TextBlockTypeBase, IEquatable<Table>, IComparable<Table>, IComparable
    {
        /// <summary>
        /// The field is readonly, so a Table never changes after construction. The constructor does
        /// not reject null.
        /// </summary>
        public readonly TableCellType Type;

        // public constructor
        public Table(TableCellType Type)
        {
            this.Type = Type;
        }

        #region De-Serialization

        // used by serializer when deserializing
        private Table(SerializationInfo info, StreamingContext context)
        {
            // get the values
            Type = (TableCellType)info.GetValue("Type", typeof(TableCellType));
        }

        #endregion 

        #region Tag

        public override int Tag => 19;

        #endregion

        #region  Match
        
        public override RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other) =>
            Table(this); 

        #endregion

        #region New

        /** <summary>
          * Constructs a new Table with the given cell type
          * </summary>
          */
        public static Table New(TableCellType Type) =>
            new Table(Type);

        #endregion

        #region Deconstruct

        public void Deconstruct(out TableCellType Type)
        {
            Type = this.Type;
        }

        #endregion

        #region Serialization

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // This key must match the one read back by GetValue in the deserializing constructor,
            // or deserialization cannot find Type.
            info.AddValue("Type", Type);        
        }

        #endregion

        #region Comparison logic

        public static bool operator ==(Table x, Table y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(Table x, Table y) =>
            !(x == y);

        public static bool operator >(Table x, Table y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        public static bool operator <(Table x, Table y) =>
            !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);

        public static bool operator >=(Table x, Table y) =>
            ReferenceEquals(x, y) || !(x is null) && x.CompareTo(y) >= 0;

        public static bool operator <=(Table x, Table y) =>
            ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0;

        /// <summary>
        /// Compares Type with EqDefault. The isnull check keeps a null other from being
        /// dereferenced.
        /// </summary>
        public bool Equals(Table other) =>
            isnull(other) ? false : new LanguageExt.ClassInstances.EqDefault<TableCellType>().Equals(Type, other.Type);

        public override bool Equals(object obj) =>
            (obj is Table x) && Equals(x);

        public override bool Equals(TextBlockType obj) =>
            (obj is Table x) && Equals(x);

        public override int CompareTo(object obj) =>
            (obj is Table x) ? CompareTo(x) : 1;

        /// <summary>
        /// Against another kind, the tags decide. Versus TableOfContents (tag 7), 19.CompareTo(7)
        /// is positive, so a Table sorts after it.
        /// </summary>
        public override int CompareTo(TextBlockType obj) =>
            obj is Table x ? CompareTo(x) : obj is null ? 1 : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// The conditional binds more loosely than the switch, so a null other gives 1. Otherwise
        /// the seed 0 always falls through to the second arm, and the result is OrdDefault's
        /// ordering of the two Types.
        /// </summary>
        public int CompareTo(Table other) =>
            isnull(other) ? 1 : 0 switch
            {
                var cmp when cmp != 0 => cmp,      
                _ => new LanguageExt.ClassInstances.OrdDefault<TableCellType>().Compare(Type, other.Type) switch
                {
                    var cmp when cmp != 0 => cmp,      
                    _ => 0
                }
            };

        /// <summary>
        /// Mixes the hash of Type into a fixed seed by XOR, then multiplies by 16777619. Tables
        /// with equal Types therefore hash alike, as Equals requires.
        /// </summary>
        public override int GetHashCode() =>
            -2128831035 switch
            {
                var hash =>
                    (new LanguageExt.ClassInstances.HashableDefault<TableCellType>().GetHashCode(Type) ^ hash) * 16777619
            };

        #endregion

        public override string ToString()
        { 
            var sb = new StringBuilder("Table(");
            // A null Type prints as Table(null). Otherwise the Type's own ToString fills the
            // parentheses.
            sb.Append(isnull(Type) ? "null" : $"{Type}");            
            sb.Append(')');
            return sb.ToString();
        }

        #region With

        /// <summary>
        /// A null argument means keep the current Type, so With cannot be used to clear it.
        /// </summary>
        public Table With(TableCellType Type = null) =>
            new Table(Type ?? this.Type);
        #endregion
        #region Lenses

        private static class Lenses
        {
            /// <summary>
            /// The lens is built once. Its setter goes through With, so setting null through the
            /// lens leaves Type unchanged.
            /// </summary>
            public static readonly LanguageExt.Lens<Table, TableCellType> TypeLens =
                LanguageExt.Lens<Table, TableCellType>.New(
                    table => table.Type,
                    value => table => table.With(value));
        }

        /// <summary>
        /// Table
        ///      Type PerfectIt.DataTypes.DraftModel.Tables.TableCellType 
        /// </summary>
        /// <returns>Lens</returns>
        public static LanguageExt.Lens<Table, TorvoTor.PerfectIt.DataTypes.DraftModel.Tables.TableCellType> type => 
                Lenses.TypeLens;

        #endregion
    }
}
