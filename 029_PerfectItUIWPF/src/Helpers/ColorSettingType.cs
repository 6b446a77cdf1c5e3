/*
 * Lists color roles; members take implicit values 0 to 11 in declaration order.
 */
namespace PerfectIt.UI.WPF.Helpers
{
	public enum ColorSettingType
	{
		Transparent,

		Text,

		Background,

		Hyperlink,

		DisabledText,

		SelectedText,

		SelectedTextBackground,

		Red,

		ButtonText,
		ButtonBackground,

		CMOSBackground,

		CMOSForeground
	}
}
