namespace TorvoTor.PerfectIt.Core.DataTypes.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Italic preference rule type Enum class
    /// </summary>
    [Serializable]
    public class ItalicsPreferenceTypes : ISerializable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ItalicsPreferenceTypes()
        {
            // Unknown uses -1 because 0 belongs to Consistency; this differs from CompoundTypes,
            // where 0 means Unknown.
            SetId(-1);
            SetName("Unknown");
        }

        /// <summary>
        /// Serialization constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public ItalicsPreferenceTypes(SerializationInfo info, StreamingContext context)
        {
            // Only the id is restored and the name comes from the defined item; an id outside 0 to
            // 6 becomes Unknown with id -1.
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
            // Only the id is written, so the numbers 0 to 6 must stay fixed for data that was
            // already stored.
            info.AddValue("Id", Id);
        }

        private static List<ItalicsPreferenceTypes> all;

        /// <summary>
        /// All defined types
        /// </summary>
        public static List<ItalicsPreferenceTypes> All
        {
            get
            {
                // This is built once and shared by every caller, so changes made to the returned
                // list last for the rest of the process.
                if (all != null)
                    return all;

                all = new List<ItalicsPreferenceTypes>();
                // The loop assumes ids go without gaps from Consistency (0) to
                // FirstUseButFirstUseRight (6), which gives seven items; a new option needs id 7
                // and must become the new upper bound.
                for (int i = (int)Consistency; i <= (int)FirstUseButFirstUseRight; i++)
                {
                    all.Add((ItalicsPreferenceTypes)i);
                }

                return all;
            }
        }

        private static ItalicsPreferenceTypes unknown;

        /// <summary>
        /// Unknown
        /// </summary>
        public static ItalicsPreferenceTypes Unknown => unknown ?? (unknown = new ItalicsPreferenceTypes());

        private static ItalicsPreferenceTypes consistency;

        /// <summary>
        /// Consistency
        /// </summary>
        public static ItalicsPreferenceTypes Consistency => consistency ?? (consistency = new ItalicsPreferenceTypes().SetId(0).SetName("Italic & non-italic"));

        private static ItalicsPreferenceTypes noItalics;

        /// <summary>
        /// No italics
        /// </summary>
        public static ItalicsPreferenceTypes NoItalics => noItalics ?? (noItalics = new ItalicsPreferenceTypes().SetId(1).SetName("No italics"));

        private static ItalicsPreferenceTypes alwaysItalics;

        /// <summary>
        /// Always italics
        /// </summary>
        public static ItalicsPreferenceTypes AlwaysItalics => alwaysItalics ?? (alwaysItalics = new ItalicsPreferenceTypes().SetId(2).SetName("Always italics"));

        private static ItalicsPreferenceTypes italicsFirstOnly;

        /// <summary>
        /// Italics on first use only
        /// </summary>
        public static ItalicsPreferenceTypes ItalicsFirstOnly => italicsFirstOnly ?? (italicsFirstOnly = new ItalicsPreferenceTypes().SetId(3).SetName("Italics on first use only"));

        private static ItalicsPreferenceTypes doNotCheckItalics;

        /// <summary>
        /// Do not check italics
        /// </summary>
        public static ItalicsPreferenceTypes DoNotCheckItalics => doNotCheckItalics ?? (doNotCheckItalics = new ItalicsPreferenceTypes().SetId(4).SetName("Do not check italics"));

        private static ItalicsPreferenceTypes firstUseAndFirstUseWrong;

        /// <summary>
        /// Italics on first use only, unless the first use is incorrect
        /// </summary>
        public static ItalicsPreferenceTypes FirstUseAndFirstUseWrong => firstUseAndFirstUseWrong ?? (firstUseAndFirstUseWrong = new ItalicsPreferenceTypes().SetId(5).SetName("Italics on first use only, unless the first use is incorrect"));

        private static ItalicsPreferenceTypes firstUseButFirstUseRight;

        /// <summary>
        /// Italics on only first use, and italics are correct
        /// </summary>
        public static ItalicsPreferenceTypes FirstUseButFirstUseRight => firstUseButFirstUseRight ?? (firstUseButFirstUseRight = new ItalicsPreferenceTypes().SetId(6).SetName("Italics on first use only, and italics are correct"));

        private int id;

        /// <summary>
        /// Gets the id.
        /// </summary>
        public int Id => id;

        private ItalicsPreferenceTypes SetId(int val)
        {
            id = val;

            return this;
        }

        private string name;

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name => name;

        private ItalicsPreferenceTypes SetName(string val)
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

            if (!(obj is ItalicsPreferenceTypes tm))
                return false;

            // Two instances count as equal whenever their ids match, and the name plays no part.
            return (Id == tm.Id);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The id serves as the hash, which keeps hashing consistent with Equals.
            return Id;
        }

        /// <summary>
        /// &quot;implicit&quot; conversion from int
        /// </summary>
        /// <param name="value">The value.</param>
        public static implicit operator ItalicsPreferenceTypes(int value)
        {
            // Every int converts without throwing, and any value outside 0 to 6 gives Unknown.
            return GetById(value);
        }

        /// <summary>
        /// &quot;implicit&quot; conversion to int
        /// </summary>
        /// <param name="value">The value.</param>
        public static implicit operator int(ItalicsPreferenceTypes value)
        {
            // Converting a null reference throws a NullReferenceException.
            return value.Id;
        }

        /// <summary>
        /// Equality operator
        /// </summary>
        /// <param name="a">a</param>
        /// <param name="b">b</param>
        public static bool operator ==(ItalicsPreferenceTypes a, ItalicsPreferenceTypes b)
        {
            if (ReferenceEquals(a, b))
                return true;
            // Casting to object compares references and avoids calling this operator again.
            if ((object)a == null || (object)b == null)
                return false;

            return a.Id == b.Id;
        }

        /// <summary>
        /// Inequality operator
        /// </summary>
        /// <param name="a">a</param>
        /// <param name="b">b</param>
        public static bool operator !=(ItalicsPreferenceTypes a, ItalicsPreferenceTypes b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Gets Type by Id specified by the user
        /// </summary>
        /// <param name="id">int Id</param>
        /// <returns>returns type against provided input Id or Unknown type if Id is incorrect</returns>
        public static ItalicsPreferenceTypes GetById(int id)
        {
            // The checks look only at the id, so each item needs a distinct id or the first match
            // hides the rest; any other value, including -1, returns Unknown.
            if (id == Consistency.Id)
                return Consistency;
            if (id == NoItalics.Id)
                return NoItalics;
            if (id == AlwaysItalics.Id)
                return AlwaysItalics;
            if (id == ItalicsFirstOnly.Id)
                return ItalicsFirstOnly;
            if (id == DoNotCheckItalics.Id)
                return DoNotCheckItalics;
            if (id == FirstUseAndFirstUseWrong.Id)
                return FirstUseAndFirstUseWrong;
            if (id == FirstUseButFirstUseRight.Id)
                return FirstUseButFirstUseRight;

            return Unknown;
        }
    }
}
