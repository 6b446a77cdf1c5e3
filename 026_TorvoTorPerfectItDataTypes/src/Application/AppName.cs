using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using LanguageExt.ClassInstances.Const;
using LanguageExt.ClassInstances.Pred;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Application
{
	/// <summary>
	/// The application name.
	/// </summary>
	[JsonConverter(typeof(JsonStringConverter<AppName>))]
	public class AppName : NewType<AppName, string, StrLen<I0, I100>>
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="value">
		/// The value to store in the wrapped type. In addition to
		/// satisfying the type assertions provided in the type declaration,
		/// the following additional validation is provided:
		///  * Null values are converted to empty strings.
		/// </param>
		public AppName(
			string value
		) : base(value ?? string.Empty)
		{
			// no additional validation defined.
		}

		/// <summary>
		/// Value.Value is never null. The constructor turns null into an empty string before the 0
		/// to 100 character length rule of StrLen&lt;I0, I100&gt; applies.
		/// </summary>
		public static int GetChecksumHash(AppName value) => ChecksumHashHelper.Calculate(
			(ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
		);
	}

}
