/*
 * Defines an immutable HeaderLevel case with Tag 2 that carries one PerfectItHeaderLevel.
 * Equality, ordering and hashing all depend only on that Level field. Comparison against other
 * HeaderLevel cases falls back to their Tag numbers. Copies are made through With or the level
 * lens. Binary serialization writes and reads the field under the key "Level".
 */
using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;
using static LanguageExt.Prelude;
using type_int = LanguageExt.ClassInstances.TInt;
using TInt = LanguageExt.ClassInstances.TInt;


namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    #pragma warning disable IDE0005,CS0305
    using static LanguageExt.Prelude;
    using static LanguageExt.TypeClass;
    #pragma warning restore IDE0005,CS0305
    [Serializable]
    public sealed class PerfectItDetected : _HeaderLevelBase, IEquatable<PerfectItDetected>, IComparable<PerfectItDetected>
    {
        public readonly PerfectItHeaderLevel Level;
        public PerfectItDetected(PerfectItHeaderLevel Level)
        {
            this.Level = Level;
        }

        PerfectItDetected(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Reads back the value stored by GetObjectData, so the key "Level" must match in both
            // places or the lookup fails.
            Level = (PerfectItHeaderLevel)info.GetValue("Level", typeof(PerfectItHeaderLevel));
        }

        /// <summary>
        /// Tag 2 is only used when CompareTo(HeaderLevel) meets a different HeaderLevel case.
        /// </summary>
        public override int Tag { get { return 2; } }
        public static PerfectItDetected New(PerfectItHeaderLevel Level) =>
            new PerfectItDetected(Level);

        public void Deconstruct(out PerfectItHeaderLevel Level)
        {
            Level = this.Level;
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("Level", Level);
        }

        /// <summary>
        /// The same reference, including both null, gives true; a null left side with a non-null
        /// right side gives false through the ?? fallback.
        /// </summary>
        public static bool operator ==(PerfectItDetected x, PerfectItDetected y) =>
            ReferenceEquals(x, y) ? true : x?.Equals(y) ?? false;

        public static bool operator !=(PerfectItDetected x, PerfectItDetected y) =>
            !(x == y);

        /// <summary>
        /// A null left side is never greater, while a non-null one beats null because CompareTo
        /// returns 1 for a null argument.
        /// </summary>
        public static bool operator >(PerfectItDetected x, PerfectItDetected y) =>
            !ReferenceEquals(x, y) &&
            !ReferenceEquals(x, null) && 
            x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts before any non-null value: null &lt; x is true, and x &lt; null is false
        /// since CompareTo(null) is 1.
        /// </summary>
        public static bool operator <(PerfectItDetected x, PerfectItDetected y) =>
            !ReferenceEquals(x, y) && 
            (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        public static bool operator >=(PerfectItDetected x, PerfectItDetected y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0);

        /// <summary>
        /// A null left side is always &lt;= anything, mirroring the way &lt; treats null as
        /// smallest.
        /// </summary>
        public static bool operator <=(PerfectItDetected x, PerfectItDetected y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0));

        [Pure]
        public bool Equals(PerfectItDetected other)
        {
            if(isnull(other)) return false;
            // Levels are compared with the default equality for PerfectItHeaderLevel, so two
            // distinct objects with equal levels are equal.
            if(!default(EqDefault<PerfectItHeaderLevel>).Equals(Level, other.Level)) return false;
            return true;
        }

        [Pure]
        public override bool Equals(object obj) =>
            obj is PerfectItDetected v && Equals(v);
        

        [Pure]
        public override bool Equals(HeaderLevel obj) =>
            obj is PerfectItDetected v && Equals(v);
        

        [Pure]
        public override int CompareTo(object obj) =>
            obj is HeaderLevel v ? CompareTo(v) : 1;
        

        /// <summary>
        /// A different HeaderLevel case orders by Tag: against a case with Tag 5 this returns
        /// 2.CompareTo(5), which is negative, so this case sorts first.
        /// </summary>
        [Pure]
        public override int CompareTo(HeaderLevel obj) =>
            obj is PerfectItDetected v ? CompareTo(v) : obj == null ? 1 : Tag.CompareTo(obj.Tag);
        
        
        [Pure]
        public int CompareTo(PerfectItDetected other)
        {
            if(isnull(other)) return 1;
            int __result = 0;
            __result = default(OrdDefault<PerfectItHeaderLevel>).Compare(Level, other.Level);
            if (__result != 0) return __result;
            return 0;
        }

        [Pure]
        public override int GetHashCode()
        {
            unchecked
            {
                // FNV-style hashing starts from the offset basis, XORs in the field hash and
                // multiplies by the prime; unchecked lets the product wrap instead of throwing.
                int hash = -2128831035;
                hash = (default(EqDefault<PerfectItHeaderLevel>).GetHashCode(Level) ^ hash) * 16777619;
                return hash;
            }
        }

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder("PerfectItDetected(");
            // A null Level prints as "Level: None".
            sb.Append(isnull(Level) ? "Level: None" : $"Level: {Level}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// A null argument keeps the current Level, so With() alone makes a copy and passing null
        /// cannot clear the field.
        /// </summary>
        public PerfectItDetected With(PerfectItHeaderLevel Level = null) =>
            new PerfectItDetected(
                Level ?? this.Level);

        /// <summary>
        /// The setter goes through With, so setting null leaves the level unchanged and still
        /// returns a new instance.
        /// </summary>
        public static Lens<PerfectItDetected, PerfectItHeaderLevel> level { get; } = 
            Lens<PerfectItDetected, PerfectItHeaderLevel>.New(a => a.Level, b => c => c.With(Level: b));
    }
}
