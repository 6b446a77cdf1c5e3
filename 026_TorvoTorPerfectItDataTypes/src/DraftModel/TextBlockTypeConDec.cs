using System;
using TorvoTor.DataTypes;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Headers;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Tables;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /* ********************************************************************** *
     *            A U T O   G E N E R A T E D   C O D E    B E L O W            *
     *                                                                        *
     *                   C H A N G E S   W I L L   B E   L O S T              *
     * ********************************************************************** */

    /// <summary>
    /// The semantic label associated with a paragraph.
    /// </summary>
    [Serializable]
    [JsonConverter(typeof(JsonDiscriminatedUnionConverter<TextBlockType>))]
    public abstract class TextBlockType : IEquatable<TextBlockType>, IComparable<TextBlockType>, IComparable
    {
        /// <summary>Empty value with no text.,Useful for setting paragraph properties in case when there exists a non-text element e.g. Page break.</summary>
        public abstract TextBlockType Blank();

        /// <summary>Main body text.</summary>
        public abstract TextBlockType NormalParagraph();

        /// <summary>
        /// Unused with legacy documents. Likely obsolete in future in favor
        /// of an optional span ID field.
        /// </summary>
        public abstract TextBlockType SplitParagraph();

        /// <summary>Bulleted paragraph.</summary>
        public abstract TextBlockType Bullet();

        /// <summary>Numbered Paragraph.</summary>
        public abstract TextBlockType NumberedList();

        /// <summary>
        /// Text used to create the label of a figure, e.g. “Figure 2: Estimates
        /// for global growth 2010–11(a)”.
        /// </summary>
        public abstract TextBlockType FigureHeader();

        /// <summary>Table of Contents.</summary>
        public abstract TextBlockType TableOfContents();

        /// <summary>
        /// This text type is a subset of NormalParagraph that has always
        /// been considered a standalone paragraph and/or section. Not used
        /// in new generation semantic labeling.
        /// </summary>
        public abstract TextBlockType ConfirmedParagraph();

        /// <summary>Used to identify entries in the Reference database.</summary>
        public abstract TextBlockType Reference();

        /// <summary>Identifies a table of acronyms and their meanings.</summary>
        public abstract TextBlockType TableOfAcronymsHeader();

        /// <summary>Table of contents.</summary>
        public abstract TextBlockType TableOfContentsHeader();

        /// <summary>
        /// This text type is a subset of NormalParagraph and always considered
        /// a standalone paragraph and/or section. Not used in new generation
        /// semantic labeling.
        /// </summary>
        public abstract TextBlockType EquationOrAddress();

        /// <summary>Diagram, picture or embedded object.</summary>
        public abstract TextBlockType Figure();

        /// <summary>Numbered Paragraph that is equal to or greater than three level deep within the numbered list.</summary>
        public abstract TextBlockType ParaInNumberedList();

        /// <summary>Bulleted Paragraph that is equal to or greater than three level deep within the bullet list.</summary>
        public abstract TextBlockType ParaInBullets();

        /// <summary>Tracked changes inserted by Aligner.</summary>
        public abstract TextBlockType AlignerInserted();

        /// <summary>Unknown text type.</summary>
        public abstract TextBlockType Unknown();

        /// <summary>Used to create the title of a heading, numbered, bulleted, shouting or titled.</summary>
        /// <param name="type">A standard or custom header style.</param>
        public abstract TextBlockType Header(HeaderType type);

        /// <summary>Used to create the body of a table.</summary>
        /// <param name="type">A value defined by <see cref="TableCellType"/>.</param>
        public abstract TextBlockType Table(TableCellType type);

        /// <summary>A paragraph, subset of Normal Paragraph, which is considered to be an actual Abstract section.,This type has been seen in the PQ model.,This corresponds to the “Abstract” tag”.</summary>
        public abstract TextBlockType AbstractParagraph();

        /// <summary>For interop with legacy!! , As the old expected model was allows for runs to be identified as something we did not expect we cannot use a exhaustive match , as such we need a type to indentify this. , If you find yourself using this please convert it to the actual type from LegacyExpectedType &amp; update the data service that is causing you issues!! 😡</summary>
        /// <param name="legacyType">The type the legacy model already was.</param>
        [Obsolete("Work out what this type actually is.")]
        public abstract TextBlockType Other(LegacyExpectedType legacyType);

        /// <summary>
        /// Case number of the variant, used when two different variants are compared; for example
        /// Unknown returns 17, so it sorts by comparing 17 with the other variant's number.
        /// </summary>
        public abstract int Tag { get; }
        /// <summary>
        /// Each variant decides ordering itself, so the result against a different variant depends
        /// on that variant's Tag rather than on any field.
        /// </summary>
        public abstract int CompareTo(object obj);
        public abstract int CompareTo(TextBlockType other);
        /// <summary>
        /// Each variant defines equality itself; a value of one variant is never equal to a value
        /// of another.
        /// </summary>
        public abstract bool Equals(TextBlockType other);
        /// <summary>
        /// Forwards to the typed Equals only for TextBlockType values, so any other object or null
        /// gives false.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is TextBlockType x && Equals(x);

        /// <summary>
        /// Exhaustive match: every variant needs its own handler, and each variant calls only the
        /// one handler that bears its own name.
        /// </summary>
        public abstract RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other);

        /// <summary>
        /// The base type refuses to give a hash; only a variant's own override makes a value usable
        /// as a dictionary key or set member.
        /// </summary>
        public override int GetHashCode()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Two nulls are equal, and a null on the left is never equal to a non-null value, so
        /// x.Equals is only called when x is not null.
        /// </summary>
        public static bool operator ==(TextBlockType x, TextBlockType y) => ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        public static bool operator !=(TextBlockType x, TextBlockType y) => !(x == y);

        /// <summary>
        /// A null on the left is never greater, and the same reference is never greater than
        /// itself.
        /// </summary>
        public static bool operator >(TextBlockType x, TextBlockType y) => !ReferenceEquals(x, y) && (!ReferenceEquals(x, null) && x.CompareTo(y) > 0);

        /// <summary>
        /// A null on the left is less than any non-null value; with x not null the result is left
        /// to CompareTo.
        /// </summary>
        public static bool operator <(TextBlockType x, TextBlockType y) => !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        /// <summary>
        /// The same reference, including two nulls, always counts as greater or equal.
        /// </summary>
        public static bool operator >=(TextBlockType x, TextBlockType y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;

        /// <summary>
        /// The same reference, including two nulls, counts as less or equal, and a null is less or
        /// equal to any non-null value.
        /// </summary>
        public static bool operator <=(TextBlockType x, TextBlockType y) => ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0);
        /// <summary>
        /// Protected so that only the variant classes can create values.
        /// </summary>
        protected TextBlockType() { }
    }

    /// <summary>
    /// Factory methods that return each variant typed as the base TextBlockType, so a call site
    /// never has to name the variant class.
    /// </summary>
    public static class TextBlockTypeCon
    {
        /// <summary>Empty value with no text.,Useful for setting paragraph properties in case when there exists a non-text element e.g. Page break.</summary>
        public static TextBlockType Blank() =>
            new Blank();

        /// <summary>Main body text.</summary>
        public static TextBlockType NormalParagraph() =>
            new NormalParagraph();

        /// <summary>
        /// Unused with legacy documents. Likely obsolete in future in favor
        /// of an optional span ID field.
        /// </summary>
        public static TextBlockType SplitParagraph() =>
            new SplitParagraph();

        /// <summary>Bulleted paragraph.</summary>
        public static TextBlockType Bullet() =>
            new Bullet();

        /// <summary>Numbered Paragraph.</summary>
        public static TextBlockType NumberedList() =>
            new NumberedList();

        /// <summary>
        /// Text used to create the label of a figure, e.g. “Figure 2: Estimates
        /// for global growth 2010–11(a)”.
        /// </summary>
        public static TextBlockType FigureHeader() =>
            new FigureHeader();

        /// <summary>Table of Contents.</summary>
        public static TextBlockType TableOfContents() =>
            new TableOfContents();

        /// <summary>
        /// This text type is a subset of NormalParagraph that has always
        /// been considered a standalone paragraph and/or section. Not used
        /// in new generation semantic labeling.
        /// </summary>
        public static TextBlockType ConfirmedParagraph() =>
            new ConfirmedParagraph();

        /// <summary>Used to identify entries in the Reference database.</summary>
        public static TextBlockType Reference() =>
            new Reference();

        /// <summary>Identifies a table of acronyms and their meanings.</summary>
        public static TextBlockType TableOfAcronymsHeader() =>
            new TableOfAcronymsHeader();

        /// <summary>Table of contents.</summary>
        public static TextBlockType TableOfContentsHeader() =>
            new TableOfContentsHeader();

        /// <summary>
        /// This text type is a subset of NormalParagraph and always considered
        /// a standalone paragraph and/or section. Not used in new generation
        /// semantic labeling.
        /// </summary>
        public static TextBlockType EquationOrAddress() =>
            new EquationOrAddress();

        /// <summary>Diagram, picture or embedded object.</summary>
        public static TextBlockType Figure() =>
            new Figure();

        /// <summary>Numbered Paragraph that is equal to or greater than three level deep within the numbered list.</summary>
        public static TextBlockType ParaInNumberedList() =>
            new ParaInNumberedList();

        /// <summary>Bulleted Paragraph that is equal to or greater than three level deep within the bullet list.</summary>
        public static TextBlockType ParaInBullets() =>
            new ParaInBullets();

        /// <summary>Tracked changes inserted by Aligner.</summary>
        public static TextBlockType AlignerInserted() =>
            new AlignerInserted();

        /// <summary>Unknown text type.</summary>
        public static TextBlockType Unknown() =>
            new Unknown();

        /// <summary>Used to create the title of a heading, numbered, bulleted, shouting or titled.</summary>
        /// <param name="type">A standard or custom header style.</param>
        public static TextBlockType Header(HeaderType type) =>
            new Header(type);

        /// <summary>Used to create the body of a table.</summary>
        /// <param name="type">A value defined by <see cref="TableCellType"/>.</param>
        public static TextBlockType Table(TableCellType type) =>
            new Table(type);

        /// <summary>A paragraph, subset of Normal Paragraph, which is considered to be an actual Abstract section.,This type has been seen in the PQ model.,This corresponds to the “Abstract” tag”.</summary>
        public static TextBlockType AbstractParagraph() =>
            new AbstractParagraph();

        /// <summary>For interop with legacy!! , As the old expected model was allows for runs to be identified as something we did not expect we cannot use a exhaustive match , as such we need a type to indentify this. , If you find yourself using this please convert it to the actual type from LegacyExpectedType &amp; update the data service that is causing you issues!! 😡</summary>
        /// <param name="legacyType">The type the legacy model already was.</param>
        public static TextBlockType Other(LegacyExpectedType legacyType) =>
            new Other(legacyType);
    }
}
