using System;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;


namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles {
    /// <summary>
    /// Data access object for a style global setting.
    /// </summary>
    public class StyleGlobalSettingDto {
        /// <summary>
        /// Gets or sets the unique identifier for the setting.
        /// </summary>
        public Guid UniqueId { get; set; }


        /// <summary>
        /// Gets or sets the key for the setting.
        /// </summary>
        public int Key { get; set; }


        /// <summary>
        /// Gets or sets the value for the setting.
        /// </summary>
        public string Value { get; set; }


        /// <summary>
        /// Gets or sets the instructions for the setting.
        /// </summary>
        public string Instructions { get; set; }


        /// <summary>
        /// Gets or sets the annotations for the setting.
        /// </summary>
        public string Annotations { get; set; }


        /// <summary>
        /// Gets or sets a flag indicating whether the setting should be hidden.
        /// </summary>
        public bool Hidden { get; set; }


        /// <summary>
        /// Converts the data transfer object to its domain equivalent.
        /// </summary>
        /// <returns>
        /// The domain object.
        /// </returns>
        public StyleGlobalSetting ToDomain()
        {
            // Key is the integer form of a CheckOptionTypeKey. Any int read from JSON is passed to
            // CheckOptionTypeKey.New, so validating its range is left to that factory. Each string
            // is wrapped without a null check here.
            return StyleGlobalSetting.New(CheckOptionTypeKey.New(Key),
                                          StyleGlobalSettingValue.New(this.Value),
                                          StyleInstructions.New(this.Instructions),
                                          StyleAnnotations.New(this.Annotations),
                                          this.Hidden, StyleUniqueId.New(this.UniqueId));
        }


        /// <summary>
        /// Creates a new data transfer object from the passed in domain object.
        /// </summary>
        /// <param name="value">
        /// The domain object.
        /// </param>
        /// <returns>
        /// The data transfer object.
        /// </returns>
        public static StyleGlobalSettingDto FromDomain(StyleGlobalSetting value)
        {
            return new StyleGlobalSettingDto {
                                               Key = (int)value.Key,
                                               Value = value.Value.Value,
                                               Instructions = value.Instructions.Value,
                                               Annotations = value.Annotations.Value,
                                               Hidden = value.Hidden,
                                               UniqueId = value.UniqueId.Value
                                             };
        }
    }
}
