namespace TorvoTor.PerfectIt.DataTypes.Tasks
{
    using Helpers;
    using LanguageExt;
    using LanguageExt.ClassInstances.Const;
    using LanguageExt.ClassInstances.Pred;
    using Newtonsoft.Json;

    using TorvoTor.DataTypes.Json;
    
    /// <summary>
    /// Binary check value for task. For display, use something human readable.
    /// </summary>
    [JsonConverter(typeof(JsonStringConverter<TaskName>))]
    public class TaskName : NewType<TaskName, string, StrLen<I0, I100>>
    {
        /// <summary>
        /// Constr
        /// </summary>
        /// <param name="value"></param>
        public TaskName(string value) : base(value ?? string.Empty)
        {
            
        }

        /// <summary>
        /// Static instance value
        /// </summary>
        public static readonly TaskName Empty = New(string.Empty);

        /// <summary>
        /// Gets check value for given task name
        /// </summary>
        /// <param name="value">Value to calculate for</param>
        /// <returns>Check code as an integer</returns>
        public static int GetChecksumHash(TaskName value)
        {
            // The constructor turns null into an empty string, so Value is never null here. The
            // code depends only on the name's text, so two names with the same text always give
            // the same check value.
            return ChecksumHashHelper.Calculate(
                (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value));
        }
    }
}
