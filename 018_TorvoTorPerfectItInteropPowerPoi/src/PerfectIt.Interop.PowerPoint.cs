namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    
    
    /// <summary>
    ///Represents the values to indicate the source type for a publication. Used with the SourceType property of the PublishObject object.</summary>
    public class PpPublishSourceType : System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.PpPublishSourceType> {
        
        /// <summary>
        /// The one piece of state. It is readonly, so an instance never changes after conversion,
        /// and sharing it is harmless to equality and hashing.
        /// </summary>
        private readonly int value;
        
        /// <summary>
        /// A null wrapper throws NullReferenceException here, because v.value is read without a
        /// check. Test for null with (object)v == null before converting to int.
        /// </summary>
        public static implicit operator int(TorvoTor.PerfectIt.Interop.PowerPoint.PpPublishSourceType v) {
            return v.value;
        }
        
        /// <summary>
        /// Every int is accepted with no range check, so a number that matches none of the
        /// constants below still makes a usable wrapper. Each conversion allocates a new instance,
        /// so two wrappers made from 2 are equal by value but are never the same reference.
        /// </summary>
        public static implicit operator TorvoTor.PerfectIt.Interop.PowerPoint.PpPublishSourceType(int v) {
            return new TorvoTor.PerfectIt.Interop.PowerPoint.PpPublishSourceType(v);
        }
        
        public static bool operator ==(TorvoTor.PerfectIt.Interop.PowerPoint.PpPublishSourceType x, TorvoTor.PerfectIt.Interop.PowerPoint.PpPublishSourceType y) {
            // Casting y to object makes this a reference comparison, not a call back into this
            // operator, so it cannot recurse. It returns true when both sides are the same
            // instance or both are null.
            if ((x == ((object)(y)))) {
                return true;
            }
            // Reaching here means the two sides are not both null. A null x with a non-null y
            // gives false. The cast to object keeps this null test from re-entering the overloaded
            // operator.
            if (((object)(x)) == null) {
                return false;
            }
            // x is known non-null here, so x.Equals(y) cannot throw. A null y is handled inside
            // Equals and gives false.
            return x.Equals(y);
        }
        
        public static bool operator !=(TorvoTor.PerfectIt.Interop.PowerPoint.PpPublishSourceType x, TorvoTor.PerfectIt.Interop.PowerPoint.PpPublishSourceType y) {
            // Defined as the exact negation of ==, so null handling matches. Two nulls give false
            // and null against a value gives true.
            return !(x == y);
        }
        
        /// <summary>
        /// Equality rests only on the wrapped number, which keeps it consistent with GetHashCode. A
        /// null argument gives false and does not throw.
        /// </summary>
        public virtual bool Equals(TorvoTor.PerfectIt.Interop.PowerPoint.PpPublishSourceType other) {
            if (((object)(other)) != null) {
                return this.value.Equals(other.value);
            }
            return false;
        }
        
        /// <summary>
        /// Accepts only this wrapper type or a type derived from it. A boxed int such as 1 compares
        /// false here even when the wrapped value is 1, because "as" does not apply the implicit
        /// conversion.
        /// </summary>
        public override bool Equals(object obj) {
            if ((obj != null)) {
                TorvoTor.PerfectIt.Interop.PowerPoint.PpPublishSourceType other = obj as TorvoTor.PerfectIt.Interop.PowerPoint.PpPublishSourceType;
                if (((object)(other)) != null) {
                    return this.Equals(other);
                }
            }
            return false;
        }
        
        /// <summary>
        /// The hash is the wrapped number itself, so equal values always hash alike and the type
        /// works as a dictionary key. For example, a wrapper of 3 hashes to 3.
        /// </summary>
        public override int GetHashCode() {
            return this.value;
        }
        
        /// <summary>
        /// Private, so the implicit conversion from int is the only way to create an instance.
        /// </summary>
        private PpPublishSourceType(int v) {
            this.value = v;
        }
        
        /// <summary>
        /// These are static readonly int fields, not const and not wrappers. They cannot be used as
        /// switch case labels, and they become wrappers only through the implicit conversion.
        /// </summary>
        public static readonly int ppPublishAll = 1;
        
        public static readonly int ppPublishSlideRange = 2;
        
        public static readonly int ppPublishNamedSlideShow = 3;
    }
    
    /// <summary>
    ///Represents the types of bullets for a paragraph. May be one of the following: Constant, Value, Description, ppBulletMixed, -2, Bullet formatting is mixed., ppBulletNone, 0, The paragraph has no bullet., ppBulletUnnumbered, 1, The paragraph has an unnumbered bullet., ppBulletNumbered, 2, The paragraph has a numbered bullet., ppBulletPicture, 3, The paragraph has a picture bullet.</summary>
    public class PpBulletType : System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.PpBulletType> {
        
        private readonly int value;
        
        /// <summary>
        /// A null wrapper throws here when it is converted to int.
        /// </summary>
        public static implicit operator int(TorvoTor.PerfectIt.Interop.PowerPoint.PpBulletType v) {
            return v.value;
        }
        
        /// <summary>
        /// There is no range check, so numbers outside -2 to 3 are kept as they are.
        /// </summary>
        public static implicit operator TorvoTor.PerfectIt.Interop.PowerPoint.PpBulletType(int v) {
            return new TorvoTor.PerfectIt.Interop.PowerPoint.PpBulletType(v);
        }
        
        public static bool operator ==(TorvoTor.PerfectIt.Interop.PowerPoint.PpBulletType x, TorvoTor.PerfectIt.Interop.PowerPoint.PpBulletType y) {
            // The cast to object gives reference equality here, which stops this operator from
            // calling itself. Both null, or the same instance, gives true.
            if ((x == ((object)(y)))) {
                return true;
            }
            // Only x can be null at this point. The object cast avoids recursion.
            if (((object)(x)) == null) {
                return false;
            }
            return x.Equals(y);
        }
        
        public static bool operator !=(TorvoTor.PerfectIt.Interop.PowerPoint.PpBulletType x, TorvoTor.PerfectIt.Interop.PowerPoint.PpBulletType y) {
            return !(x == y);
        }
        
        public virtual bool Equals(TorvoTor.PerfectIt.Interop.PowerPoint.PpBulletType other) {
            if (((object)(other)) != null) {
                // Compares only the numbers. For example, wrappers made separately from 2 are
                // equal.
                return this.value.Equals(other.value);
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            if ((obj != null)) {
                TorvoTor.PerfectIt.Interop.PowerPoint.PpBulletType other = obj as TorvoTor.PerfectIt.Interop.PowerPoint.PpBulletType;
                if (((object)(other)) != null) {
                    return this.Equals(other);
                }
            }
            return false;
        }
        
        public override int GetHashCode() {
            // The hash equals the value. Negative values such as -2 hash to -2.
            return this.value;
        }
        
        private PpBulletType(int v) {
            this.value = v;
        }
        
        /// <summary>
        /// A negative value, returned when paragraphs in a range disagree. Code that treats the
        /// wrapped number as an index or a count must allow for it.
        /// </summary>
        public static readonly int ppBulletMixed = -2;
        
        /// <summary>
        /// Zero is a real member, meaning no bullet, and not an unset marker.
        /// </summary>
        public static readonly int ppBulletNone = 0;
        
        public static readonly int ppBulletUnnumbered = 1;
        
        public static readonly int ppBulletNumbered = 2;
        
        public static readonly int ppBulletPicture = 3;
    }
    
    /// <summary>
    ///Represents the types of numbered bullets for a paragraph. May be one of the following: Constant, Value, Description, ppBulletStyleMixed, -2, Mixed numbered bullet style, ppBulletAlphaLCPeriod, 0, : Lowercase alphabetic, ppBulletAlphaUCPeriod, 1, : Uppercase alphabetic, ppBulletArabicParenRight, 2, : Arabic, ppBulletArabicPeriod, 3, : Arabic with period, ppBulletRomanLCParenBoth, 4, : Lowercase Roman with parentheses, ppBulletRomanLCParenRight, 5, : Lowercase Roman with trailing parenthesis, ppBulletRomanLCPeriod, 6, : Lowercase Roman with period, ppBulletRomanUCPeriod, 7, : Uppercase Roman with period, ppBulletAlphaLCParenBoth, 8, : Lowercase alphabetic with parentheses, ppBulletAlphaLCParenRight, 9, : Lowercase alphabetic with trailing parenthesis, ppBulletAlphaUCParenBoth, 10, : Uppercase alphabetic with parentheses, ppBulletAlphaUCParenRight, 11, : Uppercase alphabetic with trailing parenthesis, ppBulletArabicParenBoth, 12, : Arabic with parentheses, ppBulletArabicPlain, 13, : Arabic with no punctuation, ppBulletRomanUCParenBoth, 14, : Uppercase Roman with parentheses, ppBulletRomanUCParenRight, 15, : Uppercase Roman with trailing parenthesis, ppBulletSimpChinPlain, 16, : Simplified Chinese no punctuation, ppBulletSimpChinPeriod, 17, : Simplified Chinese with period, ppBulletCircleNumDBPlain, 18, : Double-byte circle numbers, no punctuation, ppBulletCircleNumWDWhitePlain, 19, : Wingdings white circled numbers, no punctuation, ppBulletCircleNumWDBlackPlain, 20, : Wingdings black circled numbers, no punctuation, ppBulletTradChinPlain, 21, : Traditional Chinese, no punctuation, ppBulletTradChinPeriod, 22, : Traditional Chinese with period, ppBulletArabicAlphaDash, 23, : Arabic alphabet with em dash, ppBulletArabicAbjadDash, 24, : Arabic Abjad with em dash, ppBulletHebrewAlphaDash, 25, : Hebrew alphabet with em dash, ppBulletKanjiKoreanPlain, 26, : Kanji-based Korean numbering with no punctuation, ppBulletKanjiKoreanPeriod, 27, : Kanji-based Korean numbering with period, ppBulletArabicDBPlain, 28, : Double-byte Arabic, no punctuation, ppBulletArabicDBPeriod, 29, : Double-byte Arabic with period, ppBulletThaiAlphaPeriod, 30, : Thai letter with period, ppBulletThaiAlphaParenRight, 31, : Thai letter with trailing parenthesis, ppBulletThaiAlphaParenBoth, 32, : Thai letter with parentheses, ppBulletThaiNumPeriod, 33, : Thai number with period, ppBulletThaiNumParenRight, 34, : Thai number with trailing parenthesis, ppBulletThaiNumParenBoth, 35, : Thai number with parentheses, ppBulletHindiAlphaPeriod, 36, : Hindi Alphabet with Period, ppBulletHindiNumPeriod, 37, : Hindi Numbers with Period, ppBulletKanjiSimpChinDBPeriod, 38, : Kanji followed by Double-byte Simplified Chinese numerals with period, ppBulletHindiNumParenRight, 39, : Hindi numbers with trailing parenthesis, ppBulletHindiAlpha1Period, 40, : Hindi alphabet (type-1) with period.</summary>
    public class PpNumberedBulletStyle : System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.PpNumberedBulletStyle> {
        
        private readonly int value;
        
        /// <summary>
        /// A null wrapper throws when it is converted to int.
        /// </summary>
        public static implicit operator int(TorvoTor.PerfectIt.Interop.PowerPoint.PpNumberedBulletStyle v) {
            return v.value;
        }
        
        /// <summary>
        /// Any int is accepted. The constants below run from -2 and then 0 to 40 with no gaps, but
        /// nothing enforces that range.
        /// </summary>
        public static implicit operator TorvoTor.PerfectIt.Interop.PowerPoint.PpNumberedBulletStyle(int v) {
            return new TorvoTor.PerfectIt.Interop.PowerPoint.PpNumberedBulletStyle(v);
        }
        
        public static bool operator ==(TorvoTor.PerfectIt.Interop.PowerPoint.PpNumberedBulletStyle x, TorvoTor.PerfectIt.Interop.PowerPoint.PpNumberedBulletStyle y) {
            // Reference comparison through the object cast. This keeps the operator from recursing
            // and makes two nulls equal.
            if ((x == ((object)(y)))) {
                return true;
            }
            // The object cast keeps this null test out of the overloaded operator.
            if (((object)(x)) == null) {
                return false;
            }
            return x.Equals(y);
        }
        
        public static bool operator !=(TorvoTor.PerfectIt.Interop.PowerPoint.PpNumberedBulletStyle x, TorvoTor.PerfectIt.Interop.PowerPoint.PpNumberedBulletStyle y) {
            return !(x == y);
        }
        
        public virtual bool Equals(TorvoTor.PerfectIt.Interop.PowerPoint.PpNumberedBulletStyle other) {
            if (((object)(other)) != null) {
                // Equality is by the wrapped number only.
                return this.value.Equals(other.value);
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            if ((obj != null)) {
                TorvoTor.PerfectIt.Interop.PowerPoint.PpNumberedBulletStyle other = obj as TorvoTor.PerfectIt.Interop.PowerPoint.PpNumberedBulletStyle;
                if (((object)(other)) != null) {
                    return this.Equals(other);
                }
            }
            return false;
        }
        
        public override int GetHashCode() {
            // The hash is the value itself, which is consistent with Equals.
            return this.value;
        }
        
        private PpNumberedBulletStyle(int v) {
            this.value = v;
        }
        
        /// <summary>
        /// Negative, for a mixed style across paragraphs. -1 is not defined in this type.
        /// </summary>
        public static readonly int ppBulletStyleMixed = -2;
        
        /// <summary>
        /// Zero is a real style here, not "none", so a default int of 0 reads as this style.
        /// </summary>
        public static readonly int ppBulletAlphaLCPeriod = 0;
        
        public static readonly int ppBulletAlphaUCPeriod = 1;
        
        public static readonly int ppBulletArabicParenRight = 2;
        
        public static readonly int ppBulletArabicPeriod = 3;
        
        public static readonly int ppBulletRomanLCParenBoth = 4;
        
        public static readonly int ppBulletRomanLCParenRight = 5;
        
        public static readonly int ppBulletRomanLCPeriod = 6;
        
        public static readonly int ppBulletRomanUCPeriod = 7;
        
        public static readonly int ppBulletAlphaLCParenBoth = 8;
        
        public static readonly int ppBulletAlphaLCParenRight = 9;
        
        public static readonly int ppBulletAlphaUCParenBoth = 10;
        
        public static readonly int ppBulletAlphaUCParenRight = 11;
        
        public static readonly int ppBulletArabicParenBoth = 12;
        
        public static readonly int ppBulletArabicPlain = 13;
        
        public static readonly int ppBulletRomanUCParenBoth = 14;
        
        public static readonly int ppBulletRomanUCParenRight = 15;
        
        public static readonly int ppBulletSimpChinPlain = 16;
        
        public static readonly int ppBulletSimpChinPeriod = 17;
        
        public static readonly int ppBulletCircleNumDBPlain = 18;
        
        public static readonly int ppBulletCircleNumWDWhitePlain = 19;
        
        public static readonly int ppBulletCircleNumWDBlackPlain = 20;
        
        public static readonly int ppBulletTradChinPlain = 21;
        
        public static readonly int ppBulletTradChinPeriod = 22;
        
        public static readonly int ppBulletArabicAlphaDash = 23;
        
        public static readonly int ppBulletArabicAbjadDash = 24;
        
        public static readonly int ppBulletHebrewAlphaDash = 25;
        
        public static readonly int ppBulletKanjiKoreanPlain = 26;
        
        public static readonly int ppBulletKanjiKoreanPeriod = 27;
        
        public static readonly int ppBulletArabicDBPlain = 28;
        
        public static readonly int ppBulletArabicDBPeriod = 29;
        
        public static readonly int ppBulletThaiAlphaPeriod = 30;
        
        public static readonly int ppBulletThaiAlphaParenRight = 31;
        
        public static readonly int ppBulletThaiAlphaParenBoth = 32;
        
        public static readonly int ppBulletThaiNumPeriod = 33;
        
        public static readonly int ppBulletThaiNumParenRight = 34;
        
        public static readonly int ppBulletThaiNumParenBoth = 35;
        
        public static readonly int ppBulletHindiAlphaPeriod = 36;
        
        public static readonly int ppBulletHindiNumPeriod = 37;
        
        public static readonly int ppBulletKanjiSimpChinDBPeriod = 38;
        
        public static readonly int ppBulletHindiNumParenRight = 39;
        
        public static readonly int ppBulletHindiAlpha1Period = 40;
    }
    
    /// <summary>
    ///Represents the types of formats that can be saved. May be one of the following: Constant, Value, ppShapeFormatGIF, 0, Graphics Interchange Format (GIF), ppShapeFormatJPG, 1, Joint Photographic Experts Group (JPG), ppShapeFormatPNG, 2, Portable Network Graphics (PNG), ppShapeFormatBMP, 3, Windows Bitmap (BMP), ppShapeFormatWMF, 4, Windows metafile format (WMF), ppShapeFormatEMF, 5, Windows enhanced metafile format (EMF).</summary>
    public class PpShapeFormat : System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.PpShapeFormat> {
        
        private readonly int value;
        
        /// <summary>
        /// A null wrapper throws here.
        /// </summary>
        public static implicit operator int(TorvoTor.PerfectIt.Interop.PowerPoint.PpShapeFormat v) {
            return v.value;
        }
        
        /// <summary>
        /// There is no check against the six formats below, so any int passes.
        /// </summary>
        public static implicit operator TorvoTor.PerfectIt.Interop.PowerPoint.PpShapeFormat(int v) {
            return new TorvoTor.PerfectIt.Interop.PowerPoint.PpShapeFormat(v);
        }
        
        public static bool operator ==(TorvoTor.PerfectIt.Interop.PowerPoint.PpShapeFormat x, TorvoTor.PerfectIt.Interop.PowerPoint.PpShapeFormat y) {
            // Reference comparison through the object cast, so there is no recursion. Both null
            // gives true.
            if ((x == ((object)(y)))) {
                return true;
            }
            // The object cast avoids calling the overloaded operator.
            if (((object)(x)) == null) {
                return false;
            }
            return x.Equals(y);
        }
        
        public static bool operator !=(TorvoTor.PerfectIt.Interop.PowerPoint.PpShapeFormat x, TorvoTor.PerfectIt.Interop.PowerPoint.PpShapeFormat y) {
            return !(x == y);
        }
        
        public virtual bool Equals(TorvoTor.PerfectIt.Interop.PowerPoint.PpShapeFormat other) {
            if (((object)(other)) != null) {
                // Compares only the wrapped numbers.
                return this.value.Equals(other.value);
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            if ((obj != null)) {
                TorvoTor.PerfectIt.Interop.PowerPoint.PpShapeFormat other = obj as TorvoTor.PerfectIt.Interop.PowerPoint.PpShapeFormat;
                if (((object)(other)) != null) {
                    return this.Equals(other);
                }
            }
            return false;
        }
        
        public override int GetHashCode() {
            // The hash is the value.
            return this.value;
        }
        
        private PpShapeFormat(int v) {
            this.value = v;
        }
        
        /// <summary>
        /// Zero is a real format, so an unset int of 0 selects this first format.
        /// </summary>
        public static readonly int ppShapeFormatGIF = 0;
        
        public static readonly int ppShapeFormatJPG = 1;
        
        public static readonly int ppShapeFormatPNG = 2;
        
        public static readonly int ppShapeFormatBMP = 3;
        
        public static readonly int ppShapeFormatWMF = 4;
        
        public static readonly int ppShapeFormatEMF = 5;
    }
    
    /// <summary>
    /// Same value-wrapper pattern as the types above. It converts implicitly to and from int and
    /// compares by the wrapped number.
    /// </summary>
    public class PpExportMode : System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.PpExportMode> {
        
        private readonly int value;
        
        /// <summary>
        /// A null wrapper throws here.
        /// </summary>
        public static implicit operator int(TorvoTor.PerfectIt.Interop.PowerPoint.PpExportMode v) {
            return v.value;
        }
        
        /// <summary>
        /// Any int is accepted, including 0, which matches none of the constants below.
        /// </summary>
        public static implicit operator TorvoTor.PerfectIt.Interop.PowerPoint.PpExportMode(int v) {
            return new TorvoTor.PerfectIt.Interop.PowerPoint.PpExportMode(v);
        }
        
        public static bool operator ==(TorvoTor.PerfectIt.Interop.PowerPoint.PpExportMode x, TorvoTor.PerfectIt.Interop.PowerPoint.PpExportMode y) {
            // Reference comparison via the object cast. This keeps the operator from recursing.
            if ((x == ((object)(y)))) {
                return true;
            }
            // The object cast keeps this null test out of the overloaded operator.
            if (((object)(x)) == null) {
                return false;
            }
            return x.Equals(y);
        }
        
        public static bool operator !=(TorvoTor.PerfectIt.Interop.PowerPoint.PpExportMode x, TorvoTor.PerfectIt.Interop.PowerPoint.PpExportMode y) {
            return !(x == y);
        }
        
        public virtual bool Equals(TorvoTor.PerfectIt.Interop.PowerPoint.PpExportMode other) {
            if (((object)(other)) != null) {
                // Compares only the wrapped numbers.
                return this.value.Equals(other.value);
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            if ((obj != null)) {
                TorvoTor.PerfectIt.Interop.PowerPoint.PpExportMode other = obj as TorvoTor.PerfectIt.Interop.PowerPoint.PpExportMode;
                if (((object)(other)) != null) {
                    return this.Equals(other);
                }
            }
            return false;
        }
        
        public override int GetHashCode() {
            // The hash is the value.
            return this.value;
        }
        
        private PpExportMode(int v) {
            this.value = v;
        }
        
        /// <summary>
        /// Values start at 1. A wrapper holding 0 equals none of these constants.
        /// </summary>
        public static readonly int ppRelativeToSlide = 1;
        
        public static readonly int ppClipRelativeToSlide = 2;
        
        public static readonly int ppScaleToFit = 3;
        
        public static readonly int ppScaleXY = 4;
    }
    
    /// <summary>
    ///Represents the structure of pasted data on the clipboard. May be one of the following constants. Constant, Value, Description, ppPasteDefault, 0, Default clipboard data, ppPasteBitmap, 1, Bitmap, ppPasteEnhancedMetafile, 2, Enhanced metafile, ppPasteMetafilePicture, 3, Metafile picture (Windows only), ppPasteGIF, 4, GIF graphics, ppPasteJPG, 5, Joint Photographic Experts Group (JPEG) graphics, ppPastePNG, 6, Portable Network Graphics (PNG) graphics, ppPasteText, 7, Plain text, ppPasteHTML, 8, HTML code, ppPasteRTF, 9, Rich Text Format (RTF) data, ppPasteOLEObject, 10, Object linking and embedding (OLE) object, ppPasteShape, 11, Shape format.</summary>
    public class PpPasteDataType : System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.PpPasteDataType> {
        
        private readonly int value;
        
        /// <summary>
        /// A null wrapper throws here.
        /// </summary>
        public static implicit operator int(TorvoTor.PerfectIt.Interop.PowerPoint.PpPasteDataType v) {
            return v.value;
        }
        
        /// <summary>
        /// There is no range check against 0 to 11.
        /// </summary>
        public static implicit operator TorvoTor.PerfectIt.Interop.PowerPoint.PpPasteDataType(int v) {
            return new TorvoTor.PerfectIt.Interop.PowerPoint.PpPasteDataType(v);
        }
        
        public static bool operator ==(TorvoTor.PerfectIt.Interop.PowerPoint.PpPasteDataType x, TorvoTor.PerfectIt.Interop.PowerPoint.PpPasteDataType y) {
            // Reference comparison via the object cast, so the operator does not recurse.
            if ((x == ((object)(y)))) {
                return true;
            }
            // The object cast avoids calling the overloaded operator.
            if (((object)(x)) == null) {
                return false;
            }
            return x.Equals(y);
        }
        
        public static bool operator !=(TorvoTor.PerfectIt.Interop.PowerPoint.PpPasteDataType x, TorvoTor.PerfectIt.Interop.PowerPoint.PpPasteDataType y) {
            return !(x == y);
        }
        
        public virtual bool Equals(TorvoTor.PerfectIt.Interop.PowerPoint.PpPasteDataType other) {
            if (((object)(other)) != null) {
                // Compares only the wrapped numbers.
                return this.value.Equals(other.value);
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            if ((obj != null)) {
                TorvoTor.PerfectIt.Interop.PowerPoint.PpPasteDataType other = obj as TorvoTor.PerfectIt.Interop.PowerPoint.PpPasteDataType;
                if (((object)(other)) != null) {
                    return this.Equals(other);
                }
            }
            return false;
        }
        
        public override int GetHashCode() {
            // The hash is the value.
            return this.value;
        }
        
        private PpPasteDataType(int v) {
            this.value = v;
        }
        
        /// <summary>
        /// Zero is a real member, the default data, and not an error value.
        /// </summary>
        public static readonly int ppPasteDefault = 0;
        
        public static readonly int ppPasteBitmap = 1;
        
        public static readonly int ppPasteEnhancedMetafile = 2;
        
        public static readonly int ppPasteMetafilePicture = 3;
        
        public static readonly int ppPasteGIF = 4;
        
        public static readonly int ppPasteJPG = 5;
        
        public static readonly int ppPastePNG = 6;
        
        public static readonly int ppPasteText = 7;
        
        public static readonly int ppPasteHTML = 8;
        
        public static readonly int ppPasteRTF = 9;
        
        public static readonly int ppPasteOLEObject = 10;
        
        public static readonly int ppPasteShape = 11;
    }
    
    /// <summary>
    ///Represents the effects that can be used to animate shapes. May be one of the following: Constant, Value, Description, msoAnimEffectCustom, 0, : Custom, msoAnimEffectAppear, 1, : Appear, msoAnimEffectFly, 2, : Fly, msoAnimEffectBlinds, 3, : Blinds, msoAnimEffectBox, 4, : Box, msoAnimEffectCheckerboard, 5, : Checkerboard, msoAnimEffectCircle, 6, : Circle, msoAnimEffectCrawl, 7, : Crawl, msoAnimEffectDiamond, 8, : Diamond, msoAnimEffectDissolve, 9, : Dissolve, msoAnimEffectFade, 10, : Fade, msoAnimEffectFlashOnce, 11, : Flash Once, msoAnimEffectPeek, 12, : Peek, msoAnimEffectPlus, 13, : Plus, msoAnimEffectRandomBars, 14, : Random Bars, msoAnimEffectSpiral, 15, : Spiral, msoAnimEffectSplit, 16, : Split, msoAnimEffectStretch, 17, : Stretch, msoAnimEffectStrips, 18, : Strips, msoAnimEffectSwivel, 19, : Swivel, msoAnimEffectWedge, 20, : Wedge, msoAnimEffectWheel, 21, : Wheel, msoAnimEffectWipe, 22, : Wipe, msoAnimEffectZoom, 23, : Zoom, msoAnimEffectRandomEffects, 24, : Random Effects, msoAnimEffectBoomerang, 25, : Boomerang, msoAnimEffectBounce, 26, : Bounce, msoAnimEffectColorReveal, 27, : Color Reveal, msoAnimEffectCredits, 28, : Credits, msoAnimEffectEaseIn, 29, : Ease In, msoAnimEffectFloat, 30, : Float, msoAnimEffectGrowAndTurn, 31, : Grow and Turn, msoAnimEffectLightSpeed, 32, : Light Speed, msoAnimEffectPinwheel, 33, : Pinwheel, msoAnimEffectRiseUp, 34, : Rise Up, msoAnimEffectSwish, 35, : Swish, msoAnimEffectThinLine, 36, : Thin Line, msoAnimEffectUnfold, 37, : Unfold, msoAnimEffectWhip, 38, : Whip, msoAnimEffectAscend, 39, : Ascend, msoAnimEffectCenterRevolve, 40, : Center Revolve, msoAnimEffectFadedSwivel, 41, : Faded Swivel, msoAnimEffectDescend, 42, : Descend, msoAnimEffectSling, 43, : Sling, msoAnimEffectSpinner, 44, : Spinner, msoAnimEffectStretchy, 45, : Stretchy, msoAnimEffectZip, 46, : Zip, msoAnimEffectArcUp, 47, : Arc Up, msoAnimEffectFadedZoom, 48, : Faded Zoom, msoAnimEffectGlide, 49, : Glide, msoAnimEffectExpand, 50, : Expand, msoAnimEffectFlip, 51, : Flip, msoAnimEffectShimmer, 52, : Shimmer, msoAnimEffectFold, 53, : Fold, msoAnimEffectChangeFillColor, 54, : Change Fill Color, msoAnimEffectChangeFont, 55, : Change Font, msoAnimEffectChangeFontColor, 56, : Change Font Color, msoAnimEffectChangeFontSize, 57, : Change Font Size, msoAnimEffectChangeFontStyle, 58, : Change Font Style, msoAnimEffectGrowShrink, 59, : Grow/Shrink, msoAnimEffectChangeLineColor, 60, : Change Line Color, msoAnimEffectSpin, 61, : Spin, msoAnimEffectTransparency, 62, : Transparency, msoAnimEffectBoldFlash, 63, : Bold Flash, msoAnimEffectBlast, 64, : Blast, msoAnimEffectBoldReveal, 65, : Bold Reveal, msoAnimEffectBrushOnColor, 66, : Brush on Color, msoAnimEffectBrushOnUnderline, 67, : Brush on Underline, msoAnimEffectColorBlend, 68, : Color Blend, msoAnimEffectColorWave, 69, : Color Wave, msoAnimEffectComplementaryColor, 70, : Complementary Color, msoAnimEffectComplementaryColor2, 71, : Complementary Color 2, msoAnimEffectContrastingColor, 72, : Contrasting Color, msoAnimEffectDarken, 73, : Darken, msoAnimEffectDesaturate, 74, : Desaturate, msoAnimEffectFlashBulb, 75, : Flash Bulb, msoAnimEffectFlicker, 76, : Flicker, msoAnimEffectGrowWithColor, 77, : Grow With Color, msoAnimEffectLighten, 78, : Lighten, msoAnimEffectStyleEmphasis, 79, : Style Emphasis, msoAnimEffectTeeter, 80, : Teeter, msoAnimEffectVerticalGrow, 81, : Vertical Grow, msoAnimEffectWave, 82, : Wave, msoAnimEffectMediaPlay, 83, : Media Play, msoAnimEffectMediaPause, 84, : Media Pause, msoAnimEffectMediaStop, 85, : Media Stop, msoAnimEffectPathCircle, 86, : Circle, msoAnimEffectPathRightTriangle, 87, : Right Triangle, msoAnimEffectPathDiamond, 88, : Diamond, msoAnimEffectPathHexagon, 89, : Hexagon, msoAnimEffectPath5PointStar, 90, : 5-Point Star, msoAnimEffectPathCrescentMoon, 91, : Crescent Moon, msoAnimEffectPathSquare, 92, : Square, msoAnimEffectPathTrapezoid, 93, : Trapezoid, msoAnimEffectPathHeart, 94, : Heart, msoAnimEffectPathOctagon, 95, : Octagon, msoAnimEffectPath6PointStar, 96, : 6-Point Star, msoAnimEffectPathFootball, 97, : Football, msoAnimEffectPathEqualTriangle, 98, : Equal Triangle, msoAnimEffectPathParallelogram, 99, : Parallelogram, msoAnimEffectPathPentagon, 100, : Pentagon, msoAnimEffectPath4PointStar, 101, : 4-Point Star, msoAnimEffectPath8PointStar, 102, : 8-Point Star, msoAnimEffectPathTeardrop, 103, : Teardrop, msoAnimEffectPathPointyStar, 104, : Pointy Star, msoAnimEffectPathCurvedSquare, 105, : Curved Square, msoAnimEffectPathCurvedX, 106, : Curved X, msoAnimEffectPathVerticalFigure8, 107, : Vertical Figure 8, msoAnimEffectPathCurvyStar, 108, : Curvy Star, msoAnimEffectPathLoopdeLoop, 109, : Loop de Loop, msoAnimEffectPathBuzzsaw, 110, : Buzzsaw, msoAnimEffectPathHorizontalFigure8, 111, : Horizontal Figure 8, msoAnimEffectPathPeanut, 112, : Peanut, msoAnimEffectPathFigure8Four, 113, : Figure 8 Four, msoAnimEffectPathNeutron, 114, : Neutron, msoAnimEffectPathSwoosh, 115, : Swoosh, msoAnimEffectPathBean, 116, : Bean, msoAnimEffectPathPlus, 117, : Plus, msoAnimEffectPathInvertedTriangle, 118, : Inverted Triangle, msoAnimEffectPathInvertedSquare, 119, : Inverted Square, msoAnimEffectPathLeft, 120, : Left, msoAnimEffectPathTurnRight, 121, : Turn Right, msoAnimEffectPathArcDown, 122, : Arc Down, msoAnimEffectPathZigzag, 123, : Zigzag, msoAnimEffectPathSCurve2, 124, : S Curve 2, msoAnimEffectPathSineWave, 125, : Sine Wave, msoAnimEffectPathBounceLeft, 126, : Bounce Left, msoAnimEffectPathDown, 127, : Down, msoAnimEffectPathTurnUp, 128, : Turn Up, msoAnimEffectPathArcUp, 129, : Arc Up, msoAnimEffectPathHeartbeat, 130, : Heartbeat, msoAnimEffectPathSpiralRight, 131, : Spiral Right, msoAnimEffectPathWave, 132, : Wave, msoAnimEffectPathCurvyLeft, 133, : Curvy Left, msoAnimEffectPathDiagonalDownRight, 134, : Diagonal Down Right, msoAnimEffectPathTurnDown, 135, : Turn Down, msoAnimEffectPathArcLeft, 136, : Arc Left, msoAnimEffectPathFunnel, 137, : Funnel, msoAnimEffectPathSpring, 138, : Spring, msoAnimEffectPathBounceRight, 139, : Bounce Right, msoAnimEffectPathSpiralLeft, 140, : Spiral Left, msoAnimEffectPathDiagonalUpRight, 141, : Diagonal Up Right, msoAnimEffectPathTurnUpRight, 142, : Turn Up Right, msoAnimEffectPathArcRight, 143, : Arc Right, msoAnimEffectPathSCurve1, 144, : S Curve 1, msoAnimEffectPathDecayingWave, 145, : Decaying Wave, msoAnimEffectPathCurvyRight, 146, : Curvy Right, msoAnimEffectPathStairsDown, 147, : Stairs Down, msoAnimEffectPathUp, 148, : Up, msoAnimEffectPathRight, 149, : Right, msoAnimEffectMediaPlayFromBookmark, 150, : Play Media from Bookmark.</summary>
    public class MsoAnimEffect : System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffect> {
        
        private readonly int value;
        
        /// <summary>
        /// A null wrapper throws here.
        /// </summary>
        public static implicit operator int(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffect v) {
            return v.value;
        }
        
        /// <summary>
        /// Any int is accepted. The constants run from 0 to 150 without gaps, but nothing enforces
        /// that.
        /// </summary>
        public static implicit operator TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffect(int v) {
            return new TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffect(v);
        }
        
        public static bool operator ==(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffect x, TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffect y) {
            // Reference comparison via the object cast, so the operator does not recurse.
            if ((x == ((object)(y)))) {
                return true;
            }
            // The object cast keeps this null test out of the overloaded operator.
            if (((object)(x)) == null) {
                return false;
            }
            return x.Equals(y);
        }
        
        public static bool operator !=(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffect x, TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffect y) {
            return !(x == y);
        }
        
        public virtual bool Equals(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffect other) {
            if (((object)(other)) != null) {
                // Compares only the wrapped numbers.
                return this.value.Equals(other.value);
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            if ((obj != null)) {
                TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffect other = obj as TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffect;
                if (((object)(other)) != null) {
                    return this.Equals(other);
                }
            }
            return false;
        }
        
        public override int GetHashCode() {
            // The hash is the value.
            return this.value;
        }
        
        private MsoAnimEffect(int v) {
            this.value = v;
        }
        
        /// <summary>
        /// Zero is a real effect, so a default int of 0 selects it.
        /// </summary>
        public static readonly int msoAnimEffectCustom = 0;
        
        public static readonly int msoAnimEffectAppear = 1;
        
        public static readonly int msoAnimEffectFly = 2;
        
        public static readonly int msoAnimEffectBlinds = 3;
        
        public static readonly int msoAnimEffectBox = 4;
        
        public static readonly int msoAnimEffectCheckerboard = 5;
        
        public static readonly int msoAnimEffectCircle = 6;
        
        public static readonly int msoAnimEffectCrawl = 7;
        
        public static readonly int msoAnimEffectDiamond = 8;
        
        public static readonly int msoAnimEffectDissolve = 9;
        
        public static readonly int msoAnimEffectFade = 10;
        
        public static readonly int msoAnimEffectFlashOnce = 11;
        
        public static readonly int msoAnimEffectPeek = 12;
        
        public static readonly int msoAnimEffectPlus = 13;
        
        public static readonly int msoAnimEffectRandomBars = 14;
        
        public static readonly int msoAnimEffectSpiral = 15;
        
        public static readonly int msoAnimEffectSplit = 16;
        
        public static readonly int msoAnimEffectStretch = 17;
        
        public static readonly int msoAnimEffectStrips = 18;
        
        public static readonly int msoAnimEffectSwivel = 19;
        
        public static readonly int msoAnimEffectWedge = 20;
        
        public static readonly int msoAnimEffectWheel = 21;
        
        public static readonly int msoAnimEffectWipe = 22;
        
        public static readonly int msoAnimEffectZoom = 23;
        
        public static readonly int msoAnimEffectRandomEffects = 24;
        
        public static readonly int msoAnimEffectBoomerang = 25;
        
        public static readonly int msoAnimEffectBounce = 26;
        
        public static readonly int msoAnimEffectColorReveal = 27;
        
        public static readonly int msoAnimEffectCredits = 28;
        
        public static readonly int msoAnimEffectEaseIn = 29;
        
        public static readonly int msoAnimEffectFloat = 30;
        
        public static readonly int msoAnimEffectGrowAndTurn = 31;
        
        public static readonly int msoAnimEffectLightSpeed = 32;
        
        public static readonly int msoAnimEffectPinwheel = 33;
        
        public static readonly int msoAnimEffectRiseUp = 34;
        
        public static readonly int msoAnimEffectSwish = 35;
        
        public static readonly int msoAnimEffectThinLine = 36;
        
        public static readonly int msoAnimEffectUnfold = 37;
        
        public static readonly int msoAnimEffectWhip = 38;
        
        public static readonly int msoAnimEffectAscend = 39;
        
        public static readonly int msoAnimEffectCenterRevolve = 40;
        
        public static readonly int msoAnimEffectFadedSwivel = 41;
        
        public static readonly int msoAnimEffectDescend = 42;
        
        public static readonly int msoAnimEffectSling = 43;
        
        public static readonly int msoAnimEffectSpinner = 44;
        
        public static readonly int msoAnimEffectStretchy = 45;
        
        public static readonly int msoAnimEffectZip = 46;
        
        public static readonly int msoAnimEffectArcUp = 47;
        
        public static readonly int msoAnimEffectFadedZoom = 48;
        
        public static readonly int msoAnimEffectGlide = 49;
        
        public static readonly int msoAnimEffectExpand = 50;
        
        public static readonly int msoAnimEffectFlip = 51;
        
        public static readonly int msoAnimEffectShimmer = 52;
        
        public static readonly int msoAnimEffectFold = 53;
        
        public static readonly int msoAnimEffectChangeFillColor = 54;
        
        public static readonly int msoAnimEffectChangeFont = 55;
        
        public static readonly int msoAnimEffectChangeFontColor = 56;
        
        public static readonly int msoAnimEffectChangeFontSize = 57;
        
        public static readonly int msoAnimEffectChangeFontStyle = 58;
        
        public static readonly int msoAnimEffectGrowShrink = 59;
        
        public static readonly int msoAnimEffectChangeLineColor = 60;
        
        public static readonly int msoAnimEffectSpin = 61;
        
        public static readonly int msoAnimEffectTransparency = 62;
        
        public static readonly int msoAnimEffectBoldFlash = 63;
        
        public static readonly int msoAnimEffectBlast = 64;
        
        public static readonly int msoAnimEffectBoldReveal = 65;
        
        public static readonly int msoAnimEffectBrushOnColor = 66;
        
        public static readonly int msoAnimEffectBrushOnUnderline = 67;
        
        public static readonly int msoAnimEffectColorBlend = 68;
        
        public static readonly int msoAnimEffectColorWave = 69;
        
        public static readonly int msoAnimEffectComplementaryColor = 70;
        
        public static readonly int msoAnimEffectComplementaryColor2 = 71;
        
        public static readonly int msoAnimEffectContrastingColor = 72;
        
        public static readonly int msoAnimEffectDarken = 73;
        
        public static readonly int msoAnimEffectDesaturate = 74;
        
        public static readonly int msoAnimEffectFlashBulb = 75;
        
        public static readonly int msoAnimEffectFlicker = 76;
        
        public static readonly int msoAnimEffectGrowWithColor = 77;
        
        public static readonly int msoAnimEffectLighten = 78;
        
        public static readonly int msoAnimEffectStyleEmphasis = 79;
        
        public static readonly int msoAnimEffectTeeter = 80;
        
        public static readonly int msoAnimEffectVerticalGrow = 81;
        
        public static readonly int msoAnimEffectWave = 82;
        
        public static readonly int msoAnimEffectMediaPlay = 83;
        
        public static readonly int msoAnimEffectMediaPause = 84;
        
        public static readonly int msoAnimEffectMediaStop = 85;
        
        /// <summary>
        /// The path effects start here, at 86. Some of their names match earlier effects (Circle at
        /// 6, Diamond at 8, Plus at 13), so compare by value, not by label.
        /// </summary>
        public static readonly int msoAnimEffectPathCircle = 86;
        
        public static readonly int msoAnimEffectPathRightTriangle = 87;
        
        public static readonly int msoAnimEffectPathDiamond = 88;
        
        public static readonly int msoAnimEffectPathHexagon = 89;
        
        public static readonly int msoAnimEffectPath5PointStar = 90;
        
        public static readonly int msoAnimEffectPathCrescentMoon = 91;
        
        public static readonly int msoAnimEffectPathSquare = 92;
        
        public static readonly int msoAnimEffectPathTrapezoid = 93;
        
        public static readonly int msoAnimEffectPathHeart = 94;
        
        public static readonly int msoAnimEffectPathOctagon = 95;
        
        public static readonly int msoAnimEffectPath6PointStar = 96;
        
        public static readonly int msoAnimEffectPathFootball = 97;
        
        public static readonly int msoAnimEffectPathEqualTriangle = 98;
        
        public static readonly int msoAnimEffectPathParallelogram = 99;
        
        public static readonly int msoAnimEffectPathPentagon = 100;
        
        public static readonly int msoAnimEffectPath4PointStar = 101;
        
        public static readonly int msoAnimEffectPath8PointStar = 102;
        
        public static readonly int msoAnimEffectPathTeardrop = 103;
        
        public static readonly int msoAnimEffectPathPointyStar = 104;
        
        public static readonly int msoAnimEffectPathCurvedSquare = 105;
        
        public static readonly int msoAnimEffectPathCurvedX = 106;
        
        public static readonly int msoAnimEffectPathVerticalFigure8 = 107;
        
        public static readonly int msoAnimEffectPathCurvyStar = 108;
        
        public static readonly int msoAnimEffectPathLoopdeLoop = 109;
        
        public static readonly int msoAnimEffectPathBuzzsaw = 110;
        
        public static readonly int msoAnimEffectPathHorizontalFigure8 = 111;
        
        public static readonly int msoAnimEffectPathPeanut = 112;
        
        public static readonly int msoAnimEffectPathFigure8Four = 113;
        
        public static readonly int msoAnimEffectPathNeutron = 114;
        
        public static readonly int msoAnimEffectPathSwoosh = 115;
        
        public static readonly int msoAnimEffectPathBean = 116;
        
        public static readonly int msoAnimEffectPathPlus = 117;
        
        public static readonly int msoAnimEffectPathInvertedTriangle = 118;
        
        public static readonly int msoAnimEffectPathInvertedSquare = 119;
        
        public static readonly int msoAnimEffectPathLeft = 120;
        
        public static readonly int msoAnimEffectPathTurnRight = 121;
        
        public static readonly int msoAnimEffectPathArcDown = 122;
        
        public static readonly int msoAnimEffectPathZigzag = 123;
        
        public static readonly int msoAnimEffectPathSCurve2 = 124;
        
        public static readonly int msoAnimEffectPathSineWave = 125;
        
        public static readonly int msoAnimEffectPathBounceLeft = 126;
        
        public static readonly int msoAnimEffectPathDown = 127;
        
        public static readonly int msoAnimEffectPathTurnUp = 128;
        
        public static readonly int msoAnimEffectPathArcUp = 129;
        
        public static readonly int msoAnimEffectPathHeartbeat = 130;
        
        public static readonly int msoAnimEffectPathSpiralRight = 131;
        
        public static readonly int msoAnimEffectPathWave = 132;
        
        public static readonly int msoAnimEffectPathCurvyLeft = 133;
        
        public static readonly int msoAnimEffectPathDiagonalDownRight = 134;
        
        public static readonly int msoAnimEffectPathTurnDown = 135;
        
        public static readonly int msoAnimEffectPathArcLeft = 136;
        
        public static readonly int msoAnimEffectPathFunnel = 137;
        
        public static readonly int msoAnimEffectPathSpring = 138;
        
        public static readonly int msoAnimEffectPathBounceRight = 139;
        
        public static readonly int msoAnimEffectPathSpiralLeft = 140;
        
        public static readonly int msoAnimEffectPathDiagonalUpRight = 141;
        
        public static readonly int msoAnimEffectPathTurnUpRight = 142;
        
        public static readonly int msoAnimEffectPathArcRight = 143;
        
        public static readonly int msoAnimEffectPathSCurve1 = 144;
        
        public static readonly int msoAnimEffectPathDecayingWave = 145;
        
        public static readonly int msoAnimEffectPathCurvyRight = 146;
        
        public static readonly int msoAnimEffectPathStairsDown = 147;
        
        public static readonly int msoAnimEffectPathUp = 148;
        
        public static readonly int msoAnimEffectPathRight = 149;
        
        /// <summary>
        /// The highest value in this type.
        /// </summary>
        public static readonly int msoAnimEffectMediaPlayFromBookmark = 150;
    }
    
    /// <summary>
    ///Represents the types of text-level animation for the animation state of a shape, including animating text by paragraph, word, or letter. May be one of the following: Constant, Value, Description, msoAnimateLevelMixed, -1, Mixed setting, msoAnimateLevelNone, 0, No text-level animation, msoAnimateTextByAllLevels, 1, Animate all text in the shape, msoAnimateTextByFirstLevel, 2, Animate by first-level paragraph, msoAnimateTextBySecondLevel, 3, Animate by second-level paragraph, msoAnimateTextByThirdLevel, 4, Animate by third-level paragraph, msoAnimateTextByFourthLevel, 5, Animate by fourth-level paragraph, msoAnimateTextByFifthLevel, 6, Animate by fifth-level paragraph, msoAnimateChartAllAtOnce, 7, Animate the chart all at once, msoAnimateChartByCategory, 8, Animate by one category, msoAnimateChartByCategoryElements, 9, Animate by individual category elements, msoAnimateChartBySeries, 10, Animate by one series, msoAnimateChartBySeriesElements, 11, Animate by individual series elements, msoAnimateDiagramAllAtOnce, 12, Animate all at once, msoAnimateDiagramDepthByNode, 13, Animate by node depth, msoAnimateDiagramDepthByBranch, 14, Animate by branch depth, msoAnimateDiagramBreadthByNode, 15, Animate by node breadth, msoAnimateDiagramBreadthByLevel, 16, Animate by level breadth, msoAnimateDiagramClockwise, 17, Animate clockwise, msoAnimateDiagramClockwiseIn, 18, Animate clockwise in, msoAnimateDiagramClockwiseOut, 19, Animate clockwise out, msoAnimateDiagramCounterClockwise, 20, Animate counter-clockwise, msoAnimateDiagramCounterClockwiseIn, 21, Animate counter-clockwise in, msoAnimateDiagramCounterClockwiseOut, 22, Animate counter-clockwise out, msoAnimateDiagramInByRing, 23, Animate in by ring, msoAnimateDiagramOutByRing, 24, Animate out by ring, msoAnimateDiagramUp, 25, Animate up, msoAnimateDiagramDown, 26, Animate down.</summary>
    public class MsoAnimateByLevel : System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimateByLevel> {
        
        private readonly int value;
        
        /// <summary>
        /// A null wrapper throws here.
        /// </summary>
        public static implicit operator int(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimateByLevel v) {
            return v.value;
        }
        
        /// <summary>
        /// Any int is accepted, with no check against -1 to 26.
        /// </summary>
        public static implicit operator TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimateByLevel(int v) {
            return new TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimateByLevel(v);
        }
        
        public static bool operator ==(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimateByLevel x, TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimateByLevel y) {
            // Reference comparison via the object cast, so the operator does not recurse.
            if ((x == ((object)(y)))) {
                return true;
            }
            // The object cast avoids calling the overloaded operator.
            if (((object)(x)) == null) {
                return false;
            }
            return x.Equals(y);
        }
        
        public static bool operator !=(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimateByLevel x, TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimateByLevel y) {
            return !(x == y);
        }
        
        public virtual bool Equals(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimateByLevel other) {
            if (((object)(other)) != null) {
                // Compares only the wrapped numbers.
                return this.value.Equals(other.value);
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            if ((obj != null)) {
                TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimateByLevel other = obj as TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimateByLevel;
                if (((object)(other)) != null) {
                    return this.Equals(other);
                }
            }
            return false;
        }
        
        public override int GetHashCode() {
            // The hash is the value.
            return this.value;
        }
        
        private MsoAnimateByLevel(int v) {
            this.value = v;
        }
        
        /// <summary>
        /// The mixed value is -1 here, unlike the -2 used by the bullet types.
        /// </summary>
        public static readonly int msoAnimateLevelMixed = -1;
        
        /// <summary>
        /// Zero means no text-level animation. It is a real member, not an unset marker.
        /// </summary>
        public static readonly int msoAnimateLevelNone = 0;
        
        public static readonly int msoAnimateTextByAllLevels = 1;
        
        public static readonly int msoAnimateTextByFirstLevel = 2;
        
        public static readonly int msoAnimateTextBySecondLevel = 3;
        
        public static readonly int msoAnimateTextByThirdLevel = 4;
        
        public static readonly int msoAnimateTextByFourthLevel = 5;
        
        public static readonly int msoAnimateTextByFifthLevel = 6;
        
        public static readonly int msoAnimateChartAllAtOnce = 7;
        
        public static readonly int msoAnimateChartByCategory = 8;
        
        public static readonly int msoAnimateChartByCategoryElements = 9;
        
        public static readonly int msoAnimateChartBySeries = 10;
        
        public static readonly int msoAnimateChartBySeriesElements = 11;
        
        public static readonly int msoAnimateDiagramAllAtOnce = 12;
        
        public static readonly int msoAnimateDiagramDepthByNode = 13;
        
        public static readonly int msoAnimateDiagramDepthByBranch = 14;
        
        public static readonly int msoAnimateDiagramBreadthByNode = 15;
        
        public static readonly int msoAnimateDiagramBreadthByLevel = 16;
        
        public static readonly int msoAnimateDiagramClockwise = 17;
        
        public static readonly int msoAnimateDiagramClockwiseIn = 18;
        
        public static readonly int msoAnimateDiagramClockwiseOut = 19;
        
        public static readonly int msoAnimateDiagramCounterClockwise = 20;
        
        public static readonly int msoAnimateDiagramCounterClockwiseIn = 21;
        
        public static readonly int msoAnimateDiagramCounterClockwiseOut = 22;
        
        public static readonly int msoAnimateDiagramInByRing = 23;
        
        public static readonly int msoAnimateDiagramOutByRing = 24;
        
        public static readonly int msoAnimateDiagramUp = 25;
        
        public static readonly int msoAnimateDiagramDown = 26;
    }
    
    /// <summary>
    ///Represents the sequencing of an animation effect. May be one of the following: Constant, Value, Description, msoAnimTriggerMixed, -1, The animation effect has mixed settings for sequencing., msoAnimTriggerNone, 0, Occurs from the moment the slide is displayed., msoAnimTriggerOnPageClick, 1, Occurs when the user clicks anywhere on the slide., msoAnimTriggerWithPrevious, 2, Occurs concurrently with the preceding animation, msoAnimTriggerAfterPrevious, 3, Occurs after the preceding animation., msoAnimTriggerOnShapeClick, 4, Occurs when the user clicks the specified shape., msoAnimTriggerOnMediaBookmark, 5, Occurs when the media playback reaches a bookmark.</summary>
    public class MsoAnimTriggerType : System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTriggerType> {
        
        private readonly int value;
        
        /// <summary>
        /// A null wrapper throws here.
        /// </summary>
        public static implicit operator int(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTriggerType v) {
            return v.value;
        }
        
        /// <summary>
        /// There is no range check against -1 to 5.
        /// </summary>
        public static implicit operator TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTriggerType(int v) {
            return new TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTriggerType(v);
        }
        
        public static bool operator ==(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTriggerType x, TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTriggerType y) {
            // Reference comparison via the object cast, so the operator does not recurse.
            if ((x == ((object)(y)))) {
                return true;
            }
            // The object cast keeps this null test out of the overloaded operator.
            if (((object)(x)) == null) {
                return false;
            }
            return x.Equals(y);
        }
        
        public static bool operator !=(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTriggerType x, TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTriggerType y) {
            return !(x == y);
        }
        
        public virtual bool Equals(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTriggerType other) {
            if (((object)(other)) != null) {
                // Compares only the wrapped numbers.
                return this.value.Equals(other.value);
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            if ((obj != null)) {
                TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTriggerType other = obj as TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTriggerType;
                if (((object)(other)) != null) {
                    return this.Equals(other);
                }
            }
            return false;
        }
        
        public override int GetHashCode() {
            // The hash is the value.
            return this.value;
        }
        
        private MsoAnimTriggerType(int v) {
            this.value = v;
        }
        
        /// <summary>
        /// The mixed value is -1.
        /// </summary>
        public static readonly int msoAnimTriggerMixed = -1;
        
        public static readonly int msoAnimTriggerNone = 0;
        
        public static readonly int msoAnimTriggerOnPageClick = 1;
        
        public static readonly int msoAnimTriggerWithPrevious = 2;
        
        public static readonly int msoAnimTriggerAfterPrevious = 3;
        
        public static readonly int msoAnimTriggerOnShapeClick = 4;
        
        public static readonly int msoAnimTriggerOnMediaBookmark = 5;
    }
    
    /// <summary>
    ///Represents the animation effect that occurs after an animated shape finishes its entrance animation and is dimmed or hidden. May be one of the following: Constant, Value, Description, msoAnimAfterEffectMixed, -1, The shape contains a mixed animation setting., msoAnimAfterEffectNone, 0, No effect after an animated shape has been animated., msoAnimAfterEffectDim, 1, The specified shape is dimmed after it has been animated., msoAnimAfterEffectHide, 2, The specified shape is hidden after it has been animated., msoAnimAfterEffectHideOnNextClick, 3, The specified shape is hidden when the next shape is animated.</summary>
    public class MsoAnimAfterEffect : System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimAfterEffect> {
        
        private readonly int value;
        
        /// <summary>
        /// A null wrapper throws here.
        /// </summary>
        public static implicit operator int(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimAfterEffect v) {
            return v.value;
        }
        
        /// <summary>
        /// There is no range check against -1 to 3.
        /// </summary>
        public static implicit operator TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimAfterEffect(int v) {
            return new TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimAfterEffect(v);
        }
        
        public static bool operator ==(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimAfterEffect x, TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimAfterEffect y) {
            // Reference comparison via the object cast, so the operator does not recurse.
            if ((x == ((object)(y)))) {
                return true;
            }
            // The object cast avoids calling the overloaded operator.
            if (((object)(x)) == null) {
                return false;
            }
            return x.Equals(y);
        }
        
        public static bool operator !=(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimAfterEffect x, TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimAfterEffect y) {
            return !(x == y);
        }
        
        public virtual bool Equals(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimAfterEffect other) {
            if (((object)(other)) != null) {
                // Compares only the wrapped numbers.
                return this.value.Equals(other.value);
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            if ((obj != null)) {
                TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimAfterEffect other = obj as TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimAfterEffect;
                if (((object)(other)) != null) {
                    return this.Equals(other);
                }
            }
            return false;
        }
        
        public override int GetHashCode() {
            // The hash is the value.
            return this.value;
        }
        
        private MsoAnimAfterEffect(int v) {
            this.value = v;
        }
        
        /// <summary>
        /// The mixed value is -1.
        /// </summary>
        public static readonly int msoAnimAfterEffectMixed = -1;
        
        public static readonly int msoAnimAfterEffectNone = 0;
        
        public static readonly int msoAnimAfterEffectDim = 1;
        
        public static readonly int msoAnimAfterEffectHide = 2;
        
        public static readonly int msoAnimAfterEffectHideOnNextClick = 3;
    }
    
    /// <summary>
    ///Represents the text units that can be used in a PowerPoint animation. May be one of the following: Constant, Value, Description, msoAnimTextUnitEffectMixed, -1, Mixed text units in the animation, msoAnimTextUnitEffectByParagraph, 0, Animate text by paragraph, msoAnimTextUnitEffectByCharacter, 1, Animate text by character, msoAnimTextUnitEffectByWord, 2, Animate text by word.</summary>
    public class MsoAnimTextUnitEffect : System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTextUnitEffect> {
        
        private readonly int value;
        
        /// <summary>
        /// A null wrapper throws here.
        /// </summary>
        public static implicit operator int(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTextUnitEffect v) {
            return v.value;
        }
        
        /// <summary>
        /// There is no range check against -1 to 2.
        /// </summary>
        public static implicit operator TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTextUnitEffect(int v) {
            return new TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTextUnitEffect(v);
        }
        
        public static bool operator ==(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTextUnitEffect x, TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTextUnitEffect y) {
            // Reference comparison via the object cast, so the operator does not recurse.
            if ((x == ((object)(y)))) {
                return true;
            }
            // The object cast keeps this null test out of the overloaded operator.
            if (((object)(x)) == null) {
                return false;
            }
            return x.Equals(y);
        }
        
        public static bool operator !=(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTextUnitEffect x, TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTextUnitEffect y) {
            return !(x == y);
        }
        
        public virtual bool Equals(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTextUnitEffect other) {
            if (((object)(other)) != null) {
                // Compares only the wrapped numbers.
                return this.value.Equals(other.value);
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            if ((obj != null)) {
                TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTextUnitEffect other = obj as TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimTextUnitEffect;
                if (((object)(other)) != null) {
                    return this.Equals(other);
                }
            }
            return false;
        }
        
        public override int GetHashCode() {
            // The hash is the value.
            return this.value;
        }
        
        private MsoAnimTextUnitEffect(int v) {
            this.value = v;
        }
        
        public static readonly int msoAnimTextUnitEffectMixed = -1;
        
        /// <summary>
        /// Zero means by paragraph here, not "none".
        /// </summary>
        public static readonly int msoAnimTextUnitEffectByParagraph = 0;
        
        public static readonly int msoAnimTextUnitEffectByCharacter = 1;
        
        public static readonly int msoAnimTextUnitEffectByWord = 2;
    }
    
    /// <summary>
    ///Represents the type of restart behavior for an animation effect. May be one of the following: Constant, Value, Description, msoAnimEffectRestartAlways, 1, An animation effect can be restarted at any time., msoAnimEffectRestartWhenOff, 2, An animation effect can be restarted when it is not playing., msoAnimEffectRestartNever, 3, An animation effect cannot be restarted.</summary>
    public class MsoAnimEffectRestart : System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectRestart> {
        
        private readonly int value;
        
        /// <summary>
        /// A null wrapper throws here.
        /// </summary>
        public static implicit operator int(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectRestart v) {
            return v.value;
        }
        
        /// <summary>
        /// Any int is accepted, including 0, which matches no constant below.
        /// </summary>
        public static implicit operator TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectRestart(int v) {
            return new TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectRestart(v);
        }
        
        public static bool operator ==(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectRestart x, TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectRestart y) {
            // Reference comparison via the object cast, so the operator does not recurse.
            if ((x == ((object)(y)))) {
                return true;
            }
            // The object cast avoids calling the overloaded operator.
            if (((object)(x)) == null) {
                return false;
            }
            return x.Equals(y);
        }
        
        public static bool operator !=(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectRestart x, TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectRestart y) {
            return !(x == y);
        }
        
        public virtual bool Equals(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectRestart other) {
            if (((object)(other)) != null) {
                // Compares only the wrapped numbers.
                return this.value.Equals(other.value);
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            if ((obj != null)) {
                TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectRestart other = obj as TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectRestart;
                if (((object)(other)) != null) {
                    return this.Equals(other);
                }
            }
            return false;
        }
        
        public override int GetHashCode() {
            // The hash is the value.
            return this.value;
        }
        
        private MsoAnimEffectRestart(int v) {
            this.value = v;
        }
        
        /// <summary>
        /// Values start at 1. There is no zero and no mixed member in this type.
        /// </summary>
        public static readonly int msoAnimEffectRestartAlways = 1;
        
        public static readonly int msoAnimEffectRestartWhenOff = 2;
        
        public static readonly int msoAnimEffectRestartNever = 3;
    }
    
    /// <summary>
    ///Represents the behavior of an animation effect after it is animated. May be one of the following: Constant, Value, Description, msoAnimEffectAfterFreeze, 1, The animation effect is frozen and remains visible after it is animated., msoAnimEffectAfterRemove, 2, The animation effect is removed after it is animated., msoAnimEffectAfterHold, 3, The animation effect remains visible (frozen), but animation effects by other users are allowed., msoAnimEffectAfterTransition, 4, The animation effects are removed when the next animation effect plays.</summary>
    public class MsoAnimEffectAfter : System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectAfter> {
        
        private readonly int value;
        
        /// <summary>
        /// A null wrapper throws here.
        /// </summary>
        public static implicit operator int(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectAfter v) {
            return v.value;
        }
        
        /// <summary>
        /// Any int is accepted, including 0, which matches no constant below.
        /// </summary>
        public static implicit operator TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectAfter(int v) {
            return new TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectAfter(v);
        }
        
        public static bool operator ==(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectAfter x, TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectAfter y) {
            // Reference comparison via the object cast, so the operator does not recurse.
            if ((x == ((object)(y)))) {
                return true;
            }
            // The object cast keeps this null test out of the overloaded operator.
            if (((object)(x)) == null) {
                return false;
            }
            return x.Equals(y);
        }
        
        public static bool operator !=(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectAfter x, TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectAfter y) {
            return !(x == y);
        }
        
        public virtual bool Equals(TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectAfter other) {
            if (((object)(other)) != null) {
                // Compares only the wrapped numbers.
                return this.value.Equals(other.value);
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            if ((obj != null)) {
                TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectAfter other = obj as TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimEffectAfter;
                if (((object)(other)) != null) {
                    return this.Equals(other);
                }
            }
            return false;
        }
        
        public override int GetHashCode() {
            // The hash is the value.
            return this.value;
        }
        
        private MsoAnimEffectAfter(int v) {
            this.value = v;
        }
        
        /// <summary>
        /// Values start at 1. There is no zero and no mixed member in this type.
        /// </summary>
        public static readonly int msoAnimEffectAfterFreeze = 1;
        
        public static readonly int msoAnimEffectAfterRemove = 2;
        
        public static readonly int msoAnimEffectAfterHold = 3;
        
        public static readonly int msoAnimEffectAfterTransition = 4;
    }
}
