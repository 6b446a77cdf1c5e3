namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles.Events
{
    /// <summary>
    /// DTO class for <see cref="DataTypes.Styles.Events.PublishedStyleEvent"/>.
    /// </summary>
    public class PublishedStyleEventDto : StyleEventDto
    {
        /// <summary>
        /// Decimal keeps decimal digits exactly. For example, an edition of 1.10 is not turned into
        /// a nearby binary fraction.
        /// </summary>
        private decimal edition;

        /// <summary>
        /// Initialises a new instance of the <see cref="PublishedStyleEventDto"/> type.
        /// </summary>
        public PublishedStyleEventDto()
            : base(DataTypes.Styles.Events.StyleEventType.PublishedStyle)
        {
        }

        /// <summary>
        /// Gets or sets the edition.
        /// </summary>
        public decimal Edition
        {
            get => this.edition;
            set => this.edition = value;
        }

        /// <inheritdoc />
        public override DataTypes.Styles.Events.StyleEvent ToDomain()
        {
            // The edition is passed through unchanged; there is no range check here.
            return DataTypes.Styles.Events.PublishedStyleEvent.New(
                this.EventId,
                this.StyleId.ToDomain(),
                this.Edition,
                this.TimeStamp);
        }

        /// <summary>
        /// Converts from the DTO to the domain class.
        /// </summary>
        /// <param name="value">The item to convert.</param>
        /// <returns>The converted item.</returns>
        public static PublishedStyleEventDto FromDomain(DataTypes.Styles.Events.PublishedStyleEvent value)
        {
            // EventType is fixed by the constructor and is not copied from the domain value.
            return new PublishedStyleEventDto
            {
                EventId = value.EventId,
                TimeStamp = value.TimeStamp,
                StyleId = StyleIdDto.FromDomain(value.StyleId),
                Edition = value.Edition,
            };
        }
    }
}
