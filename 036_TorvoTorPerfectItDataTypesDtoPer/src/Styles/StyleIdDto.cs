using JetBrains.Annotations;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles
{
    /// <summary>
    /// Carries the style name and edition; the attached converter reads it leniently, so bad input
    /// yields a default instance.
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    [JsonConverter(typeof(StyleIdDtoConverter))]
    public sealed partial class StyleIdDto
    {
        [JsonProperty(PropertyName = "Name", NullValueHandling = NullValueHandling.Ignore)]
        public string? Name { get; set; }

        /// <summary>
        /// Edition equal to the decimal default of zero is left out on write, and a missing edition
        /// reads back as zero.
        /// </summary>
        [JsonProperty(PropertyName = "Edition", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public decimal Edition { get; set; }
    }
}
