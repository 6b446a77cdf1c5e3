/*
 * Bundles one document's name with its preferences, gathered draft data, sections, separate server
 * and client test results, and fix results. Preferences and each result property build an empty
 * object on first read and keep it. Reading them therefore never gives null, even after null is
 * assigned.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.DataTypes.Sections;

namespace PerfectIt.MultiDoc.Results
{
    public class Definition
    {
        public string Document { get; set; }

        // The preferences
        private DefinitionPreferences preferences;
        public DefinitionPreferences Preferences
        {
            get => preferences ?? (preferences = new DefinitionPreferences());
            set => preferences = value;
        }

        /// <summary>
        /// GatherData and Sections have no such default and stay null until set.
        /// </summary>
        public IDraftData GatherData { get; set; }
        public SectionsData Sections { get; set; }
     
        // Contains the server results
        private DefinitionTestResults serverTestResults;
        public DefinitionTestResults ServerTestResults
        {
            get => serverTestResults ?? (serverTestResults = new DefinitionTestResults());
            set => serverTestResults = value;
        }

        // This contains the results from the client
        private DefinitionTestResults clientTestResults;
        /// <summary>
        /// Client results live in their own object, apart from ServerTestResults, so the two sets
        /// never mix.
        /// </summary>
        public DefinitionTestResults ClientTestResults
        {
            get => clientTestResults ?? (clientTestResults = new DefinitionTestResults());
            set => clientTestResults = value;
        }

        private DefinitionFixResults fixResults;
        public DefinitionFixResults FixResults
        {
            get => fixResults ?? (fixResults = new DefinitionFixResults());
            set => fixResults = value;
        }
    }
}
