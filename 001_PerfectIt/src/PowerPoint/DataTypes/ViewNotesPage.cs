/*
 * Represents the notes-page case of a closed set of presentation view types, identified by Tag 3,
 * whose Match call picks the ViewNotesPage handler from the twelve passed in and ignores the rest.
 * The class has no fields, so every instance is interchangeable: Equals returns true for any
 * non-null ViewNotesPage, GetHashCode is always 0, and With, New and Deconstruct carry no data.
 * Ordering treats all instances as equal and puts null below them. Against another view case,
 * ordering falls back to comparing Tags, so this case sorts after one whose Tag is 2 and before
 * one whose Tag is 4. CompareTo(object) returns 1 for any value that is not a ViewNotesPage,
 * including null, and the operators test reference equality first, so two nulls count as equal and
 * satisfy both >= and <=.
 */
namespace PerfectIt.PowerPoint.DataTypes
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using static LanguageExt.Prelude;

    /// <summary>
    /// Notes page view.
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Maintainability", "CA1501: AvoidExcessiveInheritance")]
    public sealed class ViewNotesPage : _PresentationViewTypeBase, IEquatable<ViewNotesPage>, IComparable<ViewNotesPage>, IComparable
    {
        /// <inheritdoc />
        public override int Tag => 3;

        /// <inheritdoc />
        public override RETURN Match<RETURN>(Func<ViewSlide, RETURN> ViewSlide, Func<ViewSlideMaster, RETURN> ViewSlideMaster, Func<ViewNotesPage, RETURN> ViewNotesPage, Func<ViewHandoutMaster, RETURN> ViewHandoutMaster, Func<ViewNotesMaster, RETURN> ViewNotesMaster, Func<ViewOutline, RETURN> ViewOutline, Func<ViewSlideSorter, RETURN> ViewSlideSorter, Func<ViewTitleMaster, RETURN> ViewTitleMaster, Func<ViewNormal, RETURN> ViewNormal, Func<ViewPrintPreview, RETURN> ViewPrintPreview, Func<ViewThumbnails, RETURN> ViewThumbnails, Func<ViewMasterThumbnails, RETURN> ViewMasterThumbnails)
            => ViewNotesPage(this);

        /// <summary>
        /// Construct a new instance of <see cref="ViewNotesPage"/>.
        /// </summary>
        public ViewNotesPage()
        { }

        /// <summary>
        /// Construct a new instance of <see cref="ViewNotesPage"/>.
        /// </summary>
        /// <returns>New instance of <see cref="ViewNotesPage"/>.</returns>
        public static ViewNotesPage New() => new ViewNotesPage();

        /// <summary>
        /// Create a tuple form of a PresentationViewType.
        /// </summary>
        public void Deconstruct()
        { }

        /// <summary>
        /// Follows the serialization constructor signature but reads nothing from info, because the
        /// type holds no state to restore. GetObjectData likewise writes nothing, so any instance
        /// rebuilt this way equals every other ViewNotesPage under Equals and compares as 0 with
        /// CompareTo.
        /// </summary>
        private ViewNotesPage(SerializationInfo info, StreamingContext context)
        { }

        /// <inheritdoc />
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        { }

        /// <inheritdoc />
        public static bool operator ==(ViewNotesPage x, ViewNotesPage y)
            => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        /// <inheritdoc />
        public static bool operator !=(ViewNotesPage x, ViewNotesPage y)
            => !(x == y);

        /// <inheritdoc />
        public static bool operator >(ViewNotesPage x, ViewNotesPage y)
            => !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

        /// <inheritdoc />
        public static bool operator <(ViewNotesPage x, ViewNotesPage y)
            => !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

        /// <inheritdoc />
        public static bool operator >=(ViewNotesPage x, ViewNotesPage y)
            => ReferenceEquals(x, y) || (x != null && !(x.CompareTo(y) < 0));

        /// <inheritdoc />
        public static bool operator <=(ViewNotesPage x, ViewNotesPage y)
            => ReferenceEquals(x, y) || ((x is null && !(y is null)) || !(x.CompareTo(y) > 0));

        /// <inheritdoc />
        public bool Equals(ViewNotesPage other)
            => !isnull(other);

        /// <inheritdoc />
        public override bool Equals(object obj) => obj is ViewNotesPage pvt && Equals(pvt);

        /// <inheritdoc />
        public override bool Equals(PresentationViewType obj) => obj is ViewNotesPage pvt && Equals(pvt);

        /// <inheritdoc />
        public override int CompareTo(object obj) => obj is ViewNotesPage pvt ? CompareTo(pvt) : 1;

        /// <inheritdoc />
        public override int CompareTo(PresentationViewType obj) =>
            obj is ViewNotesPage pvt ? CompareTo(pvt) : Tag.CompareTo(obj?.Tag);

        /// <inheritdoc />
        public int CompareTo(ViewNotesPage other)
            => isnull(other) ? 1 : 0;

        /// <inheritdoc />
        public override int GetHashCode() => 0;

        /// <inheritdoc />
        public override string ToString() => nameof(ViewNotesPage);

        /// <summary>
        /// Rewrap the backing object and selectively overwrite deconstructed properties.
        /// </summary>
        public ViewNotesPage With() => new ViewNotesPage();
    }
}
