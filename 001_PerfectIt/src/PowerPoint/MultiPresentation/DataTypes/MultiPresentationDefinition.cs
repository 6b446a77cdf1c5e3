using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using LanguageExt;
using PerfectIt.MultiDoc.Results;

namespace PerfectIt.PowerPoint.MultiPresentation.DataTypes
{
    /// <summary>
    /// A multi-presentation definition
    /// </summary>
    public class MultiPresentationDefinition : Record<MultiPresentationDefinition>
    {
        /// <summary>
        /// Definition timestamp
        /// </summary>
        public TimeMetrics TimeMetrics { get; set; }

        /// <summary>
        /// Document name
        /// </summary>
        public string DocumentName { get; set; }
        
        /// <summary>
        /// Current style
        /// </summary>
        public string CurrentStyle { get; set; }
       
        /// <summary>
        /// Selected checks
        /// </summary>
        public string SelectedChecks { get; set; }

        /// <summary>
        /// Gathered data
        /// </summary>
        public Map<CheckId, Draft> GatherData { get; set; }

        /// <summary>
        /// Server
        /// </summary>
        public Map<CheckId, Lst<DefinitionTestResult>> ServerResults { get; set; }

        /// <summary>
        /// Client
        /// </summary>
        public Map<CheckId, Lst<DefinitionTestResult>> ClientResults { get; set; }

        /// <summary>
        /// Fix results
        /// </summary>
        public Map<CheckId, Lst<DefinitionFixResultItem>> FixResults { get; set; }

        /// <summary>
        /// With multi-presentation definition
        /// </summary>
        /// <param name="Timestamp">Timestamp</param>
        /// <param name="DocumentName">Document name</param>
        /// <param name="CurrentStyle">Current style</param>
        /// <param name="SelectedChecks">Selected checks</param>
        /// <param name="GatherData">Gathered data</param>
        /// <param name="ServerResults">Initial server results</param>
        /// <param name="ClientResults">Initial client results</param>
        /// <param name="FixResults">Fix results</param>
        /// <returns>A multi-presentation definition</returns>
        public MultiPresentationDefinition With(
            TimeMetrics Timestamp = null,
            string DocumentName = null,
            string CurrentStyle = null,
            string SelectedChecks = null,
            Map<CheckId, Draft>? GatherData = default,
            Map<CheckId, Lst<DefinitionTestResult>>? ServerResults = default,
            Map<CheckId, Lst<DefinitionTestResult>>? ClientResults = default,
            Map<CheckId, Lst<DefinitionFixResultItem>>? FixResults = default) =>
            new()
            {
                TimeMetrics = Timestamp ?? TimeMetrics,
                DocumentName = DocumentName ?? this.DocumentName,
                CurrentStyle = CurrentStyle ?? this.CurrentStyle,
                SelectedChecks = SelectedChecks ?? this.SelectedChecks,
                GatherData = GatherData ?? this.GatherData,
                ServerResults = ServerResults ?? this.ServerResults,
                ClientResults = ClientResults ?? this.ClientResults,
                FixResults = FixResults ?? this.FixResults
            };
        
        /// <summary>
        /// Empty
        /// </summary>
        public static MultiPresentationDefinition Empty => new();
    }
}
