/*
 * Lists the style checks as class instances, each with an integer Id and a display name. GetById
 * turns an Id back into its static instance, and the int conversions, All and deserialization all
 * use it. Equality, hashing and == compare only the Id. Unknown has Id -1, which lies outside the
 * 0 to 12 range the named checks use. Because of that, All never contains Unknown, and any Id
 * outside the range resolves to it.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [Serializable]
    public class StyleTypes : ISerializable
    {
        #region Constructors
        /// <summary>
        /// An Id of -1 keeps Unknown out of All, which starts counting at 0.
        /// </summary>
        public StyleTypes()
        {
            this.Id = -1;
            this.Name = "Unknown";
        }

        /// <summary>
        /// Rebuilds the value from the stored Id alone. For example, a stored 12 restores Id 12
        /// named "X-fold", and a stored 99 restores Id -1 named "Unknown".
        /// </summary>
        public StyleTypes(SerializationInfo info, StreamingContext context)
        {
            var otherPct = StyleTypes.GetById(info.GetInt32("ID"));
            Id = otherPct.Id;
            Name = otherPct.Name;
        }

        /// <summary>
        /// This "ID" entry is the only data that goes into the serialized form.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ID", this.Id);
        }
        #endregion

        #region Properties and Methods

        #region All
        /// <summary>
        /// Built on the first read of All, then returned as the same list object to every caller.
        /// </summary>
        static List<StyleTypes> allStyleTypes;
        public static List<StyleTypes> All
        {
            get
            {
                if (StyleTypes.allStyleTypes == null)
                {
                    StyleTypes.allStyleTypes = new List<StyleTypes>();
                    // Xfold has the highest Id, 12, so this loop yields 13 entries in Id order. A
                    // new check must take the next Id and replace Xfold as the bound here, or it
                    // is left out.
                    for (int i = 0; i <= (int)StyleTypes.Xfold; i++)
                    {
                        StyleTypes.allStyleTypes.Add((StyleTypes)i);
                    }
                }
                return StyleTypes.allStyleTypes;
            }
        }
        #endregion

        #region Types
        static StyleTypes UnknownType;
        public static StyleTypes Unknown
        {
            get
            {
                return UnknownType ?? (UnknownType = new StyleTypes());
            }
        }

        /// <summary>
        /// Every value below is created on first access and then reused, and each sets its Id and
        /// Name over the default constructor's -1 and "Unknown".
        /// </summary>
        static StyleTypes AbbreviationFormatType;
        public static StyleTypes AbbreviationFormat
        {
            get
            {
                return AbbreviationFormatType ?? (AbbreviationFormatType = new StyleTypes { Id = 0, Name = "Abbreviation Format" });
            }
        }

        static StyleTypes CurrencyType;
        public static StyleTypes Currency
        {
            get
            {
                return CurrencyType ?? (CurrencyType = new StyleTypes { Id = 1, Name = "Currency" });
            }
        }

        static StyleTypes DecadesType;
        public static StyleTypes Decades
        {
            get
            {
                return DecadesType ?? (DecadesType = new StyleTypes { Id = 2, Name = "Decades" });
            }
        }

        static StyleTypes DecimalsType;
        public static StyleTypes Decimals
        {
            get
            {
                return DecimalsType ?? (DecimalsType = new StyleTypes { Id = 3, Name = "Decimals" });
            }
        }

        static StyleTypes OrdinalsType;
        public static StyleTypes Ordinals
        {
            get
            {
                return OrdinalsType ?? (OrdinalsType = new StyleTypes { Id = 4, Name = "Ordinals" });
            }
        }

        static StyleTypes PercentagesType;
        public static StyleTypes Percentages
        {
            get
            {
                return PercentagesType ?? (PercentagesType = new StyleTypes { Id = 5, Name = "Percentages" });
            }
        }

        static StyleTypes ThousandSeparatorType;
        public static StyleTypes ThousandSeparator
        {
            get
            {
                return ThousandSeparatorType ?? (ThousandSeparatorType = new StyleTypes { Id = 6, Name = "Thousand Separator" });
            }
        }

        static StyleTypes QuotesWithPunctuationType;
        public static StyleTypes QuotesWithPunctuation
        {
            get
            {
                return QuotesWithPunctuationType ?? (QuotesWithPunctuationType = new StyleTypes { Id = 7, Name = "Quotes With Punctuation" });
            }
        }

        static StyleTypes SpacingAroundDashesType;
        public static StyleTypes SpacingAroundDashes
        {
            get
            {
                return SpacingAroundDashesType ?? (SpacingAroundDashesType = new StyleTypes { Id = 8, Name = "Spacing Around Dashes" });
            }
        }

        static StyleTypes ConvertHyphenToEnDashType;
        public static StyleTypes ConvertHyphenToEnDash
        {
            get
            {
                return ConvertHyphenToEnDashType ?? (ConvertHyphenToEnDashType = new StyleTypes { Id = 9, Name = "Convert Hyphen to En Dash" });
            }
        }

        static StyleTypes MeasurementNonBreakingSpacesType;
        public static StyleTypes MeasurementNonBreakingSpaces
        {
            get
            {
                // The Name can differ from the property name. ToString returns the Name, so this
                // value shows as "Spaces in Measurements".
                return MeasurementNonBreakingSpacesType ?? (MeasurementNonBreakingSpacesType = new StyleTypes { Id = 10, Name = "Spaces in Measurements" });
            }
        }

        static StyleTypes DatesNonBreakingSpacesType;
        public static StyleTypes DatesNonBreakingSpaces
        {
            get
            {
                return DatesNonBreakingSpacesType ?? (DatesNonBreakingSpacesType = new StyleTypes { Id = 11, Name = "Non-Breaking Spaces in Dates" });
            }
        }

        static StyleTypes XfoldType;
        public static StyleTypes Xfold
        {
            get
            {
                return XfoldType ?? (XfoldType = new StyleTypes { Id = 12, Name = "X-fold" });
            }
        }
        #endregion

        #region Id
        /// <summary>
        /// Id is the only member that equality, hashing, serialization and the conversions use;
        /// Name plays no part in any of them.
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
        /// Compares Ids only, so a deserialized copy equals the static value with the same Id. Null
        /// or another type returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }

            StyleTypes other = obj as StyleTypes;

            if (other == null) { return false; }

            return this.Id == other.Id;
        }

        /// <summary>
        /// Using the Id as the hash keeps it in step with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Id;
        }

        /// <summary>
        /// For example, 4 gives Ordinals, and 13 gives Unknown.
        /// </summary>
        public static implicit operator StyleTypes(int value)
        {
            return GetById(value);
        }

        /// <summary>
        /// Reads Id with no null check, so passing null throws NullReferenceException.
        /// </summary>
        public static implicit operator int(StyleTypes value)
        {
            return value.Id;
        }

        /// <summary>
        /// Handles null first: two nulls are equal, and one null is unequal to any value. Otherwise
        /// it compares Ids.
        /// </summary>
        public static bool operator ==(StyleTypes a, StyleTypes b)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(a, b)) { return true; }

            // If one is null, but not both, return false.
            if (a is null || b is null) { return false; }

            // Return true if the fields match:
            return a.Id == b.Id;
        }

        public static bool operator !=(StyleTypes a, StyleTypes b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Runs up to 13 comparisons in Id order and returns the first match. For example, 9
        /// returns ConvertHyphenToEnDash on the tenth test. Unknown is never tested, so -1 reaches
        /// it only through the fallback.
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

            // Default to Unknown;
            return StyleTypes.Unknown;
        }
        #endregion
    }
}
