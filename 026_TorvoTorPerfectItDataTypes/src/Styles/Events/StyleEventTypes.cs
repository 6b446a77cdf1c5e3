using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
	/// <summary>
	/// A mapping of <see cref="StyleEventType"/> to its string representation
	/// </summary>
	internal static class StyleEventTypes
	{
		/// <summary>
		/// A mapping of <see cref="StyleEventType"/> to its string representation
		/// </summary>
		private static readonly Map<string, StyleEventType> StringValues = Map(
			(nameof(StyleEventType.CreatedStyle).ToLowerCamelCaseString(), StyleEventType.CreatedStyle),
			(nameof(StyleEventType.UpdatedStyle).ToLowerCamelCaseString(), StyleEventType.UpdatedStyle),
			(nameof(StyleEventType.DeletedStyle).ToLowerCamelCaseString(), StyleEventType.DeletedStyle),
			(nameof(StyleEventType.PublishedStyle).ToLowerCamelCaseString(), StyleEventType.PublishedStyle),
			(nameof(StyleEventType.CreatedStyleChoice).ToLowerCamelCaseString(), StyleEventType.CreatedStyleChoice),
			(nameof(StyleEventType.UpdatedStyleChoice).ToLowerCamelCaseString(), StyleEventType.UpdatedStyleChoice),
			(nameof(StyleEventType.DeletedStyleChoice).ToLowerCamelCaseString(), StyleEventType.DeletedStyleChoice),
			(nameof(StyleEventType.CreatedStyleOption).ToLowerCamelCaseString(), StyleEventType.CreatedStyleOption),
			(nameof(StyleEventType.UpdatedStyleOption).ToLowerCamelCaseString(), StyleEventType.UpdatedStyleOption),
			(nameof(StyleEventType.DeletedStyleOption).ToLowerCamelCaseString(), StyleEventType.DeletedStyleOption),
			(nameof(StyleEventType.CreatedStyleCustomOption).ToLowerCamelCaseString(),
				StyleEventType.CreatedStyleCustomOption),
			(nameof(StyleEventType.UpdatedStyleCustomOption).ToLowerCamelCaseString(),
				StyleEventType.UpdatedStyleCustomOption),
			(nameof(StyleEventType.DeletedStyleCustomOption).ToLowerCamelCaseString(),
				StyleEventType.DeletedStyleCustomOption),
			(nameof(StyleEventType.CreatedStyleFineTuning).ToLowerCamelCaseString(),
				StyleEventType.CreatedStyleFineTuning),
			(nameof(StyleEventType.UpdatedStyleFineTuning).ToLowerCamelCaseString(),
				StyleEventType.UpdatedStyleFineTuning),
			(nameof(StyleEventType.DeletedStyleFineTuning).ToLowerCamelCaseString(),
				StyleEventType.DeletedStyleFineTuning),
			(nameof(StyleEventType.CreatedStyleCustomCheck).ToLowerCamelCaseString(),
				StyleEventType.CreatedStyleCustomCheck),
			(nameof(StyleEventType.UpdatedStyleCustomCheck).ToLowerCamelCaseString(),
				StyleEventType.UpdatedStyleCustomCheck),
			(nameof(StyleEventType.DeletedStyleCustomCheck).ToLowerCamelCaseString(),
				StyleEventType.DeletedStyleCustomCheck),
			(nameof(StyleEventType.CreatedStyleGlobalSetting).ToLowerCamelCaseString(),
				StyleEventType.CreatedStyleGlobalSetting),
			(nameof(StyleEventType.UpdatedStyleGlobalSetting).ToLowerCamelCaseString(),
				StyleEventType.UpdatedStyleGlobalSetting),
			(nameof(StyleEventType.DeletedStyleGlobalSetting).ToLowerCamelCaseString(),
				StyleEventType.DeletedStyleGlobalSetting)
		);
	}
}
