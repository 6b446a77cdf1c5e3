/*
 * Contract for one draft's working data: its text, paragraph info, capped phrases, gathered and
 * section data, and run results, all of them settable.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.Wrappers
{
	using System.Collections.Generic;

	public interface IDraftData
	{
		string Id { get; set; }
		string Acros { get; set; }
		string CappedPhrases { get; set; }
		List<ParagraphInfo> ParagraphInfo { get; set; }
		string Text { get; set; }
		GatherData GatherResults { get; set; }
		SectionsData SectionsData { get; set; }
		RunResults Results { get; set; }
	}
}
