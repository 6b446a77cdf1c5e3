/*
 * An immutable, serializable record of one style event: a check's option within a style was
 * updated, with an event id, the style and check ids, the new option and a timestamp. It is one
 * case of a set of style event types. Tag gives its rank among them, and Match hands it to the
 * matching handler. Equality, ordering and hashing all walk the five fields in the same order:
 * EventId, StyleId, CheckId, Option, TimeStamp. With copies the event with chosen fields replaced,
 * and the static lenses read and write single fields through With.
 */
using System;
using System.Runtime.Serialization;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
  /// <summary>
  /// Binary serialization writes the five fields in GetObjectData and reads them back in the
  /// private constructor under the same string keys, so a key renamed on only one side stops stored
  /// events from loading.
  /// </summary>
  [Serializable]
  public sealed class UpdatedStyleOptionEvent : _StyleEventBase, IEquatable<UpdatedStyleOptionEvent>, IComparable<UpdatedStyleOptionEvent>, IComparable
  {
    public readonly Guid EventId;
    public readonly StyleId StyleId;
    public readonly CheckId CheckId;
    public readonly StyleOption Option;
    public readonly DateTime TimeStamp;

    public UpdatedStyleOptionEvent
     (Guid EventId,
      StyleId StyleId,
      CheckId CheckId,
      StyleOption Option,
      DateTime TimeStamp)
    {
      this.EventId = EventId;
      this.StyleId = StyleId;
      this.CheckId = CheckId;
      this.Option = Option;
      this.TimeStamp = TimeStamp;
    }

    /// <summary>
    /// Rebuilds the event from the stored values. Each key and type must match what GetObjectData
    /// wrote, and the values go through the public constructor so both paths build the object the
    /// same way.
    /// </summary>
    private UpdatedStyleOptionEvent(SerializationInfo info, StreamingContext context) : 
      this
        ((Guid)info.GetValue("EventId", typeof(Guid)), 
         (StyleId)info.GetValue("StyleId", typeof(StyleId)), 
         (CheckId)info.GetValue("CheckId", typeof(CheckId)), 
         (StyleOption)info.GetValue("Option", typeof(StyleOption)), 
         (DateTime)info.GetValue("TimeStamp", typeof(DateTime))) {}

    /// <summary>
    /// CompareTo(StyleEvent) orders events of different cases by this number, so changing it
    /// reorders any sorted list of mixed style events.
    /// </summary>
    public override int Tag => 
      9;

    /// <summary>
    /// The caller passes one handler per event case. Only the UpdatedStyleOptionEvent handler is
    /// invoked, with this instance, and its result is returned.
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
      UpdatedStyleOptionEvent(this);

    public static UpdatedStyleOptionEvent New
     (Guid EventId,
      StyleId StyleId,
      CheckId CheckId,
      StyleOption Option,
      DateTime TimeStamp) => 
      new UpdatedStyleOptionEvent(EventId, StyleId, CheckId, Option, TimeStamp);

    public void Deconstruct
     (out Guid EventId,
      out StyleId StyleId,
      out CheckId CheckId,
      out StyleOption Option,
      out DateTime TimeStamp)
    {
      EventId = this.EventId;
      StyleId = this.StyleId;
      CheckId = this.CheckId;
      Option = this.Option;
      TimeStamp = this.TimeStamp;
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("EventId", EventId);
      info.AddValue("StyleId", StyleId);
      info.AddValue("CheckId", CheckId);
      info.AddValue("Option", Option);
      info.AddValue("TimeStamp", TimeStamp);
    }

    /// <summary>
    /// Two nulls, or the same instance, count as equal. Otherwise x?.Equals(y) gives null when x is
    /// null, which is not true, so null == non-null is false.
    /// </summary>
    public static bool operator ==
     (UpdatedStyleOptionEvent x, UpdatedStyleOptionEvent y) => 
      ReferenceEquals(x, y) || x?.Equals(y) == true;
    
    public static bool operator !=
     (UpdatedStyleOptionEvent x, UpdatedStyleOptionEvent y) => 
      !(x == y);

    /// <summary>
    /// A null left side or the same instance is never greater. For a non-null x and a null y,
    /// CompareTo returns 1, so any event is greater than null.
    /// </summary>
    public static bool operator >
     (UpdatedStyleOptionEvent x, UpdatedStyleOptionEvent y) => 
      !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

    /// <summary>
    /// Null sorts below every non-null event. Short-circuiting means CompareTo is only called when
    /// x is non-null.
    /// </summary>
    public static bool operator <
     (UpdatedStyleOptionEvent x, UpdatedStyleOptionEvent y) => 
      !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

    public static bool operator >=
     (UpdatedStyleOptionEvent x, UpdatedStyleOptionEvent y) => 
      ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);

    /// <summary>
    /// As with &lt;, null is at most anything. For two distinct non-null events the result comes
    /// from the field-by-field CompareTo.
    /// </summary>
    public static bool operator <=
     (UpdatedStyleOptionEvent x, UpdatedStyleOptionEvent y) => 
      ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0);

    /// <summary>
    /// Compares field by field with each type's default equality and stops at the first difference.
    /// A null argument gives false.
    /// </summary>
    public bool Equals(UpdatedStyleOptionEvent other)
    {
      if (isnull(other)) return false;
      if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
      if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
      if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
      if (!default(EqDefault<StyleOption>).Equals(Option, other.Option)) return false;
      if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
      return true;
    }

    /// <summary>
    /// A value of any other type, or null, is never equal.
    /// </summary>
    public override bool Equals(object obj) => obj is UpdatedStyleOptionEvent && Equals(obj as UpdatedStyleOptionEvent);

    public override bool Equals(StyleEvent obj) => obj is UpdatedStyleOptionEvent && Equals(obj as UpdatedStyleOptionEvent);

    /// <summary>
    /// Anything that is not this event type, null included, ranks below this event.
    /// </summary>
    public override int CompareTo(object obj) => obj is UpdatedStyleOptionEvent ? CompareTo(obj as UpdatedStyleOptionEvent) : 1;

    /// <summary>
    /// For another style event case, the Tags decide the order. For example, against a case whose
    /// Tag is 3, 9.CompareTo(3) is positive, so this event sorts after it.
    /// </summary>
    public override int CompareTo(StyleEvent obj) => obj is UpdatedStyleOptionEvent ? CompareTo(obj as UpdatedStyleOptionEvent) : (isnull(obj) ? 1 : Tag.CompareTo(obj.Tag));

    /// <summary>
    /// Lexicographic order by field. EventId is compared first, so the timestamp only decides when
    /// the first four fields are equal.
    /// </summary>
    public int CompareTo(UpdatedStyleOptionEvent other)
    {
      if (isnull(other)) return 1;
      int x = 0;
      x = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
      if (x != 0) return x;
      x = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
      if (x != 0) return x;
      x = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
      if (x != 0) return x;
      x = default(OrdDefault<StyleOption>).Compare(Option, other.Option);
      if (x != 0) return x;
      x = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
      if (x != 0) return x;
      return 0;
    }
    
    /// <summary>
    /// FNV-1a style mixing: start from the FNV offset basis, then for each field XOR in its hash
    /// and multiply by the FNV prime. The unchecked block lets the multiply wrap instead of
    /// throwing on overflow.
    /// </summary>
    public override int GetHashCode()
    {
      unchecked
      {
        int hash = (int)2166136261;
        hash = (default(HashableDefault<Guid>).GetHashCode(EventId) ^ hash) * 16777619;
        hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
        hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * 16777619;
        hash = (default(HashableDefault<StyleOption>).GetHashCode(Option) ^ hash) * 16777619;
        hash = (default(HashableDefault<DateTime>).GetHashCode(TimeStamp) ^ hash) * 16777619;
        return hash;
      }
    }

    /// <summary>
    /// Produces text such as "UpdatedStyleOptionEvent(id, style, check, option, time)", with "null"
    /// for any field that isnull reports as null.
    /// </summary>
    public override string ToString()
    {
      var sb = new System.Text.StringBuilder("UpdatedStyleOptionEvent(");
      sb.Append(isnull(EventId) ? "null" : $"{EventId}");
      sb.Append(", ");
      sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");
      sb.Append(", ");
      sb.Append(isnull(CheckId) ? "null" : $"{CheckId}");
      sb.Append(", ");
      sb.Append(isnull(Option) ? "null" : $"{Option}");
      sb.Append(", ");
      sb.Append(isnull(TimeStamp) ? "null" : $"{TimeStamp}");
      sb.Append(")");
      return sb.ToString();
    }
    
    /// <summary>
    /// An omitted or null argument keeps the current value, so With cannot set a reference field to
    /// null. The Guid and DateTime parameters are nullable so that "not given" can be told apart
    /// from a real value.
    /// </summary>
    public UpdatedStyleOptionEvent With(
      Guid? EventId = null, 
      StyleId StyleId = null, 
      CheckId CheckId = null, 
      StyleOption Option = null, 
      DateTime? TimeStamp = null) =>
      new UpdatedStyleOptionEvent(
        EventId.HasValue ? EventId.GetValueOrDefault() : this.EventId, 
        ReferenceEquals(StyleId, null) ? this.StyleId : StyleId, 
        ReferenceEquals(CheckId, null) ? this.CheckId : CheckId, 
        ReferenceEquals(Option, null) ? this.Option : Option, 
        TimeStamp.HasValue ? TimeStamp.GetValueOrDefault() : this.TimeStamp);

    /// <summary>
    /// Static lenses for composing reads and updates of single fields. Each set returns a new event
    /// and leaves the original unchanged.
    /// </summary>
    public static Lens<UpdatedStyleOptionEvent, System.Guid> eventId => Lenses.EventIdLens;

    public static Lens<UpdatedStyleOptionEvent, StyleId> styleId => Lenses.StyleIdLens;

    public static Lens<UpdatedStyleOptionEvent, CheckId> checkId => Lenses.CheckIdLens;

    public static Lens<UpdatedStyleOptionEvent, StyleOption> option => Lenses.OptionLens;

    public static Lens<UpdatedStyleOptionEvent, DateTime> timeStamp => Lenses.TimeStampLens;

    /// <summary>
    /// Holds each lens once. Each setter is curried, value then event, and goes through With, so
    /// setting StyleId, CheckId or Option to null through a lens keeps the old value.
    /// </summary>
    private static class Lenses
    {
      public static readonly Lens<UpdatedStyleOptionEvent, System.Guid> EventIdLens = Lens<UpdatedStyleOptionEvent, System.Guid>.New(
        e => e.EventId,
        value => e => e.With(EventId: value));

      public static readonly Lens<UpdatedStyleOptionEvent, StyleId> StyleIdLens = Lens<UpdatedStyleOptionEvent, StyleId>.New(
        e => e.StyleId,
        value => e => e.With(StyleId: value));

      public static readonly Lens<UpdatedStyleOptionEvent, CheckId> CheckIdLens = Lens<UpdatedStyleOptionEvent, CheckId>.New(
        e => e.CheckId,
        value => e => e.With(CheckId: value));

      public static readonly Lens<UpdatedStyleOptionEvent, StyleOption> OptionLens = Lens<UpdatedStyleOptionEvent, StyleOption>.New(
        e => e.Option,
        value => e => e.With(Option: value));

      public static readonly Lens<UpdatedStyleOptionEvent, DateTime> TimeStampLens = Lens<UpdatedStyleOptionEvent, DateTime>.New(
        e => e.TimeStamp,
        value => e => e.With(TimeStamp: value));
    }
  }
}
