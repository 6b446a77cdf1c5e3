namespace PerfectIt.PowerPoint.Models
{
    /// <summary>
    /// Working area definition
    /// </summary>
    public class WorkingArea
    {
        /// <summary>Title</summary>
        public string Title { get; set; }

        /// <summary>Description</summary>
        public string Description { get; set; }

        /// <summary>Top option</summary>
        public string TopOption { get; set; }

        /// <summary>Bottom option</summary>
        public string BottomOption { get; set; }

        /// <summary>Instruction</summary>
        public string Instruction { get; set; }

        /// <summary>Instruction expander</summary>
        public string InstructionExpander { get; set; }

        /// <summary>Style tip</summary>
        public string StyleTip { get; set; }

        /// <summary>Whether to show fix all</summary>
        public bool ShowFixAll { get; set; }

        /// <summary>Whether to show limited locations information</summary>
        public bool ShowLimitedLocationsMessage { get; set; }
    }
}
