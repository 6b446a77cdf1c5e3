/*
 * Carries a style's metadata and item rows between CSV form and StyleDefinition, delegating both
 * conversions to extension methods and falling back to an empty value when conversion yields
 * nothing.
 */
using System.Collections.Generic;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Csv.Extensions;

namespace TorvoTor.PerfectIt.Styles.Serialization.Csv.Dto
{
    public class CsvStyleDto
    {
        private List<CsvStyleItemDto> items;

        public string Name { get; set; }

        public decimal Version { get; set; }

        public string Parent { get; set; }

        public bool IsBuiltInStyle { get; set; }

        public string Description { get; set; }

        public string BrandingImage { get; set; }

        public string PoweredByImage { get; set; }
        
        public bool IsProprietaryBranding { get; set; }

        public List<CsvStyleItemDto> Items
        {
            // Allocates the list on first read, so Items never returns null, even after being set
            // to null.
            get => items ?? (items = new List<CsvStyleItemDto>());
            set => items = value;
        }

        public StyleDefinition ToDomain()
        {
            var converted = this.ToStyleDefinition(); 
            // A None conversion result becomes StyleDefinition.Empty.
            return converted.IfNone(StyleDefinition.Empty);
        }

        public static CsvStyleDto FromDomain(StyleDefinition style)
        {
            var converted = style.FromStyleDefinition(); 
            // An unconvertible style yields a fresh DTO with default fields.
            return converted.IfNone(new CsvStyleDto());
        }

        public bool ShouldSerializeDescription()
        {
            return !string.IsNullOrEmpty(Description);
        }

        public bool ShouldSerializeBrandingImage()
        {
            // Unlike Description, an empty string still counts here; only null suppresses the
            // value.
            return this.BrandingImage != null;
        }

        public bool ShouldSerializePoweredByImage()
        {
            return this.PoweredByImage != null;
        }
    }
}
