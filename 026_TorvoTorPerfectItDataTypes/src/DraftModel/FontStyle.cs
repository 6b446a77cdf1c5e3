namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;

	/// <summary>
	/// Formatting options to apply to a correction.
	/// </summary>
	[JsonConverter(converterType: typeof(StringEnumConverter))]
	public enum FontStyle
	{
		/// <summary>
		/// Bold text
		/// </summary>
		Bold = 0,

		/// <summary>
		/// Italic text
		/// </summary>
		Italic = 1,

		/// <summary>
		/// Underlined
		/// </summary>
		Underline = 2,

		/// <summary>
		/// Text with all-caps styling
		/// </summary>
		AllCaps = 3,

		/// <summary>
		/// Text with small-caps styling
		/// </summary>
		SmallCaps = 4,
	}
}
