/*
 * An immutable event records that a style choice was created, tying a style and a check to an
 * optional choice group and the chosen value. It carries six readonly fields, set once in the
 * constructor, and supports construction, deconstruction, serialization and matching across event
 * kinds. Equality, ordering and hashing all walk the fields in the same declared order, from
 * EventId to TimeStamp. Copies are made through With, which the lenses use for updates, so an
 * existing instance is never mutated.
 */
using System;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using TorvoTor.PerfectIt.DataTypes.Checks;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events {
  [Serializable]
  public sealed class CreatedStyleChoiceEvent 
      : _StyleEventBase
      , IEquatable<CreatedStyleChoiceEvent>
      , IComparable<CreatedStyleChoiceEvent>
      , IComparable {

    /// <summary>
    /// All six fields are readonly; the only ways to get a changed event are With, the lenses, or a
    /// new construction.
    /// </summary>
    public readonly Guid EventId;
    public readonly StyleId StyleId;
    public readonly CheckId CheckId;
    /// <summary>
    /// None here means the choice belongs to no group; it is still a value, so it takes part in
    /// equality, ordering and hashing.
    /// </summary>
    public readonly Option<StyleChoiceGroup> Group;
    public readonly StyleChoice Choice;
    public readonly DateTime TimeStamp;

    public CreatedStyleChoiceEvent(
      Guid EventId,
      StyleId StyleId,
      CheckId CheckId,
      Option<StyleChoiceGroup> Group,
      StyleChoice Choice,
      DateTime TimeStamp) {
      
      this.EventId = EventId;
      this.StyleId = StyleId;
      this.CheckId = CheckId;
      this.Group = Group;
      this.Choice = Choice;
      this.TimeStamp = TimeStamp;
    }

    #region Serialization and ToString

    /// <summary>
    /// Each field is read back under the same key that GetObjectData writes, so renaming a key on
    /// one side alone breaks round-tripping of stored events.
    /// </summary>
    private CreatedStyleChoiceEvent(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {

      EventId = (Guid)info.GetValue("EI60CR3kG0Gxedo2V9matA", typeof(Guid));
      StyleId = (StyleId)info.GetValue("JoY1mzUht0GVe8W3Z3xUFw", typeof(StyleId));
      CheckId = (CheckId)info.GetValue("JoY1mxUht0GVe8W3Z3xUFw", typeof(CheckId));
      Group = (Option<StyleChoiceGroup>)info.GetValue("JoY1myUht0GVe8W3Z3xUFw", typeof(Option<StyleChoiceGroup>));
      Choice = (StyleChoice)info.GetValue("JoY1mwUht0GVe8W3Z3xUFw", typeof(StyleChoice));
      TimeStamp = (DateTime)info.GetValue("EI60CR3kG0Gxedo2V9maBA", typeof(DateTime));
    }

    /// <summary>
    /// Used by CompareTo(StyleEvent) to order this event against events of other kinds.
    /// </summary>
    public override int Tag => 5;

    /// <summary>
    /// Calls only the CreatedStyleChoiceEvent handler, passing this instance; all other handlers
    /// are ignored, so callers must supply one for every event kind.
    /// </summary>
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
           Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent) =>
               CreatedStyleChoiceEvent(this);

    /// <summary>
    /// Factory that does the same as the constructor but can be passed around as a method group.
    /// </summary>
    public static CreatedStyleChoiceEvent New(
      Guid EventId,
      StyleId StyleId,
      CheckId CheckId,
      Option<StyleChoiceGroup> Group,
      StyleChoice Choice,
      DateTime TimeStamp) =>
      new CreatedStyleChoiceEvent(
      EventId,
      StyleId,
      CheckId,
      Group,
      Choice,
      TimeStamp);


    /// <summary>
    /// Lets callers write var (id, style, check, group, choice, ts) = e; the out parameters follow
    /// the constructor's order.
    /// </summary>
    public void Deconstruct(out Guid EventId, out StyleId StyleId, out CheckId CheckId, out Option<StyleChoiceGroup> Group, out StyleChoice Choice, out DateTime TimeStamp) {

      EventId = this.EventId;
      StyleId = this.StyleId;
      CheckId = this.CheckId;
      Group = this.Group;
      Choice = this.Choice;
      TimeStamp = this.TimeStamp;
    }

    /// <summary>
    /// Keys here must stay identical to those in the serialization constructor above.
    /// </summary>
    public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {

      info.AddValue("EI60CR3kG0Gxedo2V9matA", EventId);
      info.AddValue("JoY1mzUht0GVe8W3Z3xUFw", StyleId);
      info.AddValue("JoY1mxUht0GVe8W3Z3xUFw", CheckId);
      info.AddValue("JoY1myUht0GVe8W3Z3xUFw", Group);
      info.AddValue("JoY1mwUht0GVe8W3Z3xUFw", Choice);
      info.AddValue("EI60CR3kG0Gxedo2V9maBA", TimeStamp);
    }

    #endregion

    /// <summary>
    /// Two nulls are equal through ReferenceEquals; a null x with a non-null y gives false, because
    /// the null-conditional call yields null and falls back to false.
    /// </summary>
    public static bool operator ==(CreatedStyleChoiceEvent x, CreatedStyleChoiceEvent y) =>
      ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
    public static bool operator !=(CreatedStyleChoiceEvent x, CreatedStyleChoiceEvent y) =>
      !(x == y);
    /// <summary>
    /// A null x is never greater. A non-null x with a null y is greater, since CompareTo returns 1
    /// for null.
    /// </summary>
    public static bool operator >(CreatedStyleChoiceEvent x, CreatedStyleChoiceEvent y) =>
      !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
    /// <summary>
    /// Null sorts before any non-null value, so null &lt; e is true; for a non-null x the result
    /// comes from CompareTo.
    /// </summary>
    public static bool operator <(CreatedStyleChoiceEvent x, CreatedStyleChoiceEvent y) =>
      !ReferenceEquals(x, y) && ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0);
    public static bool operator >=(CreatedStyleChoiceEvent x, CreatedStyleChoiceEvent y) =>
      ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);
    public static bool operator <=(CreatedStyleChoiceEvent x, CreatedStyleChoiceEvent y) =>
      ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0;


    #region IEquatable<CreatedStyleChoiceEvent>

    /// <summary>
    /// Compares fields in declared order and returns at the first mismatch; a null other is never
    /// equal.
    /// </summary>
    public bool Equals(CreatedStyleChoiceEvent other) {

      if(isnull(other)) {
        return false;
      }

      if(!default(EqDefault<Guid>).Equals(EventId, other.EventId)) {
        return false;
      }

      if(!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) {
        return false;
      }

      if(!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) {
        return false;
      }

      if(!default(EqDefault<Option<StyleChoiceGroup>>).Equals(Group, other.Group)) {
        return false;
      }

      if(!default(EqDefault<StyleChoice>).Equals(Choice, other.Choice)) {
        return false;
      }

      if(!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// A null obj or one of another type gives false; otherwise it defers to the typed Equals.
    /// </summary>
    public override bool Equals(object obj) {

      if(!(obj is CreatedStyleChoiceEvent cast)) {
        return false;
      }
      return Equals(cast);
    }

    /// <summary>
    /// Another StyleEvent kind is never equal, even when it shares the same id or timestamp.
    /// </summary>
    public override bool Equals(StyleEvent obj) {

      if(!(obj is CreatedStyleChoiceEvent cast)) {
        return false;
      }
      return Equals(cast);
    }
    #endregion

    #region IComparable

    /// <summary>
    /// A null or a non-matching object compares as 1, so this instance sorts after it.
    /// </summary>
    public override int CompareTo(object obj) {
      if(!(obj is CreatedStyleChoiceEvent cast)) {
        return 1;
      }
      return CompareTo(cast);
    }

    /// <summary>
    /// For a different event kind the order comes from Tag alone. For example, against an event
    /// whose Tag is 3, 5.CompareTo(3) is positive, so this event sorts after it. A null still gives
    /// 1.
    /// </summary>
    public override int CompareTo(StyleEvent obj) {
      if(!(obj is CreatedStyleChoiceEvent cast )) {
        if(!ReferenceEquals(obj, null)) {
          return Tag.CompareTo(obj.Tag);
        }
        return 1;
      }
      return CompareTo(cast);
    }    
    #endregion  

    #region IComparble<CreatedStyleChoiceEvent>

    /// <summary>
    /// Lexicographic order over the fields in declared order: EventId decides first, and TimeStamp
    /// counts only when every earlier field ties.
    /// </summary>
    public int CompareTo(CreatedStyleChoiceEvent other) {

      if(isnull(other)) {
        return 1;
      }

      int comp = 0;

      comp = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
      if(comp != 0) {
        return comp;
      }

      comp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
      if(comp != 0) {
        return comp;
      }

      comp = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
      if(comp != 0) {
        return comp;
      }

      comp = default(OrdDefault<Option<StyleChoiceGroup>>).Compare(Group, other.Group);
      if(comp != 0) {
        return comp;
      }

      comp = default(OrdDefault<StyleChoice>).Compare(Choice, other.Choice);
      if(comp != 0) {
        return comp;
      }

      comp = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
      if(comp != 0) {
        return comp;
      }
      return 0;
    }
    #endregion  

    /// <summary>
    /// Starts from a fixed seed and, for each field in declared order, XORs in its hash and
    /// multiplies by a constant. Overflow wraps inside the unchecked block and does not throw.
    /// </summary>
    public override int GetHashCode() {

      unchecked {
        var tmp = -2128831035;

        // The default hashers and equalities are paired, so events that are equal field by field
        // get the same hash.
        tmp = (default(HashableDefault<Guid>).GetHashCode(EventId) ^ tmp) * 16777619;

        tmp = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ tmp) * 16777619;

        tmp = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ tmp) * 16777619;

        tmp = (default(HashableDefault<Option<StyleChoiceGroup>>).GetHashCode(Group) ^ tmp) * 16777619;

        tmp = (default(HashableDefault<StyleChoice>).GetHashCode(Choice) ^ tmp) * 16777619;

        tmp = (default(HashableDefault<DateTime>).GetHashCode(TimeStamp) ^ tmp) * 16777619;
        return tmp;
      }
    }

    /// <summary>
    /// Produces text such as CreatedStyleChoiceEvent(EventId: ..., StyleId: ..., ...), with fields
    /// in declared order.
    /// </summary>
    public override string ToString() {
      var sb = new StringBuilder("CreatedStyleChoiceEvent");

      sb.Append("(");
      // A field that isnull reports as null prints as "(none)" instead of its value.
      sb.Append(isnull(EventId) ? "EventId: (none)" : $"EventId: {EventId}");
      sb.Append(", ");
      sb.Append(isnull(StyleId) ? "StyleId: (none)" : $"StyleId: {StyleId}");
      sb.Append(", ");
      sb.Append(isnull(CheckId) ? "CheckId: (none)" : $"CheckId: {CheckId}");
      sb.Append(", ");
      sb.Append(isnull(Group) ? "Group: (none)" : $"Group: {Group}");
      sb.Append(", ");
      sb.Append(isnull(Choice) ? "Choice: (none)" : $"Choice: {Choice}");
      sb.Append(", ");
      sb.Append(isnull(TimeStamp) ? "TimeStamp: (none)" : $"TimeStamp: {TimeStamp}");
      sb.Append(")");
      return sb.ToString();
    }


    #region With
    /// <summary>
    /// Each argument left null keeps the current value, so a null can never be written into a field
    /// this way. Group is a nullable Option, so passing None sets the group to None rather than
    /// keeping it.
    /// </summary>
    public CreatedStyleChoiceEvent With(
      Guid? EventId = null,
      StyleId StyleId = null,
      CheckId CheckId = null,
      Option<StyleChoiceGroup>? Group = null,
      StyleChoice Choice = null,
      DateTime? TimeStamp = null) =>
         new CreatedStyleChoiceEvent(
           (EventId ?? this.EventId),
           (StyleId ?? this.StyleId),
           (CheckId ?? this.CheckId),
           (Group ?? this.Group),
           (Choice ?? this.Choice),
           (TimeStamp ?? this.TimeStamp));
    #endregion

    #region Lenses

    /// <summary>
    /// Each lens reads one field and sets it by calling With on the source, which returns a new
    /// event and leaves the source unchanged.
    /// </summary>
    public static Lens<CreatedStyleChoiceEvent, Guid> eventId => Lens<CreatedStyleChoiceEvent, Guid>.New(a => a.EventId, a => b => b.With(EventId: a));
    public static Lens<CreatedStyleChoiceEvent, StyleId> styleId => Lens<CreatedStyleChoiceEvent, StyleId>.New(a => a.StyleId, a => b => b.With(StyleId: a));
    public static Lens<CreatedStyleChoiceEvent, CheckId> checkId => Lens<CreatedStyleChoiceEvent, CheckId>.New(a => a.CheckId, a => b => b.With(CheckId: a));
    public static Lens<CreatedStyleChoiceEvent, Option<StyleChoiceGroup>> group => Lens<CreatedStyleChoiceEvent, Option<StyleChoiceGroup>>.New(a => a.Group, a => b => b.With(Group: a));
    public static Lens<CreatedStyleChoiceEvent, StyleChoice> choice => Lens<CreatedStyleChoiceEvent, StyleChoice>.New(a => a.Choice, a => b => b.With(Choice: a));
    /// <summary>
    /// Setting the timestamp through this lens gives a copy with every other field unchanged;
    /// because TimeStamp is the last key in CompareTo, the copy's order against the original is
    /// decided by the timestamp alone.
    /// </summary>
    public static Lens<CreatedStyleChoiceEvent, DateTime> timeStamp => Lens<CreatedStyleChoiceEvent, DateTime>.New(a => a.TimeStamp, a => b => b.With(TimeStamp: a));
    #endregion

  }
}
