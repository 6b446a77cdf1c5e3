using System;
using TorvoTor.DataTypes.Json;
using LanguageExt;
using Newtonsoft.Json;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.DataTypes.Helpers;

namespace TorvoTor.PerfectIt.DataTypes.Tasks
{
    /// <summary>
    ///     This is an int that defines a TaskId. Note that TaskIds are ints greater
    ///     than or equal to 0.
    /// </summary>
    [JsonConverter(typeof(JsonIntConverter<TaskId>))]
    public class TaskId : NumType<TaskId, LanguageExt.ClassInstances.TInt, int, LanguageExt.ClassInstances.Pred.GreaterOrEq<LanguageExt.ClassInstances.TInt, int, LanguageExt.ClassInstances.Const.I0>>
    {
        /// <summary>
        ///     Serialisation-friendly constructor.
        /// </summary>
        [JsonConstructor]
        public TaskId(int value) : base(value)
        {
        }

        /// <summary>
        /// The GreaterOrEq&lt;I0&gt; rule rejects negative values when a TaskId is built, including
        /// through JSON via the constructor. Zero is valid, so Empty cannot be told apart from the
        /// task whose id is 0.
        /// </summary>
        public static readonly TaskId Empty = TaskId.New(0);
		
		/// <summary>
		/// The checksum depends only on the wrapped int.
		/// </summary>
		public static int GetChecksumHash(TaskId value)
		{
			return TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
			{
			 (TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper.HashCalculator<int>.Hash, value.Value)
			});
		}
    }
}
