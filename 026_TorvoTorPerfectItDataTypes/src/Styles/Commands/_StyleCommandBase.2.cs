/*
 * Supplies a base for concrete style commands that overrides each StyleCommand factory method
 * listed here to throw NotSupportedException. A subclass such as UpdateStyleOptionCommand inherits
 * these stubs, so calling a factory method on a command instance fails at run time instead of
 * building a new command. The class holds no state and adds no members of its own beyond the
 * protected constructor.
 */
using LanguageExt;
using TorvoTor.PerfectIt.DataTypes.Checks;
using System;
using System.Diagnostics.Contracts;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    /// <summary>
    /// Carries Serializable but declares no fields, so it adds nothing to a subclass's serialized
    /// data.
    /// </summary>
    [Serializable]
    public abstract class _StyleCommandBase : StyleCommand
    {
        /// <summary>
        /// Protected and empty: only subclasses can create instances, and construction just runs
        /// the StyleCommand base constructor.
        /// </summary>
        protected _StyleCommandBase() : base()
        {
        }

        /// <summary>
        /// This and each override below throw unconditionally and ignore their arguments, including
        /// null ids, so callers get no argument validation from these methods.
        /// </summary>
        public override StyleCommand CreateStyleCommand(StyleId styleId, StyleDefinition style) => throw new NotSupportedException();

        /// <summary>
        /// Receives every updatable style property as an Option, but none of the values is read
        /// before the throw.
        /// </summary>
        public override StyleCommand UpdateStyleCommand(
            StyleId styleId
          , Option<StyleId> newId
          , Option<StyleDescription> description
          , Option<StyleChecksum> parentStyle
          , Option<StyleId> parentStyleId
          , Option<bool> isBuiltInStyle
          , Option<BrandingImage> brandingImage
          , Option<PoweredByImage> poweredByImage
          , Option<bool> isProprietaryBranding
            ) => throw new NotSupportedException();

        public override StyleCommand DeleteStyleCommand(StyleId styleId) => throw new NotSupportedException();

        /// <summary>
        /// The edition value is never inspected; the call throws regardless of its value.
        /// </summary>
        public override StyleCommand PublishStyleCommand(StyleId styleId, decimal edition) => throw new NotSupportedException();

        public override StyleCommand CreateStyleChoiceCommand(StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> group, StyleChoice choice) => throw new NotSupportedException();

        public override StyleCommand UpdateStyleChoiceCommand(StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> group, StyleChoice choice) => throw new NotSupportedException();

        public override StyleCommand DeleteStyleChoiceCommand(StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> group, StyleChoice choice) => throw new NotSupportedException();

        public override StyleCommand CreateStyleOptionCommand(StyleId styleId, CheckId checkId, StyleOption option) => throw new NotSupportedException();

        /// <summary>
        /// This is the override an UpdateStyleOptionCommand instance inherits; calling it on one
        /// throws instead of returning a command, so such commands are built with the constructor
        /// or New.
        /// </summary>
        public override StyleCommand UpdateStyleOptionCommand(StyleId styleId, CheckId checkId, StyleOption option) => throw new NotSupportedException();

        public override StyleCommand DeleteStyleOptionCommand(StyleId styleId, CheckId checkId, StyleOption option) => throw new NotSupportedException();

        public override StyleCommand CreateStyleCustomOptionCommand(StyleId styleId, CheckId checkId, StyleCustomOption customOption) => throw new NotSupportedException();

        public override StyleCommand UpdateStyleCustomOptionCommand(StyleId styleId, CheckId checkId, StyleCustomOption customOption) => throw new NotSupportedException();

        public override StyleCommand DeleteStyleCustomOptionCommand(StyleId styleId, CheckId checkId, StyleCustomOption customOption) => throw new NotSupportedException();

        public override StyleCommand CreateStyleFineTuningCommand(StyleId styleId, CheckId checkId, StyleFineTuning fineTuning) => throw new NotSupportedException();

        public override StyleCommand UpdateStyleFineTuningCommand(StyleId styleId, CheckId checkId, StyleFineTuning fineTuning) => throw new NotSupportedException();

        public override StyleCommand DeleteStyleFineTuningCommand(StyleId styleId, CheckId checkId, StyleFineTuning fineTuning) => throw new NotSupportedException();

        public override StyleCommand CreateStyleCustomCheckCommand(StyleId styleId, StyleCustomCheck customCheck) => throw new NotSupportedException();

        public override StyleCommand UpdateStyleCustomCheckCommand(StyleId styleId, StyleCustomCheck customCheck) => throw new NotSupportedException();

        public override StyleCommand DeleteStyleCustomCheckCommand(StyleId styleId, StyleCustomCheck customCheck) => throw new NotSupportedException();

        public override StyleCommand CreateStyleGlobalSettingCommand(StyleId styleId, StyleGlobalSetting globalSetting) => throw new NotSupportedException();

        public override StyleCommand UpdateStyleGlobalSettingCommand(StyleId styleId, StyleGlobalSetting globalSetting) => throw new NotSupportedException();

        public override StyleCommand DeleteStyleGlobalSettingCommand(StyleId styleId, StyleGlobalSetting globalSetting) => throw new NotSupportedException();
    }
}
