/*
 * Wraps a checksum string as a typed value that JSON stores as a plain string. It is built either
 * from a raw string or from a StyleDefinition, whose hash is turned into text and run through
 * ChecksumHelper.GenerateChecksum. Equality compares the wrapped strings.
 */
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;
using System;
using static LanguageExt.Prelude;
using static TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper;


namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    [JsonConverter(typeof(JsonStringConverter<StyleChecksum>))]
    public class StyleChecksum : NewType<StyleChecksum, string>
    {
        /// <summary>
        /// Shared instance wrapping the empty string.
        /// </summary>
        public static readonly StyleChecksum Empty = new StyleChecksum(string.Empty);
        [JsonConstructor]
        public StyleChecksum(string value) : base(value)
        {
        }

        public StyleChecksum(StyleDefinition style) : base(CreateChecksumString(style))
        {
        }

        public static int GetChecksumHash(StyleChecksum value) => Calculate((HashCalculator<string>.Hash, value.Value));

        /// <summary>
        /// The style's integer hash is formatted with ToString before the checksum is generated
        /// from that text.
        /// </summary>
        private static string CreateChecksumString(StyleDefinition style) => StyleDefinition.GetChecksumHash(style).ToString().Apply(ChecksumHelper.GenerateChecksum);
        /// <summary>
        /// Routes through ==, so a null argument yields false.
        /// </summary>
        public override bool Equals(StyleChecksum other) => this == other;

        /// <summary>
        /// Two nulls are equal by reference; one null is unequal; otherwise the wrapped strings are
        /// compared with EqString.
        /// </summary>
        public static bool operator ==(StyleChecksum a, StyleChecksum b) => ReferenceEquals(a, b) || !(a is null) && !(b is null) && EqString.Inst.Equals(a.Value, b.Value);
        public static bool operator !=(StyleChecksum a, StyleChecksum b) => !(a == b);
        public static StyleChecksum New(StyleDefinition style) => new StyleChecksum(style);

        public static StyleChecksum New(string value) => new StyleChecksum(value);
    }
}
