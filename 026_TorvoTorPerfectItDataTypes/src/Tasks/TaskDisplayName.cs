/*
 * Wraps a task's display text as a LanguageExt NewType whose StrLen<I0, I100> predicate limits it
 * to 0–100 characters, serialised through JsonStringConverter and hashed for checksums by passing
 * its string to ChecksumHashHelper.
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
    [JsonConverter(typeof(JsonStringConverter<TaskDisplayName>))]
    public class TaskDisplayName : NewType<TaskDisplayName, string, StrLen<I0, I100>>
    {
        /// <summary>
        /// Null becomes an empty string before the base type checks the length, so a null input
        /// yields the same value as Empty.
        /// </summary>
        [PublicAPI]
        public TaskDisplayName(string value)
            : base(value ?? string.Empty)
        { }

        [PublicAPI] public static readonly TaskDisplayName Empty = New(string.Empty);

        public static int GetChecksumHash(TaskDisplayName value)
        {
            return ChecksumHashHelper.Calculate(
                (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value));
        }
    }
}
