using LanguageExt;
using static LanguageExt.Prelude;
using System;
using System.Text;
using LanguageExt.ClassInstances;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// The attribute, the private constructor and GetObjectData together make up how the event is
    /// stored and restored.
    /// </summary>
    [Serializable]
	public sealed class DeletedStyleChoiceEvent : _StyleEventBase, IEquatable<DeletedStyleChoiceEvent>,
                                IComparable<DeletedStyleChoiceEvent>
	{
		/// <summary>
		/// All fields are readonly, so an instance never changes after construction. Changed copies
		/// are built through With, and the lenses go through With too.
		/// </summary>
		public readonly System.Guid EventId;
		public readonly StyleId StyleId;
		public readonly CheckId CheckId;
		public readonly Option<StyleChoiceGroup> Group;
		public readonly StyleChoice Choice;
		public readonly System.DateTime TimeStamp;

		/// <summary>
		/// Construct
		/// </summary>
        public DeletedStyleChoiceEvent(
			System.Guid EventId,
			StyleId StyleId,
			CheckId CheckId,
			Option<StyleChoiceGroup> Group,
			StyleChoice Choice,
			System.DateTime TimeStamp) 
        {
			// Arguments are stored as given with no checks. A null StyleId, CheckId or Choice is
			// kept and later shows up only by name in ToString.
			this.EventId = EventId;
			this.StyleId = StyleId;
			this.CheckId = CheckId;
			this.Group = Group;
			this.Choice = Choice;
			this.TimeStamp = TimeStamp;
}

/// <summary>
/// Used by the serializer to rebuild the event. Each field is read by the same key name that
/// GetObjectData writes.
/// </summary>
private DeletedStyleChoiceEvent(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
{
    EventId = (System.Guid)info.GetValue("EventId", typeof(System.Guid));
    StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
    CheckId = (CheckId)info.GetValue("CheckId", typeof(CheckId));
    Group = (Option<StyleChoiceGroup>)info.GetValue("Group", typeof(Option<StyleChoiceGroup>));
    Choice = (StyleChoice)info.GetValue("Choice", typeof(StyleChoice));
    TimeStamp = (System.DateTime)info.GetValue("TimeStamp", typeof(System.DateTime));
}

/// <summary>
/// Generic Tag for all events, used to switch event is needing reflection
/// </summary>
public override int Tag =>7;

		/// <summary>
		/// Match that only exposes this case without memory allocation overheads
		/// </summary>
		/// <remarks>
		/// Will call one of the passed 'cases' functions depending on whether the union is in a
		/// certain state.
		/// </remarks>
		/// <param name="CreatedStyleEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="UpdatedStyleEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="DeletedStyleEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="PublishedStyleEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="CreatedStyleChoiceEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="UpdatedStyleChoiceEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="DeletedStyleChoiceEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="CreatedStyleOptionEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="UpdatedStyleOptionEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="DeletedStyleOptionEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="CreatedStyleCustomOptionEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="UpdatedStyleCustomOptionEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="DeletedStyleCustomOptionEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="CreatedStyleFineTuningEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="UpdatedStyleFineTuningEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="DeletedStyleFineTuningEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="CreatedStyleCustomCheckEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="UpdatedStyleCustomCheckEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="DeletedStyleCustomCheckEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="CreatedStyleGlobalSettingEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="UpdatedStyleGlobalSettingEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <param name="DeletedStyleGlobalSettingEvent">Function to invoke if the union is currently representing a specific type</param>
		/// <returns>The result of the invoked `case`</returns>
		public override RETURN Match<RETURN>(
		Func<CreatedStyleEvent, RETURN> CreatedStyleEvent,
		Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent,
		Func<DeletedStyleEvent, RETURN> DeletedStyleEvent,
		Func<PublishedStyleEvent, RETURN> PublishedStyleEvent,
		Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent,
		Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent,
		Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent,
		Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent,
		Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent,
		Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent,
		Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent,
		Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent,
		Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent,
		Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent,
		Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent,
		Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent,
		Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent,
		Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent,
		Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent,
		Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent,
		Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent,
		Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent)
=>
DeletedStyleChoiceEvent(this);

/// <summary>
/// Constructor function
/// </summary>
/// <returns>A new constructed DeletedStyleChoiceEvent</returns>
public static DeletedStyleChoiceEvent New(System.Guid EventId, StyleId StyleId, CheckId CheckId, Option<StyleChoiceGroup> Group, StyleChoice Choice, System.DateTime TimeStamp ) =>
new DeletedStyleChoiceEvent(EventId, StyleId, CheckId, Group, Choice, TimeStamp);

/// <summary>
/// Deconstruct into the constituent parts
/// </summary>
public void Deconstruct(out System.Guid EventId, out StyleId StyleId, out CheckId CheckId, out Option<StyleChoiceGroup> Group, out StyleChoice Choice, out System.DateTime TimeStamp)
{
// The out parameters follow the constructor's order, so a deconstructed event can be passed
// straight back to New.
EventId = this.EventId;
StyleId = this.StyleId;
CheckId = this.CheckId;
Group = this.Group;
Choice = this.Choice;
TimeStamp = this.TimeStamp;
}

/// <summary>
/// These key names are shared with the private deserializing constructor. Renaming a key here
/// without changing it there means stored events can no longer be read back.
/// </summary>
public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
{
    info.AddValue("EventId", EventId);
    info.AddValue("StyleId", StyleId);
    info.AddValue("CheckId", CheckId);
    info.AddValue("Group", Group);
    info.AddValue("Choice", Choice);
    info.AddValue("TimeStamp", TimeStamp);
}

/// <summary>
/// Equality check
/// </summary>
/// <remarks>Inspects all member fields. Keep this in mind if inheriting this DU</remarks>
public static bool operator == (DeletedStyleChoiceEvent x, DeletedStyleChoiceEvent y) =>
ReferenceEquals(x, y) || x?.Equals(y) == true;


/// <summary>
/// Inequality check
/// </summary>
/// <remarks>Inspects all member fields. Keep this in mind if inheriting this DU</remarks>
public static bool operator != (DeletedStyleChoiceEvent x, DeletedStyleChoiceEvent y) =>
!(x == y);

/// <summary>
/// Greater than comparison
/// </summary>
public static bool operator > (DeletedStyleChoiceEvent x, DeletedStyleChoiceEvent y) =>
!ReferenceEquals(x, y) && 
 x != null && x.CompareTo(y) > 0;

/// <summary>
/// Less than comparison
/// </summary>
public static bool operator < (DeletedStyleChoiceEvent x, DeletedStyleChoiceEvent y) =>
!ReferenceEquals(x, y) && 
((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0);

/// <summary>
/// Greater than or equal comparison
/// </summary>
public static bool operator >= (DeletedStyleChoiceEvent x, DeletedStyleChoiceEvent y) =>
ReferenceEquals(x, y) || 
 (x != null && x.CompareTo(y) >= 0);


/// <summary>
/// Less than or equal comparison
/// </summary>
public static bool operator <= (DeletedStyleChoiceEvent x, DeletedStyleChoiceEvent y) =>
ReferenceEquals(x, y) || 
(ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0;

/// <summary>
/// Equality check
/// </summary>
/// <remarks>Inspects all member fields. Keep this in mind if inheriting this DU</remarks>
public bool Equals(DeletedStyleChoiceEvent other)
{
// A null argument is never equal to an instance.
if(isnull(other)) return false;
// Equality needs all six fields to match, TimeStamp included. Two deletions of the same choice at
// different times are not equal.
if ( !default(EqDefault<System.Guid>).Equals(EventId, other.EventId)) return false;
 if ( !default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
 if ( !default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
 if ( !default(EqDefault<Option<StyleChoiceGroup>>).Equals(Group, other.Group)) return false;
 if ( !default(EqDefault<StyleChoice>).Equals(Choice, other.Choice)) return false;
 if ( !default(EqDefault<System.DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
return true;
}

/// <summary>
/// Overload of standard Object.Equals
/// </summary>
public override bool Equals(object obj)
{
    // Only this exact type can be equal. Any other object, or another event case, returns false.
    return obj is DeletedStyleChoiceEvent && Equals((DeletedStyleChoiceEvent)obj);
}

public override bool Equals(StyleEvent obj)
{
    // Another StyleEvent case is never equal, even if its fields happen to match these.
    return obj is DeletedStyleChoiceEvent && Equals((DeletedStyleChoiceEvent)obj);
}

		/// <summary>
		/// Overload of IComparable.CompareTo
		/// </summary>
		public override int CompareTo(object obj)
		{
			// The class is sealed, so the cast succeeds only for this exact type. Any other
			// object, or null, returns 1 and sorts before this instance.
			var otherTyped = obj as DeletedStyleChoiceEvent;
			if (otherTyped != null)
				return CompareTo(otherTyped);
			else
				return 1;
		}

		public override int CompareTo(StyleEvent obj)
		{
			var otherTyped = obj as DeletedStyleChoiceEvent;
			if (otherTyped != null)
				return CompareTo(otherTyped);
			else
				return obj == null ? 1 : Tag.CompareTo(obj.Tag);
		}

/// <summary>
/// Comparison check
/// </summary>
/// <remarks>Inspects all member fields. Keep this in mind if inheriting this DU</remarks>
public int CompareTo(DeletedStyleChoiceEvent other)
{
// A null argument sorts before any instance.
if(isnull(other)) return 1;
var cmp=0;
 // The order of these comparisons is the sort order. EventId decides first, and TimeStamp only
 // breaks ties among otherwise equal fields. Reordering the lines changes how events sort.
 cmp = default(OrdDefault<System.Guid>).Compare(EventId, other.EventId);
 if(cmp != 0) return cmp;
 cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
 if(cmp != 0) return cmp;
 cmp = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
 if(cmp != 0) return cmp;
 cmp = default(OrdDefault<Option<StyleChoiceGroup>>).Compare(Group, other.Group);
 if(cmp != 0) return cmp;
 cmp = default(OrdDefault<StyleChoice>).Compare(Choice, other.Choice);
 if(cmp != 0) return cmp;
 cmp = default(OrdDefault<System.DateTime>).Compare(TimeStamp, other.TimeStamp);
 if(cmp != 0) return cmp;
return 0;}

/// <summary>
/// Hash code generation
/// </summary>
/// <remarks>Inspects all member fields. Keep this in mind if inheriting this DU</remarks>
public override int GetHashCode()
{
// Unchecked lets the multiplications wrap around instead of throwing in a checked build. Wrapping
// is expected here.
unchecked
{
 // FNV-1a style hash: start from the 32-bit offset basis, then for each field XOR in its hash and
 // multiply by the prime 16777619. Cast to int, 2166136261 becomes -2128831035.
 int hash = (int)2166136261;
 hash = (hash ^ default(HashableDefault<System.Guid>).GetHashCode(EventId)) * 16777619;
 hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
 hash = (hash ^ default(HashableDefault<CheckId>).GetHashCode(CheckId)) * 16777619;
 hash = (hash ^ default(HashableDefault<Option<StyleChoiceGroup>>).GetHashCode(Group)) * 16777619;
 hash = (hash ^ default(HashableDefault<StyleChoice>).GetHashCode(Choice)) * 16777619;
 hash = (hash ^ default(HashableDefault<System.DateTime>).GetHashCode(TimeStamp)) * 16777619;
return hash;
}
}

/// <summary>
/// Convert to string representation
/// </summary>
/// <remarks>Potentially expensive, as it performs boxings and string concatenation</remarks>
public override string ToString()
{
// The output has the form "DeletedStyleChoiceEvent (EventId: x, StyleId: y, ...)", with fields in
// declaration order.
var sb = new StringBuilder("DeletedStyleChoiceEvent (");
 // isnull is never true for value-typed fields such as Guid, Option and DateTime. The name-only
 // branch applies only to StyleId, CheckId and Choice when they are null.
 sb.Append(isnull(EventId) ? "EventId" : $"EventId: {EventId}");
 sb.Append(", ");
 sb.Append(isnull(StyleId) ? "StyleId" : $"StyleId: {StyleId}");
 sb.Append(", ");
 sb.Append(isnull(CheckId) ? "CheckId" : $"CheckId: {CheckId}");
 sb.Append(", ");
 sb.Append(isnull(Group) ? "Group" : $"Group: {Group}");
 sb.Append(", ");
 sb.Append(isnull(Choice) ? "Choice" : $"Choice: {Choice}");
 sb.Append(", ");
 sb.Append(isnull(TimeStamp) ? "TimeStamp" : $"TimeStamp: {TimeStamp}");
sb.Append(')');
// The closing parenthesis is appended after the last field, with no trailing separator.
return sb.ToString();
}

/// <summary>
/// Copy constructor
/// </summary>
/// <returns>A new DeletedStyleChoiceEvent where the provided members replace existing member values</returns>
public DeletedStyleChoiceEvent With(Nullable<System.Guid> EventId = default(Nullable<System.Guid>), StyleId StyleId = null, CheckId CheckId = null, Nullable<Option<StyleChoiceGroup>> Group = default(Nullable<Option<StyleChoiceGroup>>), StyleChoice Choice = null, Nullable<System.DateTime> TimeStamp = default(Nullable<System.DateTime>)) =>
new DeletedStyleChoiceEvent(EventId ?? this.EventId, StyleId ?? this.StyleId, CheckId ?? this.CheckId, Group ?? this.Group, Choice ?? this.Choice, TimeStamp ?? this.TimeStamp);


/// <summary>
/// EventId Lens
/// </summary>
public static LanguageExt.Lens<DeletedStyleChoiceEvent, System.Guid> eventId { get; } = 
LanguageExt.Lens<DeletedStyleChoiceEvent, System.Guid>.New(
a => a.EventId,
EventId => a => a.With(EventId: EventId));

/// <summary>
/// StyleId Lens
/// </summary>
public static LanguageExt.Lens<DeletedStyleChoiceEvent, StyleId> styleId { get; } = 
LanguageExt.Lens<DeletedStyleChoiceEvent, StyleId>.New(
a => a.StyleId,
StyleId => a => a.With(StyleId: StyleId));

/// <summary>
/// CheckId Lens
/// </summary>
public static LanguageExt.Lens<DeletedStyleChoiceEvent, CheckId> checkId { get; } = 
LanguageExt.Lens<DeletedStyleChoiceEvent, CheckId>.New(
a => a.CheckId,
CheckId => a => a.With(CheckId: CheckId));

/// <summary>
/// Group Lens
/// </summary>
public static LanguageExt.Lens<DeletedStyleChoiceEvent, Option<StyleChoiceGroup>> group { get; } = 
LanguageExt.Lens<DeletedStyleChoiceEvent, Option<StyleChoiceGroup>>.New(
a => a.Group,
Group => a => a.With(Group: Group));

/// <summary>
/// Choice Lens
/// </summary>
public static LanguageExt.Lens<DeletedStyleChoiceEvent, StyleChoice> choice { get; } = 
LanguageExt.Lens<DeletedStyleChoiceEvent, StyleChoice>.New(
a => a.Choice,
Choice => a => a.With(Choice: Choice));

/// <summary>
/// TimeStamp Lens
/// </summary>
public static LanguageExt.Lens<DeletedStyleChoiceEvent, System.DateTime> timeStamp { get; } = 
LanguageExt.Lens<DeletedStyleChoiceEvent, System.DateTime>.New(
a => a.TimeStamp,
TimeStamp => a => a.With(TimeStamp: TimeStamp));
		
	}
}
