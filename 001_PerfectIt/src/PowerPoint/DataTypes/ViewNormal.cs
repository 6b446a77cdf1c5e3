/*
 * Represents the normal-view case of a closed set of presentation view types that carries no data,
 * so any two non-null instances are equal, hash alike and compare as 0. Match picks the ViewNormal
 * handler from the twelve case handlers, and ordering against other cases falls back to comparing
 * Tag values. Null ranks below an instance.
 */
using System;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.DataTypes
{
    [Serializable]
    public sealed class ViewNormal : _PresentationViewTypeBase,
        IEquatable<ViewNormal>, IComparable<ViewNormal>, IComparable
    {
        /// <summary>
        /// Distinguishes this case from the other view cases, and CompareTo(PresentationViewType)
        /// uses it to order mixed cases.
        /// </summary>
        public override int Tag => 9;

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
            ViewNormal(this);

        public ViewNormal(){}

        public static ViewNormal New()=> new ViewNormal();

        public void Deconstruct()
        {
        }

        /// <summary>
        /// There is nothing to read because the type has no state, and GetObjectData likewise
        /// writes nothing.
        /// </summary>
        ViewNormal( SerializationInfo info, StreamingContext context)
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Null equals only null, because x?.Equals yields null for a null x and the ?? turns that
        /// into false.
        /// </summary>
        public static bool operator ==
            (ViewNormal x, ViewNormal y) => (object)x == y || (x?.Equals(y) ?? false);

        public static bool operator !=
            (ViewNormal x, ViewNormal y) => !(x == y);

        public static bool operator >(ViewNormal x, ViewNormal y) =>
            (object)x != y && (object)x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// A null x is less than a non-null y. For a non-null x, CompareTo gives 0 against another
        /// instance, so two instances are never less than each other.
        /// </summary>
        public static bool operator <(ViewNormal x, ViewNormal y) =>
            (object)x != y && (((object)x == null && (object)y != null) || x.CompareTo(y) < 0);

        public static bool operator >=(ViewNormal x, ViewNormal y) =>
            (object)x == y || ((object)x != null && x.CompareTo(y) >= 0);

        public static bool operator <=(ViewNormal x, ViewNormal y) =>
            (object)x == y || ((object)x == null && (object)y != null) || (x.CompareTo(y) <= 0);

        /// <summary>
        /// With no fields to compare, only a null argument makes this false.
        /// </summary>
        public bool Equals(ViewNormal other) =>
                !isnull(other) &&
                true;

        public override bool Equals(object obj)
        {
            if (obj is ViewNormal t)
                return Equals(t);
            return false;
        }

        public override bool Equals(PresentationViewType obj)
        {
            if (obj is ViewNormal t)
                return Equals(t);
            return false;
        }
            
        public override int CompareTo(object obj)
        {
            if (obj is ViewNormal t)
                return CompareTo(t);
            // Unlike the PresentationViewType overload, any object that is not a ViewNormal, other
            // view cases included, ranks below this instance.
            return 1;
        }

        public override int CompareTo(PresentationViewType obj)
        {
            if (obj is ViewNormal t)
                return CompareTo(t);
            // For example, against a case whose Tag is 3 this returns 9.CompareTo(3), which is 1.
            return obj is null ? 1 : Tag.CompareTo(obj.Tag);
        }

        public int CompareTo(ViewNormal other) =>
            isnull(other)
                ? 1
                :
                0;

        /// <summary>
        /// A constant hash agrees with Equals, which treats all instances as equal.
        /// </summary>
        public override int GetHashCode() =>
                0;

        public override string ToString() =>
            "ViewNormal";

        public ViewNormal With() => new ViewNormal();
    }
}
