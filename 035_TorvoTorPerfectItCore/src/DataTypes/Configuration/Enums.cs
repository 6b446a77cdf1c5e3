/*
 * Defines four enum-like classes whose values are lazily created static singletons, each with an
 * integer Id and a display Name; the Oxford comma preferences also carry a Description. GetById
 * maps an integer to the matching singleton by testing each value property in turn, and returns a
 * default value for any id it does not recognise. The implicit int conversion and the All list are
 * both built on GetById. Equality, hashing and the == operator compare Ids only, so a copy made by
 * deserialization equals the singleton it came from. Serialization writes just the Id, and the
 * deserialization constructor looks it up again, so stored data carries no names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorvoTor.PerfectIt.Core.DataTypes.Configuration
{
    #region "Enums"

   #region "OpenAndClosedSymbols"

    /// <summary>
    /// Nine values: ids 0 to 7 for the opening and closing forms of round brackets, square
    /// brackets, single quotes and double quotes, and Unknown with id 8. Unknown is also what
    /// GetById returns for any id outside 0 to 7.
    /// </summary>
    [Serializable]
    public class OpenAndClosedSymbols : ISerializable
    {
        #region "Lists"

        /// <summary>
        /// Cache for All; it stays null until All is first read and then holds the same list for
        /// every later call.
        /// </summary>
        private static List<OpenAndClosedSymbols> _All;

        #endregion

        #region "Types"

        /// <summary>
        /// Backing fields for the singleton values; each stays null until its property is first
        /// read, and after that keeps the one instance the property hands out.
        /// </summary>
        private static OpenAndClosedSymbols _Unknown;

        private static OpenAndClosedSymbols _OpenBracket;

        private static OpenAndClosedSymbols _CloseBracket;

        private static OpenAndClosedSymbols _OpenSquareBracket;

        private static OpenAndClosedSymbols _CloseSquareBracket;

        private static OpenAndClosedSymbols _OpenSingleQuote;

        private static OpenAndClosedSymbols _CloseSingleQuote;

        private static OpenAndClosedSymbols _OpenDoubleQuote;

        private static OpenAndClosedSymbols _CloseDoubleQuote;

        #endregion

        #region "Members"

        /// <summary>
        /// Set only through SetId, either inside a constructor or by a property getter before it
        /// returns the new instance, so a value's Id is fixed by the time any caller sees it.
        /// </summary>
        private int _Id;

        private string _Name;

        #endregion

        #region "Constructors"

        /// <summary>
        /// Every new instance starts out as Unknown (id 8); the value properties then overwrite Id
        /// and Name, so an instance built directly with new compares equal to Unknown.
        /// </summary>
        public OpenAndClosedSymbols()
        {
            SetId(8);
            SetName("Unknown");
        }

        #region "Serializable"

        /// <summary>
        /// Reads back only the Id and copies Id and Name from the matching singleton; an id outside
        /// 0 to 8, such as 42, becomes Unknown with id 8. The result is a separate object, not the
        /// singleton itself, but Equals and == still report it equal because they compare Ids.
        /// </summary>
        public OpenAndClosedSymbols(SerializationInfo info, StreamingContext context)
        {
            OpenAndClosedSymbols p = GetById(info.GetInt32("Id"));
            SetId(p.Id);
            SetName(p.Name);
        }

        /// <summary>
        /// Stores only the Id; the name is rebuilt through GetById when the value is read back in.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Id", this.Id);
        }

        #endregion

        #endregion

        #region "Static Properties"

        /// <summary>
        /// Built by converting each int from 0 up to Unknown's Id through the implicit operator,
        /// which calls GetById. With Unknown at 8 this gives nine entries: ids 0 to 7 in order,
        /// followed by Unknown itself. The same list instance is returned on every later call.
        /// </summary>
        public static List<OpenAndClosedSymbols> All
        {
            get
            {
                if (_All == null)
                {
                    _All = new List<OpenAndClosedSymbols>();
                    // (int)Unknown goes through the implicit conversion to int, so the loop bound
                    // follows whatever id the default constructor gives Unknown.
                    for (int count = 0; count <= (int)Unknown; count++)
                    {
                        _All.Add((OpenAndClosedSymbols)count);
                    }
                }

                return _All;
            }
        }


        /// <summary>
        /// Made with the default constructor and never renamed, so it keeps id 8 and the name
        /// Unknown.
        /// </summary>
        public static OpenAndClosedSymbols Unknown => _Unknown ?? (_Unknown = new OpenAndClosedSymbols());


        /// <summary>
        /// Every value property follows the same steps: on first read it creates an instance with
        /// the default constructor, overwrites Id and Name, and stores it in its field; later reads
        /// return that stored instance.
        /// </summary>
        public static OpenAndClosedSymbols OpenBracket
        {
            get
            {
                if (_OpenBracket == null)
                {
                    _OpenBracket = new OpenAndClosedSymbols();
                    _OpenBracket.SetId(0);
                    _OpenBracket.SetName("Open Bracket");
                }

                return _OpenBracket;
            }
        }

        public static OpenAndClosedSymbols CloseBracket
        {
            get
            {
                if (_CloseBracket == null)
                {
                    _CloseBracket = new OpenAndClosedSymbols();
                    _CloseBracket.SetId(1);
                    _CloseBracket.SetName("Close Bracket");
                }

                return _CloseBracket;
            }
        }

        public static OpenAndClosedSymbols OpenSquareBracket
        {
            get
            {
                if (_OpenSquareBracket == null)
                {
                    _OpenSquareBracket = new OpenAndClosedSymbols();
                    _OpenSquareBracket.SetId(2);
                    _OpenSquareBracket.SetName("Open Square Bracket");
                }

                return _OpenSquareBracket;
            }
        }

        public static OpenAndClosedSymbols CloseSquareBracket
        {
            get
            {
                if (_CloseSquareBracket == null)
                {
                    _CloseSquareBracket = new OpenAndClosedSymbols();
                    _CloseSquareBracket.SetId(3);
                    _CloseSquareBracket.SetName("Close Square Bracket");
                }

                return _CloseSquareBracket;
            }
        }

        public static OpenAndClosedSymbols OpenSingleQuote
        {
            get
            {
                if (_OpenSingleQuote == null)
                {
                    _OpenSingleQuote = new OpenAndClosedSymbols();
                    _OpenSingleQuote.SetId(4);
                    _OpenSingleQuote.SetName("Open Single Quote");
                }

                return _OpenSingleQuote;
            }
        }

        public static OpenAndClosedSymbols CloseSingleQuote
        {
            get
            {
                if (_CloseSingleQuote == null)
                {
                    _CloseSingleQuote = new OpenAndClosedSymbols();
                    _CloseSingleQuote.SetId(5);
                    _CloseSingleQuote.SetName("Close Single Quote");
                }

                return _CloseSingleQuote;
            }
        }

        public static OpenAndClosedSymbols OpenDoubleQuote
        {
            get
            {
                if (_OpenDoubleQuote == null)
                {
                    _OpenDoubleQuote = new OpenAndClosedSymbols();
                    _OpenDoubleQuote.SetId(6);
                    _OpenDoubleQuote.SetName("Open Double Quote");
                }

                return _OpenDoubleQuote;
            }
        }

        public static OpenAndClosedSymbols CloseDoubleQuote
        {
            get
            {
                if (_CloseDoubleQuote == null)
                {
                    _CloseDoubleQuote = new OpenAndClosedSymbols();
                    _CloseDoubleQuote.SetId(7);
                    _CloseDoubleQuote.SetName("Closed Double Quote");
                }

                return _CloseDoubleQuote;
            }
        }

        #endregion

        /// <summary>
        /// Equality, hashing, serialization and both int conversions use only this Id; Name is
        /// never compared.
        /// </summary>
        public int Id => _Id;

        private void SetId(int value)
        {
            _Id = value;
        }

        public string Name => _Name;

        private void SetName(string value)
        {
            _Name = value;
        }

        #region "Type Overrides"

        /// <summary>
        /// Returns the display name, e.g. "Open Square Bracket" for the value with id 2.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }


        /// <summary>
        /// Two instances are equal when their Ids match, whether or not they are the same object;
        /// null or an object of any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            OpenAndClosedSymbols p = obj as OpenAndClosedSymbols;
            if (p == null)
            {
                return false;
            }

            return (Id == p.Id);
        }

        /// <summary>
        /// Returns the Id itself, so equal values, which always share an Id, also share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return Id;
        }

        /// <summary>
        /// Any int converts without an exception: ids 0 to 7 give the matching value, and anything
        /// else, e.g. -1 or 100, gives Unknown with id 8.
        /// </summary>
        public static implicit operator OpenAndClosedSymbols(int value)
        {
            return OpenAndClosedSymbols.GetById(value);
        }

        public static implicit operator int(OpenAndClosedSymbols value)
        {
            return value.Id;
        }

        /// <summary>
        /// ReferenceEquals covers both the same object and two nulls. The casts to object in the
        /// null test keep it from calling this operator again recursively.
        /// </summary>
        public static bool operator ==(OpenAndClosedSymbols a, OpenAndClosedSymbols b)
        {
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return (a.Id == b.Id);
        }

        public static bool operator !=(OpenAndClosedSymbols a, OpenAndClosedSymbols b)
        {
            return !(a == b);
        }

        #endregion

        #region "Accessor Methods"

        /// <summary>
        /// Tests the ids one property at a time, so a lookup also creates, on first use, every
        /// singleton it reads before the match; for id 5 it reads OpenBracket through
        /// CloseSingleQuote. Id 8 matches none of the tests and reaches the fallback, which is
        /// Unknown with that same id.
        /// </summary>
        public static OpenAndClosedSymbols GetById(int id)
        {
            if (id == OpenAndClosedSymbols.OpenBracket.Id)
            {
                return OpenAndClosedSymbols.OpenBracket;
            }

            if (id == OpenAndClosedSymbols.CloseBracket.Id)
            {
                return OpenAndClosedSymbols.CloseBracket;
            }

            if (id == OpenAndClosedSymbols.OpenSquareBracket.Id)
            {
                return OpenAndClosedSymbols.OpenSquareBracket;
            }

            if (id == OpenAndClosedSymbols.CloseSquareBracket.Id)
            {
                return OpenAndClosedSymbols.CloseSquareBracket;
            }

            if (id == OpenAndClosedSymbols.OpenSingleQuote.Id)
            {
                return OpenAndClosedSymbols.OpenSingleQuote;
            }

            if (id == OpenAndClosedSymbols.CloseSingleQuote.Id)
            {
                return OpenAndClosedSymbols.CloseSingleQuote;
            }

            if (id == OpenAndClosedSymbols.OpenDoubleQuote.Id)
            {
                return OpenAndClosedSymbols.OpenDoubleQuote;
            }

            if (id == OpenAndClosedSymbols.CloseDoubleQuote.Id)
            {
                return OpenAndClosedSymbols.CloseDoubleQuote;
            }

            // Fallback for every unmatched id, including negatives.
            return OpenAndClosedSymbols.Unknown;
        }

        #endregion
    }

    #endregion

    #region "OxfordCommaPreferenceTypes"

    /// <summary>
    /// Three values with ids 0 to 2. DoNotCheck (id 0) is both the default-constructed value and
    /// the fallback for unknown ids, so unlike the other classes here it has no separate Unknown
    /// value.
    /// </summary>
    [Serializable]
    public class OxfordCommaPreferenceTypes : ISerializable
    {
        #region "Lists"

        /// <summary>
        /// Cache for All; null until All is first read.
        /// </summary>
        private static List<OxfordCommaPreferenceTypes> _All;

        #endregion

        #region "Types"

        private static OxfordCommaPreferenceTypes _DoNotCheck;

        private static OxfordCommaPreferenceTypes _UseOxfordComma;

        private static OxfordCommaPreferenceTypes _DoNotUseOxfordComma;

        #endregion

        #region "Members"

        private int _Id;

        private string _Name;

        /// <summary>
        /// Only the default constructor sets this, to an empty string. The other two values are
        /// built through that constructor and never change it, so every value's Description is
        /// empty.
        /// </summary>
        private string _Description;

        #endregion

        #region "Constructors"

        /// <summary>
        /// Starts as DoNotCheck; UseOxfordComma and DoNotUseOxfordComma reuse this constructor and
        /// then overwrite only Id and Name.
        /// </summary>
        public OxfordCommaPreferenceTypes()
        {
            SetId(0);
            SetName("Do Not Check");
            SetDescription(string.Empty);
        }

        #region "Serializable"

        /// <summary>
        /// Also copies Description from the looked-up singleton, because GetObjectData writes only
        /// the Id. An unrecognised id such as 7 becomes DoNotCheck with id 0.
        /// </summary>
        public OxfordCommaPreferenceTypes(SerializationInfo info, StreamingContext context)
        {
            OxfordCommaPreferenceTypes p = GetById(info.GetInt32("Id"));
            SetId(p.Id);
            SetName(p.Name);
            SetDescription(p.Description);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Id", Id);
        }

        #endregion

        #endregion

        #region "Static Properties"

        /// <summary>
        /// The bound is the literal 2, giving three entries with ids 0, 1 and 2; id 0 reaches
        /// GetById's fallback and comes back as DoNotCheck. A value added with id 3 would not
        /// appear here unless this bound is raised.
        /// </summary>
        public static List<OxfordCommaPreferenceTypes> All
        {
            get
            {
                if (_All == null)
                {
                    _All = new List<OxfordCommaPreferenceTypes>();
                    for (int count = 0; count <= 2; count++)
                    {
                        _All.Add((OxfordCommaPreferenceTypes)count);
                    }
                }

                return _All;
            }
        }


        /// <summary>
        /// The default constructor already gives id 0 and this name, so nothing is overwritten
        /// here.
        /// </summary>
        public static OxfordCommaPreferenceTypes DoNotCheck => _DoNotCheck ?? (_DoNotCheck = new OxfordCommaPreferenceTypes());


        public static OxfordCommaPreferenceTypes UseOxfordComma
        {
            get
            {
                if (_UseOxfordComma == null)
                {
                    _UseOxfordComma = new OxfordCommaPreferenceTypes();
                    _UseOxfordComma.SetId(1);
                    _UseOxfordComma.SetName("Use Oxford Comma");
                }

                return _UseOxfordComma;
            }
        }

        public static OxfordCommaPreferenceTypes DoNotUseOxfordComma
        {
            get
            {
                if (_DoNotUseOxfordComma == null)
                {
                    _DoNotUseOxfordComma = new OxfordCommaPreferenceTypes();
                    _DoNotUseOxfordComma.SetId(2);
                    _DoNotUseOxfordComma.SetName("Do Not Use Oxford Comma");
                }

                return _DoNotUseOxfordComma;
            }
        }

        #endregion

        public int Id => _Id;

        private void SetId(int value)
        {
            _Id = value;
        }

        public string Name => _Name;

        private void SetName(string value)
        {
            _Name = value;
        }

        public string Description => _Description;

        private void SetDescription(string value)
        {
            _Description = value;
        }

        #region "Type Overrides"

        public override string ToString()
        {
            return this.Name;
        }


        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            OxfordCommaPreferenceTypes p = obj as OxfordCommaPreferenceTypes;
            if (p == null)
            {
                return false;
            }

            return (Id == p.Id);
        }

        public override int GetHashCode()
        {
            return Id;
        }

        /// <summary>
        /// Assigning an int such as 1 gives UseOxfordComma, while 5 gives DoNotCheck without any
        /// error.
        /// </summary>
        public static implicit operator OxfordCommaPreferenceTypes(int value)
        {
            return OxfordCommaPreferenceTypes.GetById(value);
        }

        public static implicit operator int(OxfordCommaPreferenceTypes value)
        {
            return value.Id;
        }

        /// <summary>
        /// Same rules as Equals, plus true for two nulls and false when only one side is null; the
        /// object casts avoid recursing into this operator.
        /// </summary>
        public static bool operator ==(OxfordCommaPreferenceTypes a, OxfordCommaPreferenceTypes b)
        {
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return (a.Id == b.Id);
        }

        public static bool operator !=(OxfordCommaPreferenceTypes a, OxfordCommaPreferenceTypes b)
        {
            return !(a == b);
        }

        #endregion

        #region "Accessor Methods"

        /// <summary>
        /// Only ids 1 and 2 are tested. Id 0 and every other id, negative or large, return
        /// DoNotCheck.
        /// </summary>
        public static OxfordCommaPreferenceTypes GetById(int id)
        {
            if (id == OxfordCommaPreferenceTypes.UseOxfordComma.Id)
            {
                return OxfordCommaPreferenceTypes.UseOxfordComma;
            }

            if (id == OxfordCommaPreferenceTypes.DoNotUseOxfordComma.Id)
            {
                return OxfordCommaPreferenceTypes.DoNotUseOxfordComma;
            }

            return OxfordCommaPreferenceTypes.DoNotCheck;
        }

        #endregion
    }

    #endregion

    #region "StyleTypes"

    /// <summary>
    /// Thirteen values with ids 0 to 12, plus Unknown with id -1, which is the default-constructed
    /// value and the lookup fallback.
    /// </summary>
    [Serializable]
    public class StyleTypes : ISerializable
    {
        #region "Lists"

        /// <summary>
        /// Cache for All; null until All is first read.
        /// </summary>
        private static List<StyleTypes> _All;

        #endregion

        #region "Types"

        private static StyleTypes _Unknown;

        private static StyleTypes _AbbreviationFormat;

        private static StyleTypes _Currency;

        private static StyleTypes _Decades;

        private static StyleTypes _Decimals;

        private static StyleTypes _Ordinals;

        private static StyleTypes _Percentages;

        private static StyleTypes _ThousandSeparator;

        private static StyleTypes _QuotesWithPunctuation;

        private static StyleTypes _SpacingAroundDashes;

        private static StyleTypes _ConvertHyphenToEnDash;

        private static StyleTypes _MeasurementNonBreakingSpaces;

        private static StyleTypes _DatesNonBreakingSpaces;

        private static StyleTypes _Xfold;

        #endregion

        #region "Members"

        private int _Id;

        private string _Name;

        #endregion

        #region "Constructors"

        /// <summary>
        /// Id -1 places the default outside the 0 to 12 range that All walks, so Unknown is never
        /// listed.
        /// </summary>
        public StyleTypes()
        {
            SetId(-1);
            SetName("Unknown");
        }

        #region "Serializable"

        /// <summary>
        /// Rebuilds the value from the stored Id alone; -1 or any id above 12 comes back as
        /// Unknown.
        /// </summary>
        public StyleTypes(SerializationInfo info, StreamingContext context)
        {
            StyleTypes p = GetById(info.GetInt32("Id"));
            SetId(p.Id);
            SetName(p.Name);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Id", this.Id);
        }

        #endregion

        #endregion

        #region "Static Properties"

        /// <summary>
        /// Walks ids 0 to 12, giving 13 entries in id order; Unknown (-1) is left out. The bound is
        /// a literal, so a value added with id 13 would be missing from this list until the bound
        /// is raised.
        /// </summary>
        public static List<StyleTypes> All
        {
            get
            {
                if (_All == null)
                {
                    _All = new List<StyleTypes>();
                    for (int count = 0; count <= 12; count++)
                    {
                        _All.Add((StyleTypes)count);
                    }
                }

                return _All;
            }
        }


        /// <summary>
        /// Default construction already yields id -1 and the name Unknown, so this property only
        /// caches the instance.
        /// </summary>
        public static StyleTypes Unknown => _Unknown ?? (_Unknown = new StyleTypes());

        public static StyleTypes AbbreviationFormat
        {
            get
            {
                if (_AbbreviationFormat == null)
                {
                    _AbbreviationFormat = new StyleTypes();
                    _AbbreviationFormat.SetId(0);
                    _AbbreviationFormat.SetName("Abbreviation Format");
                }

                return _AbbreviationFormat;
            }
        }

        public static StyleTypes Currency
        {
            get
            {
                if (_Currency == null)
                {
                    _Currency = new StyleTypes();
                    _Currency.SetId(1);
                    _Currency.SetName("Currency Format");
                }

                return _Currency;
            }
        }

        public static StyleTypes Decades
        {
            get
            {
                if (_Decades == null)
                {
                    _Decades = new StyleTypes();
                    _Decades.SetId(2);
                    _Decades.SetName("Decades Format");
                }

                return _Decades;
            }
        }

        public static StyleTypes Decimals
        {
            get
            {
                if (_Decimals == null)
                {
                    _Decimals = new StyleTypes();
                    _Decimals.SetId(3);
                    _Decimals.SetName("Decimals Format");
                }

                return _Decimals;
            }
        }

        public static StyleTypes Ordinals
        {
            get
            {
                if (_Ordinals == null)
                {
                    _Ordinals = new StyleTypes();
                    _Ordinals.SetId(4);
                    _Ordinals.SetName("Ordinals");
                }

                return _Ordinals;
            }
        }

        public static StyleTypes Percentages
        {
            get
            {
                if (_Percentages == null)
                {
                    _Percentages = new StyleTypes();
                    _Percentages.SetId(5);
                    // ToString and any display of this value use the Name set here, not the
                    // property name, so Percentages is shown as "Minus Sign".
                    _Percentages.SetName("Minus Sign");
                }

                return _Percentages;
            }
        }

        public static StyleTypes ThousandSeparator
        {
            get
            {
                if (_ThousandSeparator == null)
                {
                    _ThousandSeparator = new StyleTypes();
                    _ThousandSeparator.SetId(6);
                    _ThousandSeparator.SetName("Thousand Separator");
                }

                return _ThousandSeparator;
            }
        }

        public static StyleTypes QuotesWithPunctuation
        {
            get
            {
                if (_QuotesWithPunctuation == null)
                {
                    _QuotesWithPunctuation = new StyleTypes();
                    _QuotesWithPunctuation.SetId(7);
                    _QuotesWithPunctuation.SetName("Quotes with Punctuation");
                }

                return _QuotesWithPunctuation;
            }
        }

        public static StyleTypes SpacingAroundDashes
        {
            get
            {
                if (_SpacingAroundDashes == null)
                {
                    _SpacingAroundDashes = new StyleTypes();
                    _SpacingAroundDashes.SetId(8);
                    // Likewise, this value is displayed as "Whitespace".
                    _SpacingAroundDashes.SetName("Whitespace");
                }

                return _SpacingAroundDashes;
            }
        }

        public static StyleTypes ConvertHyphenToEnDash
        {
            get
            {
                if (_ConvertHyphenToEnDash == null)
                {
                    _ConvertHyphenToEnDash = new StyleTypes();
                    _ConvertHyphenToEnDash.SetId(9);
                    _ConvertHyphenToEnDash.SetName("Hyphens to Dashes");
                }

                return _ConvertHyphenToEnDash;
            }
        }

        public static StyleTypes MeasurementNonBreakingSpaces
        {
            get
            {
                if (_MeasurementNonBreakingSpaces == null)
                {
                    _MeasurementNonBreakingSpaces = new StyleTypes();
                    _MeasurementNonBreakingSpaces.SetId(10);
                    _MeasurementNonBreakingSpaces.SetName("Non-Breaking Spaces In Measurements");
                }

                return _MeasurementNonBreakingSpaces;
            }
        }

        public static StyleTypes DatesNonBreakingSpaces
        {
            get
            {
                if (_DatesNonBreakingSpaces == null)
                {
                    _DatesNonBreakingSpaces = new StyleTypes();
                    _DatesNonBreakingSpaces.SetId(11);
                    _DatesNonBreakingSpaces.SetName("Non-Breaking Spaces In Dates");
                }

                return _DatesNonBreakingSpaces;
            }
        }

        public static StyleTypes Xfold
        {
            get
            {
                if (_Xfold == null)
                {
                    _Xfold = new StyleTypes();
                    // Id 12 is the top of the range All walks and the last id GetById tests.
                    _Xfold.SetId(12);
                    _Xfold.SetName("xfold Segmentation");
                }

                return _Xfold;
            }
        }

        #endregion

        public int Id => _Id;

        private void SetId(int value)
        {
            _Id = value;
        }

        public string Name => _Name;

        private void SetName(string value)
        {
            _Name = value;
        }

        #region "Type Overrides"

        public override string ToString()
        {
            return this.Name;
        }


        /// <summary>
        /// Compares by Id only, so a deserialized copy equals the singleton with the same Id.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            StyleTypes p = obj as StyleTypes;
            if (p == null)
            {
                return false;
            }

            return (Id == p.Id);
        }

        /// <summary>
        /// Returns the Id, so Unknown hashes to -1.
        /// </summary>
        public override int GetHashCode()
        {
            return Id;
        }

        /// <summary>
        /// Any int converts: 0 to 12 give the matching value, and everything else gives Unknown
        /// (-1).
        /// </summary>
        public static implicit operator StyleTypes(int value)
        {
            return StyleTypes.GetById(value);
        }

        public static implicit operator int(StyleTypes value)
        {
            return value.Id;
        }

        /// <summary>
        /// Reference check first, then a null check through object casts so the operator does not
        /// call itself, then an Id comparison.
        /// </summary>
        public static bool operator ==(StyleTypes a, StyleTypes b)
        {
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return (a.Id == b.Id);
        }

        public static bool operator !=(StyleTypes a, StyleTypes b)
        {
            return !(a == b);
        }

        #endregion

        #region "Accessor Methods"

        /// <summary>
        /// Tests ids 0 to 12 in order, so a lookup of 12 reads all thirteen value properties and
        /// creates any not yet built. -1 and anything above 12 fall through to Unknown.
        /// </summary>
        public static StyleTypes GetById(int id)
        {
            if (id == StyleTypes.AbbreviationFormat.Id)
            {
                return StyleTypes.AbbreviationFormat;
            }

            if (id == StyleTypes.Currency.Id)
            {
                return StyleTypes.Currency;
            }

            if (id == StyleTypes.Decades.Id)
            {
                return StyleTypes.Decades;
            }

            if (id == StyleTypes.Decimals.Id)
            {
                return StyleTypes.Decimals;
            }

            if (id == StyleTypes.Ordinals.Id)
            {
                return StyleTypes.Ordinals;
            }

            if (id == StyleTypes.Percentages.Id)
            {
                return StyleTypes.Percentages;
            }

            if (id == StyleTypes.ThousandSeparator.Id)
            {
                return StyleTypes.ThousandSeparator;
            }

            if (id == StyleTypes.QuotesWithPunctuation.Id)
            {
                return StyleTypes.QuotesWithPunctuation;
            }

            if (id == StyleTypes.SpacingAroundDashes.Id)
            {
                return StyleTypes.SpacingAroundDashes;
            }

            if (id == StyleTypes.ConvertHyphenToEnDash.Id)
            {
                return StyleTypes.ConvertHyphenToEnDash;
            }

            if (id == StyleTypes.MeasurementNonBreakingSpaces.Id)
            {
                return StyleTypes.MeasurementNonBreakingSpaces;
            }

            if (id == StyleTypes.DatesNonBreakingSpaces.Id)
            {
                return StyleTypes.DatesNonBreakingSpaces;
            }

            if (id == StyleTypes.Xfold.Id)
            {
                return StyleTypes.Xfold;
            }

            return StyleTypes.Unknown;
        }

        #endregion
    }

    #endregion

    #region "SuperscriptPreferenceTypes"

    /// <summary>
    /// Five values with ids 0 to 4, plus Unknown at -1 as the default and fallback. DoNotCheck here
    /// is an ordinary value with id 4, not the fallback as it is in OxfordCommaPreferenceTypes.
    /// </summary>
    [Serializable]
    public class SuperscriptPreferenceTypes : ISerializable
    {
        #region "Lists"

        /// <summary>
        /// Cache for All; null until All is first read.
        /// </summary>
        private static List<SuperscriptPreferenceTypes> _All;

        #endregion

        #region "Types"

        private static SuperscriptPreferenceTypes _Unknown;

        private static SuperscriptPreferenceTypes _Consistency;

        private static SuperscriptPreferenceTypes _Subscript;

        private static SuperscriptPreferenceTypes _Superscript;

        private static SuperscriptPreferenceTypes _NoSuperOrSubscript;

        private static SuperscriptPreferenceTypes _DoNotCheck;

        #endregion

        #region "Members"

        private int _Id;

        private string _Name;

        #endregion

        #region "Constructors"

        /// <summary>
        /// Starts as Unknown (id -1); the value properties overwrite Id and Name right after
        /// calling this.
        /// </summary>
        public SuperscriptPreferenceTypes()
        {
            SetId(-1);
            SetName("Unknown");
        }

        #region "Serializable"

        /// <summary>
        /// Looks up the stored Id and copies Id and Name; e.g. stored id 3 yields a copy of
        /// NoSuperOrSubscript, and stored id 9 yields Unknown.
        /// </summary>
        public SuperscriptPreferenceTypes(SerializationInfo info, StreamingContext context)
        {
            SuperscriptPreferenceTypes p = GetById(info.GetInt32("Id"));
            SetId(p.Id);
            SetName(p.Name);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Id", this.Id);
        }

        #endregion

        #endregion

        #region "Static Properties"

        /// <summary>
        /// The literal bound 4 gives five entries, Consistency through DoNotCheck in id order;
        /// Unknown is not included.
        /// </summary>
        public static List<SuperscriptPreferenceTypes> All
        {
            get
            {
                if (_All == null)
                {
                    _All = new List<SuperscriptPreferenceTypes>();
                    for (int count = 0; count <= 4; count++)
                    {
                        _All.Add((SuperscriptPreferenceTypes)count);
                    }
                }

                return _All;
            }
        }


        /// <summary>
        /// Keeps the default constructor's id -1 and name.
        /// </summary>
        public static SuperscriptPreferenceTypes Unknown => _Unknown ?? (_Unknown = new SuperscriptPreferenceTypes());


        public static SuperscriptPreferenceTypes Consistency
        {
            get
            {
                if (_Consistency == null)
                {
                    _Consistency = new SuperscriptPreferenceTypes();
                    _Consistency.SetId(0);
                    _Consistency.SetName("Be Consistent");
                }

                return _Consistency;
            }
        }

        public static SuperscriptPreferenceTypes Subscript
        {
            get
            {
                if (_Subscript == null)
                {
                    _Subscript = new SuperscriptPreferenceTypes();
                    _Subscript.SetId(1);
                    _Subscript.SetName("Subscript Numbers");
                }

                return _Subscript;
            }
        }

        public static SuperscriptPreferenceTypes Superscript
        {
            get
            {
                if (_Superscript == null)
                {
                    _Superscript = new SuperscriptPreferenceTypes();
                    _Superscript.SetId(2);
                    _Superscript.SetName("Superscript Numbers");
                }

                return _Superscript;
            }
        }

        public static SuperscriptPreferenceTypes NoSuperOrSubscript
        {
            get
            {
                if (_NoSuperOrSubscript == null)
                {
                    _NoSuperOrSubscript = new SuperscriptPreferenceTypes();
                    _NoSuperOrSubscript.SetId(3);
                    _NoSuperOrSubscript.SetName("Not Super/Subscript Numbers");
                }

                return _NoSuperOrSubscript;
            }
        }

        /// <summary>
        /// Id 4 is the last id in the range and the last one GetById tests.
        /// </summary>
        public static SuperscriptPreferenceTypes DoNotCheck
        {
            get
            {
                if (_DoNotCheck == null)
                {
                    _DoNotCheck = new SuperscriptPreferenceTypes();
                    _DoNotCheck.SetId(4);
                    _DoNotCheck.SetName("Do Not Check");
                }

                return _DoNotCheck;
            }
        }

        #endregion

        public int Id => _Id;

        private void SetId(int value)
        {
            _Id = value;
        }

        public string Name => _Name;

        private void SetName(string value)
        {
            _Name = value;
        }

        #region "Type Overrides"

        public override string ToString()
        {
            return this.Name;
        }


        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            SuperscriptPreferenceTypes p = obj as SuperscriptPreferenceTypes;
            if (p == null)
            {
                return false;
            }

            return (Id == p.Id);
        }

        /// <summary>
        /// Returns the Id, consistent with Equals comparing only Ids.
        /// </summary>
        public override int GetHashCode()
        {
            return Id;
        }

        /// <summary>
        /// Ints 0 to 4 map to their values; any other int, such as 5, gives Unknown.
        /// </summary>
        public static implicit operator SuperscriptPreferenceTypes(int value)
        {
            return SuperscriptPreferenceTypes.GetById(value);
        }

        public static implicit operator int(SuperscriptPreferenceTypes value)
        {
            return value.Id;
        }

        /// <summary>
        /// Null-safe: two nulls are equal and one null is not; the object casts avoid recursing
        /// into this operator.
        /// </summary>
        public static bool operator ==(SuperscriptPreferenceTypes a, SuperscriptPreferenceTypes b)
        {
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return (a.Id == b.Id);
        }

        public static bool operator !=(SuperscriptPreferenceTypes a, SuperscriptPreferenceTypes b)
        {
            return !(a == b);
        }

        #endregion

        #region "Accessor Methods"

        /// <summary>
        /// Tests ids 0 to 4 in order, building each tested singleton on first use; every other id
        /// returns Unknown.
        /// </summary>
        public static SuperscriptPreferenceTypes GetById(int id)
        {
            if (id == SuperscriptPreferenceTypes.Consistency.Id)
            {
                return SuperscriptPreferenceTypes.Consistency;
            }

            if (id == SuperscriptPreferenceTypes.Subscript.Id)
            {
                return SuperscriptPreferenceTypes.Subscript;
            }

            if (id == SuperscriptPreferenceTypes.Superscript.Id)
            {
                return SuperscriptPreferenceTypes.Superscript;
            }

            if (id == SuperscriptPreferenceTypes.NoSuperOrSubscript.Id)
            {
                return SuperscriptPreferenceTypes.NoSuperOrSubscript;
            }

            if (id == SuperscriptPreferenceTypes.DoNotCheck.Id)
            {
                return SuperscriptPreferenceTypes.DoNotCheck;
            }

            return SuperscriptPreferenceTypes.Unknown;
        }

        #endregion
    }

    #endregion

    #endregion
}
