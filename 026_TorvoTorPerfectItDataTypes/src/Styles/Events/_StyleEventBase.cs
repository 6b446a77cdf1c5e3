/*
 * Provides a base for style events in which each of the twenty-two factory overrides inherited
 * from StyleEvent throws NotSupportedException, whatever arguments it gets. A derived class
 * overrides only the factories it can build and keeps the throwing default for the rest, so
 * calling an unsupported factory fails at run time, not at compile time. The class holds no fields
 * and shares no state, so the order of calls does not matter.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using System;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// SerializableAttribute is not inherited, so each derived event type needs its own attribute
    /// to take part in runtime serialization.
    /// </summary>
    [Serializable()]
    public abstract class _StyleEventBase : StyleEvent
    {
        /// <summary>
        /// Protected, so only derived classes call it; it adds nothing to the parameterless
        /// StyleEvent base constructor.
        /// </summary>
        protected _StyleEventBase()
            : base()
        {
        }

        /// <summary>
        /// Whole-style lifecycle factories for create, update, delete and publish; a derived class
        /// overrides just the one matching its own event kind.
        /// </summary>
        public override StyleEvent CreatedStyleEvent(Guid eventId, StyleId styleId, StyleDefinition style, DateTime timeStamp) => throw new NotSupportedException();
        /// <summary>
        /// Each of the many Option parameters is ignored here, so the call throws whether those
        /// values are Some or None.
        /// </summary>
        public override StyleEvent UpdatedStyleEvent(Guid eventId, StyleId styleId, Option<StyleId> newId, Option<StyleDescription> description, Option<StyleChecksum> parentStyle, Option<StyleId> parentStyleId, Option<bool> isBuiltInStyle, Option<BrandingImage> brandingImage, Option<PoweredByImage> poweredByImage, Option<bool> isProprietaryBranding, DateTime timeStamp) => throw new NotSupportedException();
        public override StyleEvent DeletedStyleEvent(Guid eventId, StyleId styleId, DateTime timeStamp) => throw new NotSupportedException();
        public override StyleEvent PublishedStyleEvent(Guid eventId, StyleId styleId, decimal edition, DateTime timeStamp) => throw new NotSupportedException();
        /// <summary>
        /// Choice factories carry an optional choice group, while the option, custom option and
        /// fine-tuning factories below key their item by CheckId alone.
        /// </summary>
        public override StyleEvent CreatedStyleChoiceEvent(Guid eventId, StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> @group, StyleChoice choice, DateTime timeStamp) => throw new NotSupportedException();
        public override StyleEvent UpdatedStyleChoiceEvent(Guid eventId, StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> @group, StyleChoice choice, DateTime timeStamp) => throw new NotSupportedException();
        public override StyleEvent DeletedStyleChoiceEvent(Guid eventId, StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> @group, StyleChoice choice, DateTime timeStamp) => throw new NotSupportedException();
        public override StyleEvent CreatedStyleOptionEvent(Guid eventId, StyleId styleId, CheckId checkId, StyleOption option, DateTime timeStamp) => throw new NotSupportedException();
        public override StyleEvent UpdatedStyleOptionEvent(Guid eventId, StyleId styleId, CheckId checkId, StyleOption option, DateTime timeStamp) => throw new NotSupportedException();
        public override StyleEvent DeletedStyleOptionEvent(Guid eventId, StyleId styleId, CheckId checkId, StyleOption option, DateTime timeStamp) => throw new NotSupportedException();
        public override StyleEvent CreatedStyleCustomOptionEvent(Guid eventId, StyleId styleId, CheckId checkId, StyleCustomOption customOption, DateTime timeStamp) => throw new NotSupportedException();
        public override StyleEvent UpdatedStyleCustomOptionEvent(Guid eventId, StyleId styleId, CheckId checkId, StyleCustomOption customOption, DateTime timeStamp) => throw new NotSupportedException();
        public override StyleEvent DeletedStyleCustomOptionEvent(Guid eventId, StyleId styleId, CheckId checkId, StyleCustomOption customOption, DateTime timeStamp) => throw new NotSupportedException();
        public override StyleEvent CreatedStyleFineTuningEvent(Guid eventId, StyleId styleId, CheckId checkId, StyleFineTuning fineTuning, DateTime timeStamp) => throw new NotSupportedException();
        public override StyleEvent UpdatedStyleFineTuningEvent(Guid eventId, StyleId styleId, CheckId checkId, StyleFineTuning fineTuning, DateTime timeStamp) => throw new NotSupportedException();
        public override StyleEvent DeletedStyleFineTuningEvent(Guid eventId, StyleId styleId, CheckId checkId, StyleFineTuning fineTuning, DateTime timeStamp) => throw new NotSupportedException();
        /// <summary>
        /// Custom check and global setting factories take no CheckId, only the style id and the
        /// item itself.
        /// </summary>
        public override StyleEvent CreatedStyleCustomCheckEvent(Guid eventId, StyleId styleId, StyleCustomCheck customCheck, DateTime timeStamp) => throw new NotSupportedException();
        public override StyleEvent UpdatedStyleCustomCheckEvent(Guid eventId, StyleId styleId, StyleCustomCheck customCheck, DateTime timeStamp) => throw new NotSupportedException();
        public override StyleEvent DeletedStyleCustomCheckEvent(Guid eventId, StyleId styleId, StyleCustomCheck customCheck, DateTime timeStamp) => throw new NotSupportedException();
        public override StyleEvent CreatedStyleGlobalSettingEvent(Guid eventId, StyleId styleId, StyleGlobalSetting globalSetting, DateTime timeStamp) => throw new NotSupportedException();
        public override StyleEvent UpdatedStyleGlobalSettingEvent(Guid eventId, StyleId styleId, StyleGlobalSetting globalSetting, DateTime timeStamp) => throw new NotSupportedException();
        public override StyleEvent DeletedStyleGlobalSettingEvent(Guid eventId, StyleId styleId, StyleGlobalSetting globalSetting, DateTime timeStamp) => throw new NotSupportedException();
    }
}
