namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;

	/// <summary>
	/// Formatting options to apply to a text selection. Can be used with bitwise operators to create specific formatting options.
	/// </summary>
	[JsonConverter(converterType: typeof(StringEnumConverter))]
    [System.Flags()]
	public enum TextStyle : ushort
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
		AllCaps = 0x8,

		/// <summary>
		/// Paragraph styles a title takes, one number each above the formatting bits; a table
		/// title's number is stored with PerfectIt 4 as codes 9 and 36 to 40.
		/// </summary>
		Title = 0x10,
		Subtitle = 0x20,
		Heading = 0x30,
		Heading2 = 0x40,
		Heading3 = 0x50,
		TableHead = 0x60,
		Table1 = 0x70,
		Table2 = 0x80,
		Table3 = 0x90,
		TablePerfectIt1 = 0xA0,

		/// <summary>
		/// A bit of its own, so it can be tested with HasFlag whatever else is set.
		/// </summary>
		TablePerfectItNumbered = 0x100
	}
}
