using System;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Headers;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Tables;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /// <summary>
    /// A closed set of text block kinds, with one sealed subclass per case. Each case reports a
    /// Tag, and blocks of different cases are ordered by Tag. Adding a case means adding a
    /// parameter to Match, and every case must then override the new signature.
    /// </summary>
    [Serializable]
    [JsonConverter(typeof(JsonDiscriminatedUnionConverter<TextBlockType>))]
    public abstract class TextBlockType : System.IEquatable<TextBlockType>, System.IComparable<TextBlockType>, System.IComparable
    {
        /// <summary>
        /// This text block is blank and contains no useful information.
        /// </summary>
        public abstract TextBlockType Blank();

        /// <summary>
        /// NormalParagraph represents a paragraph that is known to be normal text.
        /// </summary>
        public abstract TextBlockType NormalParagraph();

        /// <summary>
        /// This text block has been split into several PerfectIt4Text blocks because the original block contained a field boundary.
        /// </summary>
        public abstract TextBlockType SplitParagraph();

        /// <summary>
        /// This text block is a bulletted list item.
        /// </summary>
        public abstract TextBlockType Bullet();

        /// <summary>
        /// This text block is a numbered list item.
        /// </summary>
        public abstract TextBlockType NumberedList();

        /// <summary>
        /// Some people put picture titles into the body text of their document, it seems.  This block is text is from such a title.
        /// </summary>
        public abstract TextBlockType FigureHeader();

        /// <summary>
        /// This text is from a table of contents.
        /// </summary>
        public abstract TextBlockType TableOfContents();

        /// <summary>
        /// This text block is text that is certainly normal text and perfectly fine to display to the user.
        /// </summary>
        public abstract TextBlockType ConfirmedParagraph();

        /// <summary>
        /// This text is from a reference.
        /// </summary>
        public abstract TextBlockType Reference();

        /// <summary>
        /// This text is the header for the section where acronym definitions are listed.
        /// </summary>
        public abstract TextBlockType TableOfAcronymsHeader();

        /// <summary>
        /// This text is the header for the table of contents.
        /// </summary>
        public abstract TextBlockType TableOfContentsHeader();

        /// <summary>
        /// This text is an equation or an address.
        /// </summary>
        public abstract TextBlockType EquationOrAddress();

        /// <summary>
        /// This text block contains the information for a figure.
        /// </summary>
        public abstract TextBlockType Figure();

        /// <summary>
        /// This text block is a paragraph in a numbered list.
        /// </summary>
        public abstract TextBlockType ParaInNumberedList();

        /// <summary>
        /// This text block is a paragraph in a list of bullets.
        /// </summary>
        public abstract TextBlockType ParaInBullets();

        /// <summary>
        /// This text block was inserted for a reason by PerfectIt.
        /// </summary>
        public abstract TextBlockType AlignerInserted();

        /// <summary>
        /// These are the reasons why the text block should not be displayed to the user.  Would be better shown as one block with cases, but we haven't worked out how to support enums inside BitType yet.
        /// </summary>
        public abstract TextBlockType Unknown();

        /// <summary>
        /// This text was in one of the headers in that document.
        /// </summary>
        public abstract TextBlockType Header(HeaderType type);

        /// <summary>
        /// This text was in a table of the specified type.
        /// </summary>
        public abstract TextBlockType Table(TableCellType type);

        /// <summary>
        /// This is an abstract paragraph for some internal use by the document preparation pipeline.
        /// </summary>
        public abstract TextBlockType AbstractParagraph();

        /// <summary>
        /// This is a type that we didn't explicitly marshal when sending text into PerfectIt 4.
        /// </summary>
        [Obsolete("Work out what this type actually is.")]
        public abstract TextBlockType Other(LegacyExpectedType legacyType);


        /// <summary>
        /// Identifies the case. Comparisons across cases use it, so each case needs a distinct
        /// value, and changing one reorders sorted blocks.
        /// </summary>
        public abstract int Tag { get; }
        public abstract int CompareTo(object obj);
        public abstract int CompareTo(TextBlockType other);
        /// <summary>
        /// Blocks of different cases are never equal, as shown in Unknown.
        /// </summary>
        public abstract bool Equals(TextBlockType other);

        /// <summary>
        /// The catamorphism for TextBlockType.
        /// </summary>
        public abstract RETURN Match<RETURN>(System.Func<Blank, RETURN> Blank, System.Func<NormalParagraph, RETURN> NormalParagraph, System.Func<SplitParagraph, RETURN> SplitParagraph, System.Func<Bullet, RETURN> Bullet, System.Func<NumberedList, RETURN> NumberedList, System.Func<FigureHeader, RETURN> FigureHeader, System.Func<TableOfContents, RETURN> TableOfContents, System.Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, System.Func<Reference, RETURN> Reference, System.Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, System.Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, System.Func<EquationOrAddress, RETURN> EquationOrAddress, System.Func<Figure, RETURN> Figure, System.Func<ParaInNumberedList, RETURN> ParaInNumberedList, System.Func<ParaInBullets, RETURN> ParaInBullets, System.Func<AlignerInserted, RETURN> AlignerInserted, System.Func<Unknown, RETURN> Unknown, System.Func<Header, RETURN> Header, System.Func<Table, RETURN> Table, System.Func<AbstractParagraph, RETURN> AbstractParagraph, System.Func<Other, RETURN> Other);

        /// <summary>
        /// Protected so that only the case classes can derive from it.
        /// </summary>
        protected TextBlockType()
        {
        }

        /// <summary>
        /// Defers to the typed Equals, so null or a non-TextBlockType is never equal.
        /// </summary>
        public override bool Equals(object obj) => obj is TextBlockType y && Equals(y);
        /// <summary>
        /// Each case must override this, or using the block as a key in a hash-based collection
        /// throws.
        /// </summary>
        public override int GetHashCode() => throw new System.NotSupportedException();

        /// <summary>
        /// Two nulls are equal, and a null and a non-null are not.
        /// </summary>
        public static bool operator ==(TextBlockType x, TextBlockType y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));
        public static bool operator !=(TextBlockType x, TextBlockType y) => !(x == y);
        /// <summary>
        /// Null sorts below every block: x &gt; null holds for any non-null x, and null &gt; y
        /// never holds.
        /// </summary>
        public static bool operator >(TextBlockType x, TextBlockType y) => !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
        /// <summary>
        /// Null is less than any non-null block and never less than itself.
        /// </summary>
        public static bool operator <(TextBlockType x, TextBlockType y) => !ReferenceEquals(x, y) && (x is null || y != null && x.CompareTo(y) < 0);
        /// <summary>
        /// When both sides are null this holds. A null left side with a non-null right side never
        /// does.
        /// </summary>
        public static bool operator >=(TextBlockType x, TextBlockType y) => ReferenceEquals(x, y) || !(x is null) && x.CompareTo(y) >= 0;
        /// <summary>
        /// A null left side is always &lt;= the right side.
        /// </summary>
        public static bool operator <=(TextBlockType x, TextBlockType y) => ReferenceEquals(x, y) || (x is null || y != null && x.CompareTo(y) <= 0);
    }

    /// <summary>
    /// These factories are typed as TextBlockType rather than the case class, so results of
    /// different cases can share one variable or conditional without casts.
    /// </summary>
    public static class TextBlockTypeCon
    {
        /// <summary>
        /// Constructor for a Blank.
        /// </summary>
        public static TextBlockType Blank() => new Blank();

        /// <summary>
        /// Constructor for a NormalParagraph.
        /// </summary>
        public static TextBlockType NormalParagraph() => new NormalParagraph();

        /// <summary>
        /// Constructor for a SplitParagraph.
        /// </summary>
        public static TextBlockType SplitParagraph() => new SplitParagraph();

        /// <summary>
        /// Constructor for a Bullet.
        /// </summary>
        public static TextBlockType Bullet() => new Bullet();

        /// <summary>
        /// Constructor for a NumberedList.
        /// </summary>
        public static TextBlockType NumberedList() => new NumberedList();

        /// <summary>
        /// Constructor for a FigureHeader.
        /// </summary>
        public static TextBlockType FigureHeader() => new FigureHeader();

        /// <summary>
        /// Constructor for a TableOfContents.
        /// </summary>
        public static TextBlockType TableOfContents() => new TableOfContents();

        /// <summary>
        /// Constructor for a ConfirmedParagraph.
        /// </summary>
        public static TextBlockType ConfirmedParagraph() => new ConfirmedParagraph();

        /// <summary>
        /// Constructor for a Reference.
        /// </summary>
        public static TextBlockType Reference() => new Reference();

        /// <summary>
        /// Constructor for a TableOfAcronymsHeader.
        /// </summary>
        public static TextBlockType TableOfAcronymsHeader() => new TableOfAcronymsHeader();

        /// <summary>
        /// Constructor for a TableOfContentsHeader.
        /// </summary>
        public static TextBlockType TableOfContentsHeader() => new TableOfContentsHeader();

        /// <summary>
        /// Constructor for a EquationOrAddress.
        /// </summary>
        public static TextBlockType EquationOrAddress() => new EquationOrAddress();

        /// <summary>
        /// Constructor for a Figure.
        /// </summary>
        public static TextBlockType Figure() => new Figure();

        /// <summary>
        /// Constructor for a ParaInNumberedList.
        /// </summary>
        public static TextBlockType ParaInNumberedList() => new ParaInNumberedList();

        /// <summary>
        /// Constructor for a ParaInBullets.
        /// </summary>
        public static TextBlockType ParaInBullets() => new ParaInBullets();

        /// <summary>
        /// Constructor for a AlignerInserted.
        /// </summary>
        public static TextBlockType AlignerInserted() => new AlignerInserted();

        /// <summary>
        /// Constructor for a Unknown.
        /// </summary>
        public static TextBlockType Unknown() => new Unknown();

        /// <summary>
        /// Constructor for a Header.
        /// </summary>
        public static TextBlockType Header(HeaderType type) => new Header(type);

        /// <summary>
        /// Constructor for a Table.
        /// </summary>
        public static TextBlockType Table(TableCellType type) => new Table(type);

        /// <summary>
        /// Constructor for a AbstractParagraph.
        /// </summary>
        public static TextBlockType AbstractParagraph() => new AbstractParagraph();

        /// <summary>
        /// Constructor for a Other.
        /// </summary>
        public static TextBlockType Other(LegacyExpectedType legacyType) => new Other(legacyType);
    }
}
