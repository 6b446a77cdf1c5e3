/*
 * A field-less case of a union of presentation view types: it has no data, so any two non-null
 * instances are equal and interchangeable. Match picks this case's handler, and the ordering first
 * compares Tag across cases. Within this case, only null changes a comparison result.
 */
using System;
using System.Runtime.Serialization;
using LanguageExt;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.DataTypes
{
    [Serializable]
    public sealed class ViewMasterThumbnails : _PresentationViewTypeBase, IEquatable<ViewMasterThumbnails>, IComparable<ViewMasterThumbnails>, IComparable
    {
        /// <summary>
        /// Cross-case ordering uses this value: against a case with a smaller Tag, this case
        /// compares as greater.
        /// </summary>
        public override int Tag => 12;
        /// <summary>
        /// Only the last handler is called, with this instance; the other handlers are ignored.
        /// </summary>
        public override RETURN Match<RETURN>(
                Func<ViewSlide, RETURN> ViewSlide,
                Func<ViewSlideMaster, RETURN> ViewSlideMaster,
                Func<ViewNotesPage, RETURN> ViewNotesPage,
                Func<ViewHandoutMaster, RETURN> ViewHandoutMaster,
                Func<ViewNotesMaster, RETURN> ViewNotesMaster,
                Func<ViewOutline, RETURN> ViewOutline,
                Func<ViewSlideSorter, RETURN> ViewSlideSorter,
                Func<ViewTitleMaster, RETURN> ViewTitleMaster,
                Func<ViewNormal, RETURN> ViewNormal,
                Func<ViewPrintPreview, RETURN> ViewPrintPreview,
                Func<ViewThumbnails, RETURN> ViewThumbnails,
                Func<ViewMasterThumbnails, RETURN> ViewMasterThumbnails) => 
            ViewMasterThumbnails(this);
        public ViewMasterThumbnails() : base() { }
        public static ViewMasterThumbnails New() => new ViewMasterThumbnails();
        public void Deconstruct() { }
        /// <summary>
        /// No state exists, so deserialization and GetObjectData read and write nothing.
        /// </summary>
        private ViewMasterThumbnails(SerializationInfo info, StreamingContext context) : base() { }
        public void GetObjectData(SerializationInfo info, StreamingContext context) { }
        public static bool operator ==(ViewMasterThumbnails x, ViewMasterThumbnails y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
        public static bool operator !=(ViewMasterThumbnails x, ViewMasterThumbnails y) => !(x == y);
        public static bool operator >(ViewMasterThumbnails x, ViewMasterThumbnails y) => !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
        /// <summary>
        /// Null sorts below any instance: a null x with a non-null y gives true here, and the &gt;
        /// operator gives false for the same pair.
        /// </summary>
        public static bool operator <(ViewMasterThumbnails x, ViewMasterThumbnails y) => !ReferenceEquals(x, y) && (ReferenceEquals(x, null) || x.CompareTo(y) < 0);
        public static bool operator >=(ViewMasterThumbnails x, ViewMasterThumbnails y) => ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);
        public static bool operator <=(ViewMasterThumbnails x, ViewMasterThumbnails y) => ReferenceEquals(x, y) || (ReferenceEquals(x, null) || x.CompareTo(y) <= 0);
        /// <summary>
        /// With no fields, equality only depends on other being non-null.
        /// </summary>
        public bool Equals(ViewMasterThumbnails other) => !isnull(other);
        public override bool Equals(object obj) => obj is ViewMasterThumbnails other && Equals(other);
        public override bool Equals(PresentationViewType obj) => obj is ViewMasterThumbnails other && Equals(other);
        public override int CompareTo(object obj) => obj is ViewMasterThumbnails other ? CompareTo(other) : 1;
        /// <summary>
        /// Example: a case with Tag 3 gives 12.CompareTo(3) = 1, and null also gives 1.
        /// </summary>
        public override int CompareTo(PresentationViewType obj) => obj is ViewMasterThumbnails other ? CompareTo(other) : obj is null ? 1 : Tag.CompareTo(obj.Tag);
        public int CompareTo(ViewMasterThumbnails other) => isnull(other) ? 1 : 0;

        /// <summary>
        /// A constant hash fits the rule that all non-null instances are equal.
        /// </summary>
        public override int GetHashCode() => 0;
        public override string ToString() => nameof(ViewMasterThumbnails);
        public ViewMasterThumbnails With() => new ViewMasterThumbnails();
    }
}
