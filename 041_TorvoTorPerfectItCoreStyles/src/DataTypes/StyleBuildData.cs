/*
 * A record that pairs a style id with the processor for its events and an ordered list of
 * checksums, the first of which is treated as the primary one; equality comes from the LanguageExt
 * Record base.
 */
using TorvoTor.PerfectIt.DataTypes.Styles;
using JetBrains.Annotations;
using LanguageExt;
using Newtonsoft.Json;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes
{
    [PublicAPI]
    public class StyleBuildData : Record<StyleBuildData>
    {
        [JsonConstructor]
        public StyleBuildData(StyleId id, StyleEventBuilder.StyleEventProcessor processor, Lst<StyleChecksum> checksums)
        {
            Id = id;
            Processor = processor;
            Checksums = checksums;
        }

        /// <summary>
        /// Copies the params array into an Lst, so callers can pass checksums inline or pass none
        /// at all.
        /// </summary>
        public StyleBuildData(StyleId id, StyleEventBuilder.StyleEventProcessor processor, params StyleChecksum[] checksums)
        {
            Id = id;
            Processor = processor;
            Checksums = new Lst<StyleChecksum>(checksums);
        }

        /// <summary>
        /// Empty has no checksums, so its PrimaryChecksum is the default StyleChecksum value.
        /// </summary>
        public static StyleBuildData Empty = new StyleBuildData(StyleId.Empty, StyleEventBuilder.Process, new StyleChecksum[0]);
        public readonly StyleId Id;
        public readonly StyleEventBuilder.StyleEventProcessor Processor;
        public readonly Lst<StyleChecksum> Checksums;

        /// <summary>
        /// The checksum of the original text of the style.
        /// </summary>
        public StyleChecksum PrimaryChecksum => Checksums.FirstOrDefault();
    }
}
