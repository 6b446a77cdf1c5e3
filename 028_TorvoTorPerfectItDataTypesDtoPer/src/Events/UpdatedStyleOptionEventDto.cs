namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles.Events
{
    using TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.DataTypes.Styles.Events;

    /// <summary>
    /// Event recording a changed option for one check within a style.
    /// </summary>
    public class UpdatedStyleOptionEventDto : StyleEventDto
    {
        private CheckIdDto _checkId;
        private StyleOptionDto _option;

        public UpdatedStyleOptionEventDto()
            : base(StyleEventType.StyleCheckOptionChanged)
        {
        }

        public CheckIdDto CheckId
        {
            get => _checkId;
            set => _checkId = value;
        }

        public StyleOptionDto Option
        {
            get => _option;
            set => _option = value;
        }

        /// <summary>
        /// CheckId and Option must both be present; a null in either throws during conversion.
        /// </summary>
        public override StyleEvent ToDomain()
        {
            return UpdatedStyleOptionEvent.New(EventId, StyleId.ToDomain(), CheckId.ToDomain(), Option.ToDomain(), TimeStamp);
        }

        /// <summary>
        /// Copies the shared event fields and converts the check id and option to their DTO forms.
        /// </summary>
        public static UpdatedStyleOptionEventDto FromDomain(UpdatedStyleOptionEvent value)
        {
            return new UpdatedStyleOptionEventDto
            {
                EventId = value.EventId,
                TimeStamp = value.TimeStamp,
                StyleId = StyleIdDto.FromDomain(value.StyleId),
                CheckId = CheckIdDto.FromDomain(value.CheckId),
                Option = StyleOptionDto.FromDomain(value.Option)
            };
        }
    }
}
