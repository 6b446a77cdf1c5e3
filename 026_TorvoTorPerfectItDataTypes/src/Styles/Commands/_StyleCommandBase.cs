/*
 * Gives every command-building method of StyleCommand a default body that throws
 * NotSupportedException, so that style command cases can derive from this class. The style option
 * command in this document derives from it and does not override these methods, so calling any of
 * them on that command throws. A subclass that needs one of these methods to work has to override
 * it.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
	/// <summary>
	/// Abstract and has no state of its own; it adds only the throwing defaults below to
	/// StyleCommand.
	/// </summary>
	[Serializable]
	public abstract class _StyleCommandBase : StyleCommand
	{
		/// <summary>
		/// Protected, so instances exist only as subclasses such as the concrete command classes.
		/// </summary>
		protected _StyleCommandBase()
		{
		}

		/// <summary>
		/// Throws for every input; the style id and definition are not looked at.
		/// </summary>
		public override StyleCommand CreateStyleCommand(StyleId styleId, StyleDefinition style)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Still throws whatever the Option arguments are, Some or None.
		/// </summary>
		public override StyleCommand UpdateStyleCommand(StyleId styleId,
			Option<StyleId> newId,
			Option<StyleDescription> description,
			Option<StyleChecksum> parentStyle,
			Option<StyleId> parentStyleId,
			Option<bool> isBuiltInStyle,
			Option<BrandingImage> brandingImage,
			Option<PoweredByImage> poweredByImage,
			Option<bool> isProprietaryBranding)
		{
			throw new NotSupportedException();
		}

		public override StyleCommand DeleteStyleCommand(StyleId styleId)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// The edition value is ignored; the call throws before using any argument.
		/// </summary>
		public override StyleCommand PublishStyleCommand(StyleId styleId, decimal edition)
		{
			throw new NotSupportedException();
		}

		public override StyleCommand CreateStyleChoiceCommand(StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> group, StyleChoice choice)
		{
			throw new NotSupportedException();
		}

		public override StyleCommand UpdateStyleChoiceCommand(StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> group, StyleChoice choice)
		{
			throw new NotSupportedException();
		}

		public override StyleCommand DeleteStyleChoiceCommand(StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> group, StyleChoice choice)
		{
			throw new NotSupportedException();
		}

		public override StyleCommand CreateStyleOptionCommand(StyleId styleId, CheckId checkId, StyleOption option)
		{
			throw new NotSupportedException();
		}
		/// <summary>
		/// UpdateStyleOptionCommand does not override this method, so calling it on that command
		/// throws. That command has to be built with its constructor or New.
		/// </summary>
		public override StyleCommand UpdateStyleOptionCommand(StyleId styleId, CheckId checkId, StyleOption option)
		{
			throw new NotSupportedException();
		}
		public override StyleCommand DeleteStyleOptionCommand(StyleId styleId, CheckId checkId, StyleOption option)
		{
			throw new NotSupportedException();
		}
		public override StyleCommand CreateStyleCustomOptionCommand(StyleId styleId, CheckId checkId, StyleCustomOption customOption)
		{
			throw new NotSupportedException();
		}
		public override StyleCommand UpdateStyleCustomOptionCommand(StyleId styleId, CheckId checkId, StyleCustomOption customOption)
		{
			throw new NotSupportedException();
		}
		public override StyleCommand DeleteStyleCustomOptionCommand(StyleId styleId, CheckId checkId, StyleCustomOption customOption)
		{
			throw new NotSupportedException();
		}

		public override StyleCommand CreateStyleFineTuningCommand(StyleId styleId, CheckId checkId, StyleFineTuning fineTuning)
		{
			throw new NotSupportedException();
		}
		public override StyleCommand UpdateStyleFineTuningCommand(StyleId styleId, CheckId checkId, StyleFineTuning fineTuning)
		{
			throw new NotSupportedException();
		}
		public override StyleCommand DeleteStyleFineTuningCommand(StyleId styleId, CheckId checkId, StyleFineTuning fineTuning)
		{
			throw new NotSupportedException();
		}
		public override StyleCommand CreateStyleCustomCheckCommand(StyleId styleId, StyleCustomCheck customCheck)
		{
			throw new NotSupportedException();
		}
		public override StyleCommand UpdateStyleCustomCheckCommand(StyleId styleId, StyleCustomCheck customCheck)
		{
			throw new NotSupportedException();
		}
		public override StyleCommand DeleteStyleCustomCheckCommand(StyleId styleId, StyleCustomCheck customCheck)
		{
			throw new NotSupportedException();
		}

		public override StyleCommand CreateStyleGlobalSettingCommand(StyleId styleId, StyleGlobalSetting globalSetting)
		{
			throw new NotSupportedException();
		}
		public override StyleCommand UpdateStyleGlobalSettingCommand(StyleId styleId, StyleGlobalSetting globalSetting)
		{
			throw new NotSupportedException();
		}
		public override StyleCommand DeleteStyleGlobalSettingCommand(StyleId styleId, StyleGlobalSetting globalSetting)
		{
			throw new NotSupportedException();
		}
	}

}
