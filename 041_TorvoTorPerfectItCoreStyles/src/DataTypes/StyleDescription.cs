/*
 * Wraps a style's description text in a LanguageExt NewType over string and converts implicitly to
 * and from plain string. JSON handling is delegated to JsonStringConverter. Equality is redefined
 * through the == operator, which compares the wrapped strings with EqString.
 */
using System;
using TorvoTor.PerfectIt.Core.Helpers.Json;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes
{
    [JsonConverter(typeof(JsonStringConverter<StyleDescription>))]
    public class StyleDescription : NewType<StyleDescription, string>
    {
        public StyleDescription(string value) : base(value)
        {
        }

        public static implicit operator StyleDescription(string value) => new StyleDescription(value);
        public static implicit operator string(StyleDescription value) => value.Value;
        /// <summary>
        /// Routes typed equality through the == operator below, so both give the same answer.
        /// </summary>
        public override bool Equals(StyleDescription other) => this == other;
        public static bool operator ==(StyleDescription a, StyleDescription b)
        {
            // Two nulls, or the same instance, are equal. This check runs first, so == null on a
            // null value returns true.
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            else
            {
                // Exactly one side is null at this point, so the two cannot be equal.
                if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                {
                    return false;
                }
                else
                {
                    EqString s = EqString.Inst;
                    // The instances differ, so EqString compares the wrapped strings.
                    return s.Equals(a.Value, b.Value);
                }
            }
        }
        public static bool operator !=(StyleDescription a, StyleDescription b) => !(a == b);
    }
}
