using System.Diagnostics.CodeAnalysis;

namespace TorvoTor.PerfectIt.Core.DataTypes
{
    /// <summary>
    /// Various final text results for a test against a paragraph
    /// </summary>
    [SuppressMessage("Resharper", "InconsistentNaming")]
    public static class ParagraphTypes
    {
        /// <summary>
        /// Lists all the various paragraph types
        /// </summary>
        public enum ExpectedType
        {
            /// <summary>
            /// Unknown type
            /// </summary>
            Empty0 = 0,

            /// <summary>
            /// Unknown type
            /// </summary>
            Empty1 = 1,

            /// <summary>
            /// Unknown type
            /// </summary>
            Empty2 = 2,

            /// <summary>
            /// Unknown type
            /// </summary>
            Empty3 = 3,

            /// <summary>
            /// The split paragraph
            /// </summary>
            SplitPara = 4,

            /// <summary>
            /// Unknown type
            /// </summary>
            Empty5 = 5,

            /// <summary>
            /// The bullet
            /// </summary>
            Bullet = 6,

            /// <summary>
            /// The numbered list
            /// </summary>
            NumberedList = 7,

            /// <summary>
            /// The figure header
            /// </summary>
            FigureHeader = 8,

            /// <summary>
            /// The title in table
            /// </summary>
            TitleInTable = 9,

            /// <summary>
            /// The paragraph
            /// </summary>
            Paragraph = 10,

            /// <summary>
            /// Unknown type
            /// </summary>
            Empty11 = 11,

            /// <summary>
            /// The data in table
            /// </summary>
            DataInTable = 12,

            /// <summary>
            /// Unknown type
            /// </summary>
            Empty13 = 13,

            /// <summary>
            /// The unknown
            /// </summary>
            Unknown = 14,

            /// <summary>
            /// Unknown type
            /// </summary>
            Empty15 = 15,

            /// <summary>
            /// The beyond table border
            /// </summary>
            BeyondTableBorder = 16,

            /// <summary>
            /// The blank paragraph
            /// </summary>
            BlankPara = 17,

            /// <summary>
            /// The table of contents
            /// </summary>
            TableOfContents = 18,

            /// <summary>
            /// Unknown type
            /// </summary>
            Empty19 = 19,

            /// <summary>
            /// Unknown type
            /// </summary>
            Empty20 = 20,

            /// <summary>
            /// Unknown type
            /// </summary>
            Empty21 = 21,

            /// <summary>
            /// Unknown type
            /// </summary>
            Empty22 = 22,

            /// <summary>
            /// The confirmed paragraph
            /// </summary>
            ConfirmedParagraph = 23,

            /// <summary>
            /// The reference
            /// </summary>
            Reference = 24,

            /// <summary>
            /// The table of acronyms header
            /// </summary>
            TableOfAcronymsHeader = 25,

            /// <summary>
            /// The references header
            /// </summary>
            ReferencesHeader = 26,

            /// <summary>
            /// The t o c header
            /// </summary>
            TOCHeader = 27,

            /// <summary>
            /// The equation or address
            /// </summary>
            EquationOrAddress = 28,

            /// <summary>
            /// Unknown type
            /// </summary>
            Empty29 = 29,

            /// <summary>
            /// The figure
            /// </summary>
            Figure = 30,

            /// <summary>
            /// The bullet in table
            /// </summary>
            BulletInTable = 31,

            /// <summary>
            /// The para in table
            /// </summary>
            ParaInTable = 32,

            /// <summary>
            /// The blank in table
            /// </summary>
            BlankInTable = 33,

            /// <summary>
            /// The para in numbered list
            /// </summary>
            ParaInNumberedList = 34,

            /// <summary>
            /// The para in bullets
            /// </summary>
            ParaInBullets = 35,

            /// <summary>
            /// The title in table regular
            /// </summary>
            TitleInTableRegular = 36,

            /// <summary>
            /// The title in table bold
            /// </summary>
            TitleInTableBold = 37,

            /// <summary>
            /// The title in table italic
            /// </summary>
            TitleInTableItalic = 38,

            /// <summary>
            /// The title in table bold italic
            /// </summary>
            TitleInTableBoldItalic = 39,

            /// <summary>
            /// The title in table all caps
            /// </summary>
            TitleInTableAllCaps = 40,

            /// <summary>
            /// The number in table
            /// </summary>
            NumberInTable = 41,

            /// <summary>
            /// The aligner inserted paragraph
            /// </summary>
            AlignerInserted = 88
        }

        /// <summary>
        /// The split paragraph
        /// </summary>
        public const int intExpectedSplitPara = 4;

        /// <summary>
        /// The bullet
        /// </summary>
        public const int intExpectedBullet = 6;

        /// <summary>
        /// The numbered list
        /// </summary>
        public const int intExpectedNumberedList = 7;

        /// <summary>
        /// The figure header
        /// </summary>
        public const int intExpectedFigureHeader = 8;

        /// <summary>
        /// The title in table
        /// </summary>
        public const int intExpectedTitleInTable = 9;

        /// <summary>
        /// The paragraph
        /// </summary>
        public const int intExpectedParagraph = 10;

        /// <summary>
        /// The data in table
        /// </summary>
        public const int intExpectedDataInTable = 12;

        /// <summary>
        /// The unknown
        /// </summary>
        public const int intExpectedUnknown = 14;

        /// <summary>
        /// The beyond table border
        /// </summary>
        public const int intExpectedBeyondTableBorder = 16;

        /// <summary>
        /// The blank paragraph
        /// </summary>
        public const int intExpectedBlankPara = 17;

        /// <summary>
        /// The table of contents
        /// </summary>
        public const int intExpectedTableOfContents = 18;

        /// <summary>
        /// The confirmed paragraph
        /// </summary>
        public const int intConfirmedParagraph = 23;

        /// <summary>
        /// The reference
        /// </summary>
        public const int intExpectedReference = 24;

        /// <summary>
        /// The table of acronyms header
        /// </summary>
        public const int intExpectedTableOfAcronymsHeader = 25;

        /// <summary>
        /// The references header
        /// </summary>
        public const int intExpectedReferencesHeader = 26;

        /// <summary>
        /// The table of contents header
        /// </summary>
        public const int intExpectedTOCHeader = 27;

        /// <summary>
        /// The equation or address
        /// </summary>
        public const int intExpectedEquationOrAddress = 28;

        /// <summary>
        /// The figure
        /// </summary>
        public const int intExpectedFigure = 30;

        /// <summary>
        /// The bullet in table
        /// </summary>
        public const int intExpectedBulletInTable = 31;

        /// <summary>
        /// The para in table
        /// </summary>
        public const int intExpectedParaInTable = 32;

        /// <summary>
        /// The blank in table
        /// </summary>
        public const int intExpectedBlankInTable = 33;

        /// <summary>
        /// The para in numbered list
        /// </summary>
        public const int intExpectedParaInNumberedList = 34;

        /// <summary>
        /// The para in bullets
        /// </summary>
        public const int intExpectedParaInBullets = 35;

        /// <summary>
        /// The title in table regular
        /// </summary>
        public const int intExpectedTitleInTableRegular = 36;

        /// <summary>
        /// The title in table bold
        /// </summary>
        public const int intExpectedTitleInTableBold = 37;

        /// <summary>
        /// The title in table italic
        /// </summary>
        public const int intExpectedTitleInTableItalic = 38;

        /// <summary>
        /// The title in table bold italic
        /// </summary>
        public const int intExpectedTitleInTableBoldItalic = 39;

        /// <summary>
        /// The title in table all caps
        /// </summary>
        public const int intExpectedTitleInTableAllCaps = 40;

        /// <summary>
        /// The number in table
        /// </summary>
        public const int intExpectedNumberInTable = 41;

        /// <summary>
        /// The title
        /// </summary>
        public const int intExpectedTitle = 100;

        /// <summary>
        /// The perfect it detected heading base
        /// </summary>
        public const int intExpectedPerfectItDetectedHeadingBase = 110;

        /// <summary>
        /// Determines whether this instance is header type.
        /// </summary>
        /// <param name="paraType">Type of the para.</param>
        /// <returns>
        /// <c>true</c> if the specified instance is header; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsHeader(this ExpectedType paraType)
        {
            // Works by exclusion, so every value not listed here counts as a header. That includes
            // BlankPara, Unknown, table types and the EmptyN values. A new body type has to be
            // added to this list.
            return paraType != ExpectedType.Paragraph && paraType != ExpectedType.Bullet &&
                paraType != ExpectedType.NumberedList && paraType != ExpectedType.DataInTable &&
                paraType != ExpectedType.ParaInBullets && paraType != ExpectedType.ParaInTable &&
                paraType != ExpectedType.ParaInNumberedList;
        }

        /// <summary>
        /// Determines whether this instance is not blank.
        /// </summary>
        /// <param name="paragraphType">Type of the paragraph.</param>
        /// <returns>
        /// <c>true</c> if the specified instance is not blank; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsNotBlank(this ExpectedType paragraphType)
        {
            // Both IsNotBlank overloads are the negation of IsBlank, so AlignerInserted (88) is
            // not "not blank".
            return !IsBlank((int) paragraphType);
        }

        /// <summary>
        /// Determines whether this instance is not blank.
        /// </summary>
        /// <param name="paragraphType">Type of the paragraph.</param>
        /// <returns>
        /// <c>true</c> if the specified instance is not blank; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsNotBlank(int paragraphType)
        {
            return !IsBlank(paragraphType);
        }

        /// <summary>
        /// Determines whether this instance is blank.
        /// </summary>
        /// <param name="paragraphType">Type of the paragraph.</param>
        /// <returns>
        /// <c>true</c> if the specified instance is blank; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsBlank(this ExpectedType paragraphType)
        {
            return IsBlank((int) paragraphType);
        }

        /// <summary>
        /// Determines whether this instance is blank.
        /// </summary>
        /// <param name="paragraphType">Type of the paragraph.</param>
        /// <returns>
        /// <c>true</c> if the specified instance is blank; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsBlank(int paragraphType)
        {
            // Only 17 (BlankPara) and 88 (AlignerInserted) count as blank. BlankInTable (33) does
            // not.
            return paragraphType == intExpectedBlankPara || paragraphType == (int) ExpectedType.AlignerInserted;
        }

        /// <summary>
        /// Determines whether this instance is figure or table.
        /// </summary>
        /// <param name="paragraphType">Type of the paragraph.</param>
        /// <returns>
        /// <c>true</c> if the specified instance is figure or table; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsFigureOrTable(this ExpectedType paragraphType)
        {
            return IsFigureOrTable((int) paragraphType);
        }

        /// <summary>
        /// Determines whether this instance is figure or table.
        /// </summary>
        /// <param name="paragraphType">Type of the paragraph.</param>
        /// <returns>
        /// <c>true</c> if the specified instance is figure or table; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsFigureOrTable(int paragraphType)
        {
            // A value can be a table without being a figure, and the other way round. The two sets
            // do not overlap.
            return IsTable(paragraphType) || IsFigure(paragraphType);
        }

        /// <summary>
        /// Determines whether this instance is figure.
        /// </summary>
        /// <param name="paragraphType">Type of the paragraph.</param>
        /// <returns>
        /// <c>true</c> if the specified instance is figure; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsFigure(this ExpectedType paragraphType)
        {
            return IsFigure((int) paragraphType);
        }

        /// <summary>
        /// Determines whether this instance is figure.
        /// </summary>
        /// <param name="paragraphType">Type of the paragraph.</param>
        /// <returns>
        /// <c>true</c> if the specified instance is figure; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsFigure(int paragraphType)
        {
            // Only FigureHeader (8) and Figure (30) count as figures. Other figure-related titles
            // do not.
            return paragraphType == (int) ExpectedType.FigureHeader || paragraphType == intExpectedFigure;
        }
        /// <summary>
        /// Determines whether this instance is table.
        /// </summary>
        /// <param name="paragraphType">Type of the paragraph.</param>
        /// <returns>
        /// <c>true</c> if the specified instance is table; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsTable(this ExpectedType paragraphType)
        {
            return IsTable((int) paragraphType);
        }

        /// <summary>
        /// Determines whether this instance is table.
        /// </summary>
        /// <param name="paragraphType">Type of the paragraph.</param>
        /// <returns>
        /// <c>true</c> if the specified instance is table; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsTable(int paragraphType)
        {
            // TitleInTable (9) is included, but the styled title variants 36 to 40 are not. Use
            // IsTableTitle for those.
            switch (paragraphType)
            {
                case (int)ExpectedType.TitleInTable:
                case (int)ExpectedType.DataInTable:
                case (int)ExpectedType.BeyondTableBorder:
                case (int)ExpectedType.BulletInTable:
                case (int)ExpectedType.ParaInTable:
                case (int)ExpectedType.BlankInTable:
                case (int)ExpectedType.NumberInTable:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Determines whether this instance is table title.
        /// </summary>
        /// <param name="paraType">Type of the para.</param>
        /// <returns>
        /// <c>true</c> if the specified instance is table title; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsTableTitle(this ExpectedType paraType)
        {
            // The enum value is cast to int and compared as a number, so an integer that is not
            // one of the named values still gets a definite answer.
            var test = (int) paraType;
            return test == (int) ExpectedType.TitleInTable || test == (int) ExpectedType.TitleInTableAllCaps ||
                test == (int) ExpectedType.TitleInTableBold || test == (int) ExpectedType.TitleInTableBoldItalic ||
                test == (int) ExpectedType.TitleInTableItalic || test == (int) ExpectedType.TitleInTableRegular;
        }

        /// <summary>
        /// Determines whether this instance is bullet or list.
        /// </summary>
        /// <param name="paragraphType">Type of the paragraph.</param>
        /// <returns>
        /// <c>true</c> if the specified instance is bullet or list; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsBulletOrList(this ExpectedType paragraphType)
        {
            return IsBulletOrList((int) paragraphType);
        }

        /// <summary>
        /// Determines whether this instance is bullet or list.
        /// </summary>
        /// <param name="paragraphType">Type of the paragraph.</param>
        /// <returns>
        /// <c>true</c> if the specified instance is bullet or list; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsBulletOrList(int paragraphType)
        {
            // Includes the in-table list types BulletInTable (31) and NumberInTable (41), so some
            // values are both a table and a list.
            switch (paragraphType)
            {
                case (int)ExpectedType.Bullet:
                case (int)ExpectedType.NumberedList:
                case (int)ExpectedType.BulletInTable:
                case (int)ExpectedType.ParaInNumberedList:
                case (int)ExpectedType.ParaInBullets:
                case (int)ExpectedType.NumberInTable:
                    return true;
                default:
                    return false;
            }
        }
    }

}
