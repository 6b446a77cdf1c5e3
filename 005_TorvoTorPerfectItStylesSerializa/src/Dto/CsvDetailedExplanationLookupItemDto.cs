namespace TorvoTor.PerfectIt.Styles.Serialization.Csv.Dto
{
    /// <summary>
    /// Represents a RuleId to Lookup Key map in a CSV.
    /// </summary>
    public class CsvDetailedExplanationLookupItemDto
    {
        /// <summary>
        /// The rule Id.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// The name of the detailed explanation to display when explaining issues for this rule.
        /// </summary>
        public string Value { get; set; }
    }
}
