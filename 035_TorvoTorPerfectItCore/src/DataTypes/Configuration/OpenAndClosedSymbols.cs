/*
 * Models a fixed set of bracket and quote symbol kinds as class instances rather than an enum, so
 * each value carries a display name and serializes as a number. Each named value is a static
 * instance created on first access. GetById maps an integer back to one of those instances, and
 * the int conversion, the All list and the deserialization constructor all go through it.
 * Equality, hashing and == compare Id only, so a deserialized copy equals the static value with
 * the same Id. Any Id that matches nothing resolves to Unknown, whose Id is 8.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Only the Id is written out. The Name is looked up again when reading back, so renaming a
    /// value changes what stored data displays but not which value it is.
    /// </summary>
    [Serializable]
    public class OpenAndClosedSymbols : ISerializable
    {
        #region Constructors
        /// <summary>
        /// These are the fallback values that Unknown uses as they stand. The named values run this
        /// constructor first and then overwrite Id and Name in their object initializers.
        /// </summary>
        public OpenAndClosedSymbols()
        {
            this.Id = 8;
            this.Name = "Unknown";
        }

        /// <summary>
        /// Resolves the stored Id through GetById and copies that value's Id and Name into this new
        /// instance. For example, a stored 42 comes back as Id 8 named "Unknown".
        /// </summary>
        public OpenAndClosedSymbols(SerializationInfo info, StreamingContext context)
        {
            var otherPct = OpenAndClosedSymbols.GetById(info.GetInt32("ID"));
            Id = otherPct.Id;
            Name = otherPct.Name;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ID", this.Id);
        }
        #endregion

        #region Properties and Methods

        #region All
        /// <summary>
        /// Filled on the first read of All and reused after that, so every caller receives the same
        /// list object.
        /// </summary>
        static List<OpenAndClosedSymbols> allOpenAndClosedSymbolsTypes;
        public static List<OpenAndClosedSymbols> All
        {
            get
            {
                if (OpenAndClosedSymbols.allOpenAndClosedSymbolsTypes == null)
                {
                    OpenAndClosedSymbols.allOpenAndClosedSymbolsTypes = new List<OpenAndClosedSymbols>();
                    // Converts each integer from 0 up to Unknown's Id of 8 through GetById, giving
                    // nine entries: Ids 0 to 7, then Unknown. A new value needs an Id inside this
                    // range with no gaps; otherwise it is left out, or the gap adds a second
                    // Unknown.
                    for (int i = 0; i <= (int)OpenAndClosedSymbols.Unknown; i++)
                    {
                        OpenAndClosedSymbols.allOpenAndClosedSymbolsTypes.Add((OpenAndClosedSymbols)i);
                    }
                }
                return OpenAndClosedSymbols.allOpenAndClosedSymbolsTypes;
            }
        }
        #endregion

        #region Types
        /// <summary>
        /// Each value below uses the same pattern: the instance is built on first access and the
        /// same object is returned after that.
        /// </summary>
        static OpenAndClosedSymbols UnknownType;
        public static OpenAndClosedSymbols Unknown
        {
            get
            {
                return UnknownType ?? (UnknownType = new OpenAndClosedSymbols());
            }
        }

        static OpenAndClosedSymbols OpenBracketType;
        public static OpenAndClosedSymbols OpenBracket
        {
            get
            {
                return OpenBracketType ?? (OpenBracketType = new OpenAndClosedSymbols { Id = 0, Name = "Open Bracket" });
            }
        }

        static OpenAndClosedSymbols CloseBracketType;
        public static OpenAndClosedSymbols CloseBracket
        {
            get
            {
                return CloseBracketType ?? (CloseBracketType = new OpenAndClosedSymbols { Id = 1, Name = "Close Bracket" });
            }
        }

        static OpenAndClosedSymbols OpenSquareBracketType;
        public static OpenAndClosedSymbols OpenSquareBracket
        {
            get
            {
                return OpenSquareBracketType ?? (OpenSquareBracketType = new OpenAndClosedSymbols { Id = 2, Name = "Open Square Bracket" });
            }
        }

        static OpenAndClosedSymbols CloseSquareBracketType;
        public static OpenAndClosedSymbols CloseSquareBracket
        {
            get
            {
                return CloseSquareBracketType ?? (CloseSquareBracketType = new OpenAndClosedSymbols { Id = 3, Name = "Close Square Bracket" });
            }
        }

        static OpenAndClosedSymbols OpenSingleQuoteType;
        public static OpenAndClosedSymbols OpenSingleQuote
        {
            get
            {
                return OpenSingleQuoteType ?? (OpenSingleQuoteType = new OpenAndClosedSymbols { Id = 4, Name = "Open Single Quote" });
            }
        }

        static OpenAndClosedSymbols CloseSingleQuoteType;
        public static OpenAndClosedSymbols CloseSingleQuote
        {
            get
            {
                return CloseSingleQuoteType ?? (CloseSingleQuoteType = new OpenAndClosedSymbols { Id = 5, Name = "Close Single Quote" });
            }
        }
        static OpenAndClosedSymbols OpenDoubleQuoteType;
        public static OpenAndClosedSymbols OpenDoubleQuote
        {
            get
            {
                return OpenDoubleQuoteType ?? (OpenDoubleQuoteType = new OpenAndClosedSymbols { Id = 6, Name = "Open Double Quote" });
            }
        }

        static OpenAndClosedSymbols CloseDoubleQuoteType;
        public static OpenAndClosedSymbols CloseDoubleQuote
        {
            get
            {
                return CloseDoubleQuoteType ?? (CloseDoubleQuoteType = new OpenAndClosedSymbols { Id = 7, Name = "Close Double Quote" });
            }
        }
        #endregion

        #region Id
        /// <summary>
        /// Id is the only thing that equality, hashing, serialization and the int conversions look
        /// at.
        /// </summary>
        public int Id { get; private set; }
        #endregion

        #region Name
        public string Name { get; private set; }
        #endregion
        #endregion

        #region Object Overrides
        public override string ToString()
        {
            return this.Name;
        }
        #endregion

        #region Equality
        /// <summary>
        /// Returns true when the Ids match, even for two distinct objects. Returns false for null
        /// or for an object of another type.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }

            OpenAndClosedSymbols other = obj as OpenAndClosedSymbols;

            if (other == null) { return false; }

            return this.Id == other.Id;
        }

        public override int GetHashCode()
        {
            return this.Id;
        }

        /// <summary>
        /// Lets an int stand in for this type. For example, 3 gives CloseSquareBracket, and any int
        /// outside 0 to 7 gives Unknown.
        /// </summary>
        public static implicit operator OpenAndClosedSymbols(int value)
        {
            return GetById(value);
        }

        /// <summary>
        /// Reads Id without a null check, so a null operand throws NullReferenceException.
        /// </summary>
        public static implicit operator int(OpenAndClosedSymbols value)
        {
            return value.Id;
        }

        /// <summary>
        /// Two nulls count as equal, and null against a value counts as unequal; otherwise the
        /// result follows Equals.
        /// </summary>
        public static bool operator ==(OpenAndClosedSymbols a, OpenAndClosedSymbols b)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(a, b)) { return true; }

            // If one is null, but not both, return false.
            if (a is null || b is null) { return false; }

            // Return true if the fields match:
            return a.Id == b.Id;
        }

        public static bool operator !=(OpenAndClosedSymbols a, OpenAndClosedSymbols b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Tests the named values in order and returns the first whose Id matches. Reading each
        /// property also creates its instance if it does not exist yet. For example, 6 fails six
        /// tests and then returns OpenDoubleQuote.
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

            // Default to Unknown;
            return OpenAndClosedSymbols.Unknown;
        }
        #endregion
    }
}
