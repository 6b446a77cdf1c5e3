using System;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using Newtonsoft.Json;
using LanguageExt;
using LanguageExt.ClassInstances;
using Pred = LanguageExt.ClassInstances.Pred;
using Const = LanguageExt.ClassInstances.Const;

namespace TorvoTor.PerfectIt.DataTypes.Tasks
{
    /// <summary>
    /// Partially-constrained task description string limited to 100 chars 
    /// with a constraint on the constructor. Probably don't need as much as 100, but 
    /// keep for now
    /// </summary>
    [JsonConverter(typeof(JsonStringConverter<TaskDescription>))]
    public class TaskDescription : NewType<TaskDescription, string, Pred.StrLen<Const.I0, Const.I100>>
    {
        /// <summary>
        /// Allow empty value of the string
        /// </summary>
        public TaskDescription(string value) : base(value ?? string.Empty) { }

        /// <summary>
        /// Singleton 'empty' state
        /// </summary>
        #pragma warning disable CA1801 // Unused parameter
        public static readonly TaskDescription Empty = New(string.Empty);
        #pragma warning restore CA1801 // Unused parameter

        /// <summary>
        /// Checksum hash of the value
        /// </summary>
        public static int GetChecksumHash(TaskDescription value) =>
            ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
            {
                (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
            });
    }
}
