/*
 * Holds a style checksum as a distinct string-backed type, given directly or computed from a
 * StyleDefinition's JSON, with implicit string conversions and null-tolerant value equality.
 */
using LanguageExt;
using LanguageExt.ClassInstances;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Helpers.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes
{
    [JsonConverter(typeof(JsonStringConverter<StyleChecksum>))]
    public class StyleChecksum : NewType<StyleChecksum, string>
    {
        [JsonConstructor]
        public StyleChecksum(string value) : base(value) { }

        /// <summary>
        /// The hash is taken over the default Newtonsoft serialization, so any change in how the
        /// style serializes changes its checksum.
        /// </summary>
        public StyleChecksum(StyleDefinition style) : 
            base(ChecksumHelper.GenerateChecksum(JsonConvert.SerializeObject(style))) { }

        public static implicit operator StyleChecksum(string value)
        {
            return new StyleChecksum(value);
        }

        public static implicit operator string(StyleChecksum value)
        {
            return value.Value;
        }

        public override bool Equals(StyleChecksum other)
        {
            return this == other;
        }

        /// <summary>
        /// Two nulls are equal and a null and a non-null are not; otherwise the wrapped strings are
        /// compared through EqString.
        /// </summary>
        public static bool operator ==(StyleChecksum a, StyleChecksum b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
                return false;
            }

            return EqString.Inst.Equals(a.Value, b.Value);
        }

        public static bool operator !=(StyleChecksum a, StyleChecksum b)
        {
            return !(a == b);
        }
    }
}
