/*
 * Holds the attributes gathered for one paragraph as a mutable record, with each public property
 * simply reading or writing its private backing field. The record moves to and from three flat
 * arrays: 21 ints for flags and formatting codes (CreateFromIntArray and ToIntArray), 5 strings
 * for text (SetTextFields and GetTextFields), and 14 ints for layout (SetLayoutFields and
 * GetLayoutFields). In each pair the slot order must match for a round trip to restore the same
 * values. The constructor is private, so the shown code creates instances only through Empty and
 * CreateFromIntArray. The Set methods return the same instance so they can be chained after
 * CreateFromIntArray. Several properties, such as FontName, PageNumberAtStartOfParagraph,
 * RangeCountWords and TableNoAndHeading, are in none of the arrays and exist only on the object.
 */
using TorvoTor.PerfectIt.Core.Gather.DataTypes;

namespace TorvoTor.PerfectIt.Core.Gather
{
    public class GatherParagraph
    {
        private bool isBlankLine;

        /// <summary>
        /// Stored as an enum, but CreateFromIntArray fills it with a plain cast, so any int, even
        /// one matching no named member, is kept as is and returned unchanged by ToIntArray.
        /// </summary>
        private MultiplesInParagraph multiplesInParagraph;

        private int firstLastParagraphInTable;

        private bool isSingleStyle;

        private bool followedByBlankLine;

        private int bulletsOrNumbering;

        private int headingCase;

        private bool isLastBeforeTable;

        private bool isSecondLastBeforeTable;

        private int fontFormatting;

        private int fontSize;

        private int headingLevel;

        private int listLevel;

        private int endsWithPunctuation;

        private bool endsWithFullStop;

        private int justification;

        private bool sectionBreakAbove;

        private bool pageOrSectionBreakAbove;
        
        private bool signsOfEquation;

        private bool testFirstWord;

        private int expectedType;

        private int confirmedType;

        private int rawWordsInParagraph;

        private string firstWordFromSplit;

        private string uppercaseFirstWordFromSplit;

        private string firstWordFromRange;

        private string lastWordFromSplit;

        private bool pageBreakInMiddle;

        private int pageBreakLocation;

        private string headingStyleName;

        private string listNumber;

        private string header2;
        
        private string header1;

        private string first15Characters;

        private int item0;

        private int rowInTable;

        private int columnInTable;

        private int leftIndent;

        private int firstLineIndent;

        private int rightIndent;

        private int wordsInParagraph;

        private int spaceAfterParagraph;

        private int item8;

        private int currentTableIndex;

        private int tableBackgroundColour;

        private int pageNumberAtEndOfParagraph;

        private int fontColour;

        private int nextNonBlankLine;

        private int pageNumberAtStartOfParagraph;

        private bool numberInTable;

        private int rangeCountWords;

        private int placeInTable;

        private int inABorder;

        private bool borderColour;

        private bool colouredCell;

        private bool boldBullet;

        private bool bulleted;

        private int columnNumber;

        private int rowNumber;

        private int figurePoint;

        private int punctuationCode;

        private int simpleHeadingCase;

        private string fontName;

        /// <summary>
        /// Allocated with 8 zeroed slots by the constructor; because the setter accepts any array,
        /// including null or one of another length, code reading it cannot rely on that size after
        /// assignment.
        /// </summary>
        private int[] tableNoAndHeading;

        /// <summary>
        /// Every instance starts with all ints at 0, bools false, strings and the enum at their
        /// defaults, and a fresh TableNoAndHeading array, so no two instances share that array
        /// unless a caller assigns one.
        /// </summary>
        private GatherParagraph()
        {
            // Runs before any object initializer, so instances built by CreateFromIntArray also
            // get this array.
            TableNoAndHeading = new int[8];
        }

        public bool IsBlankLine { get => isBlankLine; set => isBlankLine = value; }

        public MultiplesInParagraph MultiplesInParagraph { get => multiplesInParagraph; set => multiplesInParagraph = value; }

        public int FirstLastParagraphInTable { get => firstLastParagraphInTable; set => firstLastParagraphInTable = value; }

        public bool IsSingleStyle { get => isSingleStyle; set => isSingleStyle = value; }

        public bool FollowedByBlankLine { get => followedByBlankLine; set => followedByBlankLine = value; }

        public int BulletsOrNumbering { get => bulletsOrNumbering; set => bulletsOrNumbering = value; }

        public int HeadingCase { get => headingCase; set => headingCase = value; }

        public bool IsLastBeforeTable { get => isLastBeforeTable; set => isLastBeforeTable = value; }

        public bool IsSecondLastBeforeTable { get => isSecondLastBeforeTable; set => isSecondLastBeforeTable = value; }

        public int FontFormatting { get => fontFormatting; set => fontFormatting = value; }

        public int FontSize { get => fontSize; set => fontSize = value; }

        public int HeadingLevel { get => headingLevel; set => headingLevel = value; }

        public int ListLevel { get => listLevel; set => listLevel = value; }

        public int EndsWithPunctuation { get => endsWithPunctuation; set => endsWithPunctuation = value; }

        public bool EndsWithFullStop { get => endsWithFullStop; set => endsWithFullStop = value; }

        public int Justification { get => justification; set => justification = value; }

        public bool SectionBreakAbove { get => sectionBreakAbove; set => sectionBreakAbove = value; }

        public bool PageOrSectionBreakAbove { get => pageOrSectionBreakAbove; set => pageOrSectionBreakAbove = value; }
        
        public bool SignsOfEquation { get => signsOfEquation; set => signsOfEquation = value; }

        public bool TestFirstWord { get => testFirstWord; set => testFirstWord = value; }

        public int ExpectedType { get => expectedType; set => expectedType = value; }

        public int ConfirmedType { get => confirmedType; set => confirmedType = value; }

        public int RawWordsInParagraph { get => rawWordsInParagraph; set => rawWordsInParagraph = value; }

        public string FirstWordFromSplit { get => firstWordFromSplit; set => firstWordFromSplit = value; }

        public string UppercaseFirstWordFromSplit { get => uppercaseFirstWordFromSplit; set => uppercaseFirstWordFromSplit = value; }

        public string FirstWordFromRange { get => firstWordFromRange; set => firstWordFromRange = value; }

        public string LastWordFromSplit { get => lastWordFromSplit; set => lastWordFromSplit = value; }

        public bool PageBreakInMiddle { get => pageBreakInMiddle; set => pageBreakInMiddle = value; }

        public int PageBreakLocation { get => pageBreakLocation; set => pageBreakLocation = value; }

        public string HeadingStyleName { get => headingStyleName; set => headingStyleName = value; }

        public string ListNumber { get => listNumber; set => listNumber = value; }

        public string Header2 { get => header2; set => header2 = value; }

        public string Header1 { get => header1; set => header1 = value; }

        public string First15Characters { get => first15Characters; set => first15Characters = value; }

        public int Item0 { get => item0; set => item0 = value; }

        public int RowInTable { get => rowInTable; set => rowInTable = value; }

        public int ColumnInTable { get => columnInTable; set => columnInTable = value; }

        public int LeftIndent { get => leftIndent; set => leftIndent = value; }

        public int FirstLineIndent { get => firstLineIndent; set => firstLineIndent = value; }

        public int RightIndent { get => rightIndent; set => rightIndent = value; }

        public int WordsInParagraph { get => wordsInParagraph; set => wordsInParagraph = value; }

        public int SpaceAfterParagraph { get => spaceAfterParagraph; set => spaceAfterParagraph = value; }

        public int Item8 { get => item8; set => item8 = value; }

        public int CurrentTableIndex { get => currentTableIndex; set => currentTableIndex = value; }

        public int TableBackgroundColour { get => tableBackgroundColour; set => tableBackgroundColour = value; }

        public int PageNumberAtEndOfParagraph { get => pageNumberAtEndOfParagraph; set => pageNumberAtEndOfParagraph = value; }

        public int FontColour { get => fontColour; set => fontColour = value; }

        public int NextNonBlankLine { get => nextNonBlankLine; set => nextNonBlankLine = value; }

        public int PageNumberAtStartOfParagraph { get => pageNumberAtStartOfParagraph; set => pageNumberAtStartOfParagraph = value; }

        public bool NumberInTable { get => numberInTable; set => numberInTable = value; }

        public int RangeCountWords { get => rangeCountWords; set => rangeCountWords = value; }

        public int PlaceInTable { get => placeInTable; set => placeInTable = value; }

        public int InABorder { get => inABorder; set => inABorder = value; }

        public bool BorderColour { get => borderColour; set => borderColour = value; }

        public bool ColouredCell { get => colouredCell; set => colouredCell = value; }

        public bool BoldBullet { get => boldBullet; set => boldBullet = value; }

        public bool Bulleted { get => bulleted; set => bulleted = value; }

        public int ColumnNumber { get => columnNumber; set => columnNumber = value; }

        public int RowNumber { get => rowNumber; set => rowNumber = value; }

        public int FigurePoint { get => figurePoint; set => figurePoint = value; }

        public int PunctuationCode { get => punctuationCode; set => punctuationCode = value; }

        public int SimpleHeadingCase { get => simpleHeadingCase; set => simpleHeadingCase = value; }

        public string FontName { get => fontName; set => fontName = value; }

        public int[] TableNoAndHeading { get => tableNoAndHeading; set => tableNoAndHeading = value; }

        /// <summary>
        /// A property, yet it builds a new instance on each read, so callers may mutate the result
        /// without affecting any other "empty" paragraph.
        /// </summary>
        public static GatherParagraph Empty => new GatherParagraph();

        /// <summary>
        /// The array must hold at least 21 elements, because index 20 is read and a shorter array
        /// throws IndexOutOfRangeException; later elements are ignored. Slot 7 is skipped. Each
        /// flag is true for any nonzero value, so x[0] = -1 or x[0] = 5 both make IsBlankLine true.
        /// </summary>
        internal static GatherParagraph CreateFromIntArray(int[] x)
        {
            // Slot 3 feeds FollowedByBlankLine and slot 4 feeds IsSingleStyle, the reverse of the
            // field declaration order, and ToIntArray writes them back in that same order.
            // Properties not listed here keep the constructor defaults.
            return new GatherParagraph
            {
                IsBlankLine = x[0] != 0,
                MultiplesInParagraph = (MultiplesInParagraph)x[1],
                FirstLastParagraphInTable = x[2],
                FollowedByBlankLine = x[3] != 0,
                IsSingleStyle = x[4] != 0,
                BulletsOrNumbering = x[5],
                HeadingCase = x[6],
                IsLastBeforeTable = x[8] != 0,
                IsSecondLastBeforeTable = x[9] != 0,
                FontFormatting = x[10],
                FontSize = x[11],
                HeadingLevel = x[12],
                ListLevel = x[13],
                EndsWithPunctuation = x[14],
                EndsWithFullStop = x[15] != 0,
                Justification = x[16],
                SectionBreakAbove = x[17] != 0,
                PageOrSectionBreakAbove = x[18] != 0,
                SignsOfEquation = x[19] != 0,
                TestFirstWord = x[20] != 0
            };
        }

        /// <summary>
        /// Needs at least 5 elements, in the order that GetTextFields returns them. It stores the
        /// string references as given, so null entries stay null, and it returns this so it can
        /// follow CreateFromIntArray in one expression.
        /// </summary>
        internal GatherParagraph SetTextFields(string[] x)
        {
            First15Characters = x[0];
            Header1 = x[1];
            Header2 = x[2];
            ListNumber = x[3];
            HeadingStyleName = x[4];
            // Returning the same object rather than a copy means the caller's reference now
            // carries the new values.
            return this;
        }

        /// <summary>
        /// Needs at least 14 elements, in the same order that GetLayoutFields emits them, so that
        /// GetLayoutFields followed by SetLayoutFields restores every layout value. Elements after
        /// index 13 are ignored.
        /// </summary>
        internal GatherParagraph SetLayoutFields(int[] x)
        {
            Item0 = x[0];
            RowInTable = x[1];
            ColumnInTable = x[2];
            LeftIndent = x[3];
            FirstLineIndent = x[4];
            RightIndent = x[5];
            WordsInParagraph = x[6];
            SpaceAfterParagraph = x[7];
            Item8 = x[8];
            CurrentTableIndex = x[9];
            TableBackgroundColour = x[10];
            PageNumberAtEndOfParagraph = x[11];
            FontColour = x[12];
            NextNonBlankLine = x[13];
            return this;
        }

        /// <summary>
        /// Builds a new 5-element array on each call, so changing the array leaves this paragraph
        /// unchanged, although the strings inside are the same references.
        /// </summary>
        internal string[] GetTextFields()
        {
            return new string[]
            {
                First15Characters,
                Header1,
                Header2,
                ListNumber,
                HeadingStyleName
            };
        }

        /// <summary>
        /// Returns a new 14-element array whose slots 0 to 13 line up with the indices that
        /// SetLayoutFields reads.
        /// </summary>
        internal int[] GetLayoutFields()
        {
            return new int[]
            {
                Item0,
                RowInTable,
                ColumnInTable,
                LeftIndent,
                FirstLineIndent,
                RightIndent,
                WordsInParagraph,
                SpaceAfterParagraph,
                Item8,
                CurrentTableIndex,
                TableBackgroundColour,
                PageNumberAtEndOfParagraph,
                FontColour,
                NextNonBlankLine
            };
        }

        /// <summary>
        /// Produces exactly 21 slots, matching the indices CreateFromIntArray reads. Slot 7 is
        /// always written as 0 because it has no property. Flags come back as 0 or 1, so an input
        /// with x[15] = 7 returns 1 after a round trip, while the int fields keep their exact
        /// values.
        /// </summary>
        internal int[] ToIntArray()
        {
            // The zero literal holds position 7 open; removing it would shift every later value
            // down one slot and misalign the array with CreateFromIntArray.
            return new int[]
            {
                IsBlankLine ? 1 : 0,
                (int)MultiplesInParagraph,
                FirstLastParagraphInTable,
                FollowedByBlankLine ? 1 : 0,
                IsSingleStyle ? 1 : 0,
                BulletsOrNumbering,
                HeadingCase,
                0,
                IsLastBeforeTable ? 1 : 0,
                IsSecondLastBeforeTable ? 1 : 0,
                FontFormatting,
                FontSize,
                HeadingLevel,
                ListLevel,
                EndsWithPunctuation,
                EndsWithFullStop ? 1 : 0,
                Justification,
                SectionBreakAbove ? 1 : 0,
                PageOrSectionBreakAbove ? 1 : 0,
                SignsOfEquation ? 1 : 0,
                TestFirstWord ? 1 : 0
            };
        }
    }
}
