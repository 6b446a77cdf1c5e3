/*
 * Represents one data-free case among twelve presentation view kinds, so any two instances stand
 * for the same value. Callers branch on the case through Match, which here always invokes the
 * ViewSlide handler. Equality, hashing and ordering treat all ViewSlide instances as equal, while
 * ordering against other cases compares their Tag numbers.
 */
using System;
using LanguageExt;
using static LanguageExt.Prelude;

using System.Runtime.Serialization;

namespace PerfectIt.PowerPoint.DataTypes
{
    [Serializable]
    public sealed class ViewSlide : _PresentationViewTypeBase,
                        IEquatable<ViewSlide>, IComparable<ViewSlide>, IComparable
    {
        /// <summary>
        /// Used by CompareTo(PresentationViewType) to order this case against the others; e.g.
        /// against a case with Tag 3, 1.CompareTo(3) is negative, so ViewSlide sorts first.
        /// </summary>
        public override int Tag => 1;
        public override RETURN Match<RETURN>(Func<ViewSlide, RETURN> ViewSlide,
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
            Func<ViewMasterThumbnails, RETURN> ViewMasterThumbnails) => ViewSlide(this);
        public ViewSlide() : base()
        {
        }

        public static ViewSlide New() => new ViewSlide();

        public void Deconstruct()
        {
        }

        /// <summary>
        /// With no state, serialization stores nothing and a deserialized instance equals any other
        /// ViewSlide.
        /// </summary>
        ViewSlide(SerializationInfo info, StreamingContext context) { }

        public void GetObjectData(SerializationInfo info, StreamingContext context) { }


        public static bool operator ==(ViewSlide x, ViewSlide y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
        public static bool operator !=(ViewSlide x, ViewSlide y) => !(x == y);
        /// <summary>
        /// A null left side is never greater, and two nulls match by reference, so both &gt; and
        /// &lt; return false for them.
        /// </summary>
        public static bool operator >(ViewSlide x, ViewSlide y) => !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
        /// <summary>
        /// Null sorts below any non-null instance, consistent with CompareTo returning 1 for a null
        /// argument.
        /// </summary>
        public static bool operator <(ViewSlide x, ViewSlide y) => !ReferenceEquals(x, y) && ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0);
        public static bool operator >=(ViewSlide x, ViewSlide y) => ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);
        public static bool operator <=(ViewSlide x, ViewSlide y) => ReferenceEquals(x, y) || ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0);

        /// <summary>
        /// Having no fields, any non-null ViewSlide is equal, so only null is rejected.
        /// </summary>
        public bool Equals(ViewSlide other)
        {
            if (isnull(other)) return false;

            return true;
        }

        public override bool Equals(Object obj) => obj is ViewSlide x && Equals(x);

        public override bool Equals(PresentationViewType obj) => obj is ViewSlide x && Equals(x);

        /// <summary>
        /// Any non-ViewSlide object, null included, ranks below this instance.
        /// </summary>
        public override int CompareTo(Object obj) => obj is ViewSlide x ? CompareTo(x) : 1;

        public override int CompareTo(PresentationViewType obj)
        {
            return obj is ViewSlide x ? CompareTo(x) :
                   obj != null ? Tag.CompareTo(obj.Tag) : 1;
        }

        public int CompareTo(ViewSlide other)
        {
            if (isnull(other)) return 1;

            return 0;
        }

        /// <summary>
        /// A constant hash keeps agreement with Equals, which treats every instance as equal.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;

            return hash;
        }

        public override string ToString()
        {
            var str = $"ViewSlide";

            return str;
        }

        public ViewSlide With() => new ViewSlide();
    }
}
