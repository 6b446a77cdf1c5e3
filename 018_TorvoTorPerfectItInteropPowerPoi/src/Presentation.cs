/*
 * Defines two int wrappers, PpSlideSizeType and PpSaveAsFileType, that share one pattern. Each has
 * a private constructor reached only through an implicit int conversion, a reverse conversion to
 * int, and ==, !=, Equals and GetHashCode all based on the stored int. Their constants are static
 * readonly ints, not instances, so comparing instances built from the same constant compares
 * numbers, not references.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    public class PpSlideSizeType : System.IEquatable<PpSlideSizeType>
    {
        private readonly int value;

        public static implicit operator int(PpSlideSizeType v)
        {
            // Throws NullReferenceException on a null argument, since value is read unchecked.
            return v.value;
        }

        public static implicit operator PpSlideSizeType(int v)
        {
            return new PpSlideSizeType(v);
        }

        public static bool operator ==(PpSlideSizeType x, PpSlideSizeType y)
        {
            // The object cast makes this the built-in reference comparison, which avoids a
            // recursive call into this operator. The same instance, or two nulls, gives true.
            if (x == ((object)y))
                return true;
            // Only x needs a null check: a non-null x with a null y falls to Equals, which returns
            // false.
            if ((object)x == null)
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(PpSlideSizeType x, PpSlideSizeType y)
        {
            return !(x == y);
        }

        public virtual bool Equals(PpSlideSizeType other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // `as` ignores the implicit int conversion, so an object variable holding a boxed
                // int gives null here and false overall.
                var other = (obj as PpSlideSizeType);
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // The hash is the value itself, so equal instances always hash alike; for example,
            // both instances holding 15 hash to 15.
            return this.value;
        }

        /// <summary>
        /// Any int is accepted, in range or not. The listed values run 1 to 16 with no gaps.
        /// </summary>
        private PpSlideSizeType(int v) { this.value = v; }
        public static readonly int ppSlideSizeOnScreen = 1;
        public static readonly int ppSlideSizeLetterPaper = 2;
        public static readonly int ppSlideSizeA4Paper = 3;
        public static readonly int ppSlideSize35MM = 4;
        public static readonly int ppSlideSizeOverhead = 5;
        public static readonly int ppSlideSizeBanner = 6;
        public static readonly int ppSlideSizeCustom = 7;
        public static readonly int ppSlideSizeLedgerPaper = 8;
        public static readonly int ppSlideSizeA3Paper = 9;
        public static readonly int ppSlideSizeB4ISOPaper = 10;
        public static readonly int ppSlideSizeB5ISOPaper = 11;
        public static readonly int ppSlideSizeB4JISPaper = 12;
        public static readonly int ppSlideSizeB5JISPaper = 13;
        public static readonly int ppSlideSizeHagakiCard = 14;
        public static readonly int ppSlideSizeOnScreen16x9 = 15;
        public static readonly int ppSlideSizeOnScreen16x10 = 16;
    }

    /// <summary>
    /// Same value-wrapper shape as PpSlideSizeType; only the constants differ.
    /// </summary>
    public class PpSaveAsFileType : System.IEquatable<PpSaveAsFileType>
    {
        private readonly int value;

        public static implicit operator int(PpSaveAsFileType v)
        {
            return v.value;
        }

        public static implicit operator PpSaveAsFileType(int v)
        {
            return new PpSaveAsFileType(v);
        }

        public static bool operator ==(PpSaveAsFileType x, PpSaveAsFileType y)
        {
            if (x == ((object)y))
                return true;
            if ((object)x == null)
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(PpSaveAsFileType x, PpSaveAsFileType y)
        {
            return !(x == y);
        }

        public virtual bool Equals(PpSaveAsFileType other)
        {
            // Compares the ints, so two separately converted 32s are equal though they are
            // different objects.
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                var other = (obj as PpSaveAsFileType);
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.value;
        }

        /// <summary>
        /// No check against the list below: 9, which is absent from it, converts as readily as 32.
        /// </summary>
        private PpSaveAsFileType(int v) { this.value = v; }
        public static readonly int ppSaveAsPresentation = 1;
        public static readonly int ppSaveAsPowerPoint7 = 2;
        public static readonly int ppSaveAsPowerPoint4 = 3;
        public static readonly int ppSaveAsPowerPoint3 = 4;
        public static readonly int ppSaveAsTemplate = 5;
        public static readonly int ppSaveAsRTF = 6;
        public static readonly int ppSaveAsShow = 7;
        public static readonly int ppSaveAsAddIn = 8;
        /// <summary>
        /// The numbering skips 9, between 8 and 10.
        /// </summary>
        public static readonly int ppSaveAsPowerPoint4FarEast = 10;
        public static readonly int ppSaveAsDefault = 11;
        public static readonly int ppSaveAsHTML = 12;
        public static readonly int ppSaveAsHTMLv3 = 13;
        public static readonly int ppSaveAsHTMLDual = 14;
        public static readonly int ppSaveAsMetaFile = 15;
        public static readonly int ppSaveAsGIF = 16;
        public static readonly int ppSaveAsJPG = 17;
        public static readonly int ppSaveAsPNG = 18;
        public static readonly int ppSaveAsBMP = 19;
        public static readonly int ppSaveAsWebArchive = 20;
        public static readonly int ppSaveAsTIF = 21;
        public static readonly int ppSaveAsPresForReview = 22;
        public static readonly int ppSaveAsEMF = 23;
        public static readonly int ppSaveAsOpenXMLPresentation = 24;
        public static readonly int ppSaveAsOpenXMLPresentationMacroEnabled = 25;
        public static readonly int ppSaveAsOpenXMLTemplate = 26;
        public static readonly int ppSaveAsOpenXMLTemplateMacroEnabled = 27;
        public static readonly int ppSaveAsOpenXMLShow = 28;
        public static readonly int ppSaveAsOpenXMLShowMacroEnabled = 29;
        public static readonly int ppSaveAsOpenXMLAddin = 30;
        public static readonly int ppSaveAsOpenXMLTheme = 31;
        public static readonly int ppSaveAsPDF = 32;
        public static readonly int ppSaveAsXPS = 33;
        public static readonly int ppSaveAsXMLPresentation = 34;
        public static readonly int ppSaveAsOpenDocumentPresentation = 35;
        public static readonly int ppSaveAsOpenXMLPicturePresentation = 36;
        public static readonly int ppSaveAsWMV = 37;
        public static readonly int ppSaveAsStrictOpenXMLPresentation = 38;
        public static readonly int ppSaveAsMP4 = 39;
        /// <summary>
        /// Stands far apart from the run ending at 39, but hashing and equality treat it like any
        /// other int.
        /// </summary>
        public static readonly int ppSaveAsExternalConverter = 64000;
    }
}
