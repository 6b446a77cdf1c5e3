/*
 * Represents the three Oxford comma settings as class instances carrying an Id, a name and a
 * description, with lookup, conversion, equality and serialization all keyed on Id. Unlike the
 * sibling types, there is no separate Unknown value: DoNotCheck, with Id 0, is both the default
 * and the result for any unmatched Id. A stored value that matches nothing therefore reads back as
 * "Don't check".
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [Serializable]
    public class OxfordCommaPreferenceTypes : ISerializable
    {
        #region Constructors
        /// <summary>
        /// DoNotCheck is built from exactly these values. Because of that, 0 is both a real choice
        /// and the fallback.
        /// </summary>
        public OxfordCommaPreferenceTypes()
        {
            this.Id = 0;
            this.Name = "Don't check";
            this.Description = string.Empty;
        }

        /// <summary>
        /// Also restores Description from the looked-up value. Only the Id was written, so stored
        /// data never carries its own text.
        /// </summary>
        public OxfordCommaPreferenceTypes(SerializationInfo info, StreamingContext context)
        {
            var otherPct = OxfordCommaPreferenceTypes.GetById(info.GetInt32("ID"));
            Id = otherPct.Id;
            Name = otherPct.Name;
            Description = otherPct.Description;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ID", this.Id);
        }
        #endregion

        #region Properties and Methods

        #region All
        static List<OxfordCommaPreferenceTypes> allOxfordCommaPreferenceTypes;
        public static List<OxfordCommaPreferenceTypes> All
        {
            get
            {
                if (OxfordCommaPreferenceTypes.allOxfordCommaPreferenceTypes == null)
                {
                    OxfordCommaPreferenceTypes.allOxfordCommaPreferenceTypes = new List<OxfordCommaPreferenceTypes>();
                    // Runs from 0 to DoNotUseOxfordComma's Id of 2, which gives DoNotCheck,
                    // UseOxfordComma and DoNotUseOxfordComma in that order. The 0 entry comes from
                    // GetById's fallback.
                    for (int i = 0; i <= (int)OxfordCommaPreferenceTypes.DoNotUseOxfordComma; i++)
                    {
                        OxfordCommaPreferenceTypes.allOxfordCommaPreferenceTypes.Add((OxfordCommaPreferenceTypes)i);
                    }
                }
                return OxfordCommaPreferenceTypes.allOxfordCommaPreferenceTypes;
            }
        }
        #endregion

        #region Types
        static OxfordCommaPreferenceTypes DoNotCheckType;
        public static OxfordCommaPreferenceTypes DoNotCheck
        {
            get
            {
                return DoNotCheckType ?? (DoNotCheckType = new OxfordCommaPreferenceTypes());
            }
        }

        static OxfordCommaPreferenceTypes UseOxfordCommaType;
        public static OxfordCommaPreferenceTypes UseOxfordComma
        {
            get
            {
                // The object initializer runs after the default constructor, so Description stays
                // empty for this value and the next.
                return UseOxfordCommaType ?? (UseOxfordCommaType = new OxfordCommaPreferenceTypes { Id = 1, Name = "Use" });
            }
        }

        static OxfordCommaPreferenceTypes DoNotUseOxfordCommaType;
        public static OxfordCommaPreferenceTypes DoNotUseOxfordComma
        {
            get
            {
                return DoNotUseOxfordCommaType ?? (DoNotUseOxfordCommaType = new OxfordCommaPreferenceTypes { Id = 2, Name = "Don't Use" });
            }
        }
        #endregion

        #region Id
        public int Id { get; private set; }
        #endregion

        #region Name
        public string Name { get; private set; }
        #endregion

        #region Description
        public string Description { get; private set; }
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
        /// Two instances are equal only when their Ids match. The Name and Description are not
        /// compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }

            OxfordCommaPreferenceTypes other = obj as OxfordCommaPreferenceTypes;

            if (other == null) { return false; }

            return this.Id == other.Id;
        }

        public override int GetHashCode()
        {
            return this.Id;
        }

        /// <summary>
        /// For example, 1 gives UseOxfordComma, while 0, 5 or -1 all give DoNotCheck.
        /// </summary>
        public static implicit operator OxfordCommaPreferenceTypes(int value)
        {
            return GetById(value);
        }

        /// <summary>
        /// A null operand throws NullReferenceException, because Id is read without a check.
        /// </summary>
        public static implicit operator int(OxfordCommaPreferenceTypes value)
        {
            return value.Id;
        }

        public static bool operator ==(OxfordCommaPreferenceTypes a, OxfordCommaPreferenceTypes b)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(a, b)) { return true; }

            // If one is null, but not both, return false.
            if (a is null || b is null) { return false; }

            // Return true if the fields match:
            return a.Id == b.Id;
        }

        public static bool operator !=(OxfordCommaPreferenceTypes a, OxfordCommaPreferenceTypes b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Only Ids 1 and 2 are tested explicitly; every other int falls through to DoNotCheck.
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

            // Default to DoNotCheck;
            return OxfordCommaPreferenceTypes.DoNotCheck;
        }
        #endregion
    }
}
