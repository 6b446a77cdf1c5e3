/*
 * Holds a task name as a string NewType whose length the StrLen<I0, I100> predicate keeps within 0
 * to 100 characters, with a JSON string converter and a checksum hash.
 */
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using JetBrains.Annotations;
using LanguageExt;
using LanguageExt.ClassInstances.Const;
using LanguageExt.ClassInstances.Pred;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Tasks
{
    [JsonConverter(typeof(JsonStringConverter<TaskName>))]
    public class TaskName : NewType<TaskName, string, StrLen<I0, I100>>
    {
        /// <summary>
        /// Null is replaced by an empty string before base validation, so null input is accepted
        /// and stored as empty.
        /// </summary>
        [PublicAPI]
        public TaskName(string value)
            : base(value ?? string.Empty)
        { }

        [PublicAPI] public static readonly TaskName Empty = New(string.Empty);

        /// <summary>
        /// The hash is taken over the wrapped string only.
        /// </summary>
        public static int GetChecksumHash(TaskName value)
        {
            return ChecksumHashHelper.Calculate(
                (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value));
        }
    }
}
