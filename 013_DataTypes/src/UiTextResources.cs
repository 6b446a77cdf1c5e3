/*
 * Provides numbered text constants. Each is either fetched from StringTable once, before the class
 * is first used, or left as an empty string. Several fields share one table key and so hold equal
 * text. StyleHelpers compares ResourceText09 with each item's SectionToDisplay to pick the items
 * that feed text-section preferences.
 */
using System.Diagnostics.CodeAnalysis;
/// <summary>
/// ExcludeFromCodeCoverage keeps this class out of coverage reports.
/// </summary>
[ExcludeFromCodeCoverage]
static class UiTextResources
{
	/// <summary>
	/// These are public static fields that are not readonly, so any assignment at run time changes
	/// the text for every reader in the process.
	/// </summary>
	public static string ResourceText01 = StringTable.Get(-2099031214);

	public static string ResourceText02 = StringTable.Get(-2099031206);

	public static string ResourceText03 = StringTable.Get(-2099031230);

	public static string ResourceText04 = string.Empty;

	public static string ResourceText05 = string.Empty;

	public static string ResourceText06 = string.Empty;

	public static string ResourceText07 = string.Empty;

	public static string ResourceText08 = string.Empty;

	/// <summary>
	/// Changing this text changes which style items GenerateTextSectionPreferences reads; if it
	/// matches no item, every preference keeps its default.
	/// </summary>
	public static string ResourceText09 = StringTable.Get(-2099031222);

	public static string ResourceText10 = string.Empty;

	public static string ResourceText11 = string.Empty;

	public static string ResourceText12 = StringTable.Get(-2099031170);

	public static string ResourceText13 = StringTable.Get(-2099031233);

	public static string ResourceText14 = StringTable.Get(-2099031233);

	public static string ResourceText15 = StringTable.Get(-2099031233);

	public static string ResourceText16 = StringTable.Get(-2099031233);

	public static string ResourceText17 = StringTable.Get(-2099031261);

	public static string ResourceText18 = StringTable.Get(-2099031261);

	public static string ResourceText19 = StringTable.Get(-2099031233);

	public static string ResourceText20 = StringTable.Get(-2099031083);

	public static string ResourceText21 = StringTable.Get(-2099031140);

	public static string ResourceText22 = StringTable.Get(-2099031140);

	public static string ResourceText23 = StringTable.Get(-2099031167);

	public static string ResourceText24 = StringTable.Get(-2099031472);

	public static string ResourceText25 = StringTable.Get(-2099031233);

	public static string ResourceText26 = StringTable.Get(-2099031233);

	public static string ResourceText27 = string.Empty;

	public static string ResourceText28 = string.Empty;

	public static string ResourceText29 = StringTable.Get(-2099031167);

	public static string ResourceText30 = StringTable.Get(-2099031486);

	public static string ResourceText31 = StringTable.Get(-2099031478);

	public static string ResourceText32 = StringTable.Get(-2099031486);

	public static string ResourceText33 = StringTable.Get(-2099031439);
}
