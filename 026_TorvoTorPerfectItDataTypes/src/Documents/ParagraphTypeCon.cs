/*
 * Gathers one static factory per paragraph kind, each building a new instance and returning it as
 * the base ParagraphType, so callers never name the concrete classes. Most kinds take no
 * arguments; only Header, Table and Other carry a value into the case they build.
 */
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Documents.ParagraphTypes;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    public static class ParagraphTypeCon
    {
        /// <summary>
        /// Every call allocates a new instance, so results from separate calls are distinct
        /// references; compare them with Equals rather than ReferenceEquals.
        /// </summary>
        public static ParagraphType Blank()
        {
            return new Blank();
        }
        public static ParagraphType NormalParagraph()
        {
            return new NormalParagraph();
        }
        public static ParagraphType SplitParagraph()
        {
            return new SplitParagraph();
        }
        public static ParagraphType Bullet()
        {
            return new Bullet();
        }
        public static ParagraphType NumberedList()
        {
            return new NumberedList();
        }
        public static ParagraphType FigureHeader()
        {
            return new FigureHeader();
        }
        public static ParagraphType TableOfContents()
        {
            return new TableOfContents();
        }
        public static ParagraphType ConfirmedParagraph()
        {
            return new ConfirmedParagraph();
        }
        public static ParagraphType Reference()
        {
            return new Reference();
        }
        public static ParagraphType TableOfAcronymsHeader()
        {
            return new TableOfAcronymsHeader();
        }
        public static ParagraphType TableOfContentsHeader()
        {
            return new TableOfContentsHeader();
        }
        public static ParagraphType EquationOrAddress()
        {
            return new EquationOrAddress();
        }
        public static ParagraphType Figure()
        {
            return new Figure();
        }
        public static ParagraphType ParaInNumberedList()
        {
            return new ParaInNumberedList();
        }
        public static ParagraphType ParaInBullets()
        {
            return new ParaInBullets();
        }
        public static ParagraphType AlignerInserted()
        {
            return new AlignerInserted();
        }
        public static ParagraphType Unknown()
        {
            return new Unknown();
        }
        /// <summary>
        /// The HeaderType is passed straight to the Header case; no check is made on it here.
        /// </summary>
        public static ParagraphType Header(HeaderType type) => new Header(type);
        /// <summary>
        /// The parameter is spelled ParagraphTypes.TableCellType, naming the union of cell kinds
        /// declared in that namespace; the value is passed through to Table unchanged.
        /// </summary>
        public static ParagraphType Table(ParagraphTypes.TableCellType type) => new Table(type);
        public static ParagraphType Other(LegacyExpectedType legacyType) => new Other(legacyType);
    }
}
