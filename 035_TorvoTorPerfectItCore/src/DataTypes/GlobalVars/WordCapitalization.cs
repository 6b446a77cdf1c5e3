namespace TorvoTor.PerfectIt.Core.DataTypes.GlobalVars
{
	/// <summary>
	/// Empty is zero, so a default value means no word.
	/// </summary>
	public enum WordCapitalization
	{
		Empty = 0,
		Numeric = 1,
		Uppercase = 2,
		Lowercase = 3,
		Mixed = 4,
		Unknown = 5,
		// The names the list checks classify a first word by.
		NotApplicable = Empty, NotAWord = Numeric, UpperCase = Uppercase, Multiple = Mixed, TitleCase = 6
	}
}
