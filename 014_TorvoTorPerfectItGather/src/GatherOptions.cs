/*
 * Holds four independent boolean switches as an immutable value with value equality, ordering,
 * hashing, serialization hooks and copy-based updates. Equality, CompareTo and GetHashCode all
 * consult the four flags in the same declaration order, so equal instances compare as zero and
 * hash alike. The comparison operators wrap these methods and treat null as smaller than any
 * instance. With builds a changed copy, and the lens setters route through it, so no update ever
 * mutates an existing instance.
 */
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;
using System;
using System.Text;
using System.Runtime.Serialization;

namespace TorvoTor.PerfectIt.Gather
{
    [Serializable]
    public sealed class GatherOptions : IEquatable<GatherOptions>, IComparable<GatherOptions>, IComparable
    {
        /// <summary>
        /// Readonly fields make each instance fixed once built; a change means a new object.
        /// </summary>
        public readonly bool UseHiddenText;
        public readonly bool SkipPreCheck;
        public readonly bool IgnoreReferences;
        public readonly bool IgnoreFootnotes;

        public static GatherOptions New(bool UseHiddenText, bool SkipPreCheck, bool IgnoreReferences, bool IgnoreFootnotes)
        {
            return new GatherOptions(UseHiddenText, SkipPreCheck, IgnoreReferences, IgnoreFootnotes);
        }

        /// <summary>
        /// Parameter names match the field names, so `this.` is required to assign the fields
        /// rather than the parameters.
        /// </summary>
        public GatherOptions(bool UseHiddenText, bool SkipPreCheck, bool IgnoreReferences, bool IgnoreFootnotes)
        {
            this.UseHiddenText = UseHiddenText;
            this.SkipPreCheck = SkipPreCheck;
            this.IgnoreReferences = IgnoreReferences;
            this.IgnoreFootnotes = IgnoreFootnotes;
        }

        private GatherOptions(SerializationInfo info, StreamingContext context)
        {
            UseHiddenText = (bool)info.GetValue(nameof(UseHiddenText), typeof(bool));
            SkipPreCheck = (bool)info.GetValue(nameof(SkipPreCheck), typeof(bool));
            IgnoreReferences = (bool)info.GetValue(nameof(IgnoreReferences), typeof(bool));
            IgnoreFootnotes = (bool)info.GetValue(nameof(IgnoreFootnotes), typeof(bool));
        }

        /// <summary>
        /// Writes each flag under its field name, the same keys the private constructor reads back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(UseHiddenText), UseHiddenText);
            info.AddValue(nameof(SkipPreCheck), SkipPreCheck);
            info.AddValue(nameof(IgnoreReferences), IgnoreReferences);
            info.AddValue(nameof(IgnoreFootnotes), IgnoreFootnotes);
        }

        /// <summary>
        /// Two nulls are equal because they are the same reference; a null on either side against a
        /// non-null instance is unequal.
        /// </summary>
        public static bool operator ==(GatherOptions x, GatherOptions y)
        {
            return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));
        }

        public static bool operator !=(GatherOptions x, GatherOptions y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Null is never greater, while any instance is greater than null because CompareTo(null)
        /// returns 1.
        /// </summary>
        public static bool operator >(GatherOptions x, GatherOptions y)
        {
            return !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
        }

        /// <summary>
        /// Mirrors `&gt;`: null is less than every instance, so null sorts first.
        /// </summary>
        public static bool operator <(GatherOptions x, GatherOptions y)
        {
            return !ReferenceEquals(x, y) && (ReferenceEquals(x, null) || x.CompareTo(y) < 0);
        }

        public static bool operator >=(GatherOptions x, GatherOptions y)
        {
            return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);
        }

        public static bool operator <=(GatherOptions x, GatherOptions y)
        {
            return ReferenceEquals(x, y) || ReferenceEquals(x, null) || x.CompareTo(y) <= 0;
        }

        public bool Equals(GatherOptions other)
        {
            // Compares the flags one by one and stops at the first mismatch; a null argument gives
            // false.
            return
                !isnull(other)
                && EqDefault<bool>.Inst.Equals(UseHiddenText, other.UseHiddenText)
                && EqDefault<bool>.Inst.Equals(SkipPreCheck, other.SkipPreCheck)
                && EqDefault<bool>.Inst.Equals(IgnoreReferences, other.IgnoreReferences)
                && EqDefault<bool>.Inst.Equals(IgnoreFootnotes, other.IgnoreFootnotes)
                ;
        }

        /// <summary>
        /// Any null or non-GatherOptions argument makes the `as` cast yield null, so the result is
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var t = obj as GatherOptions;
            return t != null && Equals(t);
        }

        public int CompareTo(object obj)
        {
            var t = obj as GatherOptions;
            // Objects of another type also reach the null branch and sort before this instance.
            return ReferenceEquals(t, null) ? 1 : CompareTo(t);
        }

        /// <summary>
        /// Orders lexicographically by field, with false before true. For example, (false, true,
        /// true, true) against (true, false, false, false) is negative, because the first field
        /// already differs and the later fields are never read.
        /// </summary>
        public int CompareTo(GatherOptions other)
        {
            if (isnull(other))
            {
                return 1;
            }

            var x = 0;
            x = OrdDefault<bool>.Inst.Compare(UseHiddenText, other.UseHiddenText);
            if (x != 0) 
            { 
                return x; 
            }

            x = OrdDefault<bool>.Inst.Compare(SkipPreCheck, other.SkipPreCheck);
            if (x != 0) 
            { 
                return x; 
            }

            x = OrdDefault<bool>.Inst.Compare(IgnoreReferences, other.IgnoreReferences);
            if (x != 0)
            {
                return x;
            }

            x = OrdDefault<bool>.Inst.Compare(IgnoreFootnotes, other.IgnoreFootnotes);
            if (x != 0) 
            { 
                return x; 
            }

            return 0;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the FNV-1a offset basis and prime. The unchecked block lets the
                // multiplication wrap instead of throwing, and because each step folds into the
                // previous hash, swapping two flags' values changes the result.
                int hash = (int)2166136261;
                hash = (default(HashableDefault<bool>).GetHashCode(UseHiddenText) ^ hash) * 16777619;
                hash = (default(HashableDefault<bool>).GetHashCode(SkipPreCheck) ^ hash) * 16777619;
                hash = (default(HashableDefault<bool>).GetHashCode(IgnoreReferences) ^ hash) * 16777619;
                hash = (default(HashableDefault<bool>).GetHashCode(IgnoreFootnotes) ^ hash) * 16777619;
                return hash;
            }
        }

        public override string ToString()
        {
            // Produces text such as "GatherOptions(True, False, False, True)", listing the flags
            // in constructor order.
            var sb = new StringBuilder(nameof(GatherOptions)).Append('(');
            sb.Append(isnull(UseHiddenText) ? "null" : $"{UseHiddenText}");
            sb.Append(", ");
            sb.Append(isnull(SkipPreCheck) ? "null" : $"{SkipPreCheck}");
            sb.Append(", ");
            sb.Append(isnull(IgnoreReferences) ? "null" : $"{IgnoreReferences}");
            sb.Append(", ");
            sb.Append(isnull(IgnoreFootnotes) ? "null" : $"{IgnoreFootnotes}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// A null argument keeps the current value. For example, opts.With(SkipPreCheck: true)
        /// copies the other three flags unchanged and returns a new instance.
        /// </summary>
        public GatherOptions With(bool? UseHiddenText = default(bool?), bool? SkipPreCheck = default(bool?), bool? IgnoreReferences = default(bool?), bool? IgnoreFootnotes = default(bool?))
        {
            return new GatherOptions(
                UseHiddenText ?? this.UseHiddenText
                , SkipPreCheck ?? this.SkipPreCheck
                , IgnoreReferences ?? this.IgnoreReferences
                , IgnoreFootnotes ?? this.IgnoreFootnotes
                );
        }

        /// <summary>
        /// Each lens pairs a getter that reads one field with a setter that returns a copy through
        /// With.
        /// </summary>
        public static Lens<GatherOptions, bool> useHiddenText => Lenses.UseHiddenTextLens;
        public static Lens<GatherOptions, bool> skipPreCheck => Lenses.SkipPreCheckLens;
        public static Lens<GatherOptions, bool> ignoreReferences => Lenses.IgnoreReferencesLens;
        public static Lens<GatherOptions, bool> ignoreFootnotes => Lenses.IgnoreFootnotesLens;

        /// <summary>
        /// Nested static fields build each lens once and share it across all callers of the public
        /// properties.
        /// </summary>
        private static class Lenses
        {
            /// <summary>
            /// The setter is curried: it takes the new value first, then the instance to copy.
            /// </summary>
            public static readonly Lens<GatherOptions, bool> UseHiddenTextLens = Lens<GatherOptions, bool>.New(x => x.UseHiddenText, x => x2 => x2.With(UseHiddenText: x));
            public static readonly Lens<GatherOptions, bool> SkipPreCheckLens = Lens<GatherOptions, bool>.New(x => x.SkipPreCheck, x => x2 => x2.With(SkipPreCheck: x));
            public static readonly Lens<GatherOptions, bool> IgnoreReferencesLens = Lens<GatherOptions, bool>.New(x => x.IgnoreReferences, x => x2 => x2.With(IgnoreReferences: x));
            public static readonly Lens<GatherOptions, bool> IgnoreFootnotesLens = Lens<GatherOptions, bool>.New(x => x.IgnoreFootnotes, x => x2 => x2.With(IgnoreFootnotes: x));
        }
    }
}
