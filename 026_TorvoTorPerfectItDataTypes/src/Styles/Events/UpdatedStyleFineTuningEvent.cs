/*
 * Holds one immutable, serializable style event that carries an event id, style id, check id,
 * fine-tuning value and timestamp. It takes part in the StyleEvent family through Tag 15 and the
 * Match dispatch. Equality, ordering and hashing each walk the five fields in the same order,
 * using LanguageExt's default Eq, Ord and Hashable instances, so two events are equal exactly when
 * every field is. Changes go through With or the static lenses, which build a new instance and
 * leave the original untouched.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    [Serializable]
    public sealed class UpdatedStyleFineTuningEvent : _StyleEventBase,
System.IEquatable<UpdatedStyleFineTuningEvent>,
System.IComparable<UpdatedStyleFineTuningEvent>,
System.IComparable
    {
/// <summary>
/// These fields are readonly and are assigned only by the two constructors, so an instance never
/// changes after it is built.
/// </summary>
public readonly Guid EventId;
public readonly StyleId StyleId;
public readonly CheckId CheckId;
public readonly StyleFineTuning FineTuning;
public readonly DateTime TimeStamp;

public UpdatedStyleFineTuningEvent(
    Guid EventId,
    StyleId StyleId,
    CheckId CheckId,
    StyleFineTuning FineTuning,
    DateTime TimeStamp 
)
{
        this.EventId = EventId;
        this.StyleId = StyleId;
        this.CheckId = CheckId;
        this.FineTuning = FineTuning;
        this.TimeStamp = TimeStamp;
}

/// <summary>
/// Serialization constructor that reads each field back under the key GetObjectData writes, which
/// is the field's nameof name, so renaming a field changes its key and breaks reading of previously
/// stored data.
/// </summary>
private UpdatedStyleFineTuningEvent(SerializationInfo info, StreamingContext context)
{
        EventId = (Guid)info.GetValue("EventId", typeof(Guid));
        StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
        CheckId = (CheckId)info.GetValue("CheckId", typeof(CheckId));
        FineTuning = (StyleFineTuning)info.GetValue("FineTuning", typeof(StyleFineTuning));
        TimeStamp = (DateTime)info.GetValue("TimeStamp", typeof(DateTime));
}

/// <summary>
/// CompareTo(StyleEvent) uses this value to order this event against other event kinds, so changing
/// it moves this kind relative to the others in any sort.
/// </summary>
public override int Tag => 15;

/// <summary>
/// Ignores every handler except the one for its own kind and passes that handler this instance.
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
    UpdatedStyleFineTuningEvent(this);

/// <summary>
/// Factory with the same parameters as the constructor, useful where a method group or function
/// value is needed.
/// </summary>
public static UpdatedStyleFineTuningEvent New(
    Guid EventId,
    StyleId StyleId,
    CheckId CheckId,
    StyleFineTuning FineTuning,
    DateTime TimeStamp
) =>
    new UpdatedStyleFineTuningEvent(EventId, StyleId, CheckId, FineTuning, TimeStamp);

/// <summary>
/// Outputs come in constructor order, so `var (id, style, check, tuning, time) = ev;` unpacks an
/// event positionally.
/// </summary>
public void Deconstruct(
    out Guid EventId,
    out StyleId StyleId,
    out CheckId CheckId,
    out StyleFineTuning FineTuning,
    out DateTime TimeStamp
)
{
    EventId = this.EventId;
    StyleId = this.StyleId;
    CheckId = this.CheckId;
    FineTuning = this.FineTuning;
    TimeStamp = this.TimeStamp;
}

/// <summary>
/// Writes each field under its nameof name, and these are exactly the keys the private constructor
/// reads back.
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
/// Two nulls are equal through ReferenceEquals; if only x is null, `x?.Equals` yields null and `??
/// false` makes the result false.
/// </summary>
public static bool operator ==(UpdatedStyleFineTuningEvent x, UpdatedStyleFineTuningEvent y) =>
    ReferenceEquals(x, y) || (x?.Equals(y) ??false);

public static bool operator !=(UpdatedStyleFineTuningEvent x, UpdatedStyleFineTuningEvent y) =>
    !(x == y);

/// <summary>
/// A null x is never greater. A non-null x against a null y is greater, because CompareTo returns 1
/// for null.
/// </summary>
public static bool operator >(UpdatedStyleFineTuningEvent x, UpdatedStyleFineTuningEvent y) =>
    !ReferenceEquals(x, y) && ! (x is null) && x.CompareTo(y) > 0;

/// <summary>
/// A null x is less than any non-null y, and that branch short-circuits before CompareTo would be
/// called on null.
/// </summary>
public static bool operator <(UpdatedStyleFineTuningEvent x, UpdatedStyleFineTuningEvent y) =>
    !ReferenceEquals(x, y) && (((x is null) && ! (y is null)) || x.CompareTo(y) < 0);

/// <summary>
/// A null x is &gt;= only another null, through ReferenceEquals.
/// </summary>
public static bool operator >=(UpdatedStyleFineTuningEvent x, UpdatedStyleFineTuningEvent y) =>
    ReferenceEquals(x, y) || ((! (x is null)) && x.CompareTo(y) >= 0);

/// <summary>
/// A null x is &lt;= anything, and non-null x falls through to CompareTo.
/// </summary>
public static bool operator <=(UpdatedStyleFineTuningEvent x, UpdatedStyleFineTuningEvent y) =>
    ReferenceEquals(x, y) || (((x is null) && ! (y is null)) || x.CompareTo(y) <= 0);

/// <summary>
/// Fields are compared in declaration order and the first mismatch returns false. A null argument
/// is never equal.
/// </summary>
public bool Equals(UpdatedStyleFineTuningEvent other)
{
        if (isnull(other)) return false;
        if (!(default(EqDefault<Guid>).Equals(EventId, other.EventId))) return false;
        if (!(default(EqDefault<StyleId>).Equals(StyleId, other.StyleId))) return false;
        if (!(default(EqDefault<CheckId>).Equals(CheckId, other.CheckId))) return false;
        if (!(default(EqDefault<StyleFineTuning>).Equals(FineTuning, other.FineTuning))) return false;
        if (!(default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp))) return false;
        return true;
    }

public override bool Equals(object obj) =>
    obj is UpdatedStyleFineTuningEvent item 
    && Equals(item);

public override bool Equals(StyleEvent obj) =>
    obj is UpdatedStyleFineTuningEvent item 
    && Equals(item);

/// <summary>
/// Any object that is not this type, null included, gets 1, so this instance sorts after it.
/// </summary>
public override int CompareTo(object obj) => 
    obj is UpdatedStyleFineTuningEvent item 
    ? CompareTo(item) 
    : 1;

/// <summary>
/// Same-kind events compare field by field, while other kinds compare by Tag. For example, against
/// a hypothetical kind with Tag 20, 15.CompareTo(20) is negative, so this event sorts first. Null
/// gives 1.
/// </summary>
public override int CompareTo(StyleEvent obj) => 
    obj is UpdatedStyleFineTuningEvent item 
    ? CompareTo(item) 
    : !(obj is null) 
    ? Tag.CompareTo(obj.Tag)
    : 1;

/// <summary>
/// Lexicographic over the fields: EventId decides first, so two events with different ids order by
/// Guid whatever their timestamps are, and TimeStamp only breaks ties when the other four fields
/// are equal.
/// </summary>
public int CompareTo(UpdatedStyleFineTuningEvent other)
{
        if (isnull(other)) return 1;
        var cmp = 0;
        cmp = default(OrdDefault<Guid>).Compare(EventId, other.EventId); if (cmp != 0) return cmp;
        cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId); if (cmp != 0) return cmp;
        cmp = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId); if (cmp != 0) return cmp;
        cmp = default(OrdDefault<StyleFineTuning>).Compare(FineTuning, other.FineTuning); if (cmp != 0) return cmp;
        cmp = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp); if (cmp != 0) return cmp;
        return 0;
    }

public override int GetHashCode()
{
    // unchecked lets the int cast of 2166136261 and each multiplication wrap around instead of
    // throwing on overflow.
    unchecked
    {
        // FNV-1a style mixing, with offset basis 2166136261 and prime 16777619. Each field hash is
        // XORed into the running value, which is then multiplied. Fields go in the same order
        // Equals uses, so equal events produce equal hashes.
        var hash = (int)2166136261;
        hash = (default(HashableDefault<Guid>).GetHashCode(EventId) ^ hash) * 16777619;
        hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
        hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * 16777619;
        hash = (default(HashableDefault<StyleFineTuning>).GetHashCode(FineTuning) ^ hash) * 16777619;
        hash = (default(HashableDefault<DateTime>).GetHashCode(TimeStamp) ^ hash) * 16777619;
        return hash;
    }
}

public override string ToString()
{
    // Produces "(a, b, c, d, e)" in field order. Any field that isnull reports as null is written
    // as empty text between the commas.
    var builder = new StringBuilder("(");
    builder.Append(isnull(EventId) ? "" : $"{EventId}");
    builder.Append(", ");
    builder.Append(isnull(StyleId) ? "" : $"{StyleId}");
    builder.Append(", ");
    builder.Append(isnull(CheckId) ? "" : $"{CheckId}");
    builder.Append(", ");
    builder.Append(isnull(FineTuning) ? "" : $"{FineTuning}");
    builder.Append(", ");
    builder.Append(isnull(TimeStamp) ? "" : $"{TimeStamp}");
    builder.Append(')');
    return builder.ToString();
}

/// <summary>
/// An omitted or null argument keeps the current value, so With can replace fields but cannot set a
/// reference field to null.
/// </summary>
public UpdatedStyleFineTuningEvent With(
    Guid? EventId = null,
    StyleId StyleId = null,
    CheckId CheckId = null,
    StyleFineTuning FineTuning = null,
    DateTime? TimeStamp = null
) =>
    new UpdatedStyleFineTuningEvent(
            EventId ?? this.EventId,
            StyleId ?? this.StyleId,
            CheckId ?? this.CheckId,
            FineTuning ?? this.FineTuning,
            TimeStamp ?? this.TimeStamp
        );

/// <summary>
/// Each lens reads one field and sets it by calling With on a copy. Because With treats null as
/// "keep", setting a null value through a reference-typed lens leaves that field unchanged.
/// </summary>
public static Lens<UpdatedStyleFineTuningEvent, Guid> eventId { get; } =
    Lens<UpdatedStyleFineTuningEvent, Guid>.New(a => a.EventId, a => b => b.With(EventId: a));

public static Lens<UpdatedStyleFineTuningEvent, StyleId> styleId { get; } =
    Lens<UpdatedStyleFineTuningEvent, StyleId>.New(a => a.StyleId, a => b => b.With(StyleId: a));

public static Lens<UpdatedStyleFineTuningEvent, CheckId> checkId { get; } =
    Lens<UpdatedStyleFineTuningEvent, CheckId>.New(a => a.CheckId, a => b => b.With(CheckId: a));

public static Lens<UpdatedStyleFineTuningEvent, StyleFineTuning> fineTuning { get; } =
    Lens<UpdatedStyleFineTuningEvent, StyleFineTuning>.New(a => a.FineTuning, a => b => b.With(FineTuning: a));

public static Lens<UpdatedStyleFineTuningEvent, DateTime> timeStamp { get; } =
    Lens<UpdatedStyleFineTuningEvent, DateTime>.New(a => a.TimeStamp, a => b => b.With(TimeStamp: a));
    }
}
