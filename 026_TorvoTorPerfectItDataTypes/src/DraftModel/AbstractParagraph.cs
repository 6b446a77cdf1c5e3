using System;
using System.Runtime.Serialization;
using TorvoTor.DataTypes.Utilities;
using LanguageExt;
using LanguageExt.UnsafeValueAccess;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /// <summary>
    /// A case with no fields: every AbstractParagraph is equal to every other, so identity comes
    /// only from the type and its Tag.
    /// </summary>
    [Serializable]
    public sealed class AbstractParagraph : _TextBlockTypeBase, IEquatable<AbstractParagraph>, IComparable<AbstractParagraph>, IComparable
    {
        public AbstractParagraph()
        {
        }


        /// <summary>
        /// Serialization constructor
        /// </summary>
        private AbstractParagraph(SerializationInfo info, StreamingContext context)
        {
        }


        /// <summary>
        /// Tag orders this case against other TextBlockType cases in CompareTo, so changing 20
        /// changes sort order among mixed block types.
        /// </summary>
        public override int Tag => 20;


        /// <summary>
        /// Calls only the AbstractParagraph handler; every other handler is ignored but all must
        /// still be supplied.
        /// </summary>
        public override RETURN Match<RETURN>(Func<Blank, RETURN> Blank,
            Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph,
            Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList,
            Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents,
            Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference,
            Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader,
            Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress,
            Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList,
            Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted,
            Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table,
            Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other)
            => AbstractParagraph(this);


        /// <summary>
        /// Construct a AbstractParagraph object
        /// </summary>
        public static AbstractParagraph New() => new AbstractParagraph();


        /// <summary>
        /// In C#, deconstruction means extracting multiple values from a tuple
        /// Deconstructing allows code such as the following:
        ///
        ///     var (field1, field2, field3) = myMyTypeObject
        ///
        /// Where a C#7 tuple is created from the values of this object.  This makes is useful for
        /// pattern-matching etc.
        /// </summary>
        public void Deconstruct()
        {
        }


        /// <summary>
        /// Writes nothing because there are no fields; the serialization constructor likewise reads
        /// nothing.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        #region Standard overrides

        /// <summary>
        /// Equality operator
        /// </summary>
        public static bool operator ==(AbstractParagraph x, AbstractParagraph y) =>
            object.ReferenceEquals(x, y) ||
            (!object.ReferenceEquals(x, null) && x.Equals(y));


        /// <summary>
        /// Inequality operator
        /// </summary>
        public static bool operator !=(AbstractParagraph x, AbstractParagraph y) => !(x == y);


        /// <summary>
        /// Greater than operator
        /// </summary>
        public static bool operator >(AbstractParagraph x, AbstractParagraph y) =>
            !object.ReferenceEquals(x, y) &&
            !object.ReferenceEquals(x, null) &&
            (x.CompareTo(y) > 0);


        /// <summary>
        /// Less than operator
        /// </summary>
        public static bool operator <(AbstractParagraph x, AbstractParagraph y) =>
            !object.ReferenceEquals(x, y) &&
            ((object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null)) ||
             (x.CompareTo(y) < 0));


        /// <summary>
        /// Greater than or equal to operator
        /// </summary>
        public static bool operator >=(AbstractParagraph x, AbstractParagraph y) =>
            object.ReferenceEquals(x, y) ||
            (!object.ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));


        /// <summary>
        /// Less than or equal to operator
        /// </summary>
        public static bool operator <=(AbstractParagraph x, AbstractParagraph y) =>
            object.ReferenceEquals(x, y) ||
            ((object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null)) ||
             !(x.CompareTo(y) > 0));


        /// <summary>
        /// Equality
        /// </summary>
        public bool Equals(AbstractParagraph other)
        {
            // With no fields, any non-null AbstractParagraph is equal to this one.
            if (isnull(other)) return false;

            // Equal by type alone, which matches GetHashCode returning the same value for every
            // instance.
            return true;
        }


        /// <summary>
        /// Equality
        /// </summary>
        public override bool Equals(object obj) => obj is AbstractParagraph && Equals((AbstractParagraph) obj);


        /// <summary>
        /// Equality
        /// </summary>
        public override bool Equals(TextBlockType obj) => obj is AbstractParagraph && Equals((AbstractParagraph) obj);


        /// <summary>
        /// Comparison
        /// </summary>
        public override int CompareTo(object obj) => obj is AbstractParagraph
            ? CompareTo((AbstractParagraph) obj)
            : 1;


        /// <summary>
        /// Comparison
        /// </summary>
        public override int CompareTo(TextBlockType obj) => obj is AbstractParagraph
            ? CompareTo((AbstractParagraph) obj)
            : obj is not null
                ? Tag.CompareTo(obj.Tag)
                : 1;


        /// <summary>
        /// Comparison
        /// </summary>
        public int CompareTo(AbstractParagraph other)
        {
            // A null sorts before any instance, so this one compares greater.
            if (isnull(other)) return 1;
            
            // All instances compare equal, consistent with Equals.
            return 0;
        }


        /// <summary>
        /// Hash code
        /// </summary>
        public override int GetHashCode() => 0;


        /// <summary>
        /// Turns the type into a string
        /// </summary>
        public override string ToString() => "AbstractParagraph";
        #endregion


        #region Lensing/cloning

        /// <summary>
        /// Return an updated copy of this object
        /// </summary>
        public AbstractParagraph With() => New();
        #endregion
    }
}
