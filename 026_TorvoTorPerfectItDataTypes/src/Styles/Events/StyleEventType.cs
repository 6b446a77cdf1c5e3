namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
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
    /// DeletedStyle at 22. Because Unknown is 0, a default or uninitialised StyleEventType reads as
    /// Unknown, not as a real event. Inserting, removing or reordering a member shifts the number
    /// of every member after it. For example, adding a member before DeletedStyle would move
    /// DeletedStyle from 22 to 23, so any stored or transmitted integer value would then decode as
    /// a different event. New members are best added at the end, as DeletedStyle was. This enum has
    /// no converter attribute of its own, unlike TextStyle and FontStyle. Whether it is written as
    /// a name or as a number therefore depends on the serializer settings in use. Each member sits
    /// at the same position as its matching command in StyleCommandType: CreatedStyle and
    /// CreateStyle are both 1, and DeletedStyle and DeleteStyle are both 22. Changing one enum
    /// without the other breaks that pairing.
    /// </summary>
    public enum StyleEventType
    {
        /// <summary>
        /// Name <see cref="StyleEventType.Unknown"> serializes to <see cref="StyleEventType.Unknown"></summary>
        Unknown,
        /// <summary>
        /// Name <see cref="StyleEventType.CreatedStyle"> serializes to <see cref="StyleEventType.CreatedStyle"></summary>
        CreatedStyle,
        /// <summary>
        /// Name <see cref="StyleEventType.UpdatedStyle"> serializes to <see cref="StyleEventType.UpdatedStyle"></summary>
        UpdatedStyle,
        /// <summary>
        /// Name <see cref="StyleEventType.PublishedStyle"> serializes to <see cref="StyleEventType.PublishedStyle"></summary>
        PublishedStyle,
        /// <summary>
        /// Name <see cref="StyleEventType.CreatedStyleChoice"> serializes to <see cref="StyleEventType.CreatedStyleChoice"></summary>
        CreatedStyleChoice,
        /// <summary>
        /// Name <see cref="StyleEventType.UpdatedStyleChoice"> serializes to <see cref="StyleEventType.UpdatedStyleChoice"></summary>
        UpdatedStyleChoice,
        /// <summary>
        /// Name <see cref="StyleEventType.DeletedStyleChoice"> serializes to <see cref="StyleEventType.DeletedStyleChoice"></summary>
        DeletedStyleChoice,
        /// <summary>
        /// Name <see cref="StyleEventType.CreatedStyleOption"> serializes to <see cref="StyleEventType.CreatedStyleOption"></summary>
        CreatedStyleOption,
        /// <summary>
        /// Name <see cref="StyleEventType.UpdatedStyleOption"> serializes to <see cref="StyleEventType.UpdatedStyleOption"></summary>
        UpdatedStyleOption,
        /// <summary>
        /// Name <see cref="StyleEventType.DeletedStyleOption"> serializes to <see cref="StyleEventType.DeletedStyleOption"></summary>
        DeletedStyleOption,
        /// <summary>
        /// Name <see cref="StyleEventType.CreatedStyleCustomOption"> serializes to <see cref="StyleEventType.CreatedStyleCustomOption"></summary>
        CreatedStyleCustomOption,
        /// <summary>
        /// Name <see cref="StyleEventType.UpdatedStyleCustomOption"> serializes to <see cref="StyleEventType.UpdatedStyleCustomOption"></summary>
        UpdatedStyleCustomOption,
        /// <summary>
        /// Name <see cref="StyleEventType.DeletedStyleCustomOption"> serializes to <see cref="StyleEventType.DeletedStyleCustomOption"></summary>
        DeletedStyleCustomOption,
        /// <summary>
        /// Name <see cref="StyleEventType.CreatedStyleFineTuning"> serializes to <see cref="StyleEventType.CreatedStyleFineTuning"></summary>
        CreatedStyleFineTuning,
        /// <summary>
        /// Name <see cref="StyleEventType.UpdatedStyleFineTuning"> serializes to <see cref="StyleEventType.UpdatedStyleFineTuning"></summary>
        UpdatedStyleFineTuning,
        /// <summary>
        /// Name <see cref="StyleEventType.DeletedStyleFineTuning"> serializes to <see cref="StyleEventType.DeletedStyleFineTuning"></summary>
        DeletedStyleFineTuning,
        /// <summary>
        /// Name <see cref="StyleEventType.CreatedStyleGlobalSetting"> serializes to <see cref="StyleEventType.CreatedStyleGlobalSetting"></summary>
        CreatedStyleGlobalSetting,
        /// <summary>
        /// Name <see cref="StyleEventType.UpdatedStyleGlobalSetting"> serializes to <see cref="StyleEventType.UpdatedStyleGlobalSetting"></summary>
        UpdatedStyleGlobalSetting,
        /// <summary>
        /// Name <see cref="StyleEventType.DeletedStyleGlobalSetting"> serializes to <see cref="StyleEventType.DeletedStyleGlobalSetting"></summary>
        DeletedStyleGlobalSetting,
        /// <summary>
        /// Name <see cref="StyleEventType.CreatedStyleCustomCheck"> serializes to <see cref="StyleEventType.CreatedStyleCustomCheck"></summary>
        CreatedStyleCustomCheck,
        /// <summary>
        /// Name <see cref="StyleEventType.UpdatedStyleCustomCheck"> serializes to <see cref="StyleEventType.UpdatedStyleCustomCheck"></summary>
        UpdatedStyleCustomCheck,
        /// <summary>
        /// Name <see cref="StyleEventType.DeletedStyleCustomCheck"> serializes to <see cref="StyleEventType.DeletedStyleCustomCheck"></summary>
        DeletedStyleCustomCheck,
        /// <summary>
        /// Name <see cref="StyleEventType.DeletedStyle"> serializes to <see cref="StyleEventType.DeletedStyle"></summary>
        DeletedStyle
    }
}
