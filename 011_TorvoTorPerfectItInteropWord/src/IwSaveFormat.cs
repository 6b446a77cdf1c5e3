// ReSharper disable All
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps groups of numeric option codes in small reference types, one class per group, each
    /// holding a single int that converts freely to and from a plain int through two implicit
    /// operators. The named members of each group are plain static readonly int fields, not
    /// instances, so writing WdSaveFormat f = WdSaveFormat.wdFormatPDF runs the int-to-class
    /// conversion, which builds a new object around 17. Because every conversion makes a fresh
    /// object, ==, Equals and GetHashCode all look only at the stored number, never at the
    /// reference. No class checks its input, so any int, named or not, converts and round-trips
    /// unchanged. The three types whose names end in HID have only a zero-valued emptyenum field as
    /// a named member.
    /// </summary>
    public class WdSaveFormat : IEquatable<WdSaveFormat>
    {
        /// <summary>
        /// The only state. It is readonly and set once by the private constructor, so an instance
        /// never changes after the conversion builds it, which keeps its hash code stable while it
        /// sits in a dictionary or set.
        /// </summary>
        readonly int value;

        /// <summary>
        /// Unwraps to the stored int. A null reference throws NullReferenceException here because
        /// v.value is read without a check, so a possibly null WdSaveFormat passed where an int is
        /// expected has to be tested first.
        /// </summary>
        public static implicit operator int(WdSaveFormat v) => v.value;

        /// <summary>
        /// This is the only way to get an instance, since the constructor is private. Each call
        /// allocates a fresh object, so two conversions of 17 give distinct references that still
        /// compare equal.
        /// </summary>
        public static implicit operator WdSaveFormat(int v) => new WdSaveFormat(v);

        /// <summary>
        /// Two nulls or the same object give true through ReferenceEquals. A null left side against
        /// a non-null right side gives false. Everything else goes to Equals(WdSaveFormat), which
        /// handles a null right side. ReferenceEquals is used instead of == because == here would
        /// call this operator again.
        /// </summary>
        public static bool operator ==(WdSaveFormat x, WdSaveFormat y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        /// <summary>
        /// Defined as the negation of ==, so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(WdSaveFormat x, WdSaveFormat y) =>  !(x == y);

        /// <summary>
        /// The other != null test goes through the overloaded operators: != calls ==, and its
        /// ReferenceEquals checks settle a null before Equals is reached again. Example: converting
        /// wdFormatDocument (0) and wdFormatDocument97 (0) gives two instances that are equal here,
        /// since only the numbers are compared.
        /// </summary>
        public virtual bool Equals(WdSaveFormat other) => other != null && value.Equals(other.value);

        /// <summary>
        /// A boxed int is not a WdSaveFormat, so Equals((object)17) is false even for an instance
        /// holding 17. Only another instance of this class can match; the as cast yields null for
        /// any other type, and the check below turns that into false.
        /// </summary>
        public override bool Equals(object obj)
        {
            // obj is typed object, so this == is the plain reference test and does not reach this
            // class's operator.
            if (obj == null) return false;
            var other = obj as WdSaveFormat;
            return other != null && Equals(other);
        }

        /// <summary>
        /// Returns the stored number itself, which agrees with Equals: equal values give equal
        /// hashes, e.g. wdFormatPDF hashes to 17.
        /// </summary>
        public override int GetHashCode() => value;

        /// <summary>
        /// Private, so the implicit conversion from int is the only way in, and no range check
        /// applies: 99, which no field below names, converts as readily as 17.
        /// </summary>
        WdSaveFormat(int v) => value = v;

        /// <summary>
        /// Named members are plain ints, not instances; assigning one to a WdSaveFormat variable
        /// goes through the implicit conversion. Because they are static readonly rather than
        /// const, they cannot be used as case labels in a switch.
        /// </summary>
        public static readonly int wdFormatDocument = 0;
        /// <summary>
        /// Shares 0 with wdFormatDocument, so the two names cannot be told apart after conversion.
        /// The same holds for wdFormatTemplate97 with 1 and for wdFormatEncodedText with 7.
        /// </summary>
        public static readonly int wdFormatDocument97 = 0;
        public static readonly int wdFormatTemplate = 1;
        public static readonly int wdFormatTemplate97 = 1;
        public static readonly int wdFormatText = 2;
        public static readonly int wdFormatTextLineBreaks = 3;
        public static readonly int wdFormatDOSText = 4;
        public static readonly int wdFormatDOSTextLineBreaks = 5;
        public static readonly int wdFormatRTF = 6;
        public static readonly int wdFormatUnicodeText = 7;
        public static readonly int wdFormatEncodedText = 7;
        public static readonly int wdFormatHTML = 8;
        public static readonly int wdFormatWebArchive = 9;
        public static readonly int wdFormatFilteredHTML = 10;
        public static readonly int wdFormatXML = 11;
        public static readonly int wdFormatXMLDocument = 12;
        public static readonly int wdFormatXMLDocumentMacroEnabled = 13;
        public static readonly int wdFormatXMLTemplate = 14;
        public static readonly int wdFormatXMLTemplateMacroEnabled = 15;
        public static readonly int wdFormatDocumentDefault = 16;
        public static readonly int wdFormatPDF = 17;
        public static readonly int wdFormatXPS = 18;
        public static readonly int wdFormatFlatXML = 19;
        public static readonly int wdFormatFlatXMLMacroEnabled = 20;
        public static readonly int wdFormatFlatXMLTemplate = 21;
        public static readonly int wdFormatFlatXMLTemplateMacroEnabled = 22;
        public static readonly int wdFormatOpenDocumentText = 23;
        /// <summary>
        /// The values run without gaps from 0 to 24, but 0, 1 and 7 each have two names, so 28
        /// fields map onto 25 distinct values.
        /// </summary>
        public static readonly int wdFormatStrictOpenXMLDocument = 24;
    }

    /// <summary>
    /// Same int-wrapping pattern as WdSaveFormat, for a separate set of codes. An instance of one
    /// type never equals an instance of the other through Equals(object), because the as cast fails
    /// across types even when both hold the same number.
    /// </summary>
    public class WdOpenFormat : IEquatable<WdOpenFormat>
    {
        readonly int value;

        /// <summary>
        /// Throws NullReferenceException on a null instance, since nothing guards v.value.
        /// </summary>
        public static implicit operator int(WdOpenFormat v) => v.value;

        public static implicit operator WdOpenFormat(int v) => new WdOpenFormat(v);

        /// <summary>
        /// With x holding 3 and y holding 3 in separate objects, ReferenceEquals fails both times
        /// and x.Equals(y) compares 3 with 3, giving true.
        /// </summary>
        public static bool operator ==(WdOpenFormat x, WdOpenFormat y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdOpenFormat x, WdOpenFormat y) =>  !(x == y);

        public virtual bool Equals(WdOpenFormat other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdOpenFormat;
            return other != null && Equals(other);
        }

        public override int GetHashCode() => value;

        WdOpenFormat(int v) => value = v;

        /// <summary>
        /// Numbering starts at 0 and reaches 18. The later fields that look out of order reuse
        /// earlier numbers rather than leaving gaps.
        /// </summary>
        public static readonly int wdOpenFormatAuto = 0;
        public static readonly int wdOpenFormatDocument = 1;
        public static readonly int wdOpenFormatTemplate = 2;
        public static readonly int wdOpenFormatRTF = 3;
        public static readonly int wdOpenFormatText = 4;
        public static readonly int wdOpenFormatUnicodeText = 5;
        /// <summary>
        /// Repeats 5 from wdOpenFormatUnicodeText, so both names produce equal instances.
        /// </summary>
        public static readonly int wdOpenFormatEncodedText = 5;
        public static readonly int wdOpenFormatAllWord = 6;
        public static readonly int wdOpenFormatWebPages = 7;
        public static readonly int wdOpenFormatXML = 8;
        public static readonly int wdOpenFormatXMLDocument = 9;
        public static readonly int wdOpenFormatXMLDocumentMacroEnabled = 10;
        public static readonly int wdOpenFormatXMLTemplate = 11;
        public static readonly int wdOpenFormatXMLTemplateMacroEnabled = 12;
        /// <summary>
        /// Placed after 12 but repeating 1 and 2: once converted, wdOpenFormatDocument97 equals
        /// wdOpenFormatDocument and wdOpenFormatTemplate97 equals wdOpenFormatTemplate. The field
        /// after these resumes the sequence at 13.
        /// </summary>
        public static readonly int wdOpenFormatDocument97 = 1;
        public static readonly int wdOpenFormatTemplate97 = 2;
        public static readonly int wdOpenFormatAllWordTemplates = 13;
        public static readonly int wdOpenFormatXMLDocumentSerialized = 14;
        public static readonly int wdOpenFormatXMLDocumentMacroEnabledSerialized = 15;
        public static readonly int wdOpenFormatXMLTemplateSerialized = 16;
        public static readonly int wdOpenFormatXMLTemplateMacroEnabledSerialized = 17;
        public static readonly int wdOpenFormatOpenDocumentText = 18;
    }

    /// <summary>
    /// The named values here start at 1, so an int's default of 0 matches none of them; converting
    /// 0 still succeeds, because nothing checks the range.
    /// </summary>
    public class WdHeaderFooterIndex : IEquatable<WdHeaderFooterIndex>
    {
        readonly int value;

        public static implicit operator int(WdHeaderFooterIndex v) => v.value;

        public static implicit operator WdHeaderFooterIndex(int v) => new WdHeaderFooterIndex(v);

        /// <summary>
        /// With x holding 1 and y null, both ReferenceEquals checks fail and x.Equals(null) returns
        /// false, so comparing with null never throws here.
        /// </summary>
        public static bool operator ==(WdHeaderFooterIndex x, WdHeaderFooterIndex y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdHeaderFooterIndex x, WdHeaderFooterIndex y) =>  !(x == y);

        /// <summary>
        /// Compares the two ints with int.Equals, so the answer depends on the numbers only, never
        /// on which conversion made each object.
        /// </summary>
        public virtual bool Equals(WdHeaderFooterIndex other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdHeaderFooterIndex;
            return other != null && Equals(other);
        }

        public override int GetHashCode() => value;

        WdHeaderFooterIndex(int v) => value = v;

        /// <summary>
        /// These three codes, 1 to 3, are the full set; there is no zero member.
        /// </summary>
        public static readonly int wdHeaderFooterPrimary = 1;
        public static readonly int wdHeaderFooterFirstPage = 2;
        public static readonly int wdHeaderFooterEvenPages = 3;
    }

    /// <summary>
    /// Seven codes, 0 to 6, with no gaps or duplicates.
    /// </summary>
    public class WdTocFormat : IEquatable<WdTocFormat>
    {
        readonly int value;

        public static implicit operator int(WdTocFormat v) => v.value;

        public static implicit operator WdTocFormat(int v) => new WdTocFormat(v);

        public static bool operator ==(WdTocFormat x, WdTocFormat y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdTocFormat x, WdTocFormat y) =>  !(x == y);

        public virtual bool Equals(WdTocFormat other) => other != null && value.Equals(other.value);

        /// <summary>
        /// A WdTofFormat or WdToaFormat holding the same number still gives false here, because the
        /// as cast yields null for those types.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdTocFormat;
            return other != null && Equals(other);
        }

        public override int GetHashCode() => value;

        WdTocFormat(int v) => value = v;

        /// <summary>
        /// The names Formal and Simple map to 5 and 6 here, which differs from the like-named
        /// fields of the next two types.
        /// </summary>
        public static readonly int wdTOCTemplate = 0;
        public static readonly int wdTOCClassic = 1;
        public static readonly int wdTOCDistinctive = 2;
        public static readonly int wdTOCFancy = 3;
        public static readonly int wdTOCModern = 4;
        public static readonly int wdTOCFormal = 5;
        public static readonly int wdTOCSimple = 6;
    }

    /// <summary>
    /// Names shared with WdTocFormat do not keep the same numbers: wdTOFFormal is 4 where
    /// wdTOCFormal is 5, and wdTOFSimple is 5 where wdTOCSimple is 6. A number taken from one
    /// type's field should not be assumed to mean the same entry in the other.
    /// </summary>
    public class WdTofFormat : IEquatable<WdTofFormat>
    {
        readonly int value;

        public static implicit operator int(WdTofFormat v) => v.value;

        public static implicit operator WdTofFormat(int v) => new WdTofFormat(v);

        public static bool operator ==(WdTofFormat x, WdTofFormat y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdTofFormat x, WdTofFormat y) =>  !(x == y);

        public virtual bool Equals(WdTofFormat other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdTofFormat;
            return other != null && Equals(other);
        }

        public override int GetHashCode() => value;

        WdTofFormat(int v) => value = v;

        public static readonly int wdTOFTemplate = 0;
        public static readonly int wdTOFClassic = 1;
        public static readonly int wdTOFDistinctive = 2;
        /// <summary>
        /// This member takes 3, the slot that WdTocFormat gives to wdTOCFancy.
        /// </summary>
        public static readonly int wdTOFCentered = 3;
        public static readonly int wdTOFFormal = 4;
        public static readonly int wdTOFSimple = 5;
    }

    /// <summary>
    /// Five codes, 0 to 4. Here wdTOAFormal is 3 and wdTOASimple is 4, again different from the
    /// like-named fields of the two types above.
    /// </summary>
    public class WdToaFormat : IEquatable<WdToaFormat>
    {
        readonly int value;

        public static implicit operator int(WdToaFormat v) => v.value;

        public static implicit operator WdToaFormat(int v) => new WdToaFormat(v);

        public static bool operator ==(WdToaFormat x, WdToaFormat y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdToaFormat x, WdToaFormat y) =>  !(x == y);

        public virtual bool Equals(WdToaFormat other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdToaFormat;
            return other != null && Equals(other);
        }

        /// <summary>
        /// The hash is the code itself, so the named members hash to 0 through 4.
        /// </summary>
        public override int GetHashCode() => value;

        WdToaFormat(int v) => value = v;

        public static readonly int wdTOATemplate = 0;
        public static readonly int wdTOAClassic = 1;
        public static readonly int wdTOADistinctive = 2;
        public static readonly int wdTOAFormal = 3;
        public static readonly int wdTOASimple = 4;
    }

    /// <summary>
    /// 25 codes from 0 to 24, with no gaps or duplicates.
    /// </summary>
    public class WdLineStyle : IEquatable<WdLineStyle>
    {
        readonly int value;

        public static implicit operator int(WdLineStyle v) => v.value;

        /// <summary>
        /// A value read back as an int, for example 9, becomes an instance equal to one built from
        /// wdLineStyleThinThickSmallGap.
        /// </summary>
        public static implicit operator WdLineStyle(int v) => new WdLineStyle(v);

        public static bool operator ==(WdLineStyle x, WdLineStyle y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdLineStyle x, WdLineStyle y) =>  !(x == y);

        public virtual bool Equals(WdLineStyle other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdLineStyle;
            return other != null && Equals(other);
        }

        public override int GetHashCode() => value;

        WdLineStyle(int v) => value = v;

        public static readonly int wdLineStyleNone = 0;
        public static readonly int wdLineStyleSingle = 1;
        public static readonly int wdLineStyleDot = 2;
        public static readonly int wdLineStyleDashSmallGap = 3;
        public static readonly int wdLineStyleDashLargeGap = 4;
        public static readonly int wdLineStyleDashDot = 5;
        public static readonly int wdLineStyleDashDotDot = 6;
        public static readonly int wdLineStyleDouble = 7;
        public static readonly int wdLineStyleTriple = 8;
        public static readonly int wdLineStyleThinThickSmallGap = 9;
        public static readonly int wdLineStyleThickThinSmallGap = 10;
        public static readonly int wdLineStyleThinThickThinSmallGap = 11;
        public static readonly int wdLineStyleThinThickMedGap = 12;
        public static readonly int wdLineStyleThickThinMedGap = 13;
        public static readonly int wdLineStyleThinThickThinMedGap = 14;
        public static readonly int wdLineStyleThinThickLargeGap = 15;
        public static readonly int wdLineStyleThickThinLargeGap = 16;
        public static readonly int wdLineStyleThinThickThinLargeGap = 17;
        public static readonly int wdLineStyleSingleWavy = 18;
        public static readonly int wdLineStyleDoubleWavy = 19;
        public static readonly int wdLineStyleDashDotStroked = 20;
        public static readonly int wdLineStyleEmboss3D = 21;
        public static readonly int wdLineStyleEngrave3D = 22;
        public static readonly int wdLineStyleOutset = 23;
        public static readonly int wdLineStyleInset = 24;
    }

    /// <summary>
    /// Only nine widths are named, and the values are not consecutive: 2, 4, 6, 8, 12, 18, 24, 36,
    /// 48. An int in between, such as 10, still converts but matches no field.
    /// </summary>
    public class WdLineWidth : IEquatable<WdLineWidth>
    {
        readonly int value;

        public static implicit operator int(WdLineWidth v) => v.value;

        public static implicit operator WdLineWidth(int v) => new WdLineWidth(v);

        public static bool operator ==(WdLineWidth x, WdLineWidth y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdLineWidth x, WdLineWidth y) =>  !(x == y);

        public virtual bool Equals(WdLineWidth other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdLineWidth;
            return other != null && Equals(other);
        }

        public override int GetHashCode() => value;

        WdLineWidth(int v) => value = v;

        /// <summary>
        /// Each value is eight times the figure in its name read with two decimals: 025 as 0.25
        /// gives 2, 150 as 1.50 gives 12, and 600 as 6.00 gives 48.
        /// </summary>
        public static readonly int wdLineWidth025pt = 2;
        public static readonly int wdLineWidth050pt = 4;
        public static readonly int wdLineWidth075pt = 6;
        public static readonly int wdLineWidth100pt = 8;
        public static readonly int wdLineWidth150pt = 12;
        public static readonly int wdLineWidth225pt = 18;
        public static readonly int wdLineWidth300pt = 24;
        public static readonly int wdLineWidth450pt = 36;
        public static readonly int wdLineWidth600pt = 48;
    }

    /// <summary>
    /// The named codes begin at 2, so 0 and 1 have no name in this type and a default int converted
    /// here matches nothing.
    /// </summary>
    public class WdBreakType : IEquatable<WdBreakType>
    {
        readonly int value;

        public static implicit operator int(WdBreakType v) => v.value;

        public static implicit operator WdBreakType(int v) => new WdBreakType(v);

        public static bool operator ==(WdBreakType x, WdBreakType y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdBreakType x, WdBreakType y) =>  !(x == y);

        public virtual bool Equals(WdBreakType other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdBreakType;
            return other != null && Equals(other);
        }

        public override int GetHashCode() => value;

        /// <summary>
        /// Reached only from the conversion above. An unnamed value such as 1 is stored exactly as
        /// given.
        /// </summary>
        WdBreakType(int v) => value = v;

        /// <summary>
        /// The values run without gaps from 2 to 11.
        /// </summary>
        public static readonly int wdSectionBreakNextPage = 2;
        public static readonly int wdSectionBreakContinuous = 3;
        public static readonly int wdSectionBreakEvenPage = 4;
        public static readonly int wdSectionBreakOddPage = 5;
        public static readonly int wdLineBreak = 6;
        public static readonly int wdPageBreak = 7;
        public static readonly int wdColumnBreak = 8;
        public static readonly int wdLineBreakClearLeft = 9;
        public static readonly int wdLineBreakClearRight = 10;
        public static readonly int wdTextWrappingBreak = 11;
    }

    /// <summary>
    /// Six codes, 0 to 5.
    /// </summary>
    public class WdTabLeader : IEquatable<WdTabLeader>
    {
        readonly int value;

        public static implicit operator int(WdTabLeader v) => v.value;

        public static implicit operator WdTabLeader(int v) => new WdTabLeader(v);

        public static bool operator ==(WdTabLeader x, WdTabLeader y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdTabLeader x, WdTabLeader y) =>  !(x == y);

        /// <summary>
        /// This method is virtual, but the only constructor is private, so only a class nested
        /// inside this one could derive and override it.
        /// </summary>
        public virtual bool Equals(WdTabLeader other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdTabLeader;
            return other != null && Equals(other);
        }

        public override int GetHashCode() => value;

        WdTabLeader(int v) => value = v;

        public static readonly int wdTabLeaderSpaces = 0;
        public static readonly int wdTabLeaderDots = 1;
        public static readonly int wdTabLeaderDashes = 2;
        public static readonly int wdTabLeaderLines = 3;
        public static readonly int wdTabLeaderHeavy = 4;
        public static readonly int wdTabLeaderMiddleDot = 5;
    }

    /// <summary>
    /// A separate type from WdTabLeader. The only link between the two goes through int:
    /// WdTabLeaderHID h = (int)leader first unwraps leader to its number and then wraps that number
    /// again.
    /// </summary>
    public class WdTabLeaderHID : IEquatable<WdTabLeaderHID>
    {
        readonly int value;

        /// <summary>
        /// Nothing assigns this field, so it keeps int's default of 0, the only named value this
        /// type offers. Numerically that is wdTabLeaderSpaces, yet instances of the two types never
        /// compare equal through Equals(object).
        /// </summary>
        public static readonly int emptyenum;

        public static implicit operator int(WdTabLeaderHID v) => v.value;

        public static implicit operator WdTabLeaderHID(int v) => new WdTabLeaderHID(v);

        public static bool operator ==(WdTabLeaderHID x, WdTabLeaderHID y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdTabLeaderHID x, WdTabLeaderHID y) =>  !(x == y);

        public virtual bool Equals(WdTabLeaderHID other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdTabLeaderHID;
            return other != null && Equals(other);
        }

        public override int GetHashCode() => value;

        WdTabLeaderHID(int v) => value = v;
    }

    /// <summary>
    /// Five codes, 0 to 4.
    /// </summary>
    public class WdMeasurementUnits : IEquatable<WdMeasurementUnits>
    {
        readonly int value;

        /// <summary>
        /// WdMeasurementUnits u = WdMeasurementUnits.wdPoints; int n = u; gives back 3 unchanged.
        /// </summary>
        public static implicit operator int(WdMeasurementUnits v) => v.value;

        public static implicit operator WdMeasurementUnits(int v) => new WdMeasurementUnits(v);

        public static bool operator ==(WdMeasurementUnits x, WdMeasurementUnits y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdMeasurementUnits x, WdMeasurementUnits y) =>  !(x == y);

        public virtual bool Equals(WdMeasurementUnits other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdMeasurementUnits;
            return other != null && Equals(other);
        }

        public override int GetHashCode() => value;

        WdMeasurementUnits(int v) => value = v;

        public static readonly int wdInches = 0;
        public static readonly int wdCentimeters = 1;
        public static readonly int wdMillimeters = 2;
        public static readonly int wdPoints = 3;
        public static readonly int wdPicas = 4;
    }

    /// <summary>
    /// Shares the int-wrapping pattern of WdMeasurementUnits, but it is a distinct type, and its
    /// Equals(object) rejects instances of that type.
    /// </summary>
    public class WdMeasurementUnitsHID : IEquatable<WdMeasurementUnitsHID>
    {
        readonly int value;

        /// <summary>
        /// Never assigned, so it holds 0, which matches wdInches in WdMeasurementUnits by number
        /// only.
        /// </summary>
        public static readonly int emptyenum;

        public static implicit operator int(WdMeasurementUnitsHID v) => v.value;

        public static implicit operator WdMeasurementUnitsHID(int v) => new WdMeasurementUnitsHID(v);

        public static bool operator ==(WdMeasurementUnitsHID x, WdMeasurementUnitsHID y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdMeasurementUnitsHID x, WdMeasurementUnitsHID y) =>  !(x == y);

        public virtual bool Equals(WdMeasurementUnitsHID other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdMeasurementUnitsHID;
            return other != null && Equals(other);
        }

        public override int GetHashCode() => value;

        WdMeasurementUnitsHID(int v) => value = v;
    }

    /// <summary>
    /// Three codes, 0 to 2.
    /// </summary>
    public class WdDropPosition : IEquatable<WdDropPosition>
    {
        readonly int value;

        public static implicit operator int(WdDropPosition v) => v.value;

        public static implicit operator WdDropPosition(int v) => new WdDropPosition(v);

        public static bool operator ==(WdDropPosition x, WdDropPosition y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdDropPosition x, WdDropPosition y) =>  !(x == y);

        /// <summary>
        /// Two instances built from wdDropMargin compare equal here as 2 against 2, even though
        /// they are separate objects.
        /// </summary>
        public virtual bool Equals(WdDropPosition other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdDropPosition;
            return other != null && Equals(other);
        }

        public override int GetHashCode() => value;

        WdDropPosition(int v) => value = v;

        public static readonly int wdDropNone = 0;
        public static readonly int wdDropNormal = 1;
        public static readonly int wdDropMargin = 2;
    }

    /// <summary>
    /// Three codes, 0 to 2.
    /// </summary>
    public class WdNumberingRule : IEquatable<WdNumberingRule>
    {
        readonly int value;

        public static implicit operator int(WdNumberingRule v) => v.value;

        public static implicit operator WdNumberingRule(int v) => new WdNumberingRule(v);

        public static bool operator ==(WdNumberingRule x, WdNumberingRule y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdNumberingRule x, WdNumberingRule y) =>  !(x == y);

        public virtual bool Equals(WdNumberingRule other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdNumberingRule;
            return other != null && Equals(other);
        }

        /// <summary>
        /// Equal values give equal hashes, which is what lets instances act as dictionary keys.
        /// </summary>
        public override int GetHashCode() => value;

        WdNumberingRule(int v) => value = v;

        public static readonly int wdRestartContinuous = 0;
        public static readonly int wdRestartSection = 1;
        public static readonly int wdRestartPage = 2;
    }

    /// <summary>
    /// Two codes, 0 and 1.
    /// </summary>
    public class WdFootnoteLocation : IEquatable<WdFootnoteLocation>
    {
        readonly int value;

        public static implicit operator int(WdFootnoteLocation v) => v.value;

        public static implicit operator WdFootnoteLocation(int v) => new WdFootnoteLocation(v);

        public static bool operator ==(WdFootnoteLocation x, WdFootnoteLocation y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdFootnoteLocation x, WdFootnoteLocation y) =>  !(x == y);

        public virtual bool Equals(WdFootnoteLocation other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdFootnoteLocation;
            return other != null && Equals(other);
        }

        public override int GetHashCode() => value;

        WdFootnoteLocation(int v) => value = v;

        public static readonly int wdBottomOfPage = 0;
        public static readonly int wdBeneathText = 1;
    }

    /// <summary>
    /// Uses the same numbers 0 and 1 as WdFootnoteLocation, but it is a separate type, so
    /// Equals(object) between the two is false.
    /// </summary>
    public class WdEndnoteLocation : IEquatable<WdEndnoteLocation>
    {
        readonly int value;

        public static implicit operator int(WdEndnoteLocation v) => v.value;

        public static implicit operator WdEndnoteLocation(int v) => new WdEndnoteLocation(v);

        public static bool operator ==(WdEndnoteLocation x, WdEndnoteLocation y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdEndnoteLocation x, WdEndnoteLocation y) =>  !(x == y);

        public virtual bool Equals(WdEndnoteLocation other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdEndnoteLocation;
            return other != null && Equals(other);
        }

        public override int GetHashCode() => value;

        WdEndnoteLocation(int v) => value = v;

        public static readonly int wdEndOfSection = 0;
        public static readonly int wdEndOfDocument = 1;
    }

    /// <summary>
    /// Three codes, 0 to 2.
    /// </summary>
    public class WdSortSeparator : IEquatable<WdSortSeparator>
    {
        readonly int value;

        public static implicit operator int(WdSortSeparator v) => v.value;

        public static implicit operator WdSortSeparator(int v) => new WdSortSeparator(v);

        public static bool operator ==(WdSortSeparator x, WdSortSeparator y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdSortSeparator x, WdSortSeparator y) =>  !(x == y);

        public virtual bool Equals(WdSortSeparator other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdSortSeparator;
            return other != null && Equals(other);
        }

        public override int GetHashCode() => value;

        WdSortSeparator(int v) => value = v;

        public static readonly int wdSortSeparateByTabs = 0;
        public static readonly int wdSortSeparateByCommas = 1;
        public static readonly int wdSortSeparateByDefaultTableSeparator = 2;
    }

    /// <summary>
    /// The tabs and commas options sit one higher here than in WdSortSeparator: tabs is 1 against
    /// 0, and commas is 2 against 1. So a number should not be carried from one of these types to
    /// the other.
    /// </summary>
    public class WdTableFieldSeparator : IEquatable<WdTableFieldSeparator>
    {
        readonly int value;

        public static implicit operator int(WdTableFieldSeparator v) => v.value;

        public static implicit operator WdTableFieldSeparator(int v) => new WdTableFieldSeparator(v);

        public static bool operator ==(WdTableFieldSeparator x, WdTableFieldSeparator y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdTableFieldSeparator x, WdTableFieldSeparator y) =>  !(x == y);

        public virtual bool Equals(WdTableFieldSeparator other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdTableFieldSeparator;
            return other != null && Equals(other);
        }

        public override int GetHashCode() => value;

        WdTableFieldSeparator(int v) => value = v;

        /// <summary>
        /// 0 here is the paragraphs option, while in WdSortSeparator 0 is the tabs option.
        /// </summary>
        public static readonly int wdSeparateByParagraphs = 0;
        public static readonly int wdSeparateByTabs = 1;
        public static readonly int wdSeparateByCommas = 2;
        public static readonly int wdSeparateByDefaultListSeparator = 3;
    }

    /// <summary>
    /// Seven codes, 0 to 6, with no gaps.
    /// </summary>
    public class WdSortFieldType : IEquatable<WdSortFieldType>
    {
        readonly int value;

        public static implicit operator int(WdSortFieldType v) => v.value;

        /// <summary>
        /// Any int is accepted, so 7, one past the last named member, converts without error.
        /// </summary>
        public static implicit operator WdSortFieldType(int v) => new WdSortFieldType(v);

        public static bool operator ==(WdSortFieldType x, WdSortFieldType y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdSortFieldType x, WdSortFieldType y) =>  !(x == y);

        public virtual bool Equals(WdSortFieldType other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdSortFieldType;
            return other != null && Equals(other);
        }

        public override int GetHashCode() => value;

        WdSortFieldType(int v) => value = v;

        public static readonly int wdSortFieldAlphanumeric = 0;
        public static readonly int wdSortFieldNumeric = 1;
        public static readonly int wdSortFieldDate = 2;
        public static readonly int wdSortFieldSyllable = 3;
        public static readonly int wdSortFieldJapanJIS = 4;
        public static readonly int wdSortFieldStroke = 5;
        public static readonly int wdSortFieldKoreaKS = 6;
    }

    /// <summary>
    /// Wraps an int the same way as WdSortFieldType, but it is a separate type with no direct
    /// conversion between the two.
    /// </summary>
    public class WdSortFieldTypeHID : IEquatable<WdSortFieldTypeHID>
    {
        readonly int value;

        /// <summary>
        /// Not assigned anywhere, so it stays at 0, which numerically is wdSortFieldAlphanumeric in
        /// WdSortFieldType.
        /// </summary>
        public static readonly int emptyenum;

        public static implicit operator int(WdSortFieldTypeHID v) => v.value;

        public static implicit operator WdSortFieldTypeHID(int v) => new WdSortFieldTypeHID(v);

        public static bool operator ==(WdSortFieldTypeHID x, WdSortFieldTypeHID y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null)) return false;
            return x.Equals(y);
        }

        public static bool operator !=(WdSortFieldTypeHID x, WdSortFieldTypeHID y) =>  !(x == y);

        public virtual bool Equals(WdSortFieldTypeHID other) => other != null && value.Equals(other.value);

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var other = obj as WdSortFieldTypeHID;
            return other != null && Equals(other);
        }

        public override int GetHashCode() => value;

        /// <summary>
        /// Private, like every constructor here, so instances come only from the implicit
        /// conversion from int.
        /// </summary>
        WdSortFieldTypeHID(int v) => value = v;
    }
}
