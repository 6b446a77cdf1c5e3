/*
 * Classifies paragraphs by an integer kind. ExpectedType fixes each kind's number, and the int
 * constants repeat those numbers so they can serve as case labels in switches over plain ints. The
 * predicates group the kinds into blank, figure, table, table-title, bullet-or-list and heading
 * sets. Most predicates come as a pair: an extension on ExpectedType that casts and forwards to an
 * int overload holding the test, so both forms always agree. The groups overlap; for example,
 * BulletInTable counts as both a table kind and a bullet or list kind.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes;

public static class ParagraphTypes
{
    /// <summary>
    /// Values are explicit and are reused through the int constants below, so renumbering a member
    /// changes every int comparison built on it. The EmptyN members fill unused numbers so that
    /// each value from 0 to 41 has a name. No value sits between 41 and AlignerInserted at 88.
    /// </summary>
    public enum ExpectedType
    {
        Empty0 = 0,

        Empty1 = 1,

        Empty2 = 2,

        Empty3 = 3,

        /// <summary>
        /// Paragraph marked as split, e.g., in footnotes.
        /// </summary>
        SplitPara = 4,

        Empty5 = 5,

        Bullet = 6,

        NumberedList = 7,

        FigureHeader = 8,

        /// <summary>
        /// The paragraph contains a table caption that didn't fit with the style names.
        /// </summary>
        TitleInTable = 9,

        Paragraph = 10,

        Empty11 = 11,

        /// <summary>
        /// Regular cell in table.
        /// </summary>
        DataInTable = 12,

        Empty13 = 13,

        Unknown = 14,

        Empty15 = 15,

        /// <summary>
        /// Character is positioned in front of beginning or end of table.
        /// </summary>
        BeyondTableBorder = 16,

        BlankPara = 17,

        TableOfContents = 18,

        Empty19 = 19,

        Empty20 = 20,
        Empty21 = 21,
        Empty22 = 22,
        ConfirmedParagraph = 23,
        Reference = 24,
        TableOfAcronymsHeader = 25,
        ReferencesHeader = 26,
        TOCHeader = 27,
        EquationOrAddress = 28,

        Empty29 = 29,

        Figure = 30,

        BulletInTable = 31,

        ParaInTable = 32,

        BlankInTable = 33,

        ParaInNumberedList = 34,

        ParaInBullets = 35,

        TitleInTableRegular = 36,

        TitleInTableBold = 37,

        TitleInTableItalic = 38,

        TitleInTableBoldItalic = 39,

        TitleInTableAllCaps = 40,

        NumberInTable = 41,

        /// <summary>
        /// IsBlank treats this value as blank, alongside BlankPara.
        /// </summary>
        AlignerInserted = 88,
    }

    public const int intExpectedSplitPara = (int)ExpectedType.SplitPara;
    public const int intExpectedBullet = (int)ExpectedType.Bullet;
    public const int intExpectedNumberedList = (int)ExpectedType.NumberedList;
    public const int intExpectedFigureHeader = (int)ExpectedType.FigureHeader;
    public const int intExpectedTitleInTable = (int)ExpectedType.TitleInTable;
    public const int intExpectedParagraph = (int)ExpectedType.Paragraph;
    public const int intExpectedDataInTable = (int)ExpectedType.DataInTable;
    public const int intExpectedUnknown = (int)ExpectedType.Unknown;
    public const int intExpectedBeyondTableBorder = (int)ExpectedType.BeyondTableBorder;
    public const int intExpectedBlankPara = (int)ExpectedType.BlankPara;
    public const int intExpectedTableOfContents = (int)ExpectedType.TableOfContents;
    public const int intConfirmedParagraph = (int)ExpectedType.ConfirmedParagraph;
    public const int intExpectedReference = (int)ExpectedType.Reference;
    public const int intExpectedTableOfAcronymsHeader = (int)ExpectedType.TableOfAcronymsHeader;
    public const int intExpectedReferencesHeader = (int)ExpectedType.ReferencesHeader;
    public const int intExpectedTOCHeader = (int)ExpectedType.TOCHeader;
    public const int intExpectedEquationOrAddress = (int)ExpectedType.EquationOrAddress;
    public const int intExpectedFigure = (int)ExpectedType.Figure;
    public const int intExpectedBulletInTable = (int)ExpectedType.BulletInTable;
    public const int intExpectedParaInTable = (int)ExpectedType.ParaInTable;
    public const int intExpectedBlankInTable = (int)ExpectedType.BlankInTable;
    public const int intExpectedParaInNumberedList = (int)ExpectedType.ParaInNumberedList;
    public const int intExpectedParaInBullets = (int)ExpectedType.ParaInBullets;
    public const int intExpectedTitleInTableRegular = (int)ExpectedType.TitleInTableRegular;
    public const int intExpectedTitleInTableBold = (int)ExpectedType.TitleInTableBold;
    public const int intExpectedTitleInTableItalic = (int)ExpectedType.TitleInTableItalic;
    public const int intExpectedTitleInTableBoldItalic = (int)ExpectedType.TitleInTableBoldItalic;
    public const int intExpectedTitleInTableAllCaps = (int)ExpectedType.TitleInTableAllCaps;
    public const int intExpectedNumberInTable = (int)ExpectedType.NumberInTable;
    /// <summary>
    /// These two constants have no ExpectedType member, so casting 100 or 110 to ExpectedType gives
    /// an unnamed value. IsHeader returns true for such values through its default branch.
    /// </summary>
    public const int intExpectedTitle = 100;
    public const int intExpectedPerfectItDetectedHeadingBase = 110;

    /// <summary>
    /// Returns true if paragraph is flagged as a heading.
    /// </summary>
    public static bool IsHeader(this ExpectedType paraType)
    {

        // Only the seven body kinds return false. Every other value falls to the default and
        // counts as a heading, including BlankPara, Figure, Unknown, the EmptyN members and
        // unnamed values such as 100.
        switch (paraType)
        {
            case ExpectedType.Paragraph:
            case ExpectedType.Bullet:
            case ExpectedType.NumberedList:
            case ExpectedType.DataInTable:
            case ExpectedType.ParaInBullets:
            case ExpectedType.ParaInTable:
            case ExpectedType.ParaInNumberedList:
                return false;

            default:
                return true;
        }
    }

    /// <summary>
    /// The negation of IsBlank, so any value other than 17 and 88, including unnamed values, counts
    /// as not blank.
    /// </summary>
    public static bool IsNotBlank(this ExpectedType paragraphType)
    {
        return !IsBlank((int)paragraphType);
    }

    public static bool IsNotBlank(int paragraphType)
    {
        return !IsBlank(paragraphType);
    }

    public static bool IsBlank(this ExpectedType paragraphType)
    {
        return IsBlank((int)paragraphType);
    }

    public static bool IsBlank(int paragraphType)
    {
        // Only BlankPara (17) and AlignerInserted (88) count as blank. BlankInTable (33) does not,
        // so IsNotBlank(33) is true.
        return paragraphType == intExpectedBlankPara || paragraphType == (int)ParagraphTypes.ExpectedType.AlignerInserted;
    }

    public static bool IsFigureOrTable(this ExpectedType paragraphType)
    {
        return IsFigureOrTable((int)paragraphType);
    }

    public static bool IsFigureOrTable(int paragraphType)
    {
        // True for a figure kind or a table kind: 8 and 30 come from IsFigure, and the rest come
        // from IsTable.
        return IsTable(paragraphType) || IsFigure(paragraphType);
    }

    public static bool IsFigure(this ExpectedType paragraphType)
    {
        return IsFigure((int)paragraphType);
    }

    public static bool IsFigure(int paragraphType)
    {
        return paragraphType == intExpectedFigureHeader || paragraphType == intExpectedFigure;
    }

    public static bool IsTable(this ExpectedType paragraphType)
    {
        return IsTable((int)paragraphType);
    }

    public static bool IsTable(int paragraphType)
    {
        // Covers 9, 12, 16, 31, 32, 33 and 41. The styled table titles 36 to 40 are not included,
        // so IsTable(37) is false even though IsTableTitle is true for TitleInTableBold.
        switch (paragraphType)
        {
            case intExpectedTitleInTable:
            case intExpectedDataInTable:
            case intExpectedBeyondTableBorder:
            case intExpectedBulletInTable:
            case intExpectedParaInTable:
            case intExpectedBlankInTable:
            case intExpectedNumberInTable:
                return true;

            default:
                return false;
        }
    }

    /// <summary>
    /// Returns true if this paragraph type is a table title.
    /// </summary>
    /// <param name="paraType"></param>
    /// <returns></returns>
    public static bool IsTableTitle(this ParagraphTypes.ExpectedType paraType)
    {
        // The value is cast to int so the int constants can act as case labels. TitleInTable (9)
        // is the only value this set shares with IsTable.
        switch ((int)paraType)
        {
            case intExpectedTitleInTable:
            case intExpectedTitleInTableRegular:
            case intExpectedTitleInTableBold:
            case intExpectedTitleInTableItalic:
            case intExpectedTitleInTableBoldItalic:
            case intExpectedTitleInTableAllCaps:
                return true;

            default:
                return false;
        }
    }

    public static bool IsBulletOrList(this ExpectedType paragraphType)
    {
        return IsBulletOrList((int)paragraphType);
    }

    public static bool IsBulletOrList(int paragraphType)
    {
        // Includes BulletInTable (31) and NumberInTable (41), which IsTable also accepts, so a
        // paragraph of either kind counts as both a table kind and a list kind.
        switch (paragraphType)
        {
            case intExpectedBullet:
            case intExpectedNumberedList:
            case intExpectedBulletInTable:
            case intExpectedParaInNumberedList:
            case intExpectedParaInBullets:
            case intExpectedNumberInTable:
                return true;

            default:
                return false;
        }
    }
}
