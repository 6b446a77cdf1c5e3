/*
 * Records, as an immutable value, that a fine-tuning entry for one check was removed from a style.
 * It carries the event id, the style and check ids, the removed fine-tuning and a timestamp. It is
 * one of the style event cases that Match tells apart, and Tag orders it against the other cases.
 * Equality, ordering and hashing all walk the same five fields in declaration order, so they stay
 * consistent with one another. Serialization, With and the static lenses produce new instances
 * through the constructors and never change an existing one.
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
  /// Together with the SerializationInfo constructor and GetObjectData, this attribute lets the
  /// runtime store and restore all five fields by name.
  /// </summary>
  [Serializable]
  public sealed class DeletedStyleFineTuningEvent : _StyleEventBase,
    IEquatable<DeletedStyleFineTuningEvent>,
    IComparable<DeletedStyleFineTuningEvent>,
    IComparable
  {
    /// <summary>
    /// The fields are assigned only in the constructors. A changed event is obtained through With
    /// or a lens, which return a new instance.
    /// </summary>
    public readonly Guid EventId;
    public readonly StyleId StyleId;
    public readonly CheckId CheckId;
    public readonly StyleFineTuning FineTuning;
    public readonly DateTime TimeStamp;

    public DeletedStyleFineTuningEvent(Guid EventId, StyleId StyleId, CheckId CheckId, StyleFineTuning FineTuning, DateTime TimeStamp)
    {
      this.EventId = EventId;
      this.StyleId = StyleId;
      this.CheckId = CheckId;
      this.FineTuning = FineTuning;
      this.TimeStamp = TimeStamp;
    }

    /// <summary>
    /// The runtime calls this constructor during deserialization. It reads exactly the keys that
    /// GetObjectData writes, so renaming a field means changing both places.
    /// </summary>
    DeletedStyleFineTuningEvent(SerializationInfo info, StreamingContext context)
    {
      EventId = (Guid)info.GetValue(nameof(EventId), typeof(Guid));
      StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
      CheckId = (CheckId)info.GetValue(nameof(CheckId), typeof(CheckId));
      FineTuning = (StyleFineTuning)info.GetValue(nameof(FineTuning), typeof(StyleFineTuning));
      TimeStamp = (DateTime)info.GetValue(nameof(TimeStamp), typeof(DateTime));
    }

    public static DeletedStyleFineTuningEvent New(Guid EventId, StyleId StyleId, CheckId CheckId, StyleFineTuning FineTuning, DateTime TimeStamp)
    {
      return new DeletedStyleFineTuningEvent(EventId, StyleId, CheckId, FineTuning, TimeStamp);
    }

    /// <summary>
    /// The value is 16, which is this case's position among Match's handler parameters.
    /// CompareTo(StyleEvent) uses it to order this event against events of other kinds.
    /// </summary>
    public override int Tag
    {
      get
      {
        return 16;
      }
    }

    /// <summary>
    /// This case ignores every handler except the sixteenth and passes itself to that one. Callers
    /// must still supply all 22 handlers.
    /// </summary>
    public override RETURN Match<RETURN>(Func<CreatedStyleEvent, RETURN> CreatedStyleEvent, Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent, Func<DeletedStyleEvent, RETURN> DeletedStyleEvent, Func<PublishedStyleEvent, RETURN> PublishedStyleEvent, Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent, Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent, Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent, Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent, Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent, Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent, Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent, Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent, Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent, Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent, Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent, Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent, Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent, Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent, Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent, Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent, Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent, Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent)
    {
      return DeletedStyleFineTuningEvent(this);
    }

    /// <summary>
    /// The out parameters are in the same order as the constructor's, so `var (id, style, check,
    /// tuning, time) = ev;` mirrors `New(id, style, check, tuning, time)`.
    /// </summary>
    public void Deconstruct(out Guid EventId, out StyleId StyleId, out CheckId CheckId, out StyleFineTuning FineTuning, out DateTime TimeStamp)
    {
      EventId = this.EventId;
      StyleId = this.StyleId;
      CheckId = this.CheckId;
      FineTuning = this.FineTuning;
      TimeStamp = this.TimeStamp;
    }

    /// <summary>
    /// The keys come from nameof on each field and must match the reads in the serialization
    /// constructor.
    /// </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue(nameof(EventId), EventId);
      info.AddValue(nameof(StyleId), StyleId);
      info.AddValue(nameof(CheckId), CheckId);
      info.AddValue(nameof(FineTuning), FineTuning);
      info.AddValue(nameof(TimeStamp), TimeStamp);
    }

    /// <summary>
    /// Two nulls are equal through ReferenceEquals. A null x yields false through `?.` and `??
    /// false`, and a non-null x with a null y yields false because Equals rejects null.
    /// </summary>
    public static bool operator ==(DeletedStyleFineTuningEvent x, DeletedStyleFineTuningEvent y)
    {
      return ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
    }

    public static bool operator !=(DeletedStyleFineTuningEvent x, DeletedStyleFineTuningEvent y)
    {
      return !(x == y);
    }

    /// <summary>
    /// Null sorts below every instance: a null x is never greater, and a non-null x compared with a
    /// null y gives 1 from CompareTo.
    /// </summary>
    public static bool operator >(DeletedStyleFineTuningEvent x, DeletedStyleFineTuningEvent y)
    {
      return !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
    }

    /// <summary>
    /// The short-circuit keeps CompareTo from being called on a null x. If x is null and y is not,
    /// the result is true. If both are null, ReferenceEquals makes it false.
    /// </summary>
    public static bool operator <(DeletedStyleFineTuningEvent x, DeletedStyleFineTuningEvent y)
    {
      return !ReferenceEquals(x, y) && (((x is null) && !(y is null)) || x.CompareTo(y) < 0);
    }

    public static bool operator >=(DeletedStyleFineTuningEvent x, DeletedStyleFineTuningEvent y)
    {
      return ReferenceEquals(x, y) || (!(x is null) && !(x.CompareTo(y) < 0));
    }

    public static bool operator <=(DeletedStyleFineTuningEvent x, DeletedStyleFineTuningEvent y)
    {
      return ReferenceEquals(x, y) || (((x is null) && !(y is null)) || !(x.CompareTo(y) > 0));
    }

    /// <summary>
    /// Compares the fields in declaration order and stops at the first mismatch. A null other is
    /// never equal.
    /// </summary>
    public bool Equals(DeletedStyleFineTuningEvent other)
    {
      if (isnull(other)) return false;
      if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
      if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
      if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
      if (!default(EqDefault<StyleFineTuning>).Equals(FineTuning, other.FineTuning)) return false;
      if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
      return true;
    }

    public override bool Equals(object obj)
    {
      return obj is DeletedStyleFineTuningEvent x && Equals(x);
    }

    /// <summary>
    /// Any other style event kind, or null, fails the type pattern and is unequal.
    /// </summary>
    public override bool Equals(StyleEvent obj)
    {
      return obj is DeletedStyleFineTuningEvent x && Equals(x);
    }

    /// <summary>
    /// Null and objects of any other type all compare as 1, placing this instance after them.
    /// </summary>
    public override int CompareTo(object obj)
    {
      return !(obj is DeletedStyleFineTuningEvent x) ? 1 : CompareTo(x);
    }

    /// <summary>
    /// A different event kind is ordered by Tag alone. For example, against the case whose Tag is
    /// 14, the result is 16.CompareTo(14), which is positive. A null obj gives 1.
    /// </summary>
    public override int CompareTo(StyleEvent obj)
    {
      return !(obj is DeletedStyleFineTuningEvent x) ? obj is null ? 1 : Tag.CompareTo(obj.Tag) : CompareTo(x);
    }

    /// <summary>
    /// The ordering is lexicographic over the fields. Two events with different EventIds are
    /// ordered by EventId alone, and TimeStamp decides only when the first four fields are all
    /// equal.
    /// </summary>
    public int CompareTo(DeletedStyleFineTuningEvent other)
    {
      if (isnull(other)) return 1;
      int x = 0;
      x = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
      if (x != 0) return x;
      x = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
      if (x != 0) return x;
      x = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
      if (x != 0) return x;
      x = default(OrdDefault<StyleFineTuning>).Compare(FineTuning, other.FineTuning);
      if (x != 0) return x;
      x = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
      if (x != 0) return x;
      return 0;
    }

    /// <summary>
    /// This is FNV-1a style mixing: start from the offset basis, then for each field XOR in its
    /// hash and multiply by the prime. Unchecked lets the multiplication wrap instead of throwing.
    /// The field order matches Equals, so equal events hash the same.
    /// </summary>
    public override int GetHashCode()
    {
      unchecked
      {
        var hash = (int)2166136261;
        hash = (hash ^ default(HashableDefault<Guid>).GetHashCode(EventId)) * 16777619;
        hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
        hash = (hash ^ default(HashableDefault<CheckId>).GetHashCode(CheckId)) * 16777619;
        hash = (hash ^ default(HashableDefault<StyleFineTuning>).GetHashCode(FineTuning)) * 16777619;
        hash = (hash ^ default(HashableDefault<DateTime>).GetHashCode(TimeStamp)) * 16777619;
        return hash;
      }
    }

    /// <summary>
    /// Starts from the class name and appends each field as "name = value", or "name = null" when
    /// isnull holds, with ", " between fields.
    /// </summary>
    public override string ToString()
    {
      var sb = new System.Text.StringBuilder(nameof(DeletedStyleFineTuningEvent));
      sb.Append(isnull(EventId) ? $"{nameof(EventId)} = null" : $"{nameof(EventId)} = {EventId}");
      sb.Append(", ");
      sb.Append(isnull(StyleId) ? $"{nameof(StyleId)} = null" : $"{nameof(StyleId)} = {StyleId}");
      sb.Append(", ");
      sb.Append(isnull(CheckId) ? $"{nameof(CheckId)} = null" : $"{nameof(CheckId)} = {CheckId}");
      sb.Append(", ");
      sb.Append(isnull(FineTuning) ? $"{nameof(FineTuning)} = null" : $"{nameof(FineTuning)} = {FineTuning}");
      sb.Append(", ");
      sb.Append(isnull(TimeStamp) ? $"{nameof(TimeStamp)} = null" : $"{nameof(TimeStamp)} = {TimeStamp}");
      sb.Append(')');
      return sb.ToString();
    }

    /// <summary>
    /// A null argument keeps the current value, so With cannot set a field to null. For example,
    /// ev.With(TimeStamp: t) copies every field except TimeStamp into a new event.
    /// </summary>
    public DeletedStyleFineTuningEvent With(Guid? EventId = null, StyleId StyleId = null, CheckId CheckId = null, StyleFineTuning FineTuning = null, DateTime? TimeStamp = null)
    {
      return new DeletedStyleFineTuningEvent(EventId ?? this.EventId, StyleId ?? this.StyleId, CheckId ?? this.CheckId, FineTuning ?? this.FineTuning, TimeStamp ?? this.TimeStamp);
    }

    /// <summary>
    /// Each lens reads its field directly and writes through With, so setting a value returns a new
    /// event and leaves the source unchanged.
    /// </summary>
    public static Lens<DeletedStyleFineTuningEvent, Guid> eventId
    {
      get
      {
        return Lens<DeletedStyleFineTuningEvent, Guid>.New(a => a.EventId, EventId => a => a.With(EventId: EventId));
      }
    }

    public static Lens<DeletedStyleFineTuningEvent, StyleId> styleId
    {
      get
      {
        return Lens<DeletedStyleFineTuningEvent, StyleId>.New(a => a.StyleId, StyleId => a => a.With(StyleId: StyleId));
      }
    }

    public static Lens<DeletedStyleFineTuningEvent, CheckId> checkId
    {
      get
      {
        return Lens<DeletedStyleFineTuningEvent, CheckId>.New(a => a.CheckId, CheckId => a => a.With(CheckId: CheckId));
      }
    }

    public static Lens<DeletedStyleFineTuningEvent, StyleFineTuning> fineTuning
    {
      get
      {
        return Lens<DeletedStyleFineTuningEvent, StyleFineTuning>.New(a => a.FineTuning, FineTuning => a => a.With(FineTuning: FineTuning));
      }
    }

    public static Lens<DeletedStyleFineTuningEvent, DateTime> timeStamp
    {
      get
      {
        return Lens<DeletedStyleFineTuningEvent, DateTime>.New(a => a.TimeStamp, TimeStamp => a => a.With(TimeStamp: TimeStamp));
      }
    }
  }
}
