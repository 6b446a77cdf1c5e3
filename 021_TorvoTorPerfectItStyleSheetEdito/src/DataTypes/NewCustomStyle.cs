using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes
{
    [Serializable]
    public sealed class NewCustomStyle : _CustomStyleReturnStateBase, IEquatable<NewCustomStyle>, IComparable<NewCustomStyle>, IComparable
    {
        #region Constructors

        public readonly StyleDefinition Style;

        /// <summary>
        /// Construct a NewCustomStyle
        /// </summary>
        public NewCustomStyle(StyleDefinition Style)
        {
            using (Log.TraceEnterCall(Style))
            {
                this.Style = Style;
            }
        }

        // Deserialisaton constructor, invoked during JSON deserialisation via the ISerializable interface
        [SuppressMessage("Style", "IDE0051:Remove unused private members", Justification = "Called from deserialisation")]
        private NewCustomStyle(SerializationInfo info, StreamingContext context)
        {
            // The key must match the nameof(Style) key written in GetObjectData, or the value will
            // not be found when deserialising.
            Style = (StyleDefinition)info.GetValue(nameof(Style), typeof(StyleDefinition));
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Return an Int32 Tag to indicate which descendent type this instance is
        /// </summary>
        public override int Tag => 3;

        #endregion Properties

        #region Methods

        /// <summary>
        /// Behaves like a lightweight switch/case statement for the different types of CustomStyleReturnState
        /// </summary>
        public override RETURN Match<RETURN>(Func<NoStyleChange, RETURN> NoStyleChange, Func<ExistingCustomStyle, RETURN> ExistingCustomStyle, Func<NewCustomStyle, RETURN> NewCustomStyle)
        {
            using (Log.TraceEnterCall(NoStyleChange, ExistingCustomStyle, NewCustomStyle))
            {
                // This type always takes the NewCustomStyle branch. The other two delegates are
                // only traced and never invoked.
                return Log.TraceLeaveCall(NewCustomStyle(this));
            }
        }

        /// <summary>
        /// Construct a NewCustomStyle
        /// </summary>
        public static NewCustomStyle New(StyleDefinition Style)
        {
            using (Log.TraceEnterCall(Style))
            {
                return Log.TraceLeaveCall(new NewCustomStyle(Style));
            }
        }

        /// <summary>
        /// Pull apart a NewCustomStyle into its constituent parts
        /// </summary>
        public void Deconstruct(out StyleDefinition Style)
        {
            using (Log.TraceEnterCall())
            {
                Style = this.Style;

                // The leave trace records the value handed out through the out parameter.
                Log.TraceLeaveCall(Style);
            }
        }

        /// <summary>
        /// Part of ISerializable for JSON serialisation/deserialisaton
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            using (Log.TraceEnterCall(info, context))
            {
                // This is written under the same key that the deserialisation constructor reads.
                info.AddValue(nameof(Style), Style);

                Log.TraceLeaveCall();
            }
        }

        /// <summary>
        /// Equality operator. Compare two NewCustomStyle instances for equality.
        /// </summary>
        public static bool operator ==(NewCustomStyle x, NewCustomStyle y)
        {
            using (Log.TraceEnterCall(x, y))
            {
                // Null is checked first so that Equals is never called on a null left operand. Two
                // nulls compare equal.
                return Log.TraceLeaveCall(x is null
                    ? y is null
                    : x.Equals(y));
            }
        }

        /// <summary>
        /// Not-equal operator. Compare two NewCustomStyle instances for equality.
        /// </summary>
        public static bool operator !=(NewCustomStyle x, NewCustomStyle y)
        {
            using (Log.TraceEnterCall(x, y))
            {
                return Log.TraceLeaveCall(!(x == y));
            }
        }

        /// <summary>
        /// Greater than operator. Check if one NewCustomStyle is greater than another.
        /// </summary>
        public static bool operator >(NewCustomStyle x, NewCustomStyle y)
        {
            using (Log.TraceEnterCall(x, y))
            {
                // Null on the left is never greater, and equal values are never greater. Otherwise
                // the result is decided by CompareTo.
                return Log.TraceLeaveCall(x == y || x is null
                    ? false
                    : x.CompareTo(y) > 0);
            }
        }

        /// <summary>
        /// Less than operator. Check if one NewCustomStyle is smaller than another.
        /// </summary>
        public static bool operator <(NewCustomStyle x, NewCustomStyle y)
        {
            using (Log.TraceEnterCall(x, y))
            {
                // A null left side is less than any non-null right side, and two nulls are equal
                // and so not less. When x is non-null, CompareTo handles a null y by returning 1.
                return Log.TraceLeaveCall(x == y
                    ? false
                    : x is null && !(y is null) ? true : x.CompareTo(y) < 0);
            }
        }

        /// <summary>
        /// Greater than or equal operator. Check if one NewCustomStyle is greater than or equal to another.
        /// </summary>
        public static bool operator >=(NewCustomStyle x, NewCustomStyle y)
        {
            using (Log.TraceEnterCall(x, y))
            {
                // Equal values, including two nulls, give true first. A null left side against a
                // non-null right side gives false.
                return Log.TraceLeaveCall(x == y ? true : x is null ? false : x.CompareTo(y) >= 0);
            }
        }

        /// <summary>
        /// Less than or equal operator. Check if one NewCustomStyle is smaller than or equals to another.
        /// </summary>
        public static bool operator <=(NewCustomStyle x, NewCustomStyle y)
        {
            using (Log.TraceEnterCall(x, y))
            {
                // A null left side is less than or equal to everything. A non-null left side
                // against a null right side is false, because non-null sorts above null.
                return Log.TraceLeaveCall(x is null
                    ? true
                    : x == y || !(y is null) && x.CompareTo(y) <= 0);
            }
        }

        /// <summary>
        /// Equality of NewCustomStyle
        /// </summary>
        public bool Equals(NewCustomStyle other)
        {
            using (Log.TraceEnterCall(other))
            {
                // Equality rests only on Style, through the LanguageExt default equality for
                // StyleDefinition. Any type that overrides Equals must keep GetHashCode consistent
                // with it.
                return Log.TraceLeaveCall(isnull(other) || !(default(EqDefault<StyleDefinition>).Equals(Style, other.Style))
                    ? false
                    : true);
            }
        }

        /// <summary>
        /// Override .NET Equals
        /// </summary>
        public override bool Equals(object obj)
        {
            using (Log.TraceEnterCall(obj))
            {
                return Log.TraceLeaveCall(obj is NewCustomStyle x
                    ? Equals(x)
                    : false);
            }
        }

        /// <summary>
        /// Version of Equals that takes the base-type.  This is so we can compare two
        /// CustomStyleReturnStates without having to write GetType() == GetType() expressions everywhere.
        /// </summary>
        public override bool Equals(CustomStyleReturnState obj)
        {
            using (Log.TraceEnterCall(obj))
            {
                return Log.TraceLeaveCall(obj is NewCustomStyle x
                    ? Equals(x)
                    : false);
            }
        }

        /// <summary>
        /// Override .NET CompareTo
        /// </summary>
        public override int CompareTo(object obj)
        {
            using (Log.TraceEnterCall(obj))
            {
                // Any object that is not a NewCustomStyle, null included, sorts below this
                // instance, so the result is never negative here.
                return Log.TraceLeaveCall(obj is NewCustomStyle x
                    ? CompareTo(x)
                    : 1);
            }
        }

        /// <summary>
        /// Version of CompareTo that takes the base-type.  This is so we can compare two CustomStyleReturnStates
        /// without having to write GetType().CompareTo(other.GetType()) expressions everywhere.
        /// </summary>
        public override int CompareTo(CustomStyleReturnState obj)
        {
            using (Log.TraceEnterCall(obj))
            {
                // Ordering across case types falls back to Tag, so a NewCustomStyle (tag 3) sorts
                // after any case with a lower tag. A null argument sorts below every instance.
                return Log.TraceLeaveCall(obj is NewCustomStyle x
                    ? CompareTo(x)
                    : obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag));
            }
        }

        /// <summary>
        /// Comparison operator.  Compare one NewCustomStyle to another for ordering, so we can put the in a map, for
        /// example.
        /// </summary>
        public int CompareTo(NewCustomStyle other)
        {
            using (Log.TraceEnterCall(other))
            {
                if (isnull(other))
                {
                    return Log.TraceLeaveCall(1);
                }

                var x = 0;

                // Style is the only field, so its ordering is the whole ordering. A new field
                // would need another compare step here, before the final zero.
                x = default(OrdDefault<StyleDefinition>).Compare(Style, other.Style);
                if (x != 0)
                {
                    return Log.TraceLeaveCall(x);
                }

                return Log.TraceLeaveCall(0);
            }
        }

        /// <summary>
        /// Return the hash-code of the NewCustomStyle. This is made up of the hash codes of all the
        /// constituent parts.
        /// </summary>
        public override int GetHashCode()
        {
            using (Log.TraceEnterCall())
            {
                // FNV-1a style mixing: start from the 32-bit offset basis, XOR in the style's
                // hash, then multiply by the FNV prime. unchecked lets the basis above
                // int.MaxValue wrap to a negative int and lets the multiply overflow without
                // throwing.
                var hash = unchecked((int)2166136261);

                hash = unchecked((default(HashableDefault<StyleDefinition>).GetHashCode(Style) ^ hash) * 16777619);

                return Log.TraceLeaveCall(hash);
            }
        }

        /// <summary>
        /// To C# string
        /// </summary>
        public override string ToString()
        {
            using (Log.TraceEnterCall())
            {
                var sb = new System.Text.StringBuilder(nameof(NewCustomStyle) + "(");

                // A null Style prints as "<null>" instead of an empty string, so a missing style
                // can be told apart in the output.
                sb.Append(isnull(Style) ? "<null>" : $"{Style}");

                sb.Append(')');

                return Log.TraceLeaveCall(sb.ToString());
            }
        }

        /// <summary>
        /// Make a copy of the NewCustomStyle with one or more fields changed
        /// </summary>
        public NewCustomStyle With(StyleDefinition Style = default)
        {
            using (Log.TraceEnterCall(Style))
            {
                // Passing null, or leaving the default, keeps the current Style. That means With
                // cannot be used to clear Style to null.
                return Log.TraceLeaveCall(new NewCustomStyle(
                    Style ?? this.Style));
            }
        }

        /// <summary>
        /// NewCustomStyle lens
        /// </summary>
        public static Lens<NewCustomStyle, StyleDefinition> style => StyleLens.Value;

        /// <summary>
        /// The nested class defers building the lens until the style property is first read.
        /// </summary>
        private static class StyleLens
        {
            /// <summary>
            /// The setter returns a copy through With and never mutates the instance. Because With
            /// treats null as "keep", setting a null Style through this lens leaves the value
            /// unchanged.
            /// </summary>
            public static readonly Lens<NewCustomStyle, StyleDefinition> Value =
                Lens<NewCustomStyle, StyleDefinition>.New(
                    m => m.Style,
                    m => l => l.With(Style: m));
        }

        #endregion Methods
    }
}
