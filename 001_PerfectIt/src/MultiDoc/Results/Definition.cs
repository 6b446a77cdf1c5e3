/*
 * Holds the state of one document in a multi-document run: its name, the preferences, draft data
 * and sections it was checked with, and its server test, client test and fix results. Preferences
 * and the three result objects are created on first read, so a new Definition never returns null
 * for them.
 */
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.DataTypes.Sections;

// ReSharper disable StringLiteralTypo

namespace PerfectIt.MultiDoc.Results
{
    [TraceAspect]
    public class Definition
    {
        static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(Definition));
        private DefinitionPreferences? preferences;

        public string Document { get; set; } = null!;

        public DefinitionPreferences Preferences
        {
            // Assigning null through the setter clears the field, and the next read builds a new
            // empty instance instead of returning null.
            get => preferences ??= new DefinitionPreferences();
            set => preferences = value;
        }
        
        public IDraftData GatherData { get; set; } = null!;

        public SectionsData Sections { get; set; } = null!;

        private DefinitionTestResults? serverTestResults;
        private DefinitionTestResults? clientTestResults;
        private DefinitionFixResults? fixResults;

        public DefinitionTestResults ServerTestResults
        {
            get => serverTestResults ??= new DefinitionTestResults();
            set => serverTestResults = value;
        }

        public DefinitionTestResults ClientTestResults
        {
            get => clientTestResults ??= new DefinitionTestResults();
            set => clientTestResults = value;
        }

        public DefinitionFixResults FixResults
        {
            get => fixResults ??= new DefinitionFixResults();
            set => fixResults = value;
        }
        
        public Definition()
        {
        }
    }
}
