/*
 * Holds one case of the ModificationStatus union: the case that Match routes to its Added handler,
 * holding a sequence of paragraph keys as an immutable value. Instances come from the constructor
 * or New, while With and the indices lens return copies with Indices replaced instead of changing
 * the existing object. Equality, ordering and hashing all go through LanguageExt's default Seq
 * instances over Indices, and comparison against other ModificationStatus cases falls back to the
 * Tag number. Most members wrap their body in the same tracing pattern: log entry with argument
 * names and values, time it with Stopwatch, log exit with either the result or the caught
 * exception, then rethrow.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Gather.DataTypes
{
    /// <summary>
    /// Binary serialization writes Indices in GetObjectData and reads it back in the private
    /// SerializationInfo constructor, and both use the same StringTable entry as the key, so
    /// changing one side alone breaks a round trip.
    /// </summary>
    [Serializable]
    public sealed class Added
        : _ModificationStatusBase,
        IEquatable<Added>,
        IComparable<Added>,
        IComparable
    {
        /// <summary>
        /// One logger is shared by every instance, and each traced method passes its own
        /// StringTable entry as the method name, so entry and exit records can be paired per
        /// method.
        /// </summary>
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(Added));

        /// <summary>
        /// Indices is the only instance state, so Equals, CompareTo, GetHashCode, ToString and With
        /// all derive from this one field.
        /// </summary>
        public readonly Seq<ParagraphKey> Indices;

        /// <summary>
        /// Stores the sequence as given, with no check on its content, so an empty Seq is a valid
        /// value and compares and hashes like any other.
        /// </summary>
        public Added(Seq<ParagraphKey> Indices)
        {
            log.TraceEnter(StringTable.Lookup(1582774415), null, new[] { StringTable.Lookup(1582774461) }, new object[] { Indices });

            // The timestamp is taken after the entry log, so the duration passed to TraceLeave
            // covers only the body and not the cost of logging the arguments.
            var start = Stopwatch.GetTimestamp();

            try
            {
                this.Indices = Indices;
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582774415), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                // The bare throw keeps the original stack trace, and the exit record has already
                // been written, so each traced call still logs exactly one entry and one exit even
                // on failure.
                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582774415), null, start, Stopwatch.GetTimestamp(), null, null);
        }
        /// <summary>
        /// Lets callers extract Indices through deconstruction or a positional pattern such as
        /// Added(var keys).
        /// </summary>
        public void Deconstruct(out Seq<ParagraphKey> Indices) => Indices = this.Indices;

        /// <summary>
        /// Used by the serialization formatter, and unlike the public constructor it writes no
        /// trace records.
        /// </summary>
        private Added(SerializationInfo info, StreamingContext context)
        {
            Indices = (Seq<ParagraphKey>)info.GetValue(StringTable.Lookup(1582774426), typeof(Seq<ParagraphKey>));
        }

        /// <summary>
        /// This number is what CompareTo(ModificationStatus) compares when the other value is a
        /// different union case, so changing it changes where Added sorts among those cases.
        /// </summary>
        public override int Tag => 3;

        /// <summary>
        /// Always invokes the Added handler with this instance and returns its result. The other
        /// four delegates are only logged as arguments and are never called.
        /// </summary>
        public override RETURN Match<RETURN>(Func<None, RETURN> None, Func<TextOnly, RETURN> TextOnly, Func<Added, RETURN> Added, Func<Removed, RETURN> Removed, Func<Complex, RETURN> Complex)
        {
            log.TraceEnter(
                StringTable.Lookup(1582775082),
                null,
                new[]
                {
                    StringTable.Lookup(1582774508),
                    StringTable.Lookup(1582774499),
                    StringTable.Lookup(1582774514),
                    StringTable.Lookup(1582774470),
                    StringTable.Lookup(1582774488)
                },
                new object[]
                {
                    None,
                    TextOnly,
                    Added,
                    Removed,
                    Complex
                });

            var start = Stopwatch.GetTimestamp();

            RETURN result;

            try
            {
                result = Added(this);
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582775082), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            // The single null name marks the logged value as the return value rather than a named
            // parameter.
            log.TraceLeave(StringTable.Lookup(1582775082), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }

        /// <summary>
        /// A static factory that produces the same result as the constructor, adding its own entry
        /// and exit trace records around the construction.
        /// </summary>
        public static Added New(Seq<ParagraphKey> Indices)
        {
            log.TraceEnter(StringTable.Lookup(1582775062), null, new[] { StringTable.Lookup(1582774461) }, new object[] { Indices });

            var start = Stopwatch.GetTimestamp();

            Added result;

            try
            {
                result = new Added(Indices);
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582775062), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582775062), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }
        /// <summary>
        /// Writes only Indices, under the key the private constructor reads back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            log.TraceEnter(StringTable.Lookup(1582775214), null, new[] { StringTable.Lookup(1582775113), StringTable.Lookup(1582775132) }, new object[] { info, context });

            var start = Stopwatch.GetTimestamp();

            try
            {
                info.AddValue(StringTable.Lookup(1582774426), Indices);
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582775214), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582775214), null, start, Stopwatch.GetTimestamp(), null, null);
        }
        /// <summary>
        /// Handles both arguments being null, or being the same reference, as equal before any
        /// field comparison. A null left side with a non-null right side gives false without
        /// calling Equals.
        /// </summary>
        public static bool operator ==(Added x, Added y)
        {
            log.TraceEnter(StringTable.Lookup(1582775271), null, new[] { StringTable.Lookup(1582775191), StringTable.Lookup(1582775279) }, new object[] { x, y });

            var start = Stopwatch.GetTimestamp();

            bool result;

            try
            {
                if (ReferenceEquals(x, y))
                {
                    result = true;
                }
                else if (ReferenceEquals(x, null))
                {
                    result = false;
                }
                else
                {
                    // At this point x is non-null, and Equals(Added) returns false when y is null,
                    // so a null right side never throws.
                    result = x.Equals(y);
                }
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582775271), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582775271), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }
        /// <summary>
        /// Defined as the negation of ==, so it inherits the null handling from that operator.
        /// </summary>
        public static bool operator !=(Added x, Added y)
        {
            log.TraceEnter(StringTable.Lookup(1582775239), null, new[] { StringTable.Lookup(1582775191), StringTable.Lookup(1582775279) }, new object[] { x, y });

            var start = Stopwatch.GetTimestamp();

            bool result;

            try
            {
                result = !(x == y);
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582775239), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582775239), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }
        /// <summary>
        /// A null left side or the same reference gives false. Otherwise the result comes from
        /// CompareTo, which returns 1 for a null right side, so a non-null x &gt; null is true.
        /// </summary>
        public static bool operator >(Added x, Added y)
        {
            log.TraceEnter(StringTable.Lookup(1582774821), null, new[] { StringTable.Lookup(1582775191), StringTable.Lookup(1582775279) }, new object[] { x, y });

            var start = Stopwatch.GetTimestamp();

            bool result;

            try
            {
                if (ReferenceEquals(x, y) || ReferenceEquals(x, null))
                {
                    result = false;
                }
                else
                {
                    result = x.CompareTo(y) > 0;
                }
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582774821), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582774821), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }
        /// <summary>
        /// Treats null as the smallest value. Null &lt; non-null is true, null &lt; null is false
        /// because the references are equal, and non-null &lt; null is false because CompareTo
        /// returns 1.
        /// </summary>
        public static bool operator <(Added x, Added y)
        {
            log.TraceEnter(StringTable.Lookup(1582774784), null, new[] { StringTable.Lookup(1582775191), StringTable.Lookup(1582775279) }, new object[] { x, y });

            var start = Stopwatch.GetTimestamp();

            bool result;

            try
            {
                if (ReferenceEquals(x, y))
                {
                    result = false;
                }
                else if (ReferenceEquals(x, null) && !ReferenceEquals(y, null))
                {
                    result = true;
                }
                else
                {
                    // Only reached with x non-null, because the case where x and y are both null
                    // is caught by the reference check above.
                    result = x.CompareTo(y) < 0;
                }
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582774784), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582774784), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }
        /// <summary>
        /// The same reference, including both arguments being null, gives true. A null left side
        /// with a non-null right gives false. A non-null x against a null y gives true because
        /// CompareTo returns 1.
        /// </summary>
        public static bool operator >=(Added x, Added y)
        {
            log.TraceEnter(StringTable.Lookup(1582774880), null, new[] { StringTable.Lookup(1582775191), StringTable.Lookup(1582775279) }, new object[] { x, y });

            var start = Stopwatch.GetTimestamp();

            bool result;

            try
            {
                if (ReferenceEquals(x, y))
                {
                    result = true;
                }
                else if (ReferenceEquals(x, null))
                {
                    result = false;
                }
                else
                {
                    result = x.CompareTo(y) >= 0;
                }
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582774880), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582774880), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }
        /// <summary>
        /// Null on the left is less than or equal to anything, and a non-null x against a null y
        /// gives false because CompareTo returns 1 and 1 &lt;= 0 fails.
        /// </summary>
        public static bool operator <=(Added x, Added y)
        {
            log.TraceEnter(StringTable.Lookup(1582774870), null, new[] { StringTable.Lookup(1582775191), StringTable.Lookup(1582775279) }, new object[] { x, y });

            var start = Stopwatch.GetTimestamp();

            bool result;

            try
            {
                if (ReferenceEquals(x, y))
                {
                    result = true;
                }
                else if (ReferenceEquals(x, null) && !ReferenceEquals(y, null))
                {
                    result = true;
                }
                else
                {
                    result = x.CompareTo(y) <= 0;
                }
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582774870), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582774870), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }
        /// <summary>
        /// Two instances are equal exactly when their Indices sequences are equal under the default
        /// Seq equality, so element order and count both matter.
        /// </summary>
        public bool Equals(Added other)
        {
            log.TraceEnter(StringTable.Lookup(1582774917), null, new[] { StringTable.Lookup(1582774961) }, new object[] { other });

            var start = Stopwatch.GetTimestamp();

            bool result;

            try
            {
                if (isnull(other))
                {
                    result = false;
                }
                else if (!default(EqDefault<Seq<ParagraphKey>>).Equals(Indices, other.Indices))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582774917), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582774917), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }
        /// <summary>
        /// Any object that is not an Added, including null, is unequal, so equality never crosses
        /// into other union cases.
        /// </summary>
        public override bool Equals(object obj)
        {
            log.TraceEnter(StringTable.Lookup(1582775015), null, new[] { StringTable.Lookup(1582774929) }, new object[] { obj });

            var start = Stopwatch.GetTimestamp();

            bool result;

            try
            {
                if (obj is Added objAdded)
                {
                    result = Equals(objAdded);
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582775015), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582775015), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }
        /// <summary>
        /// Same rule as the object overload, applied when the caller holds the value through the
        /// union base type.
        /// </summary>
        public override bool Equals(ModificationStatus obj)
        {
            log.TraceEnter(StringTable.Lookup(1582775024), null, new[] { StringTable.Lookup(1582774929) }, new object[] { obj });

            var start = Stopwatch.GetTimestamp();

            bool result;

            try
            {
                if (obj is Added objAdded)
                {
                    result = Equals(objAdded);
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582775024), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582775024), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }

        /// <summary>
        /// A null argument or any object that is not an Added returns 1, so this instance sorts
        /// after it regardless of that object's kind.
        /// </summary>
        public override int CompareTo(object obj)
        {
            log.TraceEnter(StringTable.Lookup(1582774993), null, new[] { StringTable.Lookup(1582774929) }, new object[] { obj });

            var start = Stopwatch.GetTimestamp();

            int result;

            try
            {
                if (!(obj is Added objAdded))
                {
                    result = 1;
                }
                else
                {
                    result = CompareTo(objAdded);
                }
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582774993), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582774993), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }

        /// <summary>
        /// Orders across union cases. A different non-null case is compared by Tag, and a null
        /// argument returns 1.
        /// </summary>
        public override int CompareTo(ModificationStatus obj)
        {
            log.TraceEnter(StringTable.Lookup(1582775609), null, new[] { StringTable.Lookup(1582774929) }, new object[] { obj });

            var start = Stopwatch.GetTimestamp();

            int result;

            try
            {
                if (!(obj is Added objAdded))
                {
                    if (!ReferenceEquals(obj, null))
                    {
                        // For example, against a case whose Tag is 1 this gives 3.CompareTo(1) =
                        // 1, so Added sorts after it, and against a Tag of 4 it gives -1.
                        result = Tag.CompareTo(obj.Tag);
                    }
                    else
                    {
                        result = 1;
                    }
                }
                else
                {
                    result = CompareTo(objAdded);
                }
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582775609), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582775609), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }

        /// <summary>
        /// A null argument returns 1. Otherwise the result is the default Seq ordering of the two
        /// Indices sequences.
        /// </summary>
        public int CompareTo(Added other)
        {
            log.TraceEnter(StringTable.Lookup(1582775573), null, new[] { StringTable.Lookup(1582774961) }, new object[] { other });

            var start = Stopwatch.GetTimestamp();

            int result;

            try
            {
                if (isnull(other))
                {
                    result = 1;
                }
                else
                {
                    var c = 0;
                    // A negative, zero or positive result from the Seq comparison is passed
                    // through unchanged, because Indices is the only key.
                    c = default(OrdDefault<Seq<ParagraphKey>>).Compare(Indices, other.Indices);
                    if (c != 0)
                    {
                        result = c;
                    }
                    else
                    {
                        result = 0;
                    }
                }
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582775573), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582775573), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }

        /// <summary>
        /// Mixes the default Seq hash of Indices into a fixed seed with one xor and one multiply.
        /// It uses the same field as Equals, so equal instances get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            log.TraceEnter(StringTable.Lookup(1582775676), null, null, null);

            var start = Stopwatch.GetTimestamp();

            int result;

            try
            {
                // Unchecked lets the out-of-range seed constant convert to int and lets the
                // multiply wrap instead of throwing in a checked build.
                unchecked
                {
                    var hash = (int)2166136261;

                    // The xor folds the Indices hash into the seed, and the multiply spreads its
                    // bits. Any change here alters every stored hash value.
                    hash = (hash ^ default(HashableDefault<Seq<ParagraphKey>>).GetHashCode(Indices)) * 16777619;

                    result = hash;
                }
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582775676), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582775676), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }

        /// <summary>
        /// Builds the text from a StringTable prefix, then either a fixed StringTable string or
        /// Indices formatted through a StringTable pattern, followed by a closing parenthesis.
        /// </summary>
        public override string ToString()
        {
            log.TraceEnter(StringTable.Lookup(1582775624), null, null, null);

            var start = Stopwatch.GetTimestamp();

            string result;

            try
            {
                var sb = new System.Text.StringBuilder(StringTable.Lookup(1582775641));
                sb.Append(isnull(Indices) ? StringTable.Lookup(1582775737) : string.Format(StringTable.Lookup(1582775722), Indices));
                sb.Append(')');

                result = sb.ToString();
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582775624), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582775624), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }
        /// <summary>
        /// Returns a new instance and leaves this one unchanged. Omitting the argument, or passing
        /// null, copies the current Indices, and any supplied sequence, including an empty one,
        /// replaces it.
        /// </summary>
        public Added With(Seq<ParagraphKey>? Indices = null)
        {
            log.TraceEnter(StringTable.Lookup(1582775683), null, new[] { StringTable.Lookup(1582774461) }, new object[] { Indices });

            var start = Stopwatch.GetTimestamp();

            Added result;

            try
            {
                // Indices is a nullable Seq here, so HasValue distinguishes "not supplied" from a
                // real value.
                result = new Added(Indices.HasValue ? Indices.GetValueOrDefault() : this.Indices);
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582775683), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582775683), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }
        /// <summary>
        /// Holds the lens in a nested static class, so it is built only when the indices property
        /// is first read.
        /// </summary>
        private static class Lenses
        {
            /// <summary>
            /// The getter reads Indices, and the setter calls With, so setting through the lens
            /// yields a fresh Added rather than modifying the source.
            /// </summary>
            public static readonly Lens<Added, Seq<ParagraphKey>> IndicesLens = Lens<Added, Seq<ParagraphKey>>.New(x => x.Indices, x => y => y.With(Indices: x));
        }
        /// <summary>
        /// Public entry point to the lens, for callers that compose updates with LanguageExt lens
        /// operations.
        /// </summary>
        public static Lens<Added, Seq<ParagraphKey>> indices => Lenses.IndicesLens;
    }
}
