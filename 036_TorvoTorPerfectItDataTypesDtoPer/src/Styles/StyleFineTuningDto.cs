using System;
using TorvoTor.PerfectIt.DataTypes.Styles;


namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles {
    public class StyleFineTuningDto {
        public Guid UniqueId { get; set; }


        public string Key { get; set; }


        public string Value { get; set; }


        public string Instructions { get; set; }


        public string Annotations { get; set; }


        public string DetailedExplanation { get; set; }


        public bool Hidden { get; set; }


        /// <summary>
        /// Arguments go to StyleFineTuning.New by position, with Hidden before the explanation and
        /// the unique id last, so their order must follow that factory's parameters rather than the
        /// property order here.
        /// </summary>
        public StyleFineTuning ToDomain()
        {
            return StyleFineTuning.New(StyleFineTuningKey.New(this.Key),
                                       StyleFineTuningValue.New(this.Value),
                                       StyleInstructions.New(this.Instructions),
                                       StyleAnnotations.New(this.Annotations),
                                       this.Hidden, 
                                       DataTypes.Styles.DetailedExplanation.NewFromEncoded(this.DetailedExplanation), 
                                       StyleUniqueId.New(UniqueId));
        }


        /// <summary>
        /// Reads every wrapped member of value, so value itself must not be null.
        /// </summary>
        public static StyleFineTuningDto FromDomain(StyleFineTuning value)
        {
            return new StyleFineTuningDto {
                                           Key                  = value.Key.Value,
                                           Value                = value.Value.Value,
                                           Instructions         = value.Instructions.Value,
                                           Annotations          = value.Annotations.Value,
                                           DetailedExplanation  = value.DetailedExplanation.Value,
                                           Hidden               = value.Hidden,
                                           UniqueId             = value.UniqueId.Value
                                       };
        }
    }
}
