/*
 * Wraps a task's description text as its own type, serialized to JSON as a plain string. The
 * StrLen predicate limits it to a length from 0 to 100 characters.
 */
using System;
using TorvoTor.DataTypes.Json;
using LanguageExt;
using LanguageExt.Common;
using Newtonsoft.Json;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.DataTypes.Helpers;

namespace TorvoTor.PerfectIt.DataTypes.Tasks
{
    /// <summary>
    ///     This is a string that defines what a TaskDescription looks like
    /// </summary>
    [JsonConverter(typeof(JsonStringConverter<TaskDescription>))]
    public class TaskDescription : LanguageExt.NewType<TaskDescription, string, LanguageExt.ClassInstances.Pred.StrLen<LanguageExt.ClassInstances.Const.I0, LanguageExt.ClassInstances.Const.I100>>
    {
        /// <summary>
        /// Null becomes an empty string before the base type checks the length predicate, so null
        /// input gives an empty description. Text over 100 characters is still rejected.
        /// </summary>
        public TaskDescription(string value) : base(value ?? string.Empty)
        {
        }

        /// <summary>
        /// Created through the base type's New function, so it passes the same length check.
        /// </summary>
        public static readonly TaskDescription Empty = TaskDescription.New.Invoke(string.Empty);
		
		/// <summary>
		/// The checksum covers only the wrapped string.
		/// </summary>
		public static int GetChecksumHash(TaskDescription value)
		{
			return TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
			{
			 (TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
			});
		}
	}
}
