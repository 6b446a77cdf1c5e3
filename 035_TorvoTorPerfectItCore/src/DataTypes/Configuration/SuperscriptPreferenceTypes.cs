/*
 * Models the superscript preference choices as class instances, each with an integer Id and a
 * display name. One static instance exists per choice, created on first access. GetById resolves
 * an integer back to one of them, and it drives the int conversions, All and deserialization.
 * Equality and hashing use only the Id. Unknown, with Id -1, is the fallback for any unmatched
 * integer and is not included in All.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [Serializable]
    public class SuperscriptPreferenceTypes : ISerializable
    {
        #region Constructors
        /// <summary>
        /// An Id of -1 keeps Unknown outside the 0-based range that All walks.
        /// </summary>
        public SuperscriptPreferenceTypes()
        {
            this.Id = -1;
            this.Name = "Unknown";
        }

        /// <summary>
        /// Restores Id and Name by looking up the stored Id. For example, 3 comes back named
        /// "Baseline", and an unmatched value comes back as Unknown.
        /// </summary>
        public SuperscriptPreferenceTypes(SerializationInfo info, StreamingContext context)
        {
            var otherPct = SuperscriptPreferenceTypes.GetById(info.GetInt32("ID"));
            Id = otherPct.Id;
            Name = otherPct.Name;
        }

        /// <summary>
        /// Writes just the Id, under the "ID" key that the constructor above reads.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ID", this.Id);
        }
        #endregion

        #region Properties and Methods

        #region All
        static List<SuperscriptPreferenceTypes> allSuperscriptPreferenceTypes;
        public static List<SuperscriptPreferenceTypes> All
        {
            get
            {
                if (SuperscriptPreferenceTypes.allSuperscriptPreferenceTypes == null)
                {
                    SuperscriptPreferenceTypes.allSuperscriptPreferenceTypes = new List<SuperscriptPreferenceTypes>();
                    // DoNotCheck has the highest Id, 4, so this produces five entries from
                    // Consistency through DoNotCheck. A later addition must take Id 5 and become
                    // the loop bound, or it is left out.
                    for (int i = 0; i <= (int)SuperscriptPreferenceTypes.DoNotCheck; i++)
                    {
                        SuperscriptPreferenceTypes.allSuperscriptPreferenceTypes.Add((SuperscriptPreferenceTypes)i);
                    }
                }
                return SuperscriptPreferenceTypes.allSuperscriptPreferenceTypes;
            }
        }
        #endregion

        #region Types
        /// <summary>
        /// Each choice below is created on first access and then reused; its initializer overwrites
        /// the default constructor's values.
        /// </summary>
        static SuperscriptPreferenceTypes UnknownType;
        public static SuperscriptPreferenceTypes Unknown
        {
            get
            {
                return UnknownType ?? (UnknownType = new SuperscriptPreferenceTypes());
            }
        }

        static SuperscriptPreferenceTypes ConsistencyType;
        public static SuperscriptPreferenceTypes Consistency
        {
            get
            {
                return ConsistencyType ?? (ConsistencyType = new SuperscriptPreferenceTypes { Id = 0, Name = "Consistency" });
            }
        }

        static SuperscriptPreferenceTypes SubscriptType;
        public static SuperscriptPreferenceTypes Subscript
        {
            get
            {
                return SubscriptType ?? (SubscriptType = new SuperscriptPreferenceTypes { Id = 1, Name = "Subscript" });
            }
        }

        static SuperscriptPreferenceTypes SuperscriptType;
        public static SuperscriptPreferenceTypes Superscript
        {
            get
            {
                return SuperscriptType ?? (SuperscriptType = new SuperscriptPreferenceTypes { Id = 2, Name = "Superscript" });
            }
        }

        static SuperscriptPreferenceTypes NoSuperOrSubscriptType;
        public static SuperscriptPreferenceTypes NoSuperOrSubscript
        {
            get
            {
                // This property's Name is "Baseline", which is what ToString shows.
                return NoSuperOrSubscriptType ?? (NoSuperOrSubscriptType = new SuperscriptPreferenceTypes { Id = 3, Name = "Baseline" });
            }
        }

        static SuperscriptPreferenceTypes DoNotCheckType;
        public static SuperscriptPreferenceTypes DoNotCheck
        {
            get
            {
                return DoNotCheckType ?? (DoNotCheckType = new SuperscriptPreferenceTypes { Id = 4, Name = "Don't check" });
            }
        }
        #endregion

        #region Id
        /// <summary>
        /// Equality, hashing, serialization and both conversions are all keyed on this value.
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
        /// Ids are compared, not references, so separately deserialized instances still match the
        /// static ones.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }

            SuperscriptPreferenceTypes other = obj as SuperscriptPreferenceTypes;

            if (other == null) { return false; }

            return this.Id == other.Id;
        }

        public override int GetHashCode()
        {
            return this.Id;
        }

        /// <summary>
        /// For example, 2 gives Superscript, and 7 gives Unknown.
        /// </summary>
        public static implicit operator SuperscriptPreferenceTypes(int value)
        {
            return GetById(value);
        }

        /// <summary>
        /// A null operand throws NullReferenceException.
        /// </summary>
        public static implicit operator int(SuperscriptPreferenceTypes value)
        {
            return value.Id;
        }

        /// <summary>
        /// Two nulls are equal, and null against a value is unequal; otherwise the Ids decide.
        /// </summary>
        public static bool operator ==(SuperscriptPreferenceTypes a, SuperscriptPreferenceTypes b)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(a, b)) { return true; }

            // If one is null, but not both, return false.
            if (a is null || b is null) { return false; }

            // Return true if the fields match:
            return a.Id == b.Id;
        }

        public static bool operator !=(SuperscriptPreferenceTypes a, SuperscriptPreferenceTypes b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Tests the five choices in Id order. Anything else, including -1, ends at the Unknown
        /// fallback.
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

            // Default to Unknown;
            return SuperscriptPreferenceTypes.Unknown;
        }
        #endregion
    }
}
