using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using Newtonsoft.Json;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
	/// <summary>Indicates the name for a StyleChoiceGroup.</summary>
	[JsonConverter(typeof(JsonStringConverter<StyleChoiceGroupName>))]
	public class StyleChoiceGroupName
	   : NewType<StyleChoiceGroupName, string>
	{
		/// <summary>
		/// Null is stored as an empty string, so Value is never null, and a name built from null
		/// equals Empty.
		/// </summary>
		public StyleChoiceGroupName(string value)
		   : base(value ?? string.Empty)
		{
		}

		/// <summary>Represents an empty name for a StyleChoiceGroup</summary>
		public static readonly StyleChoiceGroupName Empty = New(string.Empty);

		/// <summary>
		/// Gets the checksum hash for this value;
		/// This should change when the data contract changes.
		/// </summary>
		public static int GetChecksumHash(StyleChoiceGroupName value) =>
			ChecksumHashHelper.Calculate(
				(ChecksumHashHelper.HashCalculator<string>.Hash, value.Value));
	}
}
