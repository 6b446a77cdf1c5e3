// Source: Microsoft Word 15.0 Object Library / wdFieldType

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies field types.
	/// </summary>
	public class WdFieldType : System.IEquatable<WdFieldType>
	{
		/// <summary>
		/// Allows inference of values to <see cref="int"/>
		/// </summary>
		public static implicit operator int(WdFieldType v) => v.value;

		/// <summary>
		/// Allows inference of values from <see cref="int"/>
		/// </summary>
		public static implicit operator WdFieldType(int v) => new WdFieldType(v);

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public static bool operator ==(WdFieldType x, WdFieldType y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public static bool operator !=(WdFieldType x, WdFieldType y) => !(x == y);

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public virtual bool Equals(WdFieldType other) => !(other is null) && value.Equals(other.value);

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public override bool Equals(object obj) => (obj is WdFieldType v && Equals(v));

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public override int GetHashCode() => value;

		/// <summary>
		/// The backing value.
		/// </summary>
		private readonly int value;

		/// <summary>
		/// Private constructor for backing type.
		/// </summary>
		private WdFieldType(int v) => value = v;

		/// <summary>
		/// Any type of field.
		/// </summary>
		public static readonly int wdFieldEmpty = -1;

		/// <summary>
		/// Reference field type.
		/// </summary>
		public static readonly int wdFieldRef = 0x00000003;

		/// <summary>
		/// IndexEntry field type.
		/// </summary>
		public static readonly int wdFieldIndexEntry = 0x00000004;

		/// <summary>
		/// FootnoteRef field type.
		/// </summary>
		public static readonly int wdFieldFootnoteRef = 0x00000005;

		/// <summary>
		/// Set field type.
		/// </summary>
		public static readonly int wdFieldSet = 0x00000006;

		/// <summary>
		/// If field type.
		/// </summary>
		public static readonly int wdFieldIf = 0x00000007;

		/// <summary>
		/// Index field type.
		/// </summary>
		public static readonly int wdFieldIndex = 0x00000008;

		/// <summary>
		/// TOCEntry field type.
		/// </summary>
		public static readonly int wdFieldTOCEntry = 0x00000009;

		/// <summary>
		/// StyleRef field type.
		/// </summary>
		public static readonly int wdFieldStyleRef = 0x0000000a;

		/// <summary>
		/// RefDoc field type.
		/// </summary>
		public static readonly int wdFieldRefDoc = 0x0000000b;

		/// <summary>
		/// Sequence field type.
		/// </summary>
		public static readonly int wdFieldSequence = 0x0000000c;

		/// <summary>
		/// TOC field type.
		/// </summary>
		public static readonly int wdFieldTOC = 0x0000000d;

		/// <summary>
		/// Info field type.
		/// </summary>
		public static readonly int wdFieldInfo = 0x0000000e;

		/// <summary>
		/// Title field type.
		/// </summary>
		public static readonly int wdFieldTitle = 0x0000000f;

		/// <summary>
		/// Subject field type.
		/// </summary>
		public static readonly int wdFieldSubject = 0x00000010;

		/// <summary>
		/// Author field type.
		/// </summary>
		public static readonly int wdFieldAuthor = 0x00000011;

		/// <summary>
		/// Keywords field type.
		/// </summary>
		public static readonly int wdFieldKeyWord = 0x00000012;

		/// <summary>
		/// Comments field type.
		/// </summary>
		public static readonly int wdFieldComments = 0x00000013;

		/// <summary>
		/// LastSaveBy field type.
		/// </summary>
		public static readonly int wdFieldLastSavedBy = 0x00000014;

		/// <summary>
		/// CreateDate field type.
		/// </summary>
		public static readonly int wdFieldCreateDate = 0x00000015;

		/// <summary>
		/// SaveDate field type.
		/// </summary>
		public static readonly int wdFieldSaveDate = 0x00000016;

		/// <summary>
		/// PrintDate field type.
		/// </summary>
		public static readonly int wdFieldPrintDate = 0x00000017;

		/// <summary>
		/// RevNum field type.
		/// </summary>
		public static readonly int wdFieldRevisionNum = 0x00000018;

		/// <summary>
		/// EditTime field type.
		/// </summary>
		public static readonly int wdFieldEditTime = 0x00000019;

		/// <summary>
		/// NumPages field type.
		/// </summary>
		public static readonly int wdFieldNumPages = 0x0000001a;

		/// <summary>
		/// NumWords field type.
		/// </summary>
		public static readonly int wdFieldNumWords = 0x0000001b;

		/// <summary>
		/// Numchars field type.
		/// </summary>
		public static readonly int wdFieldNumChars = 0x0000001c;

		/// <summary>
		/// FileName field type.
		/// </summary>
		public static readonly int wdFieldFileName = 0x0000001d;

		/// <summary>
		/// Template field type.
		/// </summary>
		public static readonly int wdFieldTemplate = 0x0000001e;

		/// <summary>
		/// Date field type.
		/// </summary>
		public static readonly int wdFieldDate = 0x0000001f;

		/// <summary>
		/// Time field type.
		/// </summary>
		public static readonly int wdFieldTime = 0x00000020;

		/// <summary>
		/// Page field type.
		/// </summary>
		public static readonly int wdFieldPage = 0x00000021;

		/// <summary>
		/// = (Formula) field type.
		/// </summary>
		public static readonly int wdFieldExpression = 0x00000022;

		/// <summary>
		/// Quote field type.
		/// </summary>
		public static readonly int wdFieldQuote = 0x00000023;

		/// <summary>
		/// Include field type.
		/// </summary>
		public static readonly int wdFieldInclude = 0x00000024;

		/// <summary>
		/// PageRef field type.
		/// </summary>
		public static readonly int wdFieldPageRef = 0x00000025;

		/// <summary>
		/// Ask field type.
		/// </summary>
		public static readonly int wdFieldAsk = 0x00000026;

		/// <summary>
		/// Fillin field type.
		/// </summary>
		public static readonly int wdFieldFillIn = 0x00000027;

		/// <summary>
		/// Data field type.
		/// </summary>
		public static readonly int wdFieldData = 0x00000028;

		/// <summary>
		/// Next field type.
		/// </summary>
		public static readonly int wdFieldNext = 0x00000029;

		/// <summary>
		/// NextIf field type.
		/// </summary>
		public static readonly int wdFieldNextIf = 0x0000002a;

		/// <summary>
		/// SkipIf field type.
		/// </summary>
		public static readonly int wdFieldSkipIf = 0x0000002b;

		/// <summary>
		/// MergeRec field type.
		/// </summary>
		public static readonly int wdFieldMergeRec = 0x0000002c;

		/// <summary>
		/// DDE field type.
		/// </summary>
		public static readonly int wdFieldDDE = 0x0000002d;

		/// <summary>
		/// DDEAuto field type.
		/// </summary>
		public static readonly int wdFieldDDEAuto = 0x0000002e;

		/// <summary>
		/// Glossary field type.
		/// </summary>
		public static readonly int wdFieldGlossary = 0x0000002f;

		/// <summary>
		/// Print field type.
		/// </summary>
		public static readonly int wdFieldPrint = 0x00000030;

		/// <summary>
		/// Formula field type.
		/// </summary>
		public static readonly int wdFieldFormula = 0x00000031;

		/// <summary>
		/// GoToButton field type.
		/// </summary>
		public static readonly int wdFieldGoToButton = 0x00000032;

		/// <summary>
		/// MacroButton field type.
		/// </summary>
		public static readonly int wdFieldMacroButton = 0x00000033;

		/// <summary>
		/// AutoNumOut field type.
		/// </summary>
		public static readonly int wdFieldAutoNumOutline = 0x00000034;

		/// <summary>
		/// AutoNumLgl field type.
		/// </summary>
		public static readonly int wdFieldAutoNumLegal = 0x00000035;

		/// <summary>
		/// AutoNum field type.
		/// </summary>
		public static readonly int wdFieldAutoNum = 0x00000036;

		/// <summary>
		/// Import field type.
		/// </summary>
		public static readonly int wdFieldImport = 0x00000037;

		/// <summary>
		/// Link field type.
		/// </summary>
		public static readonly int wdFieldLink = 0x00000038;

		/// <summary>
		/// Symbol field type.
		/// </summary>
		public static readonly int wdFieldSymbol = 0x00000039;

		/// <summary>
		/// Embed field type.
		/// </summary>
		public static readonly int wdFieldEmbed = 0x0000003a;

		/// <summary>
		/// MergeField field type.
		/// </summary>
		public static readonly int wdFieldMergeField = 0x0000003b;

		/// <summary>
		/// Userame field type.
		/// </summary>
		public static readonly int wdFieldUserName = 0x0000003c;

		/// <summary>
		/// Userinitials field type.
		/// </summary>
		public static readonly int wdFieldUserInitials = 0x0000003d;

		/// <summary>
		/// UserAdress field type.
		/// </summary>
		public static readonly int wdFieldUserAddress = 0x0000003e;

		/// <summary>
		/// Barcode field type.
		/// </summary>
		public static readonly int wdFieldBarCode = 0x0000003f;

		/// <summary>
		/// DocVariable field type.
		/// </summary>
		public static readonly int wdFieldDocVariable = 0x00000040;

		/// <summary>
		/// Section field type.
		/// </summary>
		public static readonly int wdFieldSection = 0x00000041;

		/// <summary>
		/// Sectionpages field type.
		/// </summary>
		public static readonly int wdFieldSectionPages = 0x00000042;

		/// <summary>
		/// IncludePicture field type.
		/// </summary>
		public static readonly int wdFieldIncludePicture = 0x00000043;

		/// <summary>
		/// IncludeText field type.
		/// </summary>
		public static readonly int wdFieldIncludeText = 0x00000044;

		/// <summary>
		/// FileSize field type.
		/// </summary>
		public static readonly int wdFieldFileSize = 0x00000045;

		/// <summary>
		/// FormTextInput field type.
		/// </summary>
		public static readonly int wdFieldFormTextInput = 0x00000046;

		/// <summary>
		/// FormCheckBox field type.
		/// </summary>
		public static readonly int wdFieldFormCheckBox = 0x00000047;

		/// <summary>
		/// NoteRef field type.
		/// </summary>
		public static readonly int wdFieldNoteRef = 0x00000048;

		/// <summary>
		/// TOA field type.
		/// </summary>
		public static readonly int wdFieldTOA = 0x00000049;

		/// <summary>
		/// TOAEntry field type.
		/// </summary>
		public static readonly int wdFieldTOAEntry = 0x0000004a;

		/// <summary>
		/// MergeSeq field type.
		/// </summary>
		public static readonly int wdFieldMergeSeq = 0x0000004b;

		/// <summary>
		/// Private field type.
		/// </summary>
		public static readonly int wdFieldPrivate = 0x0000004d;

		/// <summary>
		/// Database field type.
		/// </summary>
		public static readonly int wdFieldDatabase = 0x0000004e;

		/// <summary>
		/// Automatic Text field type.
		/// </summary>
		public static readonly int wdFieldAutoText = 0x0000004f;

		/// <summary>
		/// COMPARE field type.
		/// </summary>
		public static readonly int wdFieldCompare = 0x00000050;

		/// <summary>
		/// Addin field type.
		/// </summary>
		public static readonly int wdFieldAddin = 0x00000051;

		/// <summary>
		/// Subscriber field type.
		/// </summary>
		public static readonly int wdFieldSubscriber = 0x00000052;

		/// <summary>
		/// FormDropDown field type.
		/// </summary>
		public static readonly int wdFieldFormDropDown = 0x00000053;

		/// <summary>
		/// Advance field type.
		/// </summary>
		public static readonly int wdFieldAdvance = 0x00000054;

		/// <summary>
		/// DocProperty field type.
		/// </summary>
		public static readonly int wdFieldDocProperty = 0x00000055;

		/// <summary>
		/// OCX field type.
		/// </summary>
		public static readonly int wdFieldOCX = 0x00000057;

		/// <summary>
		/// Hyperlink field type.
		/// </summary>
		public static readonly int wdFieldHyperlink = 0x00000058;

		/// <summary>
		/// AutoTextList field type.
		/// </summary>
		public static readonly int wdFieldAutoTextList = 0x00000059;

		/// <summary>
		/// ListNum field type.
		/// </summary>
		public static readonly int wdFieldListNum = 0x0000005a;

		/// <summary>
		/// HTMLActiveX field type.
		/// </summary>
		public static readonly int wdFieldHTMLActiveX = 0x0000005b;

		/// <summary>
		/// Bidirectional outline field used in East Asian languages.
		/// </summary>
		public static readonly int wdFieldBidiOutline = 0x0000005c;

		/// <summary>
		/// AddressBlock field and is used for mail merge.
		/// </summary>
		public static readonly int wdFieldAddressBlock = 0x0000005d;

		/// <summary>
		/// Greeting field used for mail merge.
		/// </summary>
		public static readonly int wdFieldGreetingLine = 0x0000005e;

		/// <summary>
		/// Shape field used for VML shape coordinates.
		/// </summary>
		public static readonly int wdFieldShape = 0x0000005f;

		/// <summary>
		/// Citation field.
		/// </summary>
		public static readonly int wdFieldCitation = 0x00000060;

		/// <summary>
		/// Bibliography field.
		/// </summary>
		public static readonly int wdFieldBibliography = 0x00000061;

		/// <summary>
		/// MergeBarcode field.
		/// </summary>
		public static readonly int wdFieldMergeBarcode = 0x00000062;

		/// <summary>
		/// DisplayBarcode field.
		/// </summary>
		public static readonly int wdFieldDisplayBarcode = 0x00000063;
	}
}
