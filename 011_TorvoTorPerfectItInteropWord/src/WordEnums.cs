/*
 * Wraps integer codes in small classes, one per code set, each holding a single int that converts
 * implicitly to and from plain int and compares by value. Each class pairs that wrapper with
 * public static readonly int fields that name its codes. Callers pass a named int where a wrapper
 * is expected, and the implicit conversion builds the instance. No class checks that an int
 * belongs to its named set, and no wrapper records which name produced its value. Equality,
 * inequality and hashing all reduce to the stored int, so separately created wrappers holding the
 * same number compare equal and act as the same dictionary key.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Named integer codes for dialogs; the wrapper members below are the pattern every later class
    /// repeats line for line. Some names share a value: wdDialogFileDocumentLayout and
    /// wdDialogFilePageSetup are both 178, and wdDialogToolsHighlightChanges and
    /// wdDialogToolsRevisions are both 197. A wrapper built from either name of a pair therefore
    /// equals one built from the other and cannot tell them apart.
    /// </summary>
    public class WdWordDialog : IEquatable<WdWordDialog>
    {
        /// <summary>
        /// The only state. It is readonly and set once by the private constructor, so an instance
        /// never changes after creation and its hash code stays stable while it sits in a
        /// dictionary or set.
        /// </summary>
        readonly int value;
        /// <summary>
        /// Unwraps to the stored int. A null wrapper has no value to read, so converting null to
        /// int throws NullReferenceException rather than yielding zero.
        /// </summary>
        public static implicit operator int(WdWordDialog v) => v.value;
        /// <summary>
        /// The only public way to get an instance, since the constructor is private. Each
        /// conversion allocates a new object: converting 80 twice gives two distinct references
        /// both holding 80. That is why the operators below fall back to comparing values instead
        /// of references. Any int is accepted, including ones that match no named constant.
        /// </summary>
        public static implicit operator WdWordDialog(int v) => new WdWordDialog(v);
        /// <summary>
        /// ReferenceEquals first settles two cases as true: the same object on both sides, and two
        /// nulls. Otherwise a null left side gives false, and a non-null left side defers to
        /// Equals, which also returns false for a null right side. Example: (WdWordDialog)80 and
        /// (WdWordDialog)80 are different objects, so the reference test fails, Equals compares 80
        /// with 80, and the result is true.
        /// </summary>
        public static bool operator ==(WdWordDialog x, WdWordDialog y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));
        /// <summary>
        /// Defined as the negation of ==, so the two operators can never disagree, including when
        /// either operand is null.
        /// </summary>
        public static bool operator !=(WdWordDialog x, WdWordDialog y) => !(x == y);
        /// <summary>
        /// Value comparison used by == and by generic collections through IEquatable. A null
        /// argument is never equal to an instance.
        /// </summary>
        public virtual bool Equals(WdWordDialog other) => !(other is null) && value.Equals(other.value);
        /// <summary>
        /// Object-typed overload. Anything that is not a WdWordDialog compares unequal, including
        /// null and a boxed int holding the same number, because the type pattern applies no
        /// user-defined conversion. A matching type forwards to the typed Equals.
        /// </summary>
        public override bool Equals(object obj) => obj is WdWordDialog other && Equals(other);
        /// <summary>
        /// Returns the stored int itself, which keeps hashing consistent with Equals: equal values
        /// give equal hashes. Negative codes simply give negative hashes.
        /// </summary>
        public override int GetHashCode() => value;
        /// <summary>
        /// Private, so instances come only from the implicit int conversion above.
        /// </summary>
        WdWordDialog(int v) { value = v; }

        /// <summary>
        /// These are static readonly ints rather than const, so they are read at run time and
        /// cannot serve as switch case labels or attribute arguments. Assigning one to a
        /// wrapper-typed variable goes through the implicit conversion and allocates a new wrapper.
        /// Values run from 9 to 4055 and are not listed in numeric order; for example, 128 precedes
        /// 127. The blank lines only group entries and change no value.
        /// </summary>
        public static readonly int
          wdDialogHelpAbout               = 9,
          wdDialogHelpWordPerfectHelp     = 10,
          wdDialogDocumentStatistics      = 78,
          wdDialogFileNew                 = 79,
          wdDialogFileOpen                = 80,
          wdDialogMailMergeOpenDataSource = 81,
          wdDialogMailMergeOpenHeaderSource = 82,
          wdDialogFileSaveAs              = 84,
          wdDialogFileSummaryInfo         = 86,
          wdDialogToolsTemplates          = 87,
          wdDialogFilePrint               = 88,
          wdDialogFilePrintSetup          = 97,
          wdDialogFileFind                = 99,
          wdDialogFormatAddrFonts         = 103,
          wdDialogEditPasteSpecial        = 111,
          wdDialogEditFind                = 112,
          wdDialogEditReplace             = 117,
          wdDialogEditStyle               = 120,
          wdDialogEditLinks               = 124,
          wdDialogEditObject              = 125,
          wdDialogTableToText             = 128,
          wdDialogTextToTable             = 127,
          wdDialogTableInsertTable        = 129,
          wdDialogTableInsertCells        = 130,
          wdDialogTableInsertRow          = 131,
          wdDialogTableDeleteCells        = 133,
          wdDialogTableSplitCells         = 137,
          wdDialogTableRowHeight          = 142,
          wdDialogTableColumnWidth        = 143,
          wdDialogToolsCustomize          = 152,
          wdDialogInsertBreak             = 159,
          wdDialogInsertSymbol            = 162,
          wdDialogInsertPicture           = 163,
          wdDialogInsertFile              = 164,
          wdDialogInsertDateTime          = 165,
          wdDialogInsertField             = 166,
          wdDialogInsertMergeField        = 167,
          wdDialogInsertBookmark          = 168,
          wdDialogMarkIndexEntry          = 169,
          wdDialogInsertIndex             = 170,
          wdDialogInsertTableOfContents   = 171,
          wdDialogInsertObject            = 172,
          wdDialogToolsCreateEnvelope     = 173,
          wdDialogFormatFont              = 174,
          wdDialogFormatParagraph         = 175,
          wdDialogFormatSectionLayout     = 176,
          wdDialogFormatColumns           = 177,
          wdDialogFileDocumentLayout      = 178,
          wdDialogFilePageSetup           = 178,
          wdDialogFormatTabs              = 179,
          wdDialogFormatStyle             = 180,
          wdDialogFormatDefineStyleFont   = 181,
          wdDialogFormatDefineStylePara   = 182,
          wdDialogFormatDefineStyleTabs   = 183,
          wdDialogFormatDefineStyleFrame  = 184,
          wdDialogFormatDefineStyleBorders = 185,
          wdDialogFormatDefineStyleLang   = 186,
          wdDialogFormatPicture           = 187,
          wdDialogToolsLanguage           = 188,
          wdDialogFormatBordersAndShading = 189,
          wdDialogFormatFrame             = 190,
          wdDialogToolsThesaurus          = 194,
          wdDialogToolsHyphenation        = 195,
          wdDialogToolsBulletsNumbers     = 196,
          wdDialogToolsHighlightChanges   = 197,
          wdDialogToolsRevisions          = 197,
          wdDialogToolsCompareDocuments   = 198,
          wdDialogTableSort               = 199,
          wdDialogToolsOptionsGeneral     = 203,
          wdDialogToolsOptionsView        = 204,
          wdDialogToolsAdvancedSettings   = 206,
          wdDialogToolsOptionsPrint       = 208,
          wdDialogToolsOptionsSave        = 209,
          wdDialogToolsOptionsSpellingAndGrammar = 211,
          wdDialogToolsOptionsUserInfo    = 213,
          wdDialogToolsMacroRecord        = 214,
          wdDialogToolsMacro              = 215,
          wdDialogWindowActivate          = 220,
          wdDialogFormatRetAddrFonts      = 221,
          wdDialogOrganizer               = 222,
          wdDialogToolsOptionsEdit        = 224,
          wdDialogToolsOptionsFileLocations = 225,
          wdDialogToolsWordCount          = 228,
          wdDialogControlRun              = 235,
          wdDialogInsertPageNumbers       = 294,
          wdDialogFormatPageNumber        = 298,
          wdDialogCopyFile                = 300,
          wdDialogFormatChangeCase        = 322,
          wdDialogUpdateTOC               = 331,
          wdDialogInsertDatabase          = 341,
          wdDialogTableFormula            = 348,
          wdDialogFormFieldOptions        = 353,
          wdDialogInsertCaption           = 357,
          wdDialogInsertCaptionNumbering  = 358,
          wdDialogInsertAutoCaption       = 359,
          wdDialogFormFieldHelp           = 361,
          wdDialogInsertCrossReference    = 367,
          wdDialogInsertFootnote          = 370,
          wdDialogNoteOptions             = 373,
          wdDialogToolsAutoCorrect        = 378,
          wdDialogToolsOptionsTrackChanges = 386,
          wdDialogConvertObject           = 392,
          wdDialogInsertAddCaption        = 402,
          wdDialogConnect                 = 420,
          wdDialogToolsCustomizeKeyboard  = 432,
          wdDialogToolsCustomizeMenus     = 433,
          wdDialogToolsMergeDocuments     = 435,
          wdDialogMarkTableOfContentsEntry = 442,
          wdDialogFileMacPageSetupGX      = 444,
          wdDialogFilePrintOneCopy        = 445,
          wdDialogEditFrame               = 458,
          wdDialogMarkCitation            = 463,
          wdDialogTableOfContentsOptions  = 470,
          wdDialogInsertTableOfAuthorities = 471,
          wdDialogInsertTableOfFigures    = 472,
          wdDialogInsertIndexAndTables    = 473,
          wdDialogInsertFormField         = 483,
          wdDialogFormatDropCap           = 488,
          wdDialogToolsCreateLabels       = 489,
          wdDialogToolsProtectDocument    = 503,
          wdDialogFormatStyleGallery      = 505,
          wdDialogToolsAcceptRejectChanges = 506,
          wdDialogHelpWordPerfectHelpOptions = 511,
          wdDialogToolsUnprotectDocument  = 521,
          wdDialogToolsOptionsCompatibility = 525,
          wdDialogTableOfCaptionsOptions  = 551,
          wdDialogTableAutoFormat         = 563,
          wdDialogMailMergeFindRecord     = 569,
          wdDialogReviewAfmtRevisions     = 570,
          wdDialogViewZoom                = 577,
          wdDialogToolsProtectSection     = 578,
          wdDialogFontSubstitution        = 581,
          wdDialogInsertSubdocument       = 583,
          wdDialogNewToolbar              = 586,
          wdDialogToolsEnvelopesAndLabels = 607,
          wdDialogFormatCallout           = 610,
          wdDialogTableFormatCell         = 612,
          wdDialogToolsCustomizeMenuBar   = 615,
          wdDialogFileRoutingSlip         = 624,
          wdDialogEditTOACategory         = 625,
          wdDialogToolsManageFields       = 631,
          wdDialogDrawSnapToGrid          = 633,
          wdDialogDrawAlign               = 634,
          wdDialogMailMergeCreateDataSource = 642,
          wdDialogMailMergeCreateHeaderSource = 643,
          wdDialogMailMerge               = 676,
          wdDialogMailMergeCheck          = 677,
          wdDialogMailMergeHelper         = 680,
          wdDialogMailMergeQueryOptions   = 681,
          wdDialogFileMacPageSetup        = 685,
          wdDialogListCommands            = 723,
          wdDialogEditCreatePublisher     = 732,
          wdDialogEditSubscribeTo         = 733,
          wdDialogEditPublishOptions      = 735,
          wdDialogEditSubscribeOptions    = 736,
          wdDialogFileMacCustomPageSetupGX = 737,
          wdDialogToolsOptionsTypography  = 739,
          wdDialogToolsAutoCorrectExceptions = 762,
          wdDialogToolsOptionsAutoFormatAsYouType = 778,
          wdDialogMailMergeUseAddressBook = 779,
          wdDialogToolsHangulHanjaConversion = 784,
          wdDialogToolsOptionsFuzzy       = 790,
          wdDialogEditGoToOld             = 811,
          wdDialogInsertNumber            = 812,
          wdDialogLetterWizard            = 821,
          wdDialogFormatBulletsAndNumbering = 824,
          wdDialogToolsSpellingAndGrammar = 828,
          wdDialogToolsCreateDirectory    = 833,
          wdDialogTableWrapping           = 854,
          wdDialogFormatTheme             = 855,
          wdDialogTableProperties         = 861,
          wdDialogEmailOptions            = 863,
          wdDialogCreateAutoText          = 872,
          wdDialogToolsAutoSummarize      = 874,
          wdDialogToolsGrammarSettings    = 885,
          wdDialogEditGoTo                = 896,
          wdDialogWebOptions              = 898,
          wdDialogInsertHyperlink         = 925,
          wdDialogToolsAutoManager        = 915,
          wdDialogFileVersions            = 945,
          wdDialogToolsOptionsAutoFormat  = 959,
          wdDialogFormatDrawingObject     = 960,
          wdDialogToolsOptions            = 974,
          wdDialogFitText                 = 983,
          wdDialogEditAutoText            = 985,
          wdDialogPhoneticGuide           = 986,
          wdDialogToolsDictionary         = 989,
          wdDialogFileSaveVersion         = 1007,
          wdDialogToolsOptionsBidi        = 1029,
          wdDialogFrameSetProperties      = 1074,
          wdDialogTableTableOptions       = 1080,
          wdDialogTableCellOptions        = 1081,
          wdDialogIMESetDefault           = 1094,
          wdDialogTCSCTranslator          = 1156,
          wdDialogHorizontalInVertical    = 1160,
          wdDialogTwoLinesInOne           = 1161,
          wdDialogFormatEncloseCharacters = 1162,
          wdDialogConsistencyChecker      = 1121,
          wdDialogToolsOptionsSmartTag    = 1395,
          wdDialogFormatStylesCustom      = 1248,
          wdDialogCSSLinks                = 1261,
          wdDialogInsertWebComponent      = 1324,
          wdDialogToolsOptionsEditCopyPaste = 1356,
          wdDialogToolsOptionsSecurity    = 1361,
          wdDialogSearch                  = 1363,
          wdDialogShowRepairs             = 1381,
          wdDialogMailMergeInsertAsk      = 4047,
          wdDialogMailMergeInsertFillIn   = 4048,
          wdDialogMailMergeInsertIf       = 4049,
          wdDialogMailMergeInsertNextIf   = 4053,
          wdDialogMailMergeInsertSet      = 4054,
          wdDialogMailMergeInsertSkipIf   = 4055,

          wdDialogMailMergeFieldMapping   = 1304,
          wdDialogMailMergeInsertAddressBlock = 1305,
          wdDialogMailMergeInsertGreetingLine = 1306,
          wdDialogMailMergeInsertFields   = 1307,
          wdDialogMailMergeRecipients     = 1308,
          wdDialogMailMergeFindRecipient  = 1326,
          wdDialogMailMergeSetDocumentType = 1339,
          wdDialogLabelOptions            = 1367,

          wdDialogXMLElementAttributes    = 1460,
          wdDialogSchemaLibrary           = 1417,
          wdDialogPermission              = 1469,
          wdDialogMyPermission            = 1437,
          wdDialogXMLOptions              = 1425,
          wdDialogFormattingRestrictions  = 1427,
          wdDialogSourceManager           = 1920,
          wdDialogCreateSource            = 1922,
          wdDialogDocumentInspector       = 1482,
          wdDialogStyleManagement         = 1948,
          wdDialogInsertSource            = 2120,
          wdDialogOMathRecognizedFunctions = 2165,
          wdDialogInsertPlaceholder       = 2348,
          wdDialogBuildingBlockOrganizer  = 2067,
          wdDialogContentControlProperties = 2394,
          wdDialogCompatibilityChecker    = 2439,
          wdDialogExportAsFixedFormat     = 2349,
          wdDialogFileNew2007             = 1116;
    }
    /// <summary>
    /// A separate wrapper type with the same members as WdWordDialog. A WdWordDialogHID and a
    /// WdWordDialog holding the same int are not equal through Equals(object), because the type
    /// test in that overload fails.
    /// </summary>
    public class WdWordDialogHID : IEquatable<WdWordDialogHID>
    {
        readonly int value;
        public static implicit operator int(WdWordDialogHID v) => v.value;
        public static implicit operator WdWordDialogHID(int v) => new WdWordDialogHID(v);
        /// <summary>
        /// Same null handling as the other wrappers: two nulls are equal, and one null against an
        /// instance is not equal, whichever side the null is on.
        /// </summary>
        public static bool operator ==(WdWordDialogHID x, WdWordDialogHID y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));
        public static bool operator !=(WdWordDialogHID x, WdWordDialogHID y) => !(x == y);
        public virtual bool Equals(WdWordDialogHID other) => !(other is null) && value.Equals(other.value);
        public override bool Equals(object obj) => obj is WdWordDialogHID other && Equals(other);
        public override int GetHashCode() => value;
        WdWordDialogHID(int v) { value = v; }

        /// <summary>
        /// Names a single value, emptyenum at 0. Any other int still converts into this type
        /// without complaint and compares by value like a named one.
        /// </summary>
        public static readonly int
          emptyenum = 0;
    }
    /// <summary>
    /// Four named codes, 0 through 3, with no two names sharing a value.
    /// </summary>
    public class WdFieldKind : IEquatable<WdFieldKind>
    {
        readonly int value;
        public static implicit operator int(WdFieldKind v) => v.value;
        /// <summary>
        /// Example: WdFieldKind k = WdFieldKind.wdFieldKindWarm; wraps 2 in a new instance, and int
        /// n = k; gives 2 back unchanged.
        /// </summary>
        public static implicit operator WdFieldKind(int v) => new WdFieldKind(v);
        public static bool operator ==(WdFieldKind x, WdFieldKind y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));
        public static bool operator !=(WdFieldKind x, WdFieldKind y) => !(x == y);
        public virtual bool Equals(WdFieldKind other) => !(other is null) && value.Equals(other.value);
        public override bool Equals(object obj) => obj is WdFieldKind other && Equals(other);
        public override int GetHashCode() => value;
        WdFieldKind(int v) { value = v; }

        /// <summary>
        /// The named values form the contiguous run 0 to 3. The type does not reject values outside
        /// that run, so (WdFieldKind)7 wraps, hashes to 7 and compares like any named value.
        /// </summary>
        public static readonly int
          wdFieldKindNone                 = 0,
          wdFieldKindHot                  = 1,
          wdFieldKindWarm                 = 2,
          wdFieldKindCold                 = 3;
    }
    /// <summary>
    /// Six codes, contiguous from 0 to 5, each with its own value.
    /// </summary>
    public class WdTextFormFieldType : IEquatable<WdTextFormFieldType>
    {
        readonly int value;
        public static implicit operator int(WdTextFormFieldType v) => v.value;
        public static implicit operator WdTextFormFieldType(int v) => new WdTextFormFieldType(v);
        public static bool operator ==(WdTextFormFieldType x, WdTextFormFieldType y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));
        public static bool operator !=(WdTextFormFieldType x, WdTextFormFieldType y) => !(x == y);
        public virtual bool Equals(WdTextFormFieldType other) => !(other is null) && value.Equals(other.value);
        public override bool Equals(object obj) => obj is WdTextFormFieldType other && Equals(other);
        public override int GetHashCode() => value;
        WdTextFormFieldType(int v) { value = v; }

        /// <summary>
        /// wdRegularText is 0, which is also default(int). A wrapper is a class, though, so an
        /// unassigned WdTextFormFieldType field is null rather than wdRegularText, and converting
        /// that null to int throws instead of giving 0.
        /// </summary>
        public static readonly int
          wdRegularText                   = 0,
          wdNumberText                    = 1,
          wdDateText                      = 2,
          wdCurrentDateText               = 3,
          wdCurrentTimeText               = 4,
          wdCalculationText               = 5;
    }
    /// <summary>
    /// Four codes, 0 through 3, each with a distinct value. The two names starting with wdAsk are 2
    /// and 3, so a value matching one never equals the other.
    /// </summary>
    public class WdChevronConvertRule : IEquatable<WdChevronConvertRule>
    {
        readonly int value;
        public static implicit operator int(WdChevronConvertRule v) => v.value;
        public static implicit operator WdChevronConvertRule(int v) => new WdChevronConvertRule(v);
        public static bool operator ==(WdChevronConvertRule x, WdChevronConvertRule y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));
        public static bool operator !=(WdChevronConvertRule x, WdChevronConvertRule y) => !(x == y);
        public virtual bool Equals(WdChevronConvertRule other) => !(other is null) && value.Equals(other.value);
        public override bool Equals(object obj) => obj is WdChevronConvertRule other && Equals(other);
        public override int GetHashCode() => value;
        WdChevronConvertRule(int v) { value = v; }

        /// <summary>
        /// The named values are contiguous, so every int from 0 to 3 has exactly one name here.
        /// </summary>
        public static readonly int
          wdNeverConvert                  = 0,
          wdAlwaysConvert                 = 1,
          wdAskToNotConvert               = 2,
          wdAskToConvert                  = 3;
    }
    /// <summary>
    /// This set holds both a negative code and a shared value. wdNotAMergeDocument is -1, and
    /// wdDirectory reuses 3 from wdCatalog.
    /// </summary>
    public class WdMailMergeMainDocType : IEquatable<WdMailMergeMainDocType>
    {
        readonly int value;
        public static implicit operator int(WdMailMergeMainDocType v) => v.value;
        public static implicit operator WdMailMergeMainDocType(int v) => new WdMailMergeMainDocType(v);
        /// <summary>
        /// Example: a wrapper converted from wdDirectory and one converted from wdCatalog both hold
        /// 3. They are different objects, so the reference test fails and Equals compares 3 with 3,
        /// making x == y true even though different names produced them.
        /// </summary>
        public static bool operator ==(WdMailMergeMainDocType x, WdMailMergeMainDocType y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));
        public static bool operator !=(WdMailMergeMainDocType x, WdMailMergeMainDocType y) => !(x == y);
        public virtual bool Equals(WdMailMergeMainDocType other) => !(other is null) && value.Equals(other.value);
        public override bool Equals(object obj) => obj is WdMailMergeMainDocType other && Equals(other);
        /// <summary>
        /// The two wrappers holding 3 also hash to 3, so a dictionary keyed by this type treats
        /// wdDirectory and wdCatalog as one key; adding both with Add throws on the second.
        /// </summary>
        public override int GetHashCode() => value;
        WdMailMergeMainDocType(int v) { value = v; }

        /// <summary>
        /// The values run from -1 to 5 with 3 named twice, giving eight names for seven distinct
        /// numbers.
        /// </summary>
        public static readonly int
          wdNotAMergeDocument             = -1,
          wdFormLetters                   = 0,
          wdMailingLabels                 = 1,
          wdEnvelopes                     = 2,
          wdCatalog                       = 3,
          wdEMail                         = 4,
          wdFax                           = 5,
          wdDirectory                     = 3;
    }
    /// <summary>
    /// Six codes, 0 through 5, one name per value.
    /// </summary>
    public class WdMailMergeState : IEquatable<WdMailMergeState>
    {
        readonly int value;
        public static implicit operator int(WdMailMergeState v) => v.value;
        public static implicit operator WdMailMergeState(int v) => new WdMailMergeState(v);
        public static bool operator ==(WdMailMergeState x, WdMailMergeState y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));
        public static bool operator !=(WdMailMergeState x, WdMailMergeState y) => !(x == y);
        public virtual bool Equals(WdMailMergeState other) => !(other is null) && value.Equals(other.value);
        public override bool Equals(object obj) => obj is WdMailMergeState other && Equals(other);
        public override int GetHashCode() => value;
        WdMailMergeState(int v) { value = v; }

        /// <summary>
        /// wdNormalDocument is 0; as with the other wrappers, a null field of this type is not that
        /// value, and unwrapping it throws.
        /// </summary>
        public static readonly int
          wdNormalDocument                = 0,
          wdMainDocumentOnly              = 1,
          wdMainAndDataSource             = 2,
          wdMainAndHeader                 = 3,
          wdMainAndSourceAndHeader        = 4,
          wdDataSource                    = 5;
    }
    /// <summary>
    /// Four codes, 0 through 3, whose names all begin wdSendTo.
    /// </summary>
    public class WdMailMergeDestination : IEquatable<WdMailMergeDestination>
    {
        readonly int value;
        public static implicit operator int(WdMailMergeDestination v) => v.value;
        public static implicit operator WdMailMergeDestination(int v) => new WdMailMergeDestination(v);
        public static bool operator ==(WdMailMergeDestination x, WdMailMergeDestination y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));
        public static bool operator !=(WdMailMergeDestination x, WdMailMergeDestination y) => !(x == y);
        public virtual bool Equals(WdMailMergeDestination other) => !(other is null) && value.Equals(other.value);
        public override bool Equals(object obj) => obj is WdMailMergeDestination other && Equals(other);
        public override int GetHashCode() => value;
        WdMailMergeDestination(int v) { value = v; }

        /// <summary>
        /// Contiguous and distinct, so each value from 0 to 3 maps back to exactly one name when
        /// read from the list.
        /// </summary>
        public static readonly int
          wdSendToNewDocument             = 0,
          wdSendToPrinter                 = 1,
          wdSendToEmail                   = 2,
          wdSendToFax                     = 3;
    }
    /// <summary>
    /// The only set here whose named values are all negative, from -1 down to -9 in steps of one.
    /// </summary>
    public class WdMailMergeActiveRecord : IEquatable<WdMailMergeActiveRecord>
    {
        readonly int value;
        public static implicit operator int(WdMailMergeActiveRecord v) => v.value;
        public static implicit operator WdMailMergeActiveRecord(int v) => new WdMailMergeActiveRecord(v);
        /// <summary>
        /// Negative values pass through the conversions and comparisons unchanged. For example,
        /// wdNextRecord wraps -2, unwraps to -2, and equals any other wrapper holding -2.
        /// </summary>
        public static bool operator ==(WdMailMergeActiveRecord x, WdMailMergeActiveRecord y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));
        public static bool operator !=(WdMailMergeActiveRecord x, WdMailMergeActiveRecord y) => !(x == y);
        public virtual bool Equals(WdMailMergeActiveRecord other) => !(other is null) && value.Equals(other.value);
        public override bool Equals(object obj) => obj is WdMailMergeActiveRecord other && Equals(other);
        /// <summary>
        /// A hash of -2 or -9 is as valid as a positive one; hash-based collections accept negative
        /// hash codes.
        /// </summary>
        public override int GetHashCode() => value;
        WdMailMergeActiveRecord(int v) { value = v; }

        /// <summary>
        /// No named value here is zero or positive, so none of these names shares a number with
        /// another name in this set.
        /// </summary>
        public static readonly int
          wdNoActiveRecord                = -1,
          wdNextRecord                    = -2,
          wdPreviousRecord                = -3,
          wdFirstRecord                   = -4,
          wdLastRecord                    = -5,
          wdFirstDataSourceRecord         = -6,
          wdLastDataSourceRecord          = -7,
          wdNextDataSourceRecord          = -8,
          wdPreviousDataSourceRecord      = -9;
    }
    /// <summary>
    /// Only two named values, 1 and -16, far apart. The ints between them have no name here but
    /// still convert into this type.
    /// </summary>
    public class WdMailMergeDefaultRecord : IEquatable<WdMailMergeDefaultRecord>
    {
        readonly int value;
        public static implicit operator int(WdMailMergeDefaultRecord v) => v.value;
        public static implicit operator WdMailMergeDefaultRecord(int v) => new WdMailMergeDefaultRecord(v);
        public static bool operator ==(WdMailMergeDefaultRecord x, WdMailMergeDefaultRecord y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));
        public static bool operator !=(WdMailMergeDefaultRecord x, WdMailMergeDefaultRecord y) => !(x == y);
        public virtual bool Equals(WdMailMergeDefaultRecord other) => !(other is null) && value.Equals(other.value);
        public override bool Equals(object obj) => obj is WdMailMergeDefaultRecord other && Equals(other);
        public override int GetHashCode() => value;
        /// <summary>
        /// As with every wrapper, construction stores the int unmodified, so wdDefaultLastRecord
        /// stays -16 in the instance.
        /// </summary>
        WdMailMergeDefaultRecord(int v) { value = v; }

        /// <summary>
        /// The set is neither contiguous nor ordered by sign. Code that needs to know whether a
        /// value is one of these two must compare against each name itself, because the type offers
        /// no check.
        /// </summary>
        public static readonly int
          wdDefaultFirstRecord            = 1,
          wdDefaultLastRecord             = -16;
    }
    /// <summary>
    /// Seven codes from -1 through 5, contiguous, with -1 as the only negative entry.
    /// </summary>
    public class WdMailMergeDataSource : IEquatable<WdMailMergeDataSource>
    {
        readonly int value;
        public static implicit operator int(WdMailMergeDataSource v) => v.value;
        public static implicit operator WdMailMergeDataSource(int v) => new WdMailMergeDataSource(v);
        public static bool operator ==(WdMailMergeDataSource x, WdMailMergeDataSource y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));
        public static bool operator !=(WdMailMergeDataSource x, WdMailMergeDataSource y) => !(x == y);
        public virtual bool Equals(WdMailMergeDataSource other) => !(other is null) && value.Equals(other.value);
        public override bool Equals(object obj) => obj is WdMailMergeDataSource other && Equals(other);
        public override int GetHashCode() => value;
        WdMailMergeDataSource(int v) { value = v; }

        /// <summary>
        /// wdNoMergeInfo is -1, so zero is already a named value, wdMergeInfoFromWord, not an
        /// absence marker.
        /// </summary>
        public static readonly int
          wdNoMergeInfo                   = -1,
          wdMergeInfoFromWord             = 0,
          wdMergeInfoFromAccessDDE        = 1,
          wdMergeInfoFromExcelDDE         = 2,
          wdMergeInfoFromMSQueryDDE       = 3,
          wdMergeInfoFromODBC             = 4,
          wdMergeInfoFromODSO             = 5;
    }
    /// <summary>
    /// Eight comparison codes from 0 through 7, contiguous, each with a distinct value.
    /// </summary>
    public class WdMailMergeComparison : IEquatable<WdMailMergeComparison>
    {
        readonly int value;
        public static implicit operator int(WdMailMergeComparison v) => v.value;
        public static implicit operator WdMailMergeComparison(int v) => new WdMailMergeComparison(v);
        /// <summary>
        /// Same equality rule as the other wrappers. For example, (WdMailMergeComparison)6 ==
        /// (WdMailMergeComparison)WdMailMergeComparison.wdMergeIfIsBlank is true, because both hold
        /// 6.
        /// </summary>
        public static bool operator ==(WdMailMergeComparison x, WdMailMergeComparison y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));
        public static bool operator !=(WdMailMergeComparison x, WdMailMergeComparison y) => !(x == y);
        public virtual bool Equals(WdMailMergeComparison other) => !(other is null) && value.Equals(other.value);
        public override bool Equals(object obj) => obj is WdMailMergeComparison other && Equals(other);
        public override int GetHashCode() => value;
        WdMailMergeComparison(int v) { value = v; }

        /// <summary>
        /// Every int from 0 to 7 has exactly one name here. Values outside that range still wrap
        /// and compare normally, since nothing validates them.
        /// </summary>
        public static readonly int
          wdMergeIfEqual                  = 0,
          wdMergeIfNotEqual               = 1,
          wdMergeIfLessThan               = 2,
          wdMergeIfGreaterThan            = 3,
          wdMergeIfLessThanOrEqual        = 4,
          wdMergeIfGreaterThanOrEqual     = 5,
          wdMergeIfIsBlank                = 6,
          wdMergeIfIsNotBlank             = 7;
    }
}
