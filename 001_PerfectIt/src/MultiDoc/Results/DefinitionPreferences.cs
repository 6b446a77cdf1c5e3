/*
 * Holds the user settings that apply to one document's checks and builds them from the shared user
 * preferences together with the text section preferences.
 */
using System.Collections.Generic;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using PerfectIt.Shared.Preferences;

namespace PerfectIt.MultiDoc.Results
{
    [TraceAspect]
    public class DefinitionPreferences
    {
        static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(DefinitionPreferences));
        private TextSectionPreferences? textSectionPreferences;
        public string? CurrentStyle { get; set; }
        public TextSectionPreferences TextSectionPreferences {
            // Built on first read and rebuilt after null is assigned, so callers always get an
            // instance.
            get => textSectionPreferences ??= new TextSectionPreferences();
            set => textSectionPreferences = value;
        }
        public bool JumpError { get; set; }
        public bool JumpLocation { get; set; }
        public RevisionsMode RevisionsMode { get; set; }
        public bool RevisionsModeWarning { get; set; }
        public bool ShowBalloonHelp { get; set; }
        /// <summary>
        /// Not created lazily: it stays null unless set, as FromProSettings does.
        /// </summary>
        public List<CheckId> TestsSelected { get; set; } = null!;

        public static DefinitionPreferences FromProSettings(UserPreferences value,
            TextSectionPreferences textSectionPreferences)
        {
            // Copies each setting across, storing the style as its string form and turning the
            // selected checks into a new list of their ids in the same order, so later changes to
            // value.SelectedChecks do not reach this list.
            return new DefinitionPreferences
            {
                CurrentStyle = value.CurrentStyle.ToString(),
                ShowBalloonHelp = value.BalloonHelp,
                RevisionsMode = value.RevMode,
                RevisionsModeWarning = value.RevisionsModeWarning,
                JumpError = value.JumpError,
                JumpLocation = value.JumpLocation,
                TextSectionPreferences = textSectionPreferences,
                TestsSelected = value.SelectedChecks.Select(x => x.Id).ToList()
            };
        }
    }
}
