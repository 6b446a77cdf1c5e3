/*
 * Holds one variation of an acronym as an immutable value: a word, how often it appears, and a
 * bespoke flag. Equality, ordering and hashing all use the same three fields in the same order
 * (word, count, flag) through LanguageExt's default instances, so equal values compare as 0 and
 * hash alike. Changes never mutate an instance: With builds a copy, and the static lenses wrap
 * With for functional updates. Nearly every member runs its body inside a using scope from the
 * shared static logger, passing its arguments.
 */
using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;
using Log = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter;

namespace TorvoTor.PerfectIt.Core.Checks.Acronyms
{
    /// <summary>
    /// This holds all the information about a variation 
    /// </summary>
    [Serializable]
    public sealed class AcronymVariation : IEquatable<AcronymVariation>, IComparable<AcronymVariation>, IComparable
    {
        /// <summary>
        /// One logger shared by all instances; it is initialised before the static constructor
        /// runs, so the lenses and every member can use it.
        /// </summary>
        private static Logging.NLog.Tracer.Adapters.LoggerAdapter logger = Log.GetLogger(typeof(AcronymVariation));

        public AcronymVariation(string VariationWord, int AppearancesCount, bool IsBespoke)
        {
            using (logger.TraceEnterThenException(VariationWord, AppearancesCount, IsBespoke))
            {
                this.VariationWord = VariationWord;
                this.AppearancesCount = AppearancesCount;
                this.IsBespoke = IsBespoke;
            }
        }

        /// <summary>
        /// Reads back the three keys that GetObjectData writes; the key strings must match exactly,
        /// because GetValue throws when a key is missing.
        /// </summary>
        private AcronymVariation(SerializationInfo info, StreamingContext context)
        {
            this.VariationWord = (string)info.GetValue("VariationWord", typeof(string));
            this.AppearancesCount = (int)info.GetValue("AppearancesCount", typeof(int));
            this.IsBespoke = (bool)info.GetValue("IsBespoke", typeof(bool));
        }

        public string VariationWord { get; }

        public int AppearancesCount { get; }

        public bool IsBespoke { get; }

        /// <summary>
        /// Builds a fresh instance on each read, so two Empty values are equal by value but are not
        /// the same reference.
        /// </summary>
        public static AcronymVariation Empty
        {
            get
            {
                return New(string.Empty, 0, false);
            }
        }

        public static AcronymVariation New(string VariationWord, int AppearancesCount, bool IsBespoke)
        {
            using (logger.TraceEnterThenException(VariationWord, AppearancesCount, IsBespoke))
            {
                return new AcronymVariation(VariationWord, AppearancesCount, IsBespoke);
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            using (logger.TraceEnterThenException(info, context))
            {
                info.AddValue("VariationWord", VariationWord);
                info.AddValue("AppearancesCount", AppearancesCount);
                info.AddValue("IsBespoke", IsBespoke);
            }
        }

        public static bool operator ==(AcronymVariation x, AcronymVariation y)
        {
            using (logger.TraceEnterThenException(x, y))
            {
                // ReferenceEquals covers both-null (true) and the same object. After that, a null
                // x gives false, and a null y reaches Equals, which returns false.
                return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));
            }
        }

        public static bool operator !=(AcronymVariation x, AcronymVariation y)
        {
            using (logger.TraceEnterThenException(x, y))
            {
                return !(x == y);
            }
        }

        public static bool operator >(AcronymVariation x, AcronymVariation y)
        {
            using (logger.TraceEnterThenException(x, y))
            {
                // Null sorts lowest, matching CompareTo's 1 for a null other: null > v is false,
                // and v > null is true.
                return (!ReferenceEquals(x, y) && x != null) && x.CompareTo(y) > 0;
            }
        }

        public static bool operator <(AcronymVariation x, AcronymVariation y)
        {
            using (logger.TraceEnterThenException(x, y))
            {
                // A null x is less than any non-null y, while null < null is false because both
                // are the same reference.
                return (!ReferenceEquals(x, y)) && (x == null || x.CompareTo(y) < 0);
            }
        }

        public static bool operator >=(AcronymVariation x, AcronymVariation y)
        {
            using (logger.TraceEnterThenException(x, y))
            {
                return ReferenceEquals(x, y) || (x != null && x.CompareTo(y) >= 0);
            }
        }

        public static bool operator <=(AcronymVariation x, AcronymVariation y)
        {
            using (logger.TraceEnterThenException(x, y))
            {
                return ReferenceEquals(x, y) || x == null || x.CompareTo(y) <= 0;
            }
        }

        public bool Equals(AcronymVariation other)
        {
            using (logger.TraceEnterThenException(other))
            {
                // isnull is the Prelude helper; a null other is never equal.
                if (isnull(other))
                {
                    return false;
                }

                EqDefault<string> eqString = new EqDefault<string>();

                // The default string equality is case-sensitive, so "NASA" and "Nasa" count as
                // different variations.
                if (!eqString.Equals(VariationWord, other.VariationWord))
                {
                    return false;
                }

                EqDefault<int> eqInt = new EqDefault<int>();

                if (!eqInt.Equals(AppearancesCount, other.AppearancesCount))
                {
                    return false;
                }

                EqDefault<bool> eqBool = new EqDefault<bool>();

                if (!eqBool.Equals(IsBespoke, other.IsBespoke))
                {
                    return false;
                }
                return true;
            }
        }

        public override bool Equals(object obj)
        {
            using (logger.TraceEnterThenException(obj))
            {
                // Dispatches to the typed Equals with the arguments swapped. This gives the same
                // result, because every field test is symmetric. Null or any other type gives
                // false.
                return (obj as AcronymVariation)?.Equals(this) ?? false;
            }
        }

        public int CompareTo(object obj)
        {
            using (logger.TraceEnterThenException(obj))
            {
                // Anything that is not an AcronymVariation, null included, sorts before this
                // instance.
                return obj is AcronymVariation other ? CompareTo(other) : 1;
            }
        }

        public int CompareTo(AcronymVariation other)
        {
            using (logger.TraceEnterThenException(other))
            {
                if (isnull(other))
                {
                    return 1;
                }

                var result = 0;
                // Ordering is by word, then count, then flag, where false comes before true. For
                // example, ("ABC",3,false) against ("ABC",5,true) has equal words, then 3 < 5
                // gives a negative result, and the flag is never checked.
                OrdDefault<string> ordString = new OrdDefault<string>();

                result = ordString.Compare(VariationWord, other.VariationWord);
                if (result != 0)
                {
                    return result;
                }

                OrdDefault<int> ordInt = new OrdDefault<int>();

                result = ordInt.Compare(AppearancesCount, other.AppearancesCount);
                if (result != 0)
                {
                    return result;
                }

                OrdDefault<bool> ordBool = new OrdDefault<bool>();

                result = ordBool.Compare(IsBespoke, other.IsBespoke);
                if (result != 0)
                {
                    return result;
                }

                return 0;
            }
        }

        public override int GetHashCode()
        {
            using (logger.TraceEnterThenException())
            {
                unchecked
                {
                    // Mixes the fields in FNV-1a style: start from the offset seed, then for each
                    // field XOR in its hash and multiply by the prime. Inside unchecked, the cast
                    // and the multiplications wrap on overflow instead of throwing.
                    var hash = (int)2166136261;

                    HashableDefault<string> hashString = new HashableDefault<string>();

                    // The fields are hashed in the same set that Equals compares, so equal
                    // variations always hash equal.
                    hash = (hash ^ hashString.GetHashCode(VariationWord)) * 16777619;

                    HashableDefault<int> hashInt = new HashableDefault<int>();

                    hash = (hash ^ hashInt.GetHashCode(AppearancesCount)) * 16777619;

                    HashableDefault<bool> hashBool = new HashableDefault<bool>();

                    hash = (hash ^ hashBool.GetHashCode(IsBespoke)) * 16777619;
                    return hash;
                }
            }
        }

        public override string ToString()
        {
            using (logger.TraceEnterThenException())
            {
                var sb = new StringBuilder("(");

                sb.Append(isnull(VariationWord) ? "null" : string.Format("{0}{1}", "", VariationWord));
                sb.Append(", ");
                // isnull on a non-nullable int or bool is always false, so only the word can print
                // as "null". For example, ("ABC",3,true) prints "(ABC, 3, True)".
                sb.Append(isnull(AppearancesCount) ? "null" : string.Format("{0}", AppearancesCount));
                sb.Append(", ");
                sb.Append(isnull(IsBespoke) ? "null" : string.Format("{0}", IsBespoke));
                sb.Append(')');

                return sb.ToString();
            }
        }

        public AcronymVariation With(string VariationWord = null, int? AppearancesCount = null, bool? IsBespoke = null)
        {
            using (logger.TraceEnterThenException(VariationWord, AppearancesCount, IsBespoke))
            {
                // A null argument means "keep the current value", so With can never set the word
                // to null. Each call returns a new instance even when nothing changes.
                return new AcronymVariation(VariationWord: VariationWord ?? this.VariationWord, AppearancesCount: AppearancesCount ?? this.AppearancesCount, IsBespoke: IsBespoke ?? this.IsBespoke);
            }
        }

        public static Lens<AcronymVariation, string> variationWord { get; }

        public static Lens<AcronymVariation, int> appearancesCount { get; }

        public static Lens<AcronymVariation, bool> isBespoke { get; }

        static AcronymVariation()
        {
            // Each lens pairs a getter with a setter that takes the new value and then an
            // instance, and returns a copy from With with only that field replaced. The original
            // instance is left unchanged.
            AcronymVariation.variationWord = Lens<AcronymVariation, string>.New((AcronymVariation i) => i.VariationWord, (string i) => (AcronymVariation v) => v.With(i, null, null));
            AcronymVariation.appearancesCount = Lens<AcronymVariation, int>.New((AcronymVariation i) => i.AppearancesCount, (int i) => (AcronymVariation v) => v.With(null, i, null));
            AcronymVariation.isBespoke = Lens<AcronymVariation, bool>.New((AcronymVariation i) => i.IsBespoke, (bool i) => (AcronymVariation v) => v.With(null, null, i));
        }
    }
}
