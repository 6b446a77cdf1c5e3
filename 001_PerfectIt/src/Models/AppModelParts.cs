// Written new: the parts of the Word session model (AppModel) that the task pane reads and the
// first commit does not hold.
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace PerfectIt.Models
{
    /// <summary>
    /// The style results the pane shows for the current check, one row per result.
    /// </summary>
    public class StyleResult
    {
        public string[,] ResultsString { get; set; }
    }

    /// <summary>
    /// The tracked changes of the document being checked.
    /// </summary>
    public class TrackedChangesModel<TRange>
    {
        public List<TRange> TrackedDeletions { get; set; } = new List<TRange>();

        public bool TrackOn { get; set; }
    }

    /// <summary>
    /// The pane's settings for a run.
    /// </summary>
    public class SettingsModel
    {
        /// <summary>
        /// When set, a check runs over a tracked-changes variation only while tracking is on.
        /// </summary>
        public bool TrackChangesOnCaret { get; set; }
    }

    /// <summary>
    /// The specialisations of one check (journal, report...) that can be chosen for it.
    /// </summary>
    public class CheckSet
    {
        public string[] Specialisations { get; set; } = new string[0];
    }

    /// <summary>
    /// A check's configuration, as the pane's view of it holds it.
    /// </summary>
    public class CheckTypeConfiguration
    {
        public CheckTypeConfigurationViewModel ViewModel { get; set; } = new CheckTypeConfigurationViewModel();
    }

    public class CheckTypeConfigurationViewModel
    {
        public object Configuration { get; set; }

        /// <summary>
        /// The configuration as the bytes of its JSON text; null when there is none.
        /// </summary>
        public byte[] SerializeConfiguration()
            => Configuration == null ? null : Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(Configuration));
    }
}
