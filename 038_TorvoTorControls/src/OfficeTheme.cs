namespace TorvoTor.Controls
{
	/// <summary>
	/// Office colour theme the controls are drawn for.
	/// </summary>
	public enum OfficeTheme
	{
		Unknown = 0,
		Colorful,
		White,
		DarkGray,
		Black
	}
}
