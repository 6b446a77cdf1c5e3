/*
 * Adds copying to CheckRunType: With keeps each field passed as null, and the two lenses get a
 * field or set it through With.
 */
using LanguageExt;
using System.Diagnostics.Contracts;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
	public sealed partial class CheckRunType
	{
		/// <summary>
		/// Because null means keep, With can never set Name to null.
		/// </summary>
		[Pure]
		public CheckRunType With(
			int? Id = null,
			string Name = null
		) =>
			new CheckRunType(
				Id ?? this.Id, 
				Name ?? this.Name
			);

		[Pure]
		public static Lens<CheckRunType, int> id => CheckRunTypeLens.id;
		[Pure]
		public static Lens<CheckRunType, string> name => CheckRunTypeLens.name;
	}
}
