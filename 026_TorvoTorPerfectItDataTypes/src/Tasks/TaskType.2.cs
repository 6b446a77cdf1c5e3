/*
 * Defines TaskType, an immutable LanguageExt record for a kind of task, whose equality and
 * checksum rest on its Id alone. Instances come from the constructor or New, and With copies one
 * with chosen fields swapped. The static lenses build on With to read or replace a single field.
 * Empty supplies a default value.
 */
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using LanguageExt;
using System;
using System.Runtime.Serialization;

namespace TorvoTor.PerfectIt.DataTypes.Tasks
{
    /// <summary>
    /// Represents a type of Task.
    /// </summary>
    [ChecksumHash]
    public class TaskType : Record<TaskType>
    {
        /// <summary>
        /// The ID of the Task Type.
        /// </summary>
        [NonShow]
        public readonly TaskId Id;

        /// <summary>
        /// The order to display the Task Type in.
        /// </summary>
        [NonStructural, NonShow]
        public readonly int Order;

        /// <summary>
        /// The default name of the Task Type.
        /// </summary>
        [NonStructural]
        public readonly TaskName Name;

        /// <summary>
        /// The display name of the Task Type.
        /// </summary>
        [NonStructural, NonShow]
        public readonly TaskDisplayName DisplayName;

        /// <summary>
        /// The description of the Task Type.
        /// </summary>
        [NonStructural, NonShow]
        public readonly TaskDescription Description;

        public TaskType(
            TaskId id,
            int order,
            TaskName name,
            TaskDisplayName displayName,
            TaskDescription description
        )
        {
            Id = id;
            Order = order;
            Name = name;
            DisplayName = displayName;
            Description = description;
        }

        /// <summary>
        /// Used for deserialization; its body sets nothing, so the fields come only from what the
        /// base constructor does with the serialization data.
        /// </summary>
        private TaskType(SerializationInfo x, StreamingContext y) : base(x, y)
        {

        }

        /// <summary>
        /// Shared default instance with Id 0 and Order -1.
        /// </summary>
        public static readonly TaskType Empty = new TaskType(
            TaskId.New(0),
            -1,
            TaskName.Empty,
            TaskDisplayName.Empty,
            TaskDescription.Empty
        );

        public override string ToString() => Name.Value;

        public static TaskType New(
            TaskId id,
            int order,
            TaskName name,
            TaskDisplayName displayName,
            TaskDescription description
        ) => new TaskType(
            id,
            order,
            name,
            displayName,
            description
        );

        /// <summary>
        /// A null or omitted argument keeps the current value, so With cannot clear a field to
        /// null. Order is nullable only so that an explicit 0 is still applied: With(Order: 0) sets
        /// 0, while With() keeps the old order.
        /// </summary>
        public TaskType With(
            TaskId Id = null,
            int? Order = default,
            TaskName Name = null,
            TaskDisplayName DisplayName = null,
            TaskDescription Description = null
        ) => new TaskType(
            Id ?? this.Id,
            Order ?? this.Order,
            Name ?? this.Name,
            DisplayName ?? this.DisplayName,
            Description ?? this.Description
        );

        /// <summary>
        /// The setter passes the new Id positionally to With's first parameter, which is Id.
        /// </summary>
        public static Lens<TaskType, TaskId> id { get; } =
            Lens<TaskType, TaskId>.New(
                a => a.Id,
                a => g => g.With(a)
            );

        public static Lens<TaskType, int> order { get; } =
            Lens<TaskType, int>.New(
                a => a.Order,
                a => g => g.With(Order: a)
            );

        public static Lens<TaskType, TaskName> name { get; } =
            Lens<TaskType, TaskName>.New(
                a => a.Name,
                a => g => g.With(Name: a)
            );

        public static Lens<TaskType, TaskDisplayName> displayName { get; } =
            Lens<TaskType, TaskDisplayName>.New(
                a => a.DisplayName,
                a => g => g.With(DisplayName: a)
            );

        public static Lens<TaskType, TaskDescription> description { get; } =
            Lens<TaskType, TaskDescription>.New(
                a => a.Description,
                a => g => g.With(Description: a)
            );

        /// <summary>
        /// Only the Id goes into the checksum, matching the structural equality, so renaming or
        /// reordering a type leaves its checksum unchanged.
        /// </summary>
        public static int GetChecksumHash(
            TaskType value
        ) => ChecksumHashHelper.Calculate(
            new (Func<object, int, int>, object)[]
            {
                (ChecksumHashHelper.HashCalculator<TaskId>.Hash, value.Id)
            }
        );
    }
}
