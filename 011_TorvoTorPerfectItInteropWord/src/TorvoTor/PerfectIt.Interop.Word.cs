/*
 * Defines sets of named integer codes. Each set is a class that wraps one int, so a code can be
 * passed around as its own type instead of as a bare number. Every class follows the same pattern:
 * a private constructor reached through an implicit conversion from int, an implicit conversion
 * back to int, equality and hashing based on the value, and public static readonly int fields that
 * name the codes. A caller assigns one of those int fields to a variable of the class type, which
 * builds a new wrapper, and gets the number back by converting to int. The classes share no state,
 * need no call order, and an instance never changes once it is built.
 */
using System;
namespace TorvoTor
{
  namespace PerfectIt
  {
    namespace Interop
    {
      namespace Word
      {

        /// <summary>
        ///	wdPasteDataType enumeration.
        /// </summary>
        public class WdPasteDataType : IEquatable<WdPasteDataType>
        {
          /// <summary>
          /// The constructor is private, so outside the class the implicit conversion from int is
          /// the only way to get an instance. That conversion accepts any int without checking it
          /// against the named fields, so 6, which is a gap in the list below, also makes a valid
          /// instance.
          /// </summary>
          WdPasteDataType(int v) { value = v; }

          /// <summary>
          /// Converting back to int reads the stored field directly, so converting a null reference
          /// of this type throws NullReferenceException rather than producing a default number.
          /// </summary>
          public static implicit operator int(WdPasteDataType v) { return v.value; }
          /// <summary>
          /// Every conversion allocates a new object. Two conversions of the number 2 give two
          /// distinct references that still compare equal through the value-based operators below.
          /// </summary>
          public static implicit operator WdPasteDataType(int v) { return new WdPasteDataType(v); }

          /// <summary>
          /// Equality is decided in three steps. The same reference, including both operands null,
          /// gives true. A null left side with a non-null right side gives false. Otherwise Equals
          /// compares the stored ints, and it also returns false for a null right side. Example: x
          /// built from 1 and y built from 1 are different objects, so they fail the first check,
          /// pass the second, and compare equal through 1.Equals(1).
          /// </summary>
          public static bool operator ==(WdPasteDataType x, WdPasteDataType y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          /// <summary>
          /// This is the exact negation of ==, so the two operators can never disagree, including
          /// when either operand is null.
          /// </summary>
          public static bool operator !=(WdPasteDataType x, WdPasteDataType y) => !(x == y);

          /// <summary>
          /// Two instances are equal when their stored ints match. The null check keeps a null
          /// argument from being dereferenced, so a null argument returns false instead of
          /// throwing.
          /// </summary>
          public virtual bool Equals(WdPasteDataType other) => other is not null && value.Equals(other.value);
          /// <summary>
          /// An argument typed as object that is not an instance of this class returns false, even
          /// a boxed int holding the same number. So an instance built from 1 is not equal to
          /// (object)1.
          /// </summary>
          public override bool Equals(object obj) => obj is not null && obj is WdPasteDataType typed && Equals(typed);
          /// <summary>
          /// The hash is the stored int itself, which agrees with Equals: equal instances hold the
          /// same number and so get the same hash. Instances therefore behave correctly as
          /// dictionary keys or set members.
          /// </summary>
          public override int GetHashCode() => value;

          /// <summary>
          /// The only state in the class. It is readonly and assigned only in the constructor, so
          /// an instance never changes after it is created.
          /// </summary>
          private readonly int value;

          /// <summary>
          /// The named codes are typed int, not the class type, so using one as an instance goes
          /// through the implicit conversion. Because they are static readonly rather than const,
          /// they are not constant expressions and cannot be used as case labels in a switch. The
          /// number 6 is skipped, so no name matches an instance built from 6.
          /// </summary>
          public static readonly int wdPasteOLEObject = 0;
          public static readonly int wdPasteRTF = 1;
          public static readonly int wdPasteText = 2;
          public static readonly int wdPasteMetafilePicture = 3;
          public static readonly int wdPasteBitmap = 4;
          public static readonly int wdPasteDeviceIndependentBitmap = 5;
          public static readonly int wdPasteHyperlink = 7;
          public static readonly int wdPasteShape = 8;
          public static readonly int wdPasteEnhancedMetafile = 9;
          public static readonly int wdPasteHTML = 10;
        }

        /// <summary>
        /// WdPrintOutItem enumeration.
        /// </summary>
        public class WdPrintOutItem : IEquatable<WdPrintOutItem>
        {
          /// <summary>
          /// Built the same way as WdPasteDataType: any int converts to a new instance, and only
          /// the stored number decides equality and hashing.
          /// </summary>
          WdPrintOutItem(int v) { value = v; }

          public static implicit operator int(WdPrintOutItem v) { return v.value; }
          public static implicit operator WdPrintOutItem(int v) { return new WdPrintOutItem(v); }

          public static bool operator ==(WdPrintOutItem x, WdPrintOutItem y)
          {
            // Covers the case where both operands are null, which reaches true here before any
            // member access.
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdPrintOutItem x, WdPrintOutItem y) => !(x == y);

          public virtual bool Equals(WdPrintOutItem other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdPrintOutItem typed && Equals(typed);
          /// <summary>
          /// Because the hash is the code itself, the two names that share 2 below also share a
          /// hash bucket and count as the same key in a set.
          /// </summary>
          public override int GetHashCode() => value;

          private readonly int value;

          public static readonly int wdPrintDocumentContent = 0;
          public static readonly int wdPrintProperties = 1;
          /// <summary>
          /// wdPrintComments and wdPrintMarkup both hold 2, so instances made from either are equal
          /// and hash alike. After conversion there is no way to tell which name was used.
          /// </summary>
          public static readonly int wdPrintComments = 2;
          public static readonly int wdPrintMarkup = 2;
          public static readonly int wdPrintStyles = 3;
          public static readonly int wdPrintAutoTextEntries = 4;
          public static readonly int wdPrintKeyAssignments = 5;
          public static readonly int wdPrintEnvelope = 6;
          public static readonly int wdPrintDocumentWithMarkup = 7;
        }

        /// <summary>
        /// WdPrintOutPages enumeration.
        /// </summary>
        public class WdPrintOutPages : IEquatable<WdPrintOutPages>
        {
          /// <summary>
          /// A field or array element of this class type that is never assigned starts as null, not
          /// as wdPrintAllPages, even though that code is 0. Converting such an unassigned value to
          /// int throws instead of yielding 0.
          /// </summary>
          WdPrintOutPages(int v) { value = v; }

          public static implicit operator int(WdPrintOutPages v) { return v.value; }
          public static implicit operator WdPrintOutPages(int v) { return new WdPrintOutPages(v); }

          public static bool operator ==(WdPrintOutPages x, WdPrintOutPages y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdPrintOutPages x, WdPrintOutPages y) => !(x == y);

          public virtual bool Equals(WdPrintOutPages other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdPrintOutPages typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// The three codes run 0 to 2 with no gaps.
          /// </summary>
          public static readonly int wdPrintAllPages = 0;
          public static readonly int wdPrintOddPagesOnly = 1;
          public static readonly int wdPrintEvenPagesOnly = 2;
        }

        /// <summary>
        /// WdPrintOutRange enumeration.
        /// </summary>
        public class WdPrintOutRange : IEquatable<WdPrintOutRange>
        {
          /// <summary>
          /// Same wrapper pattern. A caller can still convert 5 or -1, which builds an instance
          /// that matches none of the names.
          /// </summary>
          WdPrintOutRange(int v) { value = v; }

          public static implicit operator int(WdPrintOutRange v) { return v.value; }
          public static implicit operator WdPrintOutRange(int v) { return new WdPrintOutRange(v); }

          public static bool operator ==(WdPrintOutRange x, WdPrintOutRange y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdPrintOutRange x, WdPrintOutRange y) => !(x == y);

          public virtual bool Equals(WdPrintOutRange other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdPrintOutRange typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// The codes run 0 to 4 in declaration order, with no gaps.
          /// </summary>
          public static readonly int wdPrintAllDocument = 0;
          public static readonly int wdPrintSelection = 1;
          public static readonly int wdPrintCurrentPage = 2;
          public static readonly int wdPrintFromTo = 3;
          public static readonly int wdPrintRangeOfPages = 4;
        }

        /// <summary>
        /// WdDictionaryType enumeration.
        /// </summary>
        public class WdDictionaryType : IEquatable<WdDictionaryType>
        {
          /// <summary>
          /// Same wrapper pattern. Its codes are declared together in one statement below rather
          /// than one field per line.
          /// </summary>
          WdDictionaryType(int v) { value = v; }

          public static implicit operator int(WdDictionaryType v) { return v.value; }
          public static implicit operator WdDictionaryType(int v) { return new WdDictionaryType(v); }

          public static bool operator ==(WdDictionaryType x, WdDictionaryType y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdDictionaryType x, WdDictionaryType y) => !(x == y);

          public virtual bool Equals(WdDictionaryType other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdDictionaryType typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// All ten codes are declared in a single statement and run 0 to 9 in declaration order.
          /// Each one is still a separate static readonly int field.
          /// </summary>
          public static readonly int wdSpelling = 0, wdGrammar = 1, wdThesaurus = 2, wdHyphenation = 3, wdSpellingComplete = 4, wdSpellingCustom = 5,
            wdSpellingLegal = 6, wdSpellingMedical = 7, wdHangulHanjaConversion = 8, wdHangulHanjaConversionCustom = 9;
        }

        /// <summary>
        /// WdDictionaryTypeHID enumeration
        /// </summary>
        public class WdDictionaryTypeHID : IEquatable<WdDictionaryTypeHID>
        {
          /// <summary>
          /// Uses the same conversion and equality members as the other classes, but names only one
          /// code.
          /// </summary>
          WdDictionaryTypeHID(int v) { value = v; }

          public static implicit operator int(WdDictionaryTypeHID v) { return v.value; }
          public static implicit operator WdDictionaryTypeHID(int v) { return new WdDictionaryTypeHID(v); }

          public static bool operator ==(WdDictionaryTypeHID x, WdDictionaryTypeHID y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdDictionaryTypeHID x, WdDictionaryTypeHID y) => !(x == y);

          public virtual bool Equals(WdDictionaryTypeHID other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdDictionaryTypeHID typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// Has no initializer, so it holds the default int value 0. An instance built from 0
          /// equals one built from this field.
          /// </summary>
          public static readonly int emptyenum;
        }

        /// <summary>
        /// WdSpellingWordType enumeration.
        /// </summary>
        public class WdSpellingWordType : IEquatable<WdSpellingWordType>
        {
          /// <summary>
          /// Same wrapper pattern, with codes 0 to 2.
          /// </summary>
          WdSpellingWordType(int v) { value = v; }

          public static implicit operator int(WdSpellingWordType v) { return v.value; }
          public static implicit operator WdSpellingWordType(int v) { return new WdSpellingWordType(v); }

          public static bool operator ==(WdSpellingWordType x, WdSpellingWordType y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdSpellingWordType x, WdSpellingWordType y) => !(x == y);

          public virtual bool Equals(WdSpellingWordType other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdSpellingWordType typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// The codes are consecutive from 0, so an int outside 0 to 2 converts without error but
          /// matches no name.
          /// </summary>
          public static readonly int wdSpellword = 0;
          public static readonly int wdWildcard = 1;
          public static readonly int wdAnagram = 2;
        }

        /// <summary>
        /// WdSpellingErrorType enumeration.
        /// </summary>
        public class WdSpellingErrorType : IEquatable<WdSpellingErrorType>
        {
          /// <summary>
          /// Same wrapper pattern. Comparing two instances built from the same code, for example
          /// both from wdSpellingNotInDictionary (1), gives true through the value check even
          /// though they are distinct objects.
          /// </summary>
          WdSpellingErrorType(int v) { value = v; }

          public static implicit operator int(WdSpellingErrorType v) { return v.value; }
          public static implicit operator WdSpellingErrorType(int v) { return new WdSpellingErrorType(v); }

          public static bool operator ==(WdSpellingErrorType x, WdSpellingErrorType y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdSpellingErrorType x, WdSpellingErrorType y) => !(x == y);

          public virtual bool Equals(WdSpellingErrorType other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdSpellingErrorType typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// The codes run 0 to 2. wdSpellingCorrect takes 0.
          /// </summary>
          public static readonly int wdSpellingCorrect = 0;
          public static readonly int wdSpellingNotInDictionary = 1;
          public static readonly int wdSpellingCapitalization = 2;
        }

        /// <summary>
        /// WdProofreadingErrorType enumeration.
        /// </summary>
        public class WdProofreadingErrorType : IEquatable<WdProofreadingErrorType>
        {
          /// <summary>
          /// Same wrapper pattern with only two codes, 0 and 1. Any other int still converts.
          /// </summary>
          WdProofreadingErrorType(int v) { value = v; }

          public static implicit operator int(WdProofreadingErrorType v) { return v.value; }
          public static implicit operator WdProofreadingErrorType(int v) { return new WdProofreadingErrorType(v); }

          public static bool operator ==(WdProofreadingErrorType x, WdProofreadingErrorType y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdProofreadingErrorType x, WdProofreadingErrorType y) => !(x == y);

          public virtual bool Equals(WdProofreadingErrorType other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdProofreadingErrorType typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// These two codes are 0 and 1, the same numbers used in other classes here. Instances of
          /// different classes are still never equal to each other, because each Equals accepts
          /// only its own type.
          /// </summary>
          public static readonly int wdSpellingError = 0;
          public static readonly int wdGrammaticalError = 1;
        }

        /// <summary>
        /// WdInlineShapeType enumeration.
        /// </summary>
        public class WdInlineShapeType : IEquatable<WdInlineShapeType>
        {
          /// <summary>
          /// Same wrapper pattern.
          /// </summary>
          WdInlineShapeType(int v) { value = v; }

          public static implicit operator int(WdInlineShapeType v) { return v.value; }
          public static implicit operator WdInlineShapeType(int v) { return new WdInlineShapeType(v); }

          public static bool operator ==(WdInlineShapeType x, WdInlineShapeType y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdInlineShapeType x, WdInlineShapeType y) => !(x == y);

          public virtual bool Equals(WdInlineShapeType other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdInlineShapeType typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// The codes start at 1 and run to 16 with no gaps, so no name holds 0. An instance built
          /// from 0 matches none of them.
          /// </summary>
          public static readonly int wdInlineShapeEmbeddedOLEObject = 1;
          public static readonly int wdInlineShapeLinkedOLEObject = 2;
          public static readonly int wdInlineShapePicture = 3;
          public static readonly int wdInlineShapeLinkedPicture = 4;
          public static readonly int wdInlineShapeOLEControlObject = 5;
          public static readonly int wdInlineShapeHorizontalLine = 6;
          public static readonly int wdInlineShapePictureHorizontalLine = 7;
          public static readonly int wdInlineShapeLinkedPictureHorizontalLine = 8;
          public static readonly int wdInlineShapePictureBullet = 9;
          public static readonly int wdInlineShapeScriptAnchor = 10;
          public static readonly int wdInlineShapeOWSAnchor = 11;
          public static readonly int wdInlineShapeChart = 12;
          public static readonly int wdInlineShapeDiagram = 13;
          public static readonly int wdInlineShapeLockedCanvas = 14;
          public static readonly int wdInlineShapeSmartArt = 15;
          public static readonly int wdInlineShapeWebVideo = 16;
        }

        /// <summary>
        /// WdArrangeStyle enumeration.
        /// </summary>
        public class WdArrangeStyle : IEquatable<WdArrangeStyle>
        {
          /// <summary>
          /// Same wrapper pattern, with two codes.
          /// </summary>
          WdArrangeStyle(int v) { value = v; }

          public static implicit operator int(WdArrangeStyle v) { return v.value; }
          public static implicit operator WdArrangeStyle(int v) { return new WdArrangeStyle(v); }

          public static bool operator ==(WdArrangeStyle x, WdArrangeStyle y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdArrangeStyle x, WdArrangeStyle y) => !(x == y);

          public virtual bool Equals(WdArrangeStyle other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdArrangeStyle typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// The codes are 0 and 1.
          /// </summary>
          public static readonly int wdTiled = 0;
          public static readonly int wdIcons = 1;
        }

        /// <summary>
        /// WdSelectionFlags enumeration.
        /// </summary>
        public class WdSelectionFlags : IEquatable<WdSelectionFlags>
        {
          /// <summary>
          /// Same wrapper pattern. The named codes can be combined as ints before conversion, but
          /// the class itself defines no bitwise operators.
          /// </summary>
          WdSelectionFlags(int v) { value = v; }

          public static implicit operator int(WdSelectionFlags v) { return v.value; }
          public static implicit operator WdSelectionFlags(int v) { return new WdSelectionFlags(v); }

          public static bool operator ==(WdSelectionFlags x, WdSelectionFlags y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdSelectionFlags x, WdSelectionFlags y) => !(x == y);

          public virtual bool Equals(WdSelectionFlags other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdSelectionFlags typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// Each code is a distinct power of two (1, 2, 4, 8, 16), so several can be combined with
          /// bitwise OR on the ints. Equality compares the whole combined number: wdSelStartActive
          /// | wdSelOvertype is 1 | 4 = 5, which is not equal to an instance built from 1. To test
          /// one flag, convert the instance to int and mask it, for example (5 &amp; 4) != 0 is
          /// true.
          /// </summary>
          public static readonly int wdSelStartActive = 1;
          public static readonly int wdSelAtEOL = 2;
          public static readonly int wdSelOvertype = 4;
          public static readonly int wdSelActive = 8;
          public static readonly int wdSelReplace = 16;
        }

        /// <summary>
        /// WdAutoVersions enumeration.
        /// </summary>
        public class WdAutoVersions : IEquatable<WdAutoVersions>
        {
          /// <summary>
          /// Same wrapper pattern, with two codes.
          /// </summary>
          WdAutoVersions(int v) { value = v; }

          public static implicit operator int(WdAutoVersions v) { return v.value; }
          public static implicit operator WdAutoVersions(int v) { return new WdAutoVersions(v); }

          public static bool operator ==(WdAutoVersions x, WdAutoVersions y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdAutoVersions x, WdAutoVersions y) => !(x == y);

          public virtual bool Equals(WdAutoVersions other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdAutoVersions typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// The codes are 0 and 1.
          /// </summary>
          public static readonly int wdAutoVersionOff = 0;
          public static readonly int wdAutoVersionOnClose = 1;
        }

        /// <summary>
        /// WdOrganizerObject enumeration.
        /// </summary>
        public class WdOrganizerObject : IEquatable<WdOrganizerObject>
        {
          /// <summary>
          /// Same wrapper pattern.
          /// </summary>
          WdOrganizerObject(int v) { value = v; }

          public static implicit operator int(WdOrganizerObject v) { return v.value; }
          public static implicit operator WdOrganizerObject(int v) { return new WdOrganizerObject(v); }

          public static bool operator ==(WdOrganizerObject x, WdOrganizerObject y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdOrganizerObject x, WdOrganizerObject y) => !(x == y);

          public virtual bool Equals(WdOrganizerObject other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdOrganizerObject typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// The four codes run 0 to 3 with no gaps.
          /// </summary>
          public static readonly int wdOrganizerObjectStyles = 0;
          public static readonly int wdOrganizerObjectAutoText = 1;
          public static readonly int wdOrganizerObjectCommandBars = 2;
          public static readonly int wdOrganizerObjectProjectItems = 3;
        }

        /// <summary>
        /// WdFindMatch enumeration.
        /// </summary>
        public class WdFindMatch : IEquatable<WdFindMatch>
        {
          /// <summary>
          /// Same wrapper pattern. Its codes are far from contiguous, so nothing here can check a
          /// number against the named set by range.
          /// </summary>
          WdFindMatch(int v) { value = v; }

          public static implicit operator int(WdFindMatch v) { return v.value; }
          public static implicit operator WdFindMatch(int v) { return new WdFindMatch(v); }

          public static bool operator ==(WdFindMatch x, WdFindMatch y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdFindMatch x, WdFindMatch y) => !(x == y);

          public virtual bool Equals(WdFindMatch other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdFindMatch typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// The values are not in numeric order and span a wide range. wdMatchParagraphMark and
          /// wdMatchManualLineBreak both hold 65551, so instances built from either are equal and
          /// hash alike.
          /// </summary>
          public static readonly int wdMatchParagraphMark = 65551;
          public static readonly int wdMatchTabCharacter = 9;
          public static readonly int wdMatchCommentMark = 5;
          public static readonly int wdMatchAnyCharacter = 65599;
          public static readonly int wdMatchAnyDigit = 65567;
          public static readonly int wdMatchAnyLetter = 65583;
          public static readonly int wdMatchCaretCharacter = 11;
          public static readonly int wdMatchColumnBreak = 14;
          public static readonly int wdMatchEmDash = 8212;
          public static readonly int wdMatchEnDash = 8211;
          public static readonly int wdMatchEndnoteMark = 65555;
          public static readonly int wdMatchField = 19;
          public static readonly int wdMatchFootnoteMark = 65554;
          public static readonly int wdMatchGraphic = 1;
          public static readonly int wdMatchManualLineBreak = 65551;
          public static readonly int wdMatchManualPageBreak = 65564;
          public static readonly int wdMatchNonbreakingHyphen = 30;
          public static readonly int wdMatchNonbreakingSpace = 160;
          public static readonly int wdMatchOptionalHyphen = 31;
          public static readonly int wdMatchSectionBreak = 65580;
          public static readonly int wdMatchWhiteSpace = 65655;
        }

        /// <summary>
        /// WdFindWrap enumeration.
        /// </summary>
        public class WdFindWrap : IEquatable<WdFindWrap>
        {
          /// <summary>
          /// Same wrapper pattern.
          /// </summary>
          WdFindWrap(int v) { value = v; }

          public static implicit operator int(WdFindWrap v) { return v.value; }
          public static implicit operator WdFindWrap(int v) { return new WdFindWrap(v); }

          public static bool operator ==(WdFindWrap x, WdFindWrap y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdFindWrap x, WdFindWrap y) => !(x == y);

          public virtual bool Equals(WdFindWrap other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdFindWrap typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// The three codes run 0 to 2.
          /// </summary>
          public static readonly int wdFindStop = 0;
          public static readonly int wdFindContinue = 1;
          public static readonly int wdFindAsk = 2;
        }

        /// <summary>
        /// WdInformation enumeration.
        /// </summary>
        public class WdInformation : IEquatable<WdInformation>
        {
          /// <summary>
          /// Same wrapper pattern, with the largest set of codes in this document.
          /// </summary>
          WdInformation(int v) { value = v; }

          public static implicit operator int(WdInformation v) { return v.value; }
          public static implicit operator WdInformation(int v) { return new WdInformation(v); }

          public static bool operator ==(WdInformation x, WdInformation y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdInformation x, WdInformation y) => !(x == y);

          public virtual bool Equals(WdInformation other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdInformation typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// The codes rise from 1 to 46 in declaration order but skip 27, 29, 30, 39 and 40.
          /// Instances built from those skipped numbers still convert but match no name.
          /// </summary>
          public static readonly int wdActiveEndAdjustedPageNumber = 1;
          public static readonly int wdActiveEndSectionNumber = 2;
          public static readonly int wdActiveEndPageNumber = 3;
          public static readonly int wdNumberOfPagesInDocument = 4;
          public static readonly int wdHorizontalPositionRelativeToPage = 5;
          public static readonly int wdVerticalPositionRelativeToPage = 6;
          public static readonly int wdHorizontalPositionRelativeToTextBoundary = 7;
          public static readonly int wdVerticalPositionRelativeToTextBoundary = 8;
          public static readonly int wdFirstCharacterColumnNumber = 9;
          public static readonly int wdFirstCharacterLineNumber = 10;
          public static readonly int wdFrameIsSelected = 11;
          public static readonly int wdWithInTable = 12;
          public static readonly int wdStartOfRangeRowNumber = 13;
          public static readonly int wdEndOfRangeRowNumber = 14;
          public static readonly int wdMaximumNumberOfRows = 15;
          public static readonly int wdStartOfRangeColumnNumber = 16;
          public static readonly int wdEndOfRangeColumnNumber = 17;
          public static readonly int wdMaximumNumberOfColumns = 18;
          public static readonly int wdZoomPercentage = 19;
          public static readonly int wdSelectionMode = 20;
          public static readonly int wdCapsLock = 21;
          public static readonly int wdNumLock = 22;
          public static readonly int wdOverType = 23;
          public static readonly int wdRevisionMarking = 24;
          public static readonly int wdInFootnoteEndnotePane = 25;
          public static readonly int wdInCommentPane = 26;
          public static readonly int wdInHeaderFooter = 28;
          public static readonly int wdAtEndOfRowMarker = 31;
          public static readonly int wdReferenceOfType = 32;
          public static readonly int wdHeaderFooterType = 33;
          public static readonly int wdInMasterDocument = 34;
          public static readonly int wdInFootnote = 35;
          public static readonly int wdInEndnote = 36;
          public static readonly int wdInWordMail = 37;
          public static readonly int wdInClipboard = 38;
          public static readonly int wdInCoverPage = 41;
          public static readonly int wdInBibliography = 42;
          public static readonly int wdInCitation = 43;
          public static readonly int wdInFieldCode = 44;
          public static readonly int wdInFieldResult = 45;
          public static readonly int wdInContentControl = 46;
        }

        /// <summary>
        /// WdWrapType enumeration.
        /// </summary>
        public class WdWrapType : IEquatable<WdWrapType>
        {
          /// <summary>
          /// Same wrapper pattern.
          /// </summary>
          WdWrapType(int v) { value = v; }

          public static implicit operator int(WdWrapType v) { return v.value; }
          public static implicit operator WdWrapType(int v) { return new WdWrapType(v); }

          public static bool operator ==(WdWrapType x, WdWrapType y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdWrapType x, WdWrapType y) => !(x == y);

          public virtual bool Equals(WdWrapType other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdWrapType typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// wdWrapNone and wdWrapFront both hold 3, so instances built from either compare equal.
          /// No name holds 6, and wdWrapInline jumps to 7.
          /// </summary>
          public static readonly int wdWrapSquare = 0;
          public static readonly int wdWrapTight = 1;
          public static readonly int wdWrapThrough = 2;
          public static readonly int wdWrapNone = 3;
          public static readonly int wdWrapTopBottom = 4;
          public static readonly int wdWrapBehind = 5;
          public static readonly int wdWrapFront = 3;
          public static readonly int wdWrapInline = 7;
        }

        /// <summary>
        /// WdWrapSideType enumeration.
        /// </summary>
        public class WdWrapSideType : IEquatable<WdWrapSideType>
        {
          /// <summary>
          /// Same wrapper pattern.
          /// </summary>
          WdWrapSideType(int v) { value = v; }

          public static implicit operator int(WdWrapSideType v) { return v.value; }
          public static implicit operator WdWrapSideType(int v) { return new WdWrapSideType(v); }

          public static bool operator ==(WdWrapSideType x, WdWrapSideType y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdWrapSideType x, WdWrapSideType y) => !(x == y);

          public virtual bool Equals(WdWrapSideType other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdWrapSideType typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// The four codes run 0 to 3.
          /// </summary>
          public static readonly int wdWrapBoth = 0;
          public static readonly int wdWrapLeft = 1;
          public static readonly int wdWrapRight = 2;
          public static readonly int wdWrapLargest = 3;
        }

        /// <summary>
        /// Enumeration for Outline level.
        /// </summary>
        public class WdOutlineLevel : IEquatable<WdOutlineLevel>
        {
          /// <summary>
          /// Same wrapper pattern.
          /// </summary>
          WdOutlineLevel(int v) { value = v; }

          public static implicit operator int(WdOutlineLevel v) { return v.value; }
          public static implicit operator WdOutlineLevel(int v) { return new WdOutlineLevel(v); }

          public static bool operator ==(WdOutlineLevel x, WdOutlineLevel y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdOutlineLevel x, WdOutlineLevel y) => !(x == y);

          public virtual bool Equals(WdOutlineLevel other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdOutlineLevel typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// Levels 1 to 9 use their own level number as the code, so level n is the int n.
          /// wdOutlineLevelBodyText takes 10, the next number after the numbered levels, and 0
          /// matches no name.
          /// </summary>
          public static readonly int wdOutlineLevel1 = 1;
          public static readonly int wdOutlineLevel2 = 2;
          public static readonly int wdOutlineLevel3 = 3;
          public static readonly int wdOutlineLevel4 = 4;
          public static readonly int wdOutlineLevel5 = 5;
          public static readonly int wdOutlineLevel6 = 6;
          public static readonly int wdOutlineLevel7 = 7;
          public static readonly int wdOutlineLevel8 = 8;
          public static readonly int wdOutlineLevel9 = 9;
          public static readonly int wdOutlineLevelBodyText = 10;
        }

        /// <summary>
        /// The static enum.
        /// </summary>
        public class WdTextOrientation : IEquatable<WdTextOrientation>
        {
          /// <summary>
          /// Same wrapper pattern as the other classes.
          /// </summary>
          WdTextOrientation(int v) { value = v; }

          public static implicit operator int(WdTextOrientation v) { return v.value; }
          public static implicit operator WdTextOrientation(int v) { return new WdTextOrientation(v); }

          public static bool operator ==(WdTextOrientation x, WdTextOrientation y)
          {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
          }

          public static bool operator !=(WdTextOrientation x, WdTextOrientation y) => !(x == y);

          public virtual bool Equals(WdTextOrientation other) => other is not null && value.Equals(other.value);
          public override bool Equals(object obj) => obj is not null && obj is WdTextOrientation typed && Equals(typed);
          public override int GetHashCode() => value;

          private readonly int value;

          /// <summary>
          /// The codes are declared out of numeric order (0, 2, 3, 1, 4, 5) but together cover 0 to
          /// 5 with no gaps. The order of declaration carries no meaning for the values.
          /// </summary>
          public static readonly int wdTextOrientationHorizontal = 0;
          public static readonly int wdTextOrientationUpward = 2;
          public static readonly int wdTextOrientationDownward = 3;
          public static readonly int wdTextOrientationVerticalFarEast = 1;
          public static readonly int wdTextOrientationHorizontalRotatedFarEast = 4;
          public static readonly int wdTextOrientationVertical = 5;
        }
      }
    }
  }
}
