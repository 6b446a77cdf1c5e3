namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;

	/// <summary>
	/// Formatting options to apply to a text selection. Can be used with bitwise operators to create specific formatting options.
	/// </summary>
	[JsonConverter(converterType: typeof(StringEnumConverter))]
    [System.Flags()]
	public enum TextStyle : byte
    {
		/// <summary>
		/// Unknown or undetermined style
		/// </summary>
		Unknown = 0x0,

		/// <summary>
		/// Regular text
		/// </summary>
		Regular = 0x1,

		/// <summary>
		/// Bold text
		/// </summary>
		Bold = 0x2,

		/// <summary>
		/// Italic text
		/// </summary>
		Italic = 0x4,

		/// <summary>
		/// Text with all-caps styling
		/// </summary>
		AllCaps = 0x8
	}
}
