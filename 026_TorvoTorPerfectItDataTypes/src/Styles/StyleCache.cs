/*
 * Holds an immutable snapshot of style definitions keyed by style id, together with a log of style
 * events. Equality, ordering, hashing, serialization and copy-with support are all built on those
 * two fields. Every comparison, hash and text form works over Styles first and EventLog second.
 * Updates never mutate: With and the two lenses return a new instance with one or both fields
 * replaced. The serialization constructor and GetObjectData must use the same two key names for a
 * round trip to restore the fields.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;
using LanguageExt.Common;
using static LanguageExt.TypeClass;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;

namespace TorvoTor.PerfectIt.DataTypes.Styles;

[Serializable]
[PerfectIt.DataTypes.SourceGenerators.Utilities.ChecksumHash()]
public sealed class StyleCache : IEquatable<StyleCache>, IComparable<StyleCache>, IComparable
        {
            /// <summary>
            /// Maps each style id to its definition, so the map holds at most one definition per
            /// id.
            /// </summary>
            public readonly Map<StyleId, StyleDefinition> Styles;
            /// <summary>
            /// Ordered record of style events kept alongside the current styles.
            /// </summary>
            public readonly Seq<StyleEvent> EventLog;

            public StyleCache(Map<StyleId, StyleDefinition> Styles, Seq<StyleEvent> EventLog)
            {
                 this.Styles = Styles;
                 this.EventLog = EventLog;
            }

            /// <summary>
            /// Reads back the values that GetObjectData stored under "Styles" and "EventLog";
            /// renaming a key in only one of the two places would break deserialization.
            /// </summary>
            private StyleCache(SerializationInfo info, StreamingContext context)
            {
                 this.Styles = (Map<StyleId, StyleDefinition>)info.GetValue("Styles", typeof(Map<StyleId, StyleDefinition>));
                 EventLog = (Seq<StyleEvent>)info.GetValue("EventLog", typeof(Seq<StyleEvent>));
            }
            
            /// <summary>
            /// A cache with no styles and no events, equal by value to any other cache built from
            /// two empty collections.
            /// </summary>
            public static readonly StyleCache Empty = StyleCache.New(LanguageExt.Map<StyleId, StyleDefinition>.Empty, LanguageExt.Seq<StyleEvent>.Empty);

            /// <summary>
            /// The folder, beside the event file, that holds the cached styles file.
            /// </summary>
            public static readonly string CachedStylesLocation = System.IO.Path.DirectorySeparatorChar + "StylesCache";

            public static StyleCache New(Map<StyleId, StyleDefinition> Styles, Seq<StyleEvent> EventLog)
            {
                return new StyleCache(Styles, EventLog);
            }

            public void Deconstruct(out Map<StyleId, StyleDefinition> Styles, out Seq<StyleEvent> EventLog)
            {
                Styles = this.Styles;
                EventLog = this.EventLog;
            }

            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                info.AddValue("Styles", this.Styles);
                info.AddValue("EventLog", this.EventLog);
            }

            /// <summary>
            /// A null on either side yields false unless both are null, in which case the reference
            /// check has already returned true.
            /// </summary>
            public static bool operator == (StyleCache x, StyleCache y)
            {
                if (ReferenceEquals(x, y)) return true;
                if (ReferenceEquals(x, null)) return false;
                return x.Equals(y);
            }

            public static bool operator != (StyleCache x, StyleCache y)
            {
                return !(x == y);
            }

            public static bool operator > (StyleCache x, StyleCache y)
            {
                if (ReferenceEquals(x, y)) return false;
                if (ReferenceEquals(x, null)) return false;
                return x.CompareTo(y) > 0;
            }

            /// <summary>
            /// Null sorts below any instance, so null &lt; cache is true; this matches CompareTo,
            /// which returns 1 when the other side is null.
            /// </summary>
            public static bool operator < (StyleCache x, StyleCache y)
            {
                if (ReferenceEquals(x, y)) return false;
                if (ReferenceEquals(x, null)) return true;
                return x.CompareTo(y) < 0;
            }

            public static bool operator >= (StyleCache x, StyleCache y)
            {
                if (ReferenceEquals(x, y)) return true;
                if (ReferenceEquals(x, null)) return false;
                return !(x.CompareTo(y) < 0);
            }

            public static bool operator <= (StyleCache x, StyleCache y)
            {
                if (ReferenceEquals(x, y)) return true;
                if (ReferenceEquals(x, null)) return true;
                return !(x.CompareTo(y) > 0);
            }

            public bool Equals(StyleCache other)
            {
                if (isnull(other)) return false;
                
                
                
                // Fields are compared in declaration order and the first mismatch ends the check,
                // so EventLog is only compared when Styles match.
                if (!default(EqDefault<Map<StyleId, StyleDefinition>>).Equals(this.Styles, other.Styles)) return false;
                
                
                if (!default(EqDefault<Seq<StyleEvent>>).Equals(this.EventLog, other.EventLog)) return false;
                return true;
            }

            public override bool Equals(object obj)
            {
                if (!(obj is StyleCache)) return false;
                return Equals((StyleCache) obj);
            }

            public int CompareTo(object obj)
            {
                // Any object that is not a StyleCache, null included, ranks below this one.
                if (!(obj is StyleCache)) return 1;
                return CompareTo((StyleCache) obj);
            }

            public int CompareTo(StyleCache other)
            {
                if (isnull(other)) return 1;
                int x = 0;
                // Lexicographic order: Styles decides, and EventLog breaks ties only when the two
                // style maps compare equal.
                x = default(OrdDefault<Map<StyleId, StyleDefinition>>).Compare(this.Styles, other.Styles);
                if (x != 0) return x;
                x = default(OrdDefault<Seq<StyleEvent>>).Compare(this.EventLog, other.EventLog);
                if (x != 0) return x;
                return 0;
            }

            public override int GetHashCode()
            {
                unchecked
                {
                    // FNV-1a style mixing: start from the offset basis, then for each field XOR
                    // its hash in and multiply by the FNV prime, letting overflow wrap inside
                    // unchecked.
                    int hash = (int)2166136261;
                    hash = (hash ^ default(HashableDefault<Map<StyleId, StyleDefinition>>).GetHashCode(this.Styles)) * 16777619;
                    hash = (hash ^ default(HashableDefault<Seq<StyleEvent>>).GetHashCode(this.EventLog)) * 16777619;
                    return hash;
                }
            }
            public override string ToString()
            {
                // Produces text such as StyleCache(<styles>, <events>), writing null for any field
                // that isnull reports as null.
                var sb = new StringBuilder(nameof(StyleCache)).Append('(');
                sb.Append(isnull(this.Styles) ? "null" : string.Format("{0}", this.Styles)).Append(", ");
                sb.Append(isnull(this.EventLog) ? "null" : string.Format("{0}", this.EventLog));
                sb.Append(')');
                return sb.ToString();
            }
            /// <summary>
            /// Each argument left as default keeps the current field, so cache.With(EventLog: log)
            /// returns a new cache with the same Styles and the given log.
            /// </summary>
            public StyleCache With(Map<StyleId, StyleDefinition>? Styles = default, Seq<StyleEvent>? EventLog = default)
            {
                return new StyleCache(Styles.HasValue ? Styles.Value : this.Styles, EventLog.HasValue ? EventLog.Value : this.EventLog);
            }

            public static Lens<StyleCache, Map<StyleId, StyleDefinition>> styles
            {
                // The setter takes the new map and rebuilds the cache through With, leaving
                // EventLog unchanged.
                get { return Lens<StyleCache, Map<StyleId, StyleDefinition>>.New(a => a.Styles, a => b => b.With(Styles: a)); }
            }

            public static Lens<StyleCache, Seq<StyleEvent>> eventLog
            {
                get { return Lens<StyleCache, Seq<StyleEvent>>.New(a => a.EventLog, a => b => b.With(EventLog: a)); }
            }

            /// <summary>
            /// Passes one (hash calculator, value) pair per field, in field order, to the checksum
            /// helper.
            /// </summary>
            public static int GetChecksumHash(StyleCache value)
                => Helpers.ChecksumHashHelper.Calculate(
                    (Helpers.ChecksumHashHelper.HashCalculator<Map<StyleId, StyleDefinition>>.Hash, value.Styles),
(Helpers.ChecksumHashHelper.HashCalculator<Seq<StyleEvent>>.Hash, value.EventLog)
                );
}
