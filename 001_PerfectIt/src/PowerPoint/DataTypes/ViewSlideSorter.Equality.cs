/*
 * Makes every ViewSlideSorter interchangeable, because the type holds no data. Any two non-null
 * instances are equal, compare as 0 and hash alike, and null sorts below any instance. Against
 * other view types, ordering falls back to comparing Tag values. The operators settle reference
 * and null cases first, then call Equals or CompareTo.
 */
using System;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.DataTypes;

public sealed partial class ViewSlideSorter
{
    public bool Equals(ViewSlideSorter other) =>
        !isnull(other);

    public override bool Equals(object obj) =>
        obj is ViewSlideSorter x && Equals(x);

    public override bool Equals(PresentationViewType obj) =>
        obj is ViewSlideSorter x && Equals(x);

    public override int CompareTo(object obj) =>
        obj is ViewSlideSorter x ? CompareTo(x) : 1;

    /// <summary>
    /// Cases of other types are ordered by Tag. For example, against a case whose Tag is 9, this
    /// gives 7.CompareTo(9), which is below zero, so the slide sorter sorts first.
    /// </summary>
    public override int CompareTo(PresentationViewType obj) =>
        obj is ViewSlideSorter x ? CompareTo(x) : obj is null ? 1 : Tag.CompareTo(obj.Tag);

    public int CompareTo(ViewSlideSorter other) =>
        isnull(other) ? 1 : 0;

    /// <summary>
    /// A constant hash keeps to the rule that all instances are equal.
    /// </summary>
    public override int GetHashCode() =>
        0;

    public override string ToString() =>
        nameof(ViewSlideSorter);

    public ViewSlideSorter With() =>
        New();

    public void Deconstruct()
    {
    }

    /// <summary>
    /// Nothing is read back, as there is no state to restore.
    /// </summary>
    ViewSlideSorter(SerializationInfo info, StreamingContext context)
    {
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
    }

    public static bool operator ==(ViewSlideSorter x, ViewSlideSorter y) =>
        ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

    public static bool operator !=(ViewSlideSorter x, ViewSlideSorter y) =>
        !(x == y);

    public static bool operator >(ViewSlideSorter x, ViewSlideSorter y) =>
        !ReferenceEquals(x, y) && x is { } && x.CompareTo(y) > 0;

    public static bool operator <(ViewSlideSorter x, ViewSlideSorter y) =>
        !ReferenceEquals(x, y) && ((x is null && y is { }) || x.CompareTo(y) < 0);

    public static bool operator >=(ViewSlideSorter x, ViewSlideSorter y) =>
        ReferenceEquals(x, y) || (x is { } && x.CompareTo(y) >= 0);

    public static bool operator <=(ViewSlideSorter x, ViewSlideSorter y) =>
        ReferenceEquals(x, y) || ((x is null && y is { }) || x.CompareTo(y) <= 0);
}
