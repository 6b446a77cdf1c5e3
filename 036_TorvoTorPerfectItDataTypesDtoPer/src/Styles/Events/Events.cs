using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using DTO = TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Checks;
using Native = TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles.Events {
    using Events = TorvoTor.PerfectIt.DataTypes.Styles.Events;

    public class CreatedStyleEventDto : StyleEventDto {
        /// <summary>
        /// Each subclass passes its own event type to the base, so the tag always matches the
        /// concrete class, whatever the JSON contained.
        /// </summary>
        public CreatedStyleEventDto() : base(Events.StyleEventType.CreatedStyle) { }

        public StyleDefinitionDto Style { get; set; }

        public override Events.StyleEvent ToDomain() => Events.CreatedStyleEvent.New(EventId, StyleId.ToDomain(), Style.ToDomain(), TimeStamp);
        public static CreatedStyleEventDto FromDomain(Events.CreatedStyleEvent value) => new CreatedStyleEventDto {
            EventId = value.EventId,
            TimeStamp = value.TimeStamp,
            StyleId = StyleIdDto.FromDomain(value.StyleId),
            Style = StyleDefinitionDto.FromDomain(value.Style)
        };
    }

    /// <summary>
    /// Pairs a check identifier with the option created for it. CheckId goes through CheckIdDto, so
    /// it round-trips as its GUID or integer string.
    /// </summary>
    public class CreatedStyleOptionEventDto : StyleEventDto {
        public CreatedStyleOptionEventDto() : base(Events.StyleEventType.CreatedStyleOption) { }

        public DTO.CheckIdDto CheckId { get; set; }

        public StyleOptionDto Option { get; set; }

        public override Events.StyleEvent ToDomain() => Events.CreatedStyleOptionEvent.New(EventId, StyleId.ToDomain(), CheckId.ToDomain(), Option.ToDomain(), TimeStamp);
        public static CreatedStyleOptionEventDto FromDomain(Events.CreatedStyleOptionEvent value) => new CreatedStyleOptionEventDto {
            EventId = value.EventId,
            TimeStamp = value.TimeStamp,
            StyleId = StyleIdDto.FromDomain(value.StyleId),
            CheckId = DTO.CheckIdDto.FromDomain(value.CheckId),
            Option = StyleOptionDto.FromDomain(value.Option)
        };
    }

    /// <summary>
    /// Like the option event, but the payload is a custom option tied to the given check.
    /// </summary>
    public class CreatedStyleCustomOptionEventDto : StyleEventDto {
        public CreatedStyleCustomOptionEventDto() : base(Events.StyleEventType.CreatedStyleCustomOption) { }
        public DTO.CheckIdDto CheckId { get; set; }

        public StyleCustomOptionDto CustomOption { get; set; }

        public override Events.StyleEvent ToDomain() => Events.CreatedStyleCustomOptionEvent.New(EventId, StyleId.ToDomain(), CheckId.ToDomain(), CustomOption.ToDomain(), TimeStamp);
        public static CreatedStyleCustomOptionEventDto FromDomain(Events.CreatedStyleCustomOptionEvent value) => new CreatedStyleCustomOptionEventDto {
            EventId = value.EventId,
            TimeStamp = value.TimeStamp,
            StyleId = StyleIdDto.FromDomain(value.StyleId),
            CheckId = DTO.CheckIdDto.FromDomain(value.CheckId),
            CustomOption = StyleCustomOptionDto.FromDomain(value.CustomOption)
        };
    }

    /// <summary>
    /// Records removal of a choice from a check, with an optional group that the choice belonged
    /// to.
    /// </summary>
    public class DeletedStyleChoiceEventDto : StyleEventDto {
        public DeletedStyleChoiceEventDto() : base(Events.StyleEventType.DeletedStyleChoice) { }
        public DTO.CheckIdDto CheckId { get; set; }

        public StyleChoiceGroupDto Group { get; set; }

        public StyleChoiceDto Choice { get; set; }

        /// <summary>
        /// Newtonsoft.Json finds this method by its ShouldSerialize prefix and omits the Group
        /// property when it is null. An event without a group is therefore written without that
        /// key.
        /// </summary>
        public bool ShouldSerializeGroup() {
            return Group != null;
        }

        public override Events.StyleEvent ToDomain() => Events.DeletedStyleChoiceEvent.New(
            EventId,
            StyleId.ToDomain(),
            CheckId.ToDomain(),
            Group?.ToDomain() != null ? Group.ToDomain() : Option<StyleChoiceGroup>.None,
            Choice.ToDomain(),
            TimeStamp
        );

        /// <summary>
        /// Built in steps because the optional domain group has to be unwrapped into a plain
        /// reference, which an object initialiser cannot express cleanly.
        /// </summary>
        public static DeletedStyleChoiceEventDto FromDomain(Events.DeletedStyleChoiceEvent value) {
            var dto = new DeletedStyleChoiceEventDto {
                EventId = value.EventId,
                TimeStamp = value.TimeStamp,
                StyleId = StyleIdDto.FromDomain(value.StyleId),
                CheckId = DTO.CheckIdDto.FromDomain(value.CheckId)
            };

            // IfNoneUnsafe is used because the fallback is null, which LanguageExt's IfNone would
            // reject. Returning null is what lets ShouldSerializeGroup drop the key. For example,
            // a domain event with Group None yields dto.Group == null.
            StyleChoiceGroupDto defaultGroup = null;
            dto.Group = value.Group
                .Map(StyleChoiceGroupDto.FromDomain)
                .IfNoneUnsafe(() => defaultGroup);

            dto.Choice = StyleChoiceDto.FromDomain(value.Choice);
            return dto;
        }
    }

    /// <summary>
    /// Records removal of a custom option from a check. It carries the whole option, not just an
    /// identifier.
    /// </summary>
    public class DeletedStyleCustomOptionEventDto : StyleEventDto {
        public DeletedStyleCustomOptionEventDto() : base(Events.StyleEventType.DeletedStyleCustomOption) { }
        public DTO.CheckIdDto CheckId { get; set; }

        public StyleCustomOptionDto CustomOption { get; set; }

        public override Events.StyleEvent ToDomain() => Events.DeletedStyleCustomOptionEvent.New(EventId, StyleId.ToDomain(), CheckId.ToDomain(), CustomOption.ToDomain(), TimeStamp);
        public static DeletedStyleCustomOptionEventDto FromDomain(Events.DeletedStyleCustomOptionEvent value) => new DeletedStyleCustomOptionEventDto {
            EventId = value.EventId,
            TimeStamp = value.TimeStamp,
            StyleId = StyleIdDto.FromDomain(value.StyleId),
            CheckId = DTO.CheckIdDto.FromDomain(value.CheckId),
            CustomOption = StyleCustomOptionDto.FromDomain(value.CustomOption)
        };
    }

    /// <summary>
    /// Attaches a fine-tuning payload to a check. The conversion shape is the same as for option
    /// events.
    /// </summary>
    public class CreatedStyleFineTuningEventDto : StyleEventDto {
        public CreatedStyleFineTuningEventDto() : base(Events.StyleEventType.CreatedStyleFineTuning) { }
        public DTO.CheckIdDto CheckId { get; set; }

        public StyleFineTuningDto FineTuning { get; set; }

        public override Events.StyleEvent ToDomain() => Events.CreatedStyleFineTuningEvent.New(EventId, StyleId.ToDomain(), CheckId.ToDomain(), FineTuning.ToDomain(), TimeStamp);
        public static CreatedStyleFineTuningEventDto FromDomain(Events.CreatedStyleFineTuningEvent value) => new CreatedStyleFineTuningEventDto {
            EventId = value.EventId,
            TimeStamp = value.TimeStamp,
            StyleId = StyleIdDto.FromDomain(value.StyleId),
            CheckId = DTO.CheckIdDto.FromDomain(value.CheckId),
            FineTuning = StyleFineTuningDto.FromDomain(value.FineTuning)
        };
    }

    /// <summary>
    /// Follows the same rules as the deleted-choice event: the group is optional, and null
    /// serialises as an absent key and reads back as None.
    /// </summary>
    public class CreatedStyleChoiceEventDto : StyleEventDto {
        public CreatedStyleChoiceEventDto() : base(Events.StyleEventType.CreatedStyleChoice) { }
        public DTO.CheckIdDto CheckId { get; set; }

        public StyleChoiceGroupDto Group { get; set; }

        public StyleChoiceDto Choice { get; set; }

        /// <summary>
        /// Omits Group from the JSON when null, through the same Newtonsoft naming convention as
        /// the deleted-choice event.
        /// </summary>
        public bool ShouldSerializeGroup() {
            return Group != null;
        }

        public override Events.StyleEvent ToDomain() => Events.CreatedStyleChoiceEvent.New(
            EventId,
            StyleId.ToDomain(),
            CheckId.ToDomain(),
            Group?.ToDomain() != null ? Group.ToDomain() : Option<Native.StyleChoiceGroup>.None,
            Choice.ToDomain(),
            TimeStamp
        );

        public static CreatedStyleChoiceEventDto FromDomain(Events.CreatedStyleChoiceEvent value) {
            var dto = new CreatedStyleChoiceEventDto {
                EventId = value.EventId,
                TimeStamp = value.TimeStamp,
                StyleId = StyleIdDto.FromDomain(value.StyleId),
                CheckId = DTO.CheckIdDto.FromDomain(value.CheckId)
            };

            // The null fallback again goes through IfNoneUnsafe so that a missing group stays a
            // null reference in the DTO.
            StyleChoiceGroupDto defaultGroup = null;
            dto.Group = value.Group
                .Map(StyleChoiceGroupDto.FromDomain)
                .IfNoneUnsafe(() => defaultGroup);

            dto.Choice = StyleChoiceDto.FromDomain(value.Choice);
            return dto;
        }
    }

    /// <summary>
    /// Carries no CheckId, unlike the check-scoped events above. Only the style identifier and the
    /// setting travel with it.
    /// </summary>
    public class CreatedStyleGlobalSettingEventDto : StyleEventDto {
        public CreatedStyleGlobalSettingEventDto() : base(Events.StyleEventType.CreatedStyleGlobalSetting) { }

        public StyleGlobalSettingDto GlobalSetting { get; set; }

        public override Events.StyleEvent ToDomain() => Events.CreatedStyleGlobalSettingEvent.New(
            EventId,
            StyleId.ToDomain(),
            GlobalSetting.ToDomain(),
            TimeStamp
        );

        public static CreatedStyleGlobalSettingEventDto FromDomain(Events.CreatedStyleGlobalSettingEvent value) => new CreatedStyleGlobalSettingEventDto {
            EventId = value.EventId,
            TimeStamp = value.TimeStamp,
            StyleId = StyleIdDto.FromDomain(value.StyleId),
            GlobalSetting = StyleGlobalSettingDto.FromDomain(value.GlobalSetting)
        };
    }

    /// <summary>
    /// Also carries no CheckId, so any identity of the custom check has to be inside the
    /// CustomCheck payload itself.
    /// </summary>
    public class CreatedStyleCustomCheckEventDto : StyleEventDto {
        public CreatedStyleCustomCheckEventDto() : base(Events.StyleEventType.CreatedStyleCustomCheck) { }

        public StyleCustomCheckDto CustomCheck { get; set; }

        public override Events.StyleEvent ToDomain() => Events.CreatedStyleCustomCheckEvent.New(EventId, StyleId.ToDomain(), CustomCheck.ToDomain(), TimeStamp);
        public static CreatedStyleCustomCheckEventDto FromDomain(Events.CreatedStyleCustomCheckEvent value) => new CreatedStyleCustomCheckEventDto {
            EventId = value.EventId,
            TimeStamp = value.TimeStamp,
            StyleId = StyleIdDto.FromDomain(value.StyleId),
            CustomCheck = StyleCustomCheckDto.FromDomain(value.CustomCheck)
        };
    }

    public class DeletedStyleCustomCheckEventDto : StyleEventDto {
        public DeletedStyleCustomCheckEventDto() : base(Events.StyleEventType.DeletedStyleCustomCheck) { }

        public StyleCustomCheckDto CustomCheck { get; set; }

        public override Events.StyleEvent ToDomain() => Events.DeletedStyleCustomCheckEvent.New(EventId, StyleId.ToDomain(), CustomCheck.ToDomain(), TimeStamp);
        public static DeletedStyleCustomCheckEventDto FromDomain(Events.DeletedStyleCustomCheckEvent value) => new DeletedStyleCustomCheckEventDto {
            EventId = value.EventId,
            TimeStamp = value.TimeStamp,
            StyleId = StyleIdDto.FromDomain(value.StyleId),
            CustomCheck = StyleCustomCheckDto.FromDomain(value.CustomCheck)
        };
    }

    public class DeletedStyleEventDto : StyleEventDto {
        public DeletedStyleEventDto() : base(Events.StyleEventType.DeletedStyle) { }

        public override Events.StyleEvent ToDomain() => Events.DeletedStyleEvent.New(EventId, StyleId.ToDomain(), TimeStamp);
        public static DeletedStyleEventDto FromDomain(Events.DeletedStyleEvent value) => new DeletedStyleEventDto {
            EventId = value.EventId,
            TimeStamp = value.TimeStamp,
            StyleId = StyleIdDto.FromDomain(value.StyleId)
        };
    }
}
