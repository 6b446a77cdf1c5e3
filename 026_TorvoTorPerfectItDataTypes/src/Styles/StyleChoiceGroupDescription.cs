using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using Newtonsoft.Json;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
	/// <summary>Indicates the description for a StyleChoiceGroup.</summary>
	[JsonConverter(typeof(JsonStringConverter<StyleChoiceGroupDescription>))]
	public class StyleChoiceGroupDescription
	   : NewType<StyleChoiceGroupDescription, string>
	{
		/// <summary>
		/// Null is stored as an empty string, so Value is never null, and a description built from
		/// null equals Empty.
		/// </summary>
		public StyleChoiceGroupDescription(string value)
		   : base(value ?? string.Empty)
		{
		}

		/// <summary>Represents an empty description for a StyleChoiceGroup</summary>
		public static readonly StyleChoiceGroupDescription Empty = New(string.Empty);

		/// <summary>
		/// Gets the checksum hash for this value;
		/// This should change when the data contract changes.
		/// </summary>
		public static int GetChecksumHash(StyleChoiceGroupDescription value) =>
			ChecksumHashHelper.Calculate(
				(ChecksumHashHelper.HashCalculator<string>.Hash, value.Value));
	}
}
