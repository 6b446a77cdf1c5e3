/*
 * Immutable task-kind record whose base Record<TaskType> from LanguageExt supplies equality,
 * ordering and hashing. Because every other field is marked NonStructural, only Id takes part in
 * those comparisons. With copies the record with chosen fields replaced, and the static lenses
 * read and update fields through it. The checksum hash is also computed from Id alone.
 */
using System;
using LanguageExt;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;

namespace TorvoTor.PerfectIt.DataTypes.Tasks
{
	[ChecksumHash]
	public class TaskType : Record<TaskType>
	{

		[NonShow] public readonly TaskId Id;
		/// <summary>
		/// Two instances with the same Id but different Order, Name or text compare equal, since
		/// these fields are NonStructural.
		/// </summary>
		[NonStructural][NonShow] public readonly int Order;
		[NonStructural] public readonly TaskName Name;
		[NonStructural][NonShow] public readonly TaskDisplayName DisplayName;
		[NonStructural][NonShow] public readonly TaskDescription Description;
		
		
		public TaskType(TaskId id, int order, TaskName name, TaskDisplayName displayName, TaskDescription description)
		{
			Id = id;
			Order = order;
			Name = name;
			DisplayName = displayName;
			Description = description;
		}

		/// <summary>
		/// Serialization constructor; the base Record restores the field values from info.
		/// </summary>
		TaskType(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{}

		/// <summary>
		/// Sentinel value, with Order -1 and empty text parts.
		/// </summary>
		public static readonly TaskType Empty = new TaskType(TaskId.New(0), -1, TaskName.Empty, TaskDisplayName.Empty, TaskDescription.Empty);
		
		public override string ToString() => Name.Value;
		
		public static TaskType New(TaskId id, int order, TaskName name, TaskDisplayName displayName, TaskDescription description) => new TaskType(id, order, name, displayName, description);

		/// <summary>
		/// Arguments left null keep the current value, so With cannot set a field to null. Order is
		/// an int? so that passing 0 still replaces it.
		/// </summary>
		public TaskType With( TaskId Id = null, int? Order = null, TaskName Name = null, TaskDisplayName DisplayName = null, TaskDescription Description = null )
		{
			return new TaskType( Id ?? this.Id, Order ?? this.Order, Name ?? this.Name, DisplayName ?? this.DisplayName, Description ?? this.Description);
		}

		/// <summary>
		/// Each setter builds a new TaskType through With and leaves the source instance unchanged.
		/// </summary>
		public static Lens<TaskType,TaskId> id { get; } = Lens<TaskType,TaskId>.New( a => a.Id, a => g => g.With( Id: a ) );
		public static Lens<TaskType,int> order { get; } = Lens<TaskType,int>.New( a => a.Order, a => g => g.With( Order: a ) );
		public static Lens<TaskType,TaskName> name { get; } = Lens<TaskType,TaskName>.New( a => a.Name, a => g => g.With( Name: a ) );
		public static Lens<TaskType,TaskDisplayName> displayName { get; } = Lens<TaskType,TaskDisplayName>.New( a => a.DisplayName, a => g => g.With( DisplayName: a ) );
		public static Lens<TaskType,TaskDescription> description { get; } = Lens<TaskType,TaskDescription>.New( a => a.Description, a => g => g.With( Description: a ) );
 
		/// <summary>
		/// Hashes only Id, which matches the structural equality above.
		/// </summary>
		public static int GetChecksumHash(TaskType value)
		{
			return global::TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper.Calculate(
                new (Func<object, int, int>, object)[] { (global::TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper.HashCalculator<TaskId>.Hash, value.Id) });
		}
	}
}
