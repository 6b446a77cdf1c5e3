using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;

namespace PerfectIt.Models
{
	/// <summary>
	/// Data shared by all checks within one document, such as which checks passed and the acronyms
	/// found.
	/// </summary>
	public class CommonCheckDataModel
	{
		public Map<CheckId, bool> ChecksPassed { get; set; }
		public bool CycleAllChecks { get; set; }
		public string PhrasesInCaps { get; set; }
		public string DefinedPhrases { get; set; }
		public string[,] AcronymDefinitions { get; set; }
		public string ListOfAllAcronyms { get; set; }
		public bool InAspose { get; set; }
		public string[,] HyphenMatches { get; set; }
		public SentenceToInvestigate[] Sentences { get; set; }
		public string PreventDuplicates { get; set; }
		public CheckRunType CheckRunType { get; set; }
		/// <summary>
		/// Each check's position in its list of the pane, indexed by the check's array entry.
		/// </summary>
		public int[] ItemPos { get; set; }
		/// <summary>
		/// The specialisation chosen in the list the current check comes from.
		/// </summary>
		public int Specialisation { get; set; }
	}
}
