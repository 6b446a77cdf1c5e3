using System;
using System.Linq;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Specifies how new subscriber objects handle a format.
    /// </summary>
    public class WdSubscriberFormats : IEquatable<WdSubscriberFormats>
    {
        /// <summary>
        /// The only state. It is set once by the private constructor and never changes, so a
        /// wrapper can serve as a dictionary key or be shared freely.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// These members are static readonly ints, not consts. They cannot be used as switch case
        /// labels or attribute arguments, and a field read sees the value at run time rather than a
        /// copy baked into the caller.
        /// </summary>
        public static readonly int wdSubscriberBestFormat = 0;

        /// <summary>
        /// Rich text format (RTF).
        /// </summary>
        public static readonly int wdSubscriberRTF = 1;

        /// <summary>
        /// Unformatted text.
        /// </summary>
        public static readonly int wdSubscriberText = 2;

        /// <summary>
        /// Metafile picture.
        /// </summary>
        public static readonly int wdSubscriberPict = 4;

        /// <summary>
        /// Converting a null wrapper to Int32 throws NullReferenceException, because the body reads
        /// the value field with no null check.
        /// </summary>
        public static implicit operator Int32(WdSubscriberFormats v) => v.value;

        /// <summary>
        /// Every int converts, including ones no listed field holds, and each conversion makes a
        /// new instance. Use == or Equals to compare wrappers, not ReferenceEquals.
        /// </summary>
        public static implicit operator WdSubscriberFormats(Int32 v) => new WdSubscriberFormats(v);

        /// <summary>
        /// Two nulls compare equal through the reference check. With null on the left only, the
        /// result is false without calling Equals. With null on the right only, Equals gets null
        /// and returns false.
        /// </summary>
        public static bool operator ==(WdSubscriberFormats x, WdSubscriberFormats y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdSubscriberFormats x, WdSubscriberFormats y) => !(x == y);

        /// <summary>
        /// Equality rests only on the wrapped number. Two wrappers made from 2 are equal even
        /// though they are separate objects.
        /// </summary>
        public virtual bool Equals(WdSubscriberFormats other) => other is object && value.Equals(other.value);

        /// <summary>
        /// Only a WdSubscriberFormats matches. A boxed int holding the same number does not, so
        /// Equals((object)2) is false even when the value is 2.
        /// </summary>
        public override bool Equals(Object obj) => obj is object && obj is WdSubscriberFormats o && Equals(o);

        /// <summary>
        /// The hash is the value itself, so equal values always give equal hashes, as dictionaries
        /// and sets require.
        /// </summary>
        public override Int32 GetHashCode() => value;

        /// <summary>
        /// The private constructor means the implicit int conversion is the only way to get an
        /// instance from outside.
        /// </summary>
        private WdSubscriberFormats(Int32 v) => value = v;
    }

    /// <summary>
    /// Specifies whether an edition is a publisher or a subscriber. Use with the EditionOptions method.
    /// </summary>
    public class WdEditionType : IEquatable<WdEditionType>
    {
        /// <summary>
        /// Same immutable single-int layout as the other wrappers in this file.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Edition is a publisher.
        /// </summary>
        public static readonly int wdPublisher = 0;

        /// <summary>
        /// Edition is a subscriber.
        /// </summary>
        public static readonly int wdSubscriber = 1;

        public static implicit operator Int32(WdEditionType v) => v.value;

        /// <summary>
        /// Any int is accepted here, not just wdPublisher or wdSubscriber.
        /// </summary>
        public static implicit operator WdEditionType(Int32 v) => new WdEditionType(v);

        public static bool operator ==(WdEditionType x, WdEditionType y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdEditionType x, WdEditionType y) => !(x == y);

        /// <summary>
        /// Equality compares only the wrapped number.
        /// </summary>
        public virtual bool Equals(WdEditionType other) => other is object && value.Equals(other.value);

        public override bool Equals(Object obj) => obj is object && obj is WdEditionType o && Equals(o);

        public override Int32 GetHashCode() => value;

        private WdEditionType(Int32 v) => value = v;
    }

    /// <summary>
    /// Specifies the action to take place when editing a publisher edition stored in a source document. Use with the EditionOptions method.
    /// </summary>
    public class WdEditionOption : IEquatable<WdEditionOption>
    {
        /// <summary>
        /// Holds one of the option numbers or any other int converted in.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Cancel publisher operation.
        /// </summary>
        public static readonly int wdCancelPublisher = 0;

        /// <summary>
        /// Send publisher information to subscribers.
        /// </summary>
        public static readonly int wdSendPublisher = 1;

        /// <summary>
        /// Select publisher information.
        /// </summary>
        public static readonly int wdSelectPublisher = 2;

        /// <summary>
        /// 3 sits between wdSelectPublisher (2) and wdManualUpdate (4). The numbers must match what
        /// the host expects, so do not renumber.
        /// </summary>
        public static readonly int wdAutomaticUpdate = 3;

        /// <summary>
        /// Switch from automatic to manual updating (wdAutomaticUpdate).
        /// </summary>
        public static readonly int wdManualUpdate = 4;

        /// <summary>
        /// Change format and general options.
        /// </summary>
        public static readonly int wdChangeAttributes = 5;

        /// <summary>
        /// Open the subscriber document and update the selected subscriber information.
        /// </summary>
        public static readonly int wdUpdateSubscriber = 6;

        /// <summary>
        /// Open the subscriber document and edit the publisher document.
        /// </summary>
        public static readonly int wdOpenSource = 7;

        public static implicit operator Int32(WdEditionOption v) => v.value;

        /// <summary>
        /// There is no range check, so values outside 0 to 7 convert without error.
        /// </summary>
        public static implicit operator WdEditionOption(Int32 v) => new WdEditionOption(v);

        public static bool operator ==(WdEditionOption x, WdEditionOption y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdEditionOption x, WdEditionOption y) => !(x == y);

        public virtual bool Equals(WdEditionOption other) => other is object && value.Equals(other.value);

        public override bool Equals(Object obj) => obj is object && obj is WdEditionOption o && Equals(o);

        public override Int32 GetHashCode() => value;

        private WdEditionOption(Int32 v) => value = v;
    }

    /// <summary>
    /// Specifies the type of relative horizontal positioning.
    /// </summary>
    public class WdRelativeHorizontalPosition : IEquatable<WdRelativeHorizontalPosition>
    {
        /// <summary>
        /// Holds the number passed to or read from the host for horizontal anchoring.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Left edge of the margin.
        /// </summary>
        public static readonly int wdRelativeHorizontalPositionMargin = 0;

        /// <summary>
        /// Left edge of the page.
        /// </summary>
        public static readonly int wdRelativeHorizontalPositionPage = 1;

        /// <summary>
        /// Left edge of the column.
        /// </summary>
        public static readonly int wdRelativeHorizontalPositionColumn = 2;

        /// <summary>
        /// To-the-right-of character positioning.
        /// </summary>
        public static readonly int wdRelativeHorizontalPositionCharacter = 3;

        /// <summary>
        /// Left edge of left margin.
        /// </summary>
        public static readonly int wdRelativeHorizontalPositionLeftMarginArea = 4;

        /// <summary>
        /// Left edge of right margin.
        /// </summary>
        public static readonly int wdRelativeHorizontalPositionRightMarginArea = 5;

        /// <summary>
        /// Left edge of inside margin (on two-page spread).
        /// </summary>
        public static readonly int wdRelativeHorizontalPositionInnerMarginArea = 6;

        /// <summary>
        /// Left edge of outside margin (on two-page spread).
        /// </summary>
        public static readonly int wdRelativeHorizontalPositionOuterMarginArea = 7;

        public static implicit operator Int32(WdRelativeHorizontalPosition v) => v.value;

        /// <summary>
        /// Values outside 0 to 7 are accepted unchanged.
        /// </summary>
        public static implicit operator WdRelativeHorizontalPosition(Int32 v) => new WdRelativeHorizontalPosition(v);

        public static bool operator ==(WdRelativeHorizontalPosition x, WdRelativeHorizontalPosition y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdRelativeHorizontalPosition x, WdRelativeHorizontalPosition y) => !(x == y);

        public virtual bool Equals(WdRelativeHorizontalPosition other) => other is object && value.Equals(other.value);

        public override bool Equals(Object obj) => obj is object && obj is WdRelativeHorizontalPosition o && Equals(o);

        public override Int32 GetHashCode() => value;

        private WdRelativeHorizontalPosition(Int32 v) => value = v;
    }

    /// <summary>
    /// Specifies the type of relative vertical positioning.
    /// </summary>
    public class WdRelativeVerticalPosition : IEquatable<WdRelativeVerticalPosition>
    {
        /// <summary>
        /// Holds the number used for vertical anchoring.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Top edge of the margin.
        /// </summary>
        public static readonly int wdRelativeVerticalPositionMargin = 0;

        /// <summary>
        /// Top edge of the page.
        /// </summary>
        public static readonly int wdRelativeVerticalPositionPage = 1;

        /// <summary>
        /// Top edge of the paragraph.
        /// </summary>
        public static readonly int wdRelativeVerticalPositionParagraph = 2;

        /// <summary>
        /// Keeps the sequence 0 to 7 unbroken. Every field value is distinct within this type.
        /// </summary>
        public static readonly int wdRelativeVerticalPositionLine = 3;

        /// <summary>
        /// Top edge of the top margin.
        /// </summary>
        public static readonly int wdRelativeVerticalPositionTopMarginArea = 4;

        /// <summary>
        /// Top edge of the bottom margin.
        /// </summary>
        public static readonly int wdRelativeVerticalPositionBottomMarginArea = 5;

        /// <summary>
        /// Top edge of the inside margin (on two-page spread).
        /// </summary>
        public static readonly int wdRelativeVerticalPositionInnerMarginArea = 6;

        /// <summary>
        /// Top edge of the outside margin (on two-page spread).
        /// </summary>
        public static readonly int wdRelativeVerticalPositionOuterMarginArea = 7;

        public static implicit operator Int32(WdRelativeVerticalPosition v) => v.value;

        /// <summary>
        /// Values outside 0 to 7 are accepted unchanged.
        /// </summary>
        public static implicit operator WdRelativeVerticalPosition(Int32 v) => new WdRelativeVerticalPosition(v);

        public static bool operator ==(WdRelativeVerticalPosition x, WdRelativeVerticalPosition y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdRelativeVerticalPosition x, WdRelativeVerticalPosition y) => !(x == y);

        public virtual bool Equals(WdRelativeVerticalPosition other) => other is object && value.Equals(other.value);

        public override bool Equals(Object obj) => obj is object && obj is WdRelativeVerticalPosition o && Equals(o);

        public override Int32 GetHashCode() => value;

        private WdRelativeVerticalPosition(Int32 v) => value = v;
    }

    /// <summary>
    /// Specifies the type of Help.
    /// </summary>
    public class WdHelpType : IEquatable<WdHelpType>
    {
        /// <summary>
        /// Holds a help-type number.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Display the root Help file.
        /// </summary>
        public static readonly int wdHelp = 0;

        /// <summary>
        /// Display information about the Help system.
        /// </summary>
        public static readonly int wdHelpAbout = 1;

        /// <summary>
        /// Fills 2 in the 0 to 13 run. Field values in this type are all distinct.
        /// </summary>
        public static readonly int wdHelpActiveWindow = 2;

        /// <summary>
        /// Display the contents screen.
        /// </summary>
        public static readonly int wdHelpContents = 3;

        /// <summary>
        /// Display the Examples and Demos file on the CD.
        /// </summary>
        public static readonly int wdHelpExamplesAndDemos = 4;

        /// <summary>
        /// Display the index.
        /// </summary>
        public static readonly int wdHelpIndex = 5;

        /// <summary>
        /// Display the root keyboard help.
        /// </summary>
        public static readonly int wdHelpKeyboard = 6;

        /// <summary>
        /// Display the PSS (Product Support Services) form.
        /// </summary>
        public static readonly int wdHelpPSSHelp = 7;

        /// <summary>
        /// Display the Quick Preview screen.
        /// </summary>
        public static readonly int wdHelpQuickPreview = 8;

        /// <summary>
        /// Display the search screen.
        /// </summary>
        public static readonly int wdHelpSearch = 9;

        /// <summary>
        /// Display the Using Help file.
        /// </summary>
        public static readonly int wdHelpUsingHelp = 10;

        /// <summary>
        /// Display the Ichitaro Help file.
        /// </summary>
        public static readonly int wdHelpIchitaro = 11;

        /// <summary>
        /// Display the PE2 Help file.
        /// </summary>
        public static readonly int wdHelpPE2 = 12;

        /// <summary>
        /// The highest value listed here is 13, but larger ints still convert.
        /// </summary>
        public static readonly int wdHelpHWP = 13;

        public static implicit operator Int32(WdHelpType v) => v.value;

        public static implicit operator WdHelpType(Int32 v) => new WdHelpType(v);

        public static bool operator ==(WdHelpType x, WdHelpType y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdHelpType x, WdHelpType y) => !(x == y);

        public virtual bool Equals(WdHelpType other) => other is object && value.Equals(other.value);

        public override bool Equals(Object obj) => obj is object && obj is WdHelpType o && Equals(o);

        public override Int32 GetHashCode() => value;

        private WdHelpType(Int32 v) => value = v;
    }

    /// <summary>
    /// This wrapper has the same equality and conversion rules as the others but lists no named
    /// values besides emptyenum.
    /// </summary>
    public class WdHelpTypeHID : IEquatable<WdHelpTypeHID>
    {
        private readonly int value;

        /// <summary>
        /// emptyenum has no initializer, so it is 0. Any WdHelpTypeHID made from 0 equals it.
        /// </summary>
        public static readonly int emptyenum;

        public static implicit operator Int32(WdHelpTypeHID v) => v.value;

        /// <summary>
        /// Any int converts, since this type defines no range.
        /// </summary>
        public static implicit operator WdHelpTypeHID(Int32 v) => new WdHelpTypeHID(v);

        public static bool operator ==(WdHelpTypeHID x, WdHelpTypeHID y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdHelpTypeHID x, WdHelpTypeHID y) => !(x == y);

        public virtual bool Equals(WdHelpTypeHID other) => other is object && value.Equals(other.value);

        public override bool Equals(Object obj) => obj is object && obj is WdHelpTypeHID o && Equals(o);

        public override Int32 GetHashCode() => value;

        private WdHelpTypeHID(Int32 v) => value = v;
    }

    /// <summary>
    /// Specifies the type of a built-in key or key combination.
    /// </summary>
    public class WdKeyCategory : IEquatable<WdKeyCategory>
    {
        /// <summary>
        /// Holds a category number, which may be -1.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Category type is unknown.
        /// </summary>
        public static readonly int wdKeyCategoryNil = -1;

        /// <summary>
        /// Key is unassigned.
        /// </summary>
        public static readonly int wdKeyCategoryDisable = 0;

        /// <summary>
        /// Keypress is a built-in command.
        /// </summary>
        public static readonly int wdKeyCategoryCommand = 1;

        /// <summary>
        /// Keypress is a macro reference.
        /// </summary>
        public static readonly int wdKeyCategoryMacro = 2;

        /// <summary>
        /// Keypress represents a font.
        /// </summary>
        public static readonly int wdKeyCategoryFont = 3;

        /// <summary>
        /// Keypress is an AutoText entry reference.
        /// </summary>
        public static readonly int wdKeyCategoryAutoText = 4;

        /// <summary>
        /// Keypress is a style name.
        /// </summary>
        public static readonly int wdKeyCategoryStyle = 5;

        /// <summary>
        /// Keypress inserts a symbol.
        /// </summary>
        public static readonly int wdKeyCategorySymbol = 6;

        /// <summary>
        /// 7 is the highest category listed. wdKeyCategoryNil is -1, so negative values are valid
        /// inputs here.
        /// </summary>
        public static readonly int wdKeyCategoryPrefix = 7;

        public static implicit operator Int32(WdKeyCategory v) => v.value;

        /// <summary>
        /// Negative ints convert as easily as positive ones.
        /// </summary>
        public static implicit operator WdKeyCategory(Int32 v) => new WdKeyCategory(v);

        public static bool operator ==(WdKeyCategory x, WdKeyCategory y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdKeyCategory x, WdKeyCategory y) => !(x == y);

        public virtual bool Equals(WdKeyCategory other) => other is object && value.Equals(other.value);

        public override bool Equals(Object obj) => obj is object && obj is WdKeyCategory o && Equals(o);

        public override Int32 GetHashCode() => value;

        private WdKeyCategory(Int32 v) => value = v;
    }

    /// <summary>
    /// Specifies a Keyboard key.
    /// </summary>
    public class WdKey : IEquatable<WdKey>
    {
        /// <summary>
        /// Holds a key code, optionally with modifier bits added.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// No key.
        /// </summary>
        public static readonly int wdNoKey = 255;

        /// <summary>
        /// SHIFT key.
        /// </summary>
        public static readonly int wdKeyShift = 256;

        /// <summary>
        /// CONTROL key on Windows (CONTROL key or COMMAND key on Macintosh).
        /// </summary>
        public static readonly int wdKeyControl = 512;

        /// <summary>
        /// COMMAND key.
        /// </summary>
        public static readonly int wdKeyCommand = 512;

        /// <summary>
        /// ALT key on Windows (OPTION key on Macintosh).
        /// </summary>
        public static readonly int wdKeyAlt = 1024;

        /// <summary>
        /// OPTION key.
        /// </summary>
        public static readonly int wdKeyOption = 1024;

        /// <summary>
        /// The A key.
        /// </summary>
        public static readonly int wdKeyA = 65;

        /// <summary>
        /// The B key.
        /// </summary>
        public static readonly int wdKeyB = 66;

        /// <summary>
        /// The C key.
        /// </summary>
        public static readonly int wdKeyC = 67;

        /// <summary>
        /// The D key.
        /// </summary>
        public static readonly int wdKeyD = 68;

        /// <summary>
        /// The E key.
        /// </summary>
        public static readonly int wdKeyE = 69;

        /// <summary>
        /// The F key.
        /// </summary>
        public static readonly int wdKeyF = 70;

        /// <summary>
        /// The G key.
        /// </summary>
        public static readonly int wdKeyG = 71;

        /// <summary>
        /// The H key.
        /// </summary>
        public static readonly int wdKeyH = 72;

        /// <summary>
        /// The I key.
        /// </summary>
        public static readonly int wdKeyI = 73;

        /// <summary>
        /// The J key.
        /// </summary>
        public static readonly int wdKeyJ = 74;

        /// <summary>
        /// The K key.
        /// </summary>
        public static readonly int wdKeyK = 75;

        /// <summary>
        /// The L key.
        /// </summary>
        public static readonly int wdKeyL = 76;

        /// <summary>
        /// The M key.
        /// </summary>
        public static readonly int wdKeyM = 77;

        /// <summary>
        /// The N key.
        /// </summary>
        public static readonly int wdKeyN = 78;

        /// <summary>
        /// The O key.
        /// </summary>
        public static readonly int wdKeyO = 79;

        /// <summary>
        /// The P key.
        /// </summary>
        public static readonly int wdKeyP = 80;

        /// <summary>
        /// The Q key.
        /// </summary>
        public static readonly int wdKeyQ = 81;

        /// <summary>
        /// The R key.
        /// </summary>
        public static readonly int wdKeyR = 82;

        /// <summary>
        /// The S key.
        /// </summary>
        public static readonly int wdKeyS = 83;

        /// <summary>
        /// The T key.
        /// </summary>
        public static readonly int wdKeyT = 84;

        /// <summary>
        /// The U key.
        /// </summary>
        public static readonly int wdKeyU = 85;

        /// <summary>
        /// The V key.
        /// </summary>
        public static readonly int wdKeyV = 86;

        /// <summary>
        /// The W key.
        /// </summary>
        public static readonly int wdKeyW = 87;

        /// <summary>
        /// The X key.
        /// </summary>
        public static readonly int wdKeyX = 88;

        /// <summary>
        /// The Y key.
        /// </summary>
        public static readonly int wdKeyY = 89;

        /// <summary>
        /// The Z key.
        /// </summary>
        public static readonly int wdKeyZ = 90;

        /// <summary>
        /// The 0 (zero) key on the main keyboard.
        /// </summary>
        public static readonly int wdKey0 = 48;

        /// <summary>
        /// The 1 key on the main keyboard.
        /// </summary>
        public static readonly int wdKey1 = 49;

        /// <summary>
        /// The 2 key on the main keyboard.
        /// </summary>
        public static readonly int wdKey2 = 50;

        /// <summary>
        /// The 3 key on the main keyboard.
        /// </summary>
        public static readonly int wdKey3 = 51;

        /// <summary>
        /// The 4 key on the main keyboard.
        /// </summary>
        public static readonly int wdKey4 = 52;

        /// <summary>
        /// The 5 key on the main keyboard.
        /// </summary>
        public static readonly int wdKey5 = 53;

        /// <summary>
        /// The 6 key on the main keyboard.
        /// </summary>
        public static readonly int wdKey6 = 54;

        /// <summary>
        /// The 7 key on the main keyboard.
        /// </summary>
        public static readonly int wdKey7 = 55;

        /// <summary>
        /// The 8 key on the main keyboard.
        /// </summary>
        public static readonly int wdKey8 = 56;

        /// <summary>
        /// The 9 key on the main keyboard.
        /// </summary>
        public static readonly int wdKey9 = 57;

        /// <summary>
        /// The BACKSPACE key.
        /// </summary>
        public static readonly int wdKeyBackspace = 8;

        /// <summary>
        /// The TAB key.
        /// </summary>
        public static readonly int wdKeyTab = 9;

        /// <summary>
        /// The 5 key on the numeric keypad, with NUM LOCK off.
        /// </summary>
        public static readonly int wdKeyNumeric5Special = 12;

        /// <summary>
        /// The RETURN key.
        /// </summary>
        public static readonly int wdKeyReturn = 13;

        /// <summary>
        /// The PAUSE key.
        /// </summary>
        public static readonly int wdKeyPause = 19;

        /// <summary>
        /// The ESC key.
        /// </summary>
        public static readonly int wdKeyEsc = 27;

        /// <summary>
        /// The SPACEBAR key.
        /// </summary>
        public static readonly int wdKeySpacebar = 32;

        /// <summary>
        /// The PAGE UP key.
        /// </summary>
        public static readonly int wdKeyPageUp = 33;

        /// <summary>
        /// The PAGE DOWN key.
        /// </summary>
        public static readonly int wdKeyPageDown = 34;

        /// <summary>
        /// The END key.
        /// </summary>
        public static readonly int wdKeyEnd = 35;

        /// <summary>
        /// The HOME key.
        /// </summary>
        public static readonly int wdKeyHome = 36;

        /// <summary>
        /// The INSERT key.
        /// </summary>
        public static readonly int wdKeyInsert = 45;

        /// <summary>
        /// The DELETE key.
        /// </summary>
        public static readonly int wdKeyDelete = 46;

        /// <summary>
        /// The 0 key on the numeric keypad.
        /// </summary>
        public static readonly int wdKeyNumeric0 = 96;

        /// <summary>
        /// The 1 key on the numeric keypad.
        /// </summary>
        public static readonly int wdKeyNumeric1 = 97;

        /// <summary>
        /// The 2 key on the numeric keypad.
        /// </summary>
        public static readonly int wdKeyNumeric2 = 98;

        /// <summary>
        /// The 3 key on the numeric keypad.
        /// </summary>
        public static readonly int wdKeyNumeric3 = 99;

        /// <summary>
        /// The 4 key on the numeric keypad.
        /// </summary>
        public static readonly int wdKeyNumeric4 = 100;

        /// <summary>
        /// The 5 key on the numeric keypad.
        /// </summary>
        public static readonly int wdKeyNumeric5 = 101;

        /// <summary>
        /// The 6 key on the numeric keypad.
        /// </summary>
        public static readonly int wdKeyNumeric6 = 102;

        /// <summary>
        /// The 7 key on the numeric keypad.
        /// </summary>
        public static readonly int wdKeyNumeric7 = 103;

        /// <summary>
        /// The 8 key on the numeric keypad.
        /// </summary>
        public static readonly int wdKeyNumeric8 = 104;

        /// <summary>
        /// The 9 key on the numeric keypad.
        /// </summary>
        public static readonly int wdKeyNumeric9 = 105;

        /// <summary>
        /// The keypad star (*) key.
        /// </summary>
        public static readonly int wdKeyNumericMultiply = 106;

        /// <summary>
        /// The keypad plus (+) key.
        /// </summary>
        public static readonly int wdKeyNumericAdd = 107;

        /// <summary>
        /// The keypad subtraction (-) key.
        /// </summary>
        public static readonly int wdKeyNumericSubtract = 109;

        /// <summary>
        /// The keypad decimal key (.).
        /// </summary>
        public static readonly int wdKeyNumericDecimal = 110;

        /// <summary>
        /// The keypad forward slash (/) key.
        /// </summary>
        public static readonly int wdKeyNumericDivide = 111;

        /// <summary>
        /// The F1 key.
        /// </summary>
        public static readonly int wdKeyF1 = 112;

        /// <summary>
        /// The F2 key.
        /// </summary>
        public static readonly int wdKeyF2 = 113;

        /// <summary>
        /// The F3 key.
        /// </summary>
        public static readonly int wdKeyF3 = 114;

        /// <summary>
        /// The F4 key.
        /// </summary>
        public static readonly int wdKeyF4 = 115;

        /// <summary>
        /// The F5 key.
        /// </summary>
        public static readonly int wdKeyF5 = 116;

        /// <summary>
        /// The F6 key.
        /// </summary>
        public static readonly int wdKeyF6 = 117;

        /// <summary>
        /// The F7 key.
        /// </summary>
        public static readonly int wdKeyF7 = 118;

        /// <summary>
        /// The F8 key.
        /// </summary>
        public static readonly int wdKeyF8 = 119;

        /// <summary>
        /// The F9 key.
        /// </summary>
        public static readonly int wdKeyF9 = 120;

        /// <summary>
        /// The F10 key.
        /// </summary>
        public static readonly int wdKeyF10 = 121;

        /// <summary>
        /// The F11 key.
        /// </summary>
        public static readonly int wdKeyF11 = 122;

        /// <summary>
        /// The F12 key.
        /// </summary>
        public static readonly int wdKeyF12 = 123;

        /// <summary>
        /// The F13 key.
        /// </summary>
        public static readonly int wdKeyF13 = 124;

        /// <summary>
        /// The F14 key.
        /// </summary>
        public static readonly int wdKeyF14 = 125;

        /// <summary>
        /// The F15 key.
        /// </summary>
        public static readonly int wdKeyF15 = 126;

        /// <summary>
        /// The F16 key.
        /// </summary>
        public static readonly int wdKeyF16 = 127;

        /// <summary>
        /// The SCROLL LOCK key.
        /// </summary>
        public static readonly int wdKeyScrollLock = 145;

        /// <summary>
        /// The semicolon (;) key.
        /// </summary>
        public static readonly int wdKeySemiColon = 186;

        /// <summary>
        /// The equal sign (=) key.
        /// </summary>
        public static readonly int wdKeyEquals = 187;

        /// <summary>
        /// The comma (,) key.
        /// </summary>
        public static readonly int wdKeyComma = 188;

        /// <summary>
        /// The hyphen (-) key.
        /// </summary>
        public static readonly int wdKeyHyphen = 189;

        /// <summary>
        /// The period (.) key.
        /// </summary>
        public static readonly int wdKeyPeriod = 190;

        /// <summary>
        /// The forward slash (/) key.
        /// </summary>
        public static readonly int wdKeySlash = 191;

        /// <summary>
        /// The single reverse quotation mark (`) key.
        /// </summary>
        public static readonly int wdKeyBackSingleQuote = 192;

        /// <summary>
        /// The left square brace ([) key.
        /// </summary>
        public static readonly int wdKeyOpenSquareBrace = 219;

        /// <summary>
        /// The backslash (\) key.
        /// </summary>
        public static readonly int wdKeyBackSlash = 220;

        /// <summary>
        /// The right square brace (]) key.
        /// </summary>
        public static readonly int wdKeyCloseSquareBrace = 221;

        /// <summary>
        /// The single quote (') key.
        /// </summary>
        public static readonly int wdKeySingleQuote = 222;

        /// <summary>
        /// A combined code such as 835 converts back to the same int, and equality compares the
        /// whole sum.
        /// </summary>
        public static implicit operator Int32(WdKey v) => v.value;

        /// <summary>
        /// Sums of modifiers and keys convert without checks.
        /// </summary>
        public static implicit operator WdKey(Int32 v) => new WdKey(v);

        public static bool operator ==(WdKey x, WdKey y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdKey x, WdKey y) => !(x == y);

        public virtual bool Equals(WdKey other) => other is object && value.Equals(other.value);

        public override bool Equals(Object obj) => obj is object && obj is WdKey o && Equals(o);

        public override Int32 GetHashCode() => value;

        private WdKey(Int32 v) => value = v;
    }

    /// <summary>
    /// Specifies an OLE object type.
    /// </summary>
    public class WdOLEType : IEquatable<WdOLEType>
    {
        /// <summary>
        /// Holds an object-type number from 0 to 2, or any other int converted in.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Link OLE object.
        /// </summary>
        public static readonly int wdOLELink = 0;

        /// <summary>
        /// Embedded OLE object.
        /// </summary>
        public static readonly int wdOLEEmbed = 1;

        /// <summary>
        /// OLE control object.
        /// </summary>
        public static readonly int wdOLEControl = 2;

        public static implicit operator Int32(WdOLEType v) => v.value;

        public static implicit operator WdOLEType(Int32 v) => new WdOLEType(v);

        public static bool operator ==(WdOLEType x, WdOLEType y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdOLEType x, WdOLEType y) => !(x == y);

        public virtual bool Equals(WdOLEType other) => other is object && value.Equals(other.value);

        public override bool Equals(Object obj) => obj is object && obj is WdOLEType o && Equals(o);

        public override Int32 GetHashCode() => value;

        private WdOLEType(Int32 v) => value = v;
    }

    /// <summary>
    /// Specifies an OLE object verb.
    /// </summary>
    public class WdOLEVerb : IEquatable<WdOLEVerb>
    {
        /// <summary>
        /// Holds a verb number. Every named verb except wdOLEVerbPrimary (0) is negative, down to
        /// -6.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Primary verb.
        /// </summary>
        public static readonly int wdOLEVerbPrimary = 0;

        /// <summary>
        /// Show verb.
        /// </summary>
        public static readonly int wdOLEVerbShow = -1;

        /// <summary>
        /// Open verb.
        /// </summary>
        public static readonly int wdOLEVerbOpen = -2;

        /// <summary>
        /// Hide verb.
        /// </summary>
        public static readonly int wdOLEVerbHide = -3;

        /// <summary>
        /// UIActivate verb.
        /// </summary>
        public static readonly int wdOLEVerbUIActivate = -4;

        /// <summary>
        /// InPlaceActivate verb.
        /// </summary>
        public static readonly int wdOLEVerbInPlaceActivate = -5;

        /// <summary>
        /// DiscardUndoState verb.
        /// </summary>
        public static readonly int wdOLEVerbDiscardUndoState = -6;

        public static implicit operator Int32(WdOLEVerb v) => v.value;

        /// <summary>
        /// Negative ints convert unchanged, which the verbs rely on.
        /// </summary>
        public static implicit operator WdOLEVerb(Int32 v) => new WdOLEVerb(v);

        public static bool operator ==(WdOLEVerb x, WdOLEVerb y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdOLEVerb x, WdOLEVerb y) => !(x == y);

        public virtual bool Equals(WdOLEVerb other) => other is object && value.Equals(other.value);

        public override bool Equals(Object obj) => obj is object && obj is WdOLEVerb o && Equals(o);

        public override Int32 GetHashCode() => value;

        private WdOLEVerb(Int32 v) => value = v;
    }

    /// <summary>
    /// Specifies the placement of newly created OLE objects.
    /// </summary>
    public class WdOLEPlacement : IEquatable<WdOLEPlacement>
    {
        /// <summary>
        /// Holds a placement number, 0 or 1 for the named values.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Inline with text.
        /// </summary>
        public static readonly int wdInLine = 0;

        /// <summary>
        /// Floating in front of or behind text.
        /// </summary>
        public static readonly int wdFloatOverText = 1;

        public static implicit operator Int32(WdOLEPlacement v) => v.value;

        public static implicit operator WdOLEPlacement(Int32 v) => new WdOLEPlacement(v);

        public static bool operator ==(WdOLEPlacement x, WdOLEPlacement y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdOLEPlacement x, WdOLEPlacement y) => !(x == y);

        public virtual bool Equals(WdOLEPlacement other) => other is object && value.Equals(other.value);

        public override bool Equals(Object obj) => obj is object && obj is WdOLEPlacement o && Equals(o);

        public override Int32 GetHashCode() => value;

        private WdOLEPlacement(Int32 v) => value = v;
    }

    /// <summary>
    /// Specifies the initial orientation of an envelope when it is loaded in a printer.
    /// </summary>
    public class WdEnvelopeOrientation : IEquatable<WdEnvelopeOrientation>
    {
        /// <summary>
        /// Holds an orientation number.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Left edge first, short side feed, portrait orientation.
        /// </summary>
        public static readonly int wdLeftPortrait = 0;

        /// <summary>
        /// Center edge first, short side feed, portrait orientation.
        /// </summary>
        public static readonly int wdCenterPortrait = 1;

        /// <summary>
        /// Right edge first, short side feed, portrait orientation.
        /// </summary>
        public static readonly int wdRightPortrait = 2;

        /// <summary>
        /// Left edge first, long side feed, landscape orientation.
        /// </summary>
        public static readonly int wdLeftLandscape = 3;

        /// <summary>
        /// Center edge first, long side feed, landscape orientation.
        /// </summary>
        public static readonly int wdCenterLandscape = 4;

        /// <summary>
        /// Right edge first, long side feed, landscape orientation.
        /// </summary>
        public static readonly int wdRightLandscape = 5;

        /// <summary>
        /// wdLeftClockwise, wdCenterClockwise and wdRightClockwise continue the run at 6, 7 and 8
        /// after the landscape values. Keep the numbers as they are.
        /// </summary>
        public static readonly int wdLeftClockwise = 6;

        public static readonly int wdCenterClockwise = 7;

        public static readonly int wdRightClockwise = 8;

        public static implicit operator Int32(WdEnvelopeOrientation v) => v.value;

        /// <summary>
        /// Values outside 0 to 8 are accepted unchanged.
        /// </summary>
        public static implicit operator WdEnvelopeOrientation(Int32 v) => new WdEnvelopeOrientation(v);

        public static bool operator ==(WdEnvelopeOrientation x, WdEnvelopeOrientation y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdEnvelopeOrientation x, WdEnvelopeOrientation y) => !(x == y);

        public virtual bool Equals(WdEnvelopeOrientation other) => other is object && value.Equals(other.value);

        public override bool Equals(Object obj) => obj is object && obj is WdEnvelopeOrientation o && Equals(o);

        public override Int32 GetHashCode() => value;

        private WdEnvelopeOrientation(Int32 v) => value = v;
    }

    /// <summary>
    /// Specifies the style of a letter.
    /// </summary>
    public class WdLetterStyle : IEquatable<WdLetterStyle>
    {
        /// <summary>
        /// Holds a letter-style number, 0 to 2 for the named values.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Regular block
        /// </summary>
        public static readonly int wdFullBlock = 0;

        /// <summary>
        /// Modified block
        /// </summary>
        public static readonly int wdModifiedBlock = 1;

        /// <summary>
        /// Modified semi-block
        /// </summary>
        public static readonly int wdSemiBlock = 2;

        public static implicit operator Int32(WdLetterStyle v) => v.value;

        public static implicit operator WdLetterStyle(Int32 v) => new WdLetterStyle(v);

        public static bool operator ==(WdLetterStyle x, WdLetterStyle y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdLetterStyle x, WdLetterStyle y) => !(x == y);

        public virtual bool Equals(WdLetterStyle other) => other is object && value.Equals(other.value);

        public override bool Equals(Object obj) => obj is object && obj is WdLetterStyle o && Equals(o);

        public override Int32 GetHashCode() => value;

        private WdLetterStyle(Int32 v) => value = v;
    }

    /// <summary>
    /// Specifies the position of the predefined letterhead.
    /// </summary>
    public class WdLetterheadLocation : IEquatable<WdLetterheadLocation>
    {
        /// <summary>
        /// Holds a letterhead position, 0 to 3 for the named values.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Top center of the letter.
        /// </summary>
        public static readonly int wdLetterTop = 0;

        /// <summary>
        /// Bottom center of the letter.
        /// </summary>
        public static readonly int wdLetterBottom = 1;

        /// <summary>
        /// Left corner (top Or bottom) of the letter.
        /// </summary>
        public static readonly int wdLetterLeft = 2;

        /// <summary>
        /// Right corner (top Or bottom) of the letter.
        /// </summary>
        public static readonly int wdLetterRight = 3;

        public static implicit operator Int32(WdLetterheadLocation v) => v.value;

        public static implicit operator WdLetterheadLocation(Int32 v) => new WdLetterheadLocation(v);

        public static bool operator ==(WdLetterheadLocation x, WdLetterheadLocation y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdLetterheadLocation x, WdLetterheadLocation y) => !(x == y);

        public virtual bool Equals(WdLetterheadLocation other) => other is object && value.Equals(other.value);

        public override bool Equals(Object obj) => obj is object && obj is WdLetterheadLocation o && Equals(o);

        public override Int32 GetHashCode() => value;

        private WdLetterheadLocation(Int32 v) => value = v;
    }

    /// <summary>
    /// Specifies the type of a salutation.
    /// </summary>
    public class WdSalutationType : IEquatable<WdSalutationType>
    {
        /// <summary>
        /// Holds a salutation-type number.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Informal salutation.
        /// </summary>
        public static readonly int wdSalutationInformal = 0;

        /// <summary>
        /// Formal salutation.
        /// </summary>
        public static readonly int wdSalutationFormal = 1;

        /// <summary>
        /// Business salutation.
        /// </summary>
        public static readonly int wdSalutationBusiness = 2;

        /// <summary>
        /// 3 is the last listed salutation type. Larger ints still convert.
        /// </summary>
        public static readonly int wdSalutationOther = 3;

        public static implicit operator Int32(WdSalutationType v) => v.value;

        public static implicit operator WdSalutationType(Int32 v) => new WdSalutationType(v);

        public static bool operator ==(WdSalutationType x, WdSalutationType y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdSalutationType x, WdSalutationType y) => !(x == y);

        public virtual bool Equals(WdSalutationType other) => other is object && value.Equals(other.value);

        public override bool Equals(Object obj) => obj is object && obj is WdSalutationType o && Equals(o);

        public override Int32 GetHashCode() => value;

        private WdSalutationType(Int32 v) => value = v;
    }

    /// <summary>
    /// Specifies gender.
    /// </summary>
    public class WdSalutationGender : IEquatable<WdSalutationGender>
    {
        /// <summary>
        /// Holds a gender number, 0 to 3 for the named values.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Female.
        /// </summary>
        public static readonly int wdGenderFemale = 0;

        /// <summary>
        /// Male.
        /// </summary>
        public static readonly int wdGenderMale = 1;

        /// <summary>
        /// Gender-neutral (neither male nor female).
        /// </summary>
        public static readonly int wdGenderNeutral = 2;

        /// <summary>
        /// Unknown.
        /// </summary>
        public static readonly int wdGenderUnknown = 3;

        public static implicit operator Int32(WdSalutationGender v) => v.value;

        public static implicit operator WdSalutationGender(Int32 v) => new WdSalutationGender(v);

        public static bool operator ==(WdSalutationGender x, WdSalutationGender y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdSalutationGender x, WdSalutationGender y) => !(x == y);

        public virtual bool Equals(WdSalutationGender other) => other is object && value.Equals(other.value);

        public override bool Equals(Object obj) => obj is object && obj is WdSalutationGender o && Equals(o);

        public override Int32 GetHashCode() => value;

        private WdSalutationGender(Int32 v) => value = v;
    }

    /// <summary>
    /// Specifies whether the selection is moved or extended.
    /// </summary>
    public class WdMovementType : IEquatable<WdMovementType>
    {
        /// <summary>
        /// Holds 0 or 1 for the named values, though any int converts.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Move the selection.
        /// </summary>
        public static readonly int wdMove = 0;

        /// <summary>
        /// Extend the selection.
        /// </summary>
        public static readonly int wdExtend = 1;

        public static implicit operator Int32(WdMovementType v) => v.value;

        public static implicit operator WdMovementType(Int32 v) => new WdMovementType(v);

        public static bool operator ==(WdMovementType x, WdMovementType y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdMovementType x, WdMovementType y) => !(x == y);

        public virtual bool Equals(WdMovementType other) => other is object && value.Equals(other.value);

        public override bool Equals(Object obj) => obj is object && obj is WdMovementType o && Equals(o);

        public override Int32 GetHashCode() => value;

        private WdMovementType(Int32 v) => value = v;
    }

    /// <summary>
    /// Specifies a constant value.
    /// </summary>
    public class WdConstants : IEquatable<WdConstants>
    {
        /// <summary>
        /// Holds one of the shared constant numbers below or any other int.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// wdUndefined (9999999) and wdToggle (9999998) differ by one. Compare them exactly, never
        /// by range.
        /// </summary>
        public static readonly int wdUndefined = 9999999;

        public static readonly int wdToggle = 9999998;

        /// <summary>
        /// 2^30 -  1
        /// </summary>
        public static readonly int wdForward = 1073741823;

        /// <summary>
        /// -(2^30 -  1)
        /// </summary>
        public static readonly int wdBackward = -1073741823;

        /// <summary>
        /// wdAutoPosition shares 0 with many zero values in the other wrappers. Wrappers of
        /// different types never compare equal, because Equals checks the type.
        /// </summary>
        public static readonly int wdAutoPosition = 0;

        /// <summary>
        /// wdFirst is 1. A WdConstants made from 1 equals it.
        /// </summary>
        public static readonly int wdFirst = 1;

        /// <summary>
        /// Stored as a plain Int32 and compared like any other value.
        /// </summary>
        public static readonly int wdCreatorCode = 1297307460;

        public static implicit operator Int32(WdConstants v) => v.value;

        /// <summary>
        /// Any int converts, including the large constants above.
        /// </summary>
        public static implicit operator WdConstants(Int32 v) => new WdConstants(v);

        public static bool operator ==(WdConstants x, WdConstants y)
            => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(WdConstants x, WdConstants y) => !(x == y);

        public virtual bool Equals(WdConstants other) => other is object && value.Equals(other.value);

        public override bool Equals(Object obj) => obj is object && obj is WdConstants o && Equals(o);

        public override Int32 GetHashCode() => value;

        private WdConstants(Int32 v) => value = v;
    }
}
