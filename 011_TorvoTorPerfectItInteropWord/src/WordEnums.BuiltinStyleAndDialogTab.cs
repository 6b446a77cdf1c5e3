/*
 * Wraps Word interop integer codes for built-in styles, dialog tabs and two page setup tabs in
 * three small classes that act like enums but accept any int. Each class stores one int, converts
 * implicitly to and from int, and compares and hashes by that int. Instances built separately from
 * the same number are therefore equal under ==, Equals and in hash-based collections. The named
 * codes are public static readonly int fields rather than instances, so using one where the class
 * type is expected goes through the implicit conversion and allocates a new object. No conversion
 * checks that a number is one of the listed codes.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Holds one built-in style code; every named code below is negative, and an instance cannot
    /// change after construction because its only field is readonly and set once in the private
    /// constructor.
    /// </summary>
    public class WdBuiltinStyle : IEquatable<WdBuiltinStyle>
    {
        readonly int value;
        /// <summary>
        /// Reads the wrapped code back; because it dereferences v, converting a null WdBuiltinStyle
        /// reference to int throws NullReferenceException rather than yielding a default number.
        /// </summary>
        public static implicit operator int(WdBuiltinStyle v) => v.value;
        /// <summary>
        /// This is the only way callers obtain an instance, since the constructor is private; any
        /// int is accepted, so for example (WdBuiltinStyle)(-500) yields an instance even though no
        /// field here has that value, and each conversion creates a separate object.
        /// </summary>
        public static implicit operator WdBuiltinStyle(int v) => new WdBuiltinStyle(v);
        /// <summary>
        /// Two nulls are equal through ReferenceEquals, and a null left operand against a non-null
        /// right one gives false. Otherwise Equals compares the wrapped ints and returns false for
        /// a null right operand, so == never throws on null.
        /// </summary>
        public static bool operator ==(WdBuiltinStyle x, WdBuiltinStyle y) => ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));
        public static bool operator !=(WdBuiltinStyle x, WdBuiltinStyle y) => !(x == y);
        /// <summary>
        /// Virtual, so a derived class could change what counts as equal; as written it compares
        /// only the wrapped ints.
        /// </summary>
        public virtual bool Equals(WdBuiltinStyle other) => !ReferenceEquals(other, null) && value.Equals(other.value);
        /// <summary>
        /// The type pattern does not apply user-defined conversions, so a boxed int such as
        /// (object)(-2) never equals an instance wrapping -2.
        /// </summary>
        public override bool Equals(object obj) => obj != null && obj is WdBuiltinStyle a && Equals(a);
        /// <summary>
        /// Returning the code itself keeps hashing consistent with Equals: equal codes always give
        /// equal hashes.
        /// </summary>
        public override int GetHashCode() => value;
        WdBuiltinStyle(int v) { value = v; }

        /// <summary>
        /// Codes are static readonly int fields, neither const nor typed as WdBuiltinStyle. They
        /// cannot serve as switch case labels or attribute arguments, and assigning one to a
        /// WdBuiltinStyle variable runs the implicit conversion.
        /// </summary>
        public static readonly int wdStyleNormal = -1;
        /// <summary>
        /// Declaration order does not follow numeric order: this field, the next one and
        /// wdStyleBodyText sit between wdStyleNormal and wdStyleHeading1, although their codes are
        /// -37, -38 and -67.
        /// </summary>
        public static readonly int wdStyleEnvelopeAddress = -37;
        public static readonly int wdStyleEnvelopeReturn = -38;
        public static readonly int wdStyleBodyText = -67;
        /// <summary>
        /// Heading levels run consecutively, so HeadingN has code -(N + 1): Heading1 is -2 and
        /// Heading9 is -10.
        /// </summary>
        public static readonly int wdStyleHeading1 = -2;
        public static readonly int wdStyleHeading2 = -3;
        public static readonly int wdStyleHeading3 = -4;
        public static readonly int wdStyleHeading4 = -5;
        public static readonly int wdStyleHeading5 = -6;
        public static readonly int wdStyleHeading6 = -7;
        public static readonly int wdStyleHeading7 = -8;
        public static readonly int wdStyleHeading8 = -9;
        public static readonly int wdStyleHeading9 = -10;
        /// <summary>
        /// Index levels continue the run with IndexN equal to -(N + 10), so Index1 is -11 and
        /// Index9 is -19.
        /// </summary>
        public static readonly int wdStyleIndex1 = -11;
        public static readonly int wdStyleIndex2 = -12;
        public static readonly int wdStyleIndex3 = -13;
        public static readonly int wdStyleIndex4 = -14;
        public static readonly int wdStyleIndex5 = -15;
        public static readonly int wdStyleIndex6 = -16;
        public static readonly int wdStyleIndex7 = -17;
        public static readonly int wdStyleIndex8 = -18;
        public static readonly int wdStyleIndex9 = -19;
        /// <summary>
        /// TOCN is -(N + 19), giving -20 for TOC1 through -28 for TOC9; wdStyleNormalIndent then
        /// resumes at -29.
        /// </summary>
        public static readonly int wdStyleTOC1 = -20;
        public static readonly int wdStyleTOC2 = -21;
        public static readonly int wdStyleTOC3 = -22;
        public static readonly int wdStyleTOC4 = -23;
        public static readonly int wdStyleTOC5 = -24;
        public static readonly int wdStyleTOC6 = -25;
        public static readonly int wdStyleTOC7 = -26;
        public static readonly int wdStyleTOC8 = -27;
        public static readonly int wdStyleTOC9 = -28;
        public static readonly int wdStyleNormalIndent = -29;
        public static readonly int wdStyleFootnoteText = -30;
        public static readonly int wdStyleCommentText = -31;
        public static readonly int wdStyleHeader = -32;
        public static readonly int wdStyleFooter = -33;
        public static readonly int wdStyleIndexHeading = -34;
        public static readonly int wdStyleCaption = -35;
        public static readonly int wdStyleTableOfFigures = -36;
        /// <summary>
        /// The run resumes at -39 because -37 and -38 were already declared near the top for the
        /// two envelope styles.
        /// </summary>
        public static readonly int wdStyleFootnoteReference = -39;
        public static readonly int wdStyleCommentReference = -40;
        public static readonly int wdStyleLineNumber = -41;
        public static readonly int wdStylePageNumber = -42;
        public static readonly int wdStyleEndnoteReference = -43;
        public static readonly int wdStyleEndnoteText = -44;
        public static readonly int wdStyleTableOfAuthorities = -45;
        public static readonly int wdStyleMacroText = -46;
        public static readonly int wdStyleTOAHeading = -47;
        public static readonly int wdStyleList = -48;
        public static readonly int wdStyleListBullet = -49;
        public static readonly int wdStyleListNumber = -50;
        public static readonly int wdStyleList2 = -51;
        public static readonly int wdStyleList3 = -52;
        public static readonly int wdStyleList4 = -53;
        public static readonly int wdStyleList5 = -54;
        public static readonly int wdStyleListBullet2 = -55;
        public static readonly int wdStyleListBullet3 = -56;
        public static readonly int wdStyleListBullet4 = -57;
        public static readonly int wdStyleListBullet5 = -58;
        public static readonly int wdStyleListNumber2 = -59;
        public static readonly int wdStyleListNumber3 = -60;
        public static readonly int wdStyleListNumber4 = -61;
        public static readonly int wdStyleListNumber5 = -62;
        public static readonly int wdStyleTitle = -63;
        public static readonly int wdStyleClosing = -64;
        public static readonly int wdStyleSignature = -65;
        public static readonly int wdStyleDefaultParagraphFont = -66;
        /// <summary>
        /// -67 is skipped here because wdStyleBodyText already took it near the top.
        /// </summary>
        public static readonly int wdStyleBodyTextIndent = -68;
        public static readonly int wdStyleListContinue = -69;
        public static readonly int wdStyleListContinue2 = -70;
        public static readonly int wdStyleListContinue3 = -71;
        public static readonly int wdStyleListContinue4 = -72;
        public static readonly int wdStyleListContinue5 = -73;
        public static readonly int wdStyleMessageHeader = -74;
        public static readonly int wdStyleSubtitle = -75;
        public static readonly int wdStyleSalutation = -76;
        public static readonly int wdStyleDate = -77;
        public static readonly int wdStyleBodyTextFirstIndent = -78;
        public static readonly int wdStyleBodyTextFirstIndent2 = -79;
        public static readonly int wdStyleNoteHeading = -80;
        public static readonly int wdStyleBodyText2 = -81;
        public static readonly int wdStyleBodyText3 = -82;
        public static readonly int wdStyleBodyTextIndent2 = -83;
        public static readonly int wdStyleBodyTextIndent3 = -84;
        public static readonly int wdStyleBlockQuotation = -85;
        public static readonly int wdStyleHyperlink = -86;
        public static readonly int wdStyleHyperlinkFollowed = -87;
        public static readonly int wdStyleStrong = -88;
        public static readonly int wdStyleEmphasis = -89;
        public static readonly int wdStyleNavPane = -90;
        public static readonly int wdStylePlainText = -91;
        /// <summary>
        /// No field is declared for -92, -93 or -94; those codes still convert to instances but
        /// have no name in this class.
        /// </summary>
        public static readonly int wdStyleHtmlNormal = -95;
        public static readonly int wdStyleHtmlAcronym = -96;
        public static readonly int wdStyleHtmlAddress = -97;
        public static readonly int wdStyleHtmlCite = -98;
        public static readonly int wdStyleHtmlCode = -99;
        public static readonly int wdStyleHtmlDfn = -100;
        public static readonly int wdStyleHtmlKbd = -101;
        public static readonly int wdStyleHtmlPre = -102;
        public static readonly int wdStyleHtmlSamp = -103;
        public static readonly int wdStyleHtmlTt = -104;
        public static readonly int wdStyleHtmlVar = -105;
        public static readonly int wdStyleNormalTable = -106;
        /// <summary>
        /// Codes jump from -106 to -158, and no field names any code in between.
        /// </summary>
        public static readonly int wdStyleNormalObject = -158;
        public static readonly int wdStyleTableLightShading = -159;
        public static readonly int wdStyleTableLightList = -160;
        public static readonly int wdStyleTableLightGrid = -161;
        public static readonly int wdStyleTableMediumShading1 = -162;
        public static readonly int wdStyleTableMediumShading2 = -163;
        public static readonly int wdStyleTableMediumList1 = -164;
        public static readonly int wdStyleTableMediumList2 = -165;
        public static readonly int wdStyleTableMediumGrid1 = -166;
        public static readonly int wdStyleTableMediumGrid2 = -167;
        public static readonly int wdStyleTableMediumGrid3 = -168;
        public static readonly int wdStyleTableDarkList = -169;
        public static readonly int wdStyleTableColorfulShading = -170;
        public static readonly int wdStyleTableColorfulList = -171;
        public static readonly int wdStyleTableColorfulGrid = -172;
        public static readonly int wdStyleTableLightShadingAccent1 = -173;
        public static readonly int wdStyleTableLightListAccent1 = -174;
        public static readonly int wdStyleTableLightGridAccent1 = -175;
        public static readonly int wdStyleTableMediumShading1Accent1 = -176;
        public static readonly int wdStyleTableMediumShading2Accent1 = -177;
        public static readonly int wdStyleTableMediumList1Accent1 = -178;
        /// <summary>
        /// -179, between wdStyleTableMediumList1Accent1 and this field, has no name here.
        /// </summary>
        public static readonly int wdStyleListParagraph = -180;
        public static readonly int wdStyleQuote = -181;
        public static readonly int wdStyleIntenseQuote = -182;
        /// <summary>
        /// Another jump, from -182 to -261, after which the codes run consecutively down to -267.
        /// </summary>
        public static readonly int wdStyleSubtleEmphasis = -261;
        public static readonly int wdStyleIntenseEmphasis = -262;
        public static readonly int wdStyleSubtleReference = -263;
        public static readonly int wdStyleIntenseReference = -264;
        public static readonly int wdStyleBookTitle = -265;
        public static readonly int wdStyleBibliography = -266;
        public static readonly int wdStyleTocHeading = -267;
    }

    /// <summary>
    /// Same wrapper shape as WdBuiltinStyle, over positive dialog tab codes, with the same
    /// conversion, equality and hashing rules. Through Equals(object) it never equals a
    /// WdBuiltinStyle or WdWordDialogTabHID instance, even when the ints match.
    /// </summary>
    public class WdWordDialogTab : IEquatable<WdWordDialogTab>
    {
        readonly int value;
        /// <summary>
        /// As with the style wrapper, converting a null reference to int throws
        /// NullReferenceException.
        /// </summary>
        public static implicit operator int(WdWordDialogTab v) => v.value;
        public static implicit operator WdWordDialogTab(int v) => new WdWordDialogTab(v);
        public static bool operator ==(WdWordDialogTab x, WdWordDialogTab y) => ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));
        public static bool operator !=(WdWordDialogTab x, WdWordDialogTab y) => !(x == y);
        public virtual bool Equals(WdWordDialogTab other) => !ReferenceEquals(other, null) && value.Equals(other.value);
        public override bool Equals(object obj) => obj != null && obj is WdWordDialogTab a && Equals(a);
        public override int GetHashCode() => value;
        WdWordDialogTab(int v) { value = v; }

        /// <summary>
        /// The first group of codes is below 1400 and not sorted: TabView is 204 while TabGeneral,
        /// listed after it, is 203.
        /// </summary>
        public static readonly int wdDialogToolsOptionsTabView = 204;
        public static readonly int wdDialogToolsOptionsTabGeneral = 203;
        public static readonly int wdDialogToolsOptionsTabEdit = 224;
        public static readonly int wdDialogToolsOptionsTabPrint = 208;
        public static readonly int wdDialogToolsOptionsTabSave = 209;
        public static readonly int wdDialogToolsOptionsTabProofread = 211;
        public static readonly int wdDialogToolsOptionsTabTrackChanges = 386;
        public static readonly int wdDialogToolsOptionsTabUserInfo = 213;
        public static readonly int wdDialogToolsOptionsTabCompatibility = 525;
        public static readonly int wdDialogToolsOptionsTabTypography = 739;
        public static readonly int wdDialogToolsOptionsTabFileLocations = 225;
        public static readonly int wdDialogToolsOptionsTabFuzzy = 790;
        public static readonly int wdDialogToolsOptionsTabHangulHanjaConversion = 786;
        public static readonly int wdDialogToolsOptionsTabBidi = 1029;
        public static readonly int wdDialogToolsOptionsTabSecurity = 1361;
        /// <summary>
        /// From here most tabs come in blocks: the tabs of one dialog share a round base such as
        /// 150000 or 600000 and count up by one, for example the three font tabs at 600000, 600001
        /// and 600002.
        /// </summary>
        public static readonly int wdDialogFilePageSetupTabMargins = 150000;
        public static readonly int wdDialogFilePageSetupTabPaper = 150001;
        /// <summary>
        /// 150002 is skipped in this class; that code appears instead as
        /// wdDialogFilePageSetupTabPaperSource in WdWordDialogTabHID.
        /// </summary>
        public static readonly int wdDialogFilePageSetupTabLayout = 150003;
        public static readonly int wdDialogFilePageSetupTabCharsLines = 150004;
        public static readonly int wdDialogInsertSymbolTabSymbols = 200000;
        public static readonly int wdDialogInsertSymbolTabSpecialCharacters = 200001;
        public static readonly int wdDialogNoteOptionsTabAllFootnotes = 300000;
        public static readonly int wdDialogNoteOptionsTabAllEndnotes = 300001;
        public static readonly int wdDialogInsertIndexAndTablesTabIndex = 400000;
        public static readonly int wdDialogInsertIndexAndTablesTabTableOfContents = 400001;
        public static readonly int wdDialogInsertIndexAndTablesTabTableOfFigures = 400002;
        public static readonly int wdDialogInsertIndexAndTablesTabTableOfAuthorities = 400003;
        public static readonly int wdDialogOrganizerTabStyles = 500000;
        public static readonly int wdDialogOrganizerTabAutoText = 500001;
        public static readonly int wdDialogOrganizerTabCommandBars = 500002;
        public static readonly int wdDialogOrganizerTabMacros = 500003;
        public static readonly int wdDialogFormatFontTabFont = 600000;
        public static readonly int wdDialogFormatFontTabCharacterSpacing = 600001;
        public static readonly int wdDialogFormatFontTabAnimation = 600002;
        public static readonly int wdDialogFormatBordersAndShadingTabBorders = 700000;
        public static readonly int wdDialogFormatBordersAndShadingTabPageBorder = 700001;
        public static readonly int wdDialogFormatBordersAndShadingTabShading = 700002;
        public static readonly int wdDialogToolsEnvelopesAndLabelsTabEnvelopes = 800000;
        public static readonly int wdDialogToolsEnvelopesAndLabelsTabLabels = 800001;
        /// <summary>
        /// The bases step from 800000 straight to 1000000, and later to 1200000 and 1400000; the
        /// skipped bases have no fields here.
        /// </summary>
        public static readonly int wdDialogFormatParagraphTabIndentsAndSpacing = 1000000;
        public static readonly int wdDialogFormatParagraphTabTextFlow = 1000001;
        public static readonly int wdDialogFormatParagraphTabTeisai = 1000002;
        public static readonly int wdDialogFormatDrawingObjectTabColorsAndLines = 1200000;
        public static readonly int wdDialogFormatDrawingObjectTabSize = 1200001;
        public static readonly int wdDialogFormatDrawingObjectTabPosition = 1200002;
        public static readonly int wdDialogFormatDrawingObjectTabWrapping = 1200003;
        public static readonly int wdDialogFormatDrawingObjectTabPicture = 1200004;
        public static readonly int wdDialogFormatDrawingObjectTabTextbox = 1200005;
        public static readonly int wdDialogFormatDrawingObjectTabWeb = 1200006;
        public static readonly int wdDialogFormatDrawingObjectTabHR = 1200007;
        public static readonly int wdDialogToolsAutoCorrectExceptionsTabFirstLetter = 1400000;
        public static readonly int wdDialogToolsAutoCorrectExceptionsTabInitialCaps = 1400001;
        public static readonly int wdDialogToolsAutoCorrectExceptionsTabHangulAndAlphabet = 1400002;
        public static readonly int wdDialogToolsAutoCorrectExceptionsTabIac = 1400003;
        public static readonly int wdDialogFormatBulletsAndNumberingTabBulleted = 1500000;
        public static readonly int wdDialogFormatBulletsAndNumberingTabNumbered = 1500001;
        public static readonly int wdDialogFormatBulletsAndNumberingTabOutlineNumbered = 1500002;
        public static readonly int wdDialogLetterWizardTabLetterFormat = 1600000;
        public static readonly int wdDialogLetterWizardTabRecipientInfo = 1600001;
        public static readonly int wdDialogLetterWizardTabOtherElements = 1600002;
        public static readonly int wdDialogLetterWizardTabSenderInfo = 1600003;
        public static readonly int wdDialogToolsAutoManagerTabAutoCorrect = 1700000;
        public static readonly int wdDialogToolsAutoManagerTabAutoFormatAsYouType = 1700001;
        public static readonly int wdDialogToolsAutoManagerTabAutoText = 1700002;
        public static readonly int wdDialogToolsAutoManagerTabAutoFormat = 1700003;
        public static readonly int wdDialogToolsAutoManagerTabSmartTags = 1700004;
        public static readonly int wdDialogTablePropertiesTabTable = 1800000;
        public static readonly int wdDialogTablePropertiesTabRow = 1800001;
        public static readonly int wdDialogTablePropertiesTabColumn = 1800002;
        public static readonly int wdDialogTablePropertiesTabCell = 1800003;
        public static readonly int wdDialogEmailOptionsTabSignature = 1900000;
        public static readonly int wdDialogEmailOptionsTabStationary = 1900001;
        public static readonly int wdDialogEmailOptionsTabQuoting = 1900002;
        /// <summary>
        /// Browsers and General share 2000000, so instances converted from either name are equal
        /// and hash alike. A code read back as 2000000 cannot tell which name was used.
        /// </summary>
        public static readonly int wdDialogWebOptionsBrowsers = 2000000;
        public static readonly int wdDialogWebOptionsGeneral = 2000000;
        public static readonly int wdDialogWebOptionsFiles = 2000001;
        public static readonly int wdDialogWebOptionsPictures = 2000002;
        public static readonly int wdDialogWebOptionsEncoding = 2000003;
        public static readonly int wdDialogWebOptionsFonts = 2000004;
        /// <summary>
        /// A small code, 1266, listed among the block-based codes; position in the list has no
        /// effect because each field is independent.
        /// </summary>
        public static readonly int wdDialogToolsOptionsTabAcetate = 1266;
        /// <summary>
        /// The template tabs follow the same block layout at 2100000 through 2100003.
        /// </summary>
        public static readonly int wdDialogTemplates = 2100000;
        public static readonly int wdDialogTemplatesXMLSchema = 2100001;
        public static readonly int wdDialogTemplatesXMLExpansionPacks = 2100002;
        public static readonly int wdDialogTemplatesLinkedCSS = 2100003;
        /// <summary>
        /// The last block, 2200000 through 2200002, is also the highest code declared in this
        /// class.
        /// </summary>
        public static readonly int wdDialogStyleManagementTabEdit = 2200000;
        public static readonly int wdDialogStyleManagementTabRecommend = 2200001;
        public static readonly int wdDialogStyleManagementTabRestrict = 2200002;
    }

    /// <summary>
    /// Same wrapper shape again, holding only two page setup codes; its instances compare equal
    /// only to other WdWordDialogTabHID instances.
    /// </summary>
    public class WdWordDialogTabHID : IEquatable<WdWordDialogTabHID>
    {
        readonly int value;
        public static implicit operator int(WdWordDialogTabHID v) => v.value;
        public static implicit operator WdWordDialogTabHID(int v) => new WdWordDialogTabHID(v);
        public static bool operator ==(WdWordDialogTabHID x, WdWordDialogTabHID y) => ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));
        public static bool operator !=(WdWordDialogTabHID x, WdWordDialogTabHID y) => !(x == y);
        public virtual bool Equals(WdWordDialogTabHID other) => !ReferenceEquals(other, null) && value.Equals(other.value);
        public override bool Equals(object obj) => obj != null && obj is WdWordDialogTabHID a && Equals(a);
        public override int GetHashCode() => value;
        WdWordDialogTabHID(int v) { value = v; }

        /// <summary>
        /// 150001 is also WdWordDialogTab.wdDialogFilePageSetupTabPaper. The two compare equal as
        /// ints, but as wrapper objects Equals(object) gives false because the types differ.
        /// </summary>
        public static readonly int wdDialogFilePageSetupTabPaperSize = 150001;
        /// <summary>
        /// 150002 is the code that WdWordDialogTab skips between its Paper and Layout tabs.
        /// </summary>
        public static readonly int wdDialogFilePageSetupTabPaperSource = 150002;
    }
}
