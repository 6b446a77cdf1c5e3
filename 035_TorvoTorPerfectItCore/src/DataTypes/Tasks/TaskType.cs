/*
 * Describes a task type as an immutable LanguageExt record shaped like ReportType. Equality,
 * ordering and hashing use Id alone, because every other field is marked NonStructural, so
 * renaming a type never changes which instances match. Binary serialization goes through the
 * private constructor and the record base.
 */
using System;
using System.Runtime.Serialization;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.DataTypes.Tasks
{
    [Serializable]
    public sealed class TaskType : Record<TaskType>
    {
        [NonShow]
        public readonly int Id;

        [NonShow]
        [NonStructural]
        public readonly int Order;

        [NonStructural]
        public readonly string Name;

        [NonStructural, NonShow]
        public readonly string DisplayName;

        [NonStructural, NonShow]
        public readonly string Description;

        public TaskType(int id, int order, string name, string displayName, string description)
        {
            Id = id;
            Order = order;
            Name = name;
            DisplayName = displayName;
            Description = description;
        }

        // Serialisation constructor
        private TaskType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Shows only Name rather than the record's default text.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
