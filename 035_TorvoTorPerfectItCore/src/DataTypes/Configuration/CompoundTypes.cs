namespace TorvoTor.PerfectIt.Core.DataTypes.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Compound types Enum class
    /// </summary>
    [Serializable]
    public class CompoundTypes : ISerializable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CompoundTypes()
        {
            // A plain new instance is Unknown with id 0; the named items overwrite these values
            // through the chained setters.
            SetId(0);
            SetName("Unknown");
        }

        /// <summary>
        /// Serialization constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public CompoundTypes(SerializationInfo info, StreamingContext context)
        {
            // Only the id is read back, and the name is taken from the matching defined item; an
            // id that matches no item becomes Unknown with id 0.
            var val = GetById(info.GetInt32("Id"));
            SetId(val.Id);
            SetName(val.Name);
        }

        /// <summary>
        /// Serialize method used by remoting
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The id is the only stored value, so changing an item's id breaks data already
            // serialized with it.
            info.AddValue("Id", Id);
        }

        private static List<CompoundTypes> all = null;

        /// <summary>
        /// All defined items
        /// </summary>
        public static List<CompoundTypes> All
        {
            get
            {
                // The list is built once and the same instance is returned afterwards, so anything
                // added to or removed from it is seen by every caller.
                if (all != null)
                    return all;

                all = new List<CompoundTypes>();
                // This loop relies on ids running without gaps from Compass (1) to Prefix (4); a
                // new item must use the next id and take Prefix's place as the upper bound, or it
                // stays out of All.
                for (int i = (int)Compass; i <= (int)Prefix; i++)
                    all.Add((CompoundTypes)i);
                return all;
            }
        }

        private static CompoundTypes unknown;

        /// <summary>
        /// Unknown
        /// </summary>
        public static CompoundTypes Unknown => unknown ?? (unknown = new CompoundTypes());

        private static CompoundTypes compass;

        /// <summary>
        /// Compass terms
        /// </summary>
        public static CompoundTypes Compass => compass ?? (compass = new CompoundTypes().SetId(1).SetName("Compass (N/E/S/W)"));

        private static CompoundTypes number;

        /// <summary>
        /// Compound terms following a number
        /// </summary>
        public static CompoundTypes Number => number ?? (number = new CompoundTypes().SetId(2).SetName("Number plus compound (1st-century)"));

        private static CompoundTypes fraction;

        /// <summary>
        /// Compound terms following fractions
        /// </summary>
        public static CompoundTypes Fraction => fraction ?? (fraction = new CompoundTypes().SetId(3).SetName("Fraction plus compound (,5-fold)"));

        private static CompoundTypes prefix;

        /// <summary>
        /// Prefixes
        /// </summary>
        public static CompoundTypes Prefix => prefix ?? (prefix = new CompoundTypes().SetId(4).SetName("Quasi (quasi-academic)"));

        private int id;

        /// <summary>
        /// Gets the id.
        /// </summary>
        public int Id => id;

        private CompoundTypes SetId(int val)
        {
            id = val;

            return this;
        }

        private string name;

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name => name;

        private CompoundTypes SetName(string val)
        {
            name = val;

            return this;
        }

        /// <summary>
        /// returns string terms of this instance.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Determines whether the specified object is equal to this instance. 
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns>true if the specified object is equal to this instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var tm = obj as CompoundTypes;
            if (tm == null)
                return false;

            // Equality uses only the id, so two instances with the same id are equal even when
            // their names differ.
            return (Id == tm.Id);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return Id;
        }

        /// <summary>
        /// &quot;implicit&quot; conversion from int
        /// </summary>
        /// <param name="value">The value.</param>
        public static implicit operator CompoundTypes(int value)
        {
            return GetById(value);
        }

        /// <summary>
        /// &quot;implicit&quot; conversion to int
        /// </summary>
        /// <param name="value">The value.</param>
        public static implicit operator int(CompoundTypes value)
        {
            // A null value throws here when it is read for its Id.
            return value.Id;
        }

        /// <summary>
        /// Equality operator
        /// </summary>
        /// <param name="a">a</param>
        /// <param name="b">b</param>
        public static bool operator ==(CompoundTypes a, CompoundTypes b)
        {
            if (ReferenceEquals(a, b))
                return true;
            // The casts to object stop this operator from calling itself; two nulls are caught by
            // ReferenceEquals before this check.
            if ((object)a == null || (object)b == null)
                return false;

            return a.Id == b.Id;
        }

        /// <summary>
        /// Inequality operator
        /// </summary>
        /// <param name="a">a</param>
        /// <param name="b">b</param>
        public static bool operator !=(CompoundTypes a, CompoundTypes b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Gets Type by Id specified by the user
        /// </summary>
        /// <param name="id">int Id</param>
        /// <returns>returns type against provided input Id or Unknown type if Id is incorrect</returns>
        public static CompoundTypes GetById(int id)
        {
            // Any id not listed, including 0, returns Unknown, so an unknown id read from stored
            // data never throws.
            if (id == Compass.Id)
                return Compass;
            if (id == Number.Id)
                return Number;
            if (id == Fraction.Id)
                return Fraction;
            if (id == Prefix.Id)
                return Prefix;

            return Unknown;
        }
    }
}
