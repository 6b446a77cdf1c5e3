/*
 * Flag set of text styles stored in one byte, where Unknown means no flag is set and styles
 * combine bitwise, e.g. Bold | Italic = 0x6.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TorvoTor.PerfectIt.DataTypes.Documents.SimpleTypes {
	[JsonConverter(typeof(StringEnumConverter))]
	[Flags]
	public enum TextStyle : byte {
		Unknown = 0,
		Regular = 0x1,
		Bold = 0x2,
		Italic = 0x4,
		AllCaps = 0x8
	}
}
