using System;
using LanguageExt;
using LanguageExt.ClassInstances;
using Pred = LanguageExt.ClassInstances.Pred;
using Const = LanguageExt.ClassInstances.Const;
using LanguageExt.TypeClasses;
using Newtonsoft.Json;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
namespace TorvoTor.PerfectIt.DataTypes.Tasks
{
    /// <summary>
    /// Constrained int >=0
    /// </summary>
    [JsonConverter(typeof(JsonIntConverter<TaskId>))]
    public class TaskId : NumType<TaskId, TInt, int, Pred.GreaterOrEq<TInt, int, Const.I0>>
    {
        /// <summary>
        /// Allow empty value of the int
        /// </summary>
        [JsonConstructor]
        public TaskId(int value) : base(value) { }

        /// <summary>
        /// Singleton 'empty' state
        /// </summary>
        public static readonly TaskId Empty = New(0);

        /// <summary>
        /// Checksum hash of the value
        /// </summary>
        public static int GetChecksumHash(TaskId value) =>
            ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
            {
                (ChecksumHashHelper.HashCalculator<int>.Hash, value.Value)
            });
    }
}
