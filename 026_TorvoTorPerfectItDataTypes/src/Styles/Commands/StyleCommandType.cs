namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    using static LanguageExt.Prelude;
    using TorvoTor.DataTypes;
    using TorvoTor.DataTypes.Converters;
    using TorvoTor.Utility;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using LanguageExt;
    using TorvoTor.PerfectIt.DataTypes.DraftModel;
    /// <summary>
    /// Numeric values follow declaration order, starting from Unknown at 0 and ending with
    /// DeleteStyle at 22. Because Unknown is 0, a default or uninitialised StyleCommandType reads
    /// as Unknown, not as an actual command. Inserting, removing or reordering a member renumbers
    /// every member after it. For example, placing a new member before DeleteStyle would turn
    /// DeleteStyle from 22 into 23, so any integer already stored or sent would decode as another
    /// command. Appending at the end keeps existing numbers stable. This enum has no converter
    /// attribute, unlike TextStyle and FontStyle. Whether it appears as a name or as a number
    /// therefore depends on the serializer settings in use. The list mirrors StyleEventType
    /// position for position: UpdateStyle and UpdatedStyle are both 2, and DeleteStyleCustomCheck
    /// and DeletedStyleCustomCheck are both 21. Adding or moving a command without the same change
    /// to the event enum breaks that one-to-one alignment between commands and events.
    /// </summary>
    public enum StyleCommandType
    {
        /// <summary>
        /// Name <see cref="StyleCommandType.Unknown"> serializes to <see cref="StyleCommandType.Unknown"></summary>
        Unknown,
        /// <summary>
        /// Name <see cref="StyleCommandType.CreateStyle"> serializes to <see cref="StyleCommandType.CreateStyle"></summary>
        CreateStyle,
        /// <summary>
        /// Name <see cref="StyleCommandType.UpdateStyle"> serializes to <see cref="StyleCommandType.UpdateStyle"></summary>
        UpdateStyle,
        /// <summary>
        /// Name <see cref="StyleCommandType.PublishStyle"> serializes to <see cref="StyleCommandType.PublishStyle"></summary>
        PublishStyle,
        /// <summary>
        /// Name <see cref="StyleCommandType.CreateStyleChoice"> serializes to <see cref="StyleCommandType.CreateStyleChoice"></summary>
        CreateStyleChoice,
        /// <summary>
        /// Name <see cref="StyleCommandType.UpdateStyleChoice"> serializes to <see cref="StyleCommandType.UpdateStyleChoice"></summary>
        UpdateStyleChoice,
        /// <summary>
        /// Name <see cref="StyleCommandType.DeleteStyleChoice"> serializes to <see cref="StyleCommandType.DeleteStyleChoice"></summary>
        DeleteStyleChoice,
        /// <summary>
        /// Name <see cref="StyleCommandType.CreateStyleOption"> serializes to <see cref="StyleCommandType.CreateStyleOption"></summary>
        CreateStyleOption,
        /// <summary>
        /// Name <see cref="StyleCommandType.UpdateStyleOption"> serializes to <see cref="StyleCommandType.UpdateStyleOption"></summary>
        UpdateStyleOption,
        /// <summary>
        /// Name <see cref="StyleCommandType.DeleteStyleOption"> serializes to <see cref="StyleCommandType.DeleteStyleOption"></summary>
        DeleteStyleOption,
        /// <summary>
        /// Name <see cref="StyleCommandType.CreateStyleCustomOption"> serializes to <see cref="StyleCommandType.CreateStyleCustomOption"></summary>
        CreateStyleCustomOption,
        /// <summary>
        /// Name <see cref="StyleCommandType.UpdateStyleCustomOption"> serializes to <see cref="StyleCommandType.UpdateStyleCustomOption"></summary>
        UpdateStyleCustomOption,
        /// <summary>
        /// Name <see cref="StyleCommandType.DeleteStyleCustomOption"> serializes to <see cref="StyleCommandType.DeleteStyleCustomOption"></summary>
        DeleteStyleCustomOption,
        /// <summary>
        /// Name <see cref="StyleCommandType.CreateStyleFineTuning"> serializes to <see cref="StyleCommandType.CreateStyleFineTuning"></summary>
        CreateStyleFineTuning,
        /// <summary>
        /// Name <see cref="StyleCommandType.UpdateStyleFineTuning"> serializes to <see cref="StyleCommandType.UpdateStyleFineTuning"></summary>
        UpdateStyleFineTuning,
        /// <summary>
        /// Name <see cref="StyleCommandType.DeleteStyleFineTuning"> serializes to <see cref="StyleCommandType.DeleteStyleFineTuning"></summary>
        DeleteStyleFineTuning,
        /// <summary>
        /// Name <see cref="StyleCommandType.CreateStyleGlobalSetting"> serializes to <see cref="StyleCommandType.CreateStyleGlobalSetting"></summary>
        CreateStyleGlobalSetting,
        /// <summary>
        /// Name <see cref="StyleCommandType.UpdateStyleGlobalSetting"> serializes to <see cref="StyleCommandType.UpdateStyleGlobalSetting"></summary>
        UpdateStyleGlobalSetting,
        /// <summary>
        /// Name <see cref="StyleCommandType.DeleteStyleGlobalSetting"> serializes to <see cref="StyleCommandType.DeleteStyleGlobalSetting"></summary>
        DeleteStyleGlobalSetting,
        /// <summary>
        /// Name <see cref="StyleCommandType.CreateStyleCustomCheck"> serializes to <see cref="StyleCommandType.CreateStyleCustomCheck"></summary>
        CreateStyleCustomCheck,
        /// <summary>
        /// Name <see cref="StyleCommandType.UpdateStyleCustomCheck"> serializes to <see cref="StyleCommandType.UpdateStyleCustomCheck"></summary>
        UpdateStyleCustomCheck,
        /// <summary>
        /// Name <see cref="StyleCommandType.DeleteStyleCustomCheck"> serializes to <see cref="StyleCommandType.DeleteStyleCustomCheck"></summary>
        DeleteStyleCustomCheck,
        /// <summary>
        /// Name <see cref="StyleCommandType.DeleteStyle"> serializes to <see cref="StyleCommandType.DeleteStyle"></summary>
        DeleteStyle
    }
}
