/*
 * ViewHandoutMaster is a case of PresentationViewType with no fields, so any two non-null
 * instances are equal, hash to 0 and compare as 0. Match selects the handler for this case, and
 * ordering against other cases falls back to comparing Tag values. Serialization reads and writes
 * nothing because there is no state.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using LanguageExt;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.DataTypes
{
    [Serializable()]
    public sealed class ViewHandoutMaster : _PresentationViewTypeBase, IEquatable<ViewHandoutMaster>, IComparable<ViewHandoutMaster>, IComparable
    {
        /// <summary>
        /// Tag 4 decides where this case sorts among other PresentationViewType cases in
        /// CompareTo(PresentationViewType).
        /// </summary>
        public override Int32 Tag => 4;

        /// <summary>
        /// Only the ViewHandoutMaster handler is invoked, receiving this; every other handler is
        /// ignored.
        /// </summary>
        public override RETURN Match<RETURN>(Func<ViewSlide, RETURN> ViewSlide, Func<ViewSlideMaster, RETURN> ViewSlideMaster, Func<ViewNotesPage, RETURN> ViewNotesPage, Func<ViewHandoutMaster, RETURN> ViewHandoutMaster, Func<ViewNotesMaster, RETURN> ViewNotesMaster, Func<ViewOutline, RETURN> ViewOutline, Func<ViewSlideSorter, RETURN> ViewSlideSorter, Func<ViewTitleMaster, RETURN> ViewTitleMaster, Func<ViewNormal, RETURN> ViewNormal, Func<ViewPrintPreview, RETURN> ViewPrintPreview, Func<ViewThumbnails, RETURN> ViewThumbnails, Func<ViewMasterThumbnails, RETURN> ViewMasterThumbnails) => ViewHandoutMaster(this);

        public ViewHandoutMaster()
        {
        }

        public static ViewHandoutMaster New() => new ViewHandoutMaster();

        public void Deconstruct()
        {
        }

        private ViewHandoutMaster(SerializationInfo info, StreamingContext context)
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// The reference check covers both operands being null; when only y is null, Equals returns
        /// false through isnull.
        /// </summary>
        public static bool operator ==(ViewHandoutMaster x, ViewHandoutMaster y) => x == (object)y || (x?.Equals(y) ?? false);

        public static bool operator !=(ViewHandoutMaster x, ViewHandoutMaster y) => !(x == y);

        public static bool operator >(ViewHandoutMaster x, ViewHandoutMaster y) => x != (object)y && (object)x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// A null x sorts before a non-null y; for two non-null instances CompareTo gives 0, so
        /// &lt; is false.
        /// </summary>
        public static bool operator <(ViewHandoutMaster x, ViewHandoutMaster y) => x != (object)y && ((object)x == null && (object)y != null || x.CompareTo(y) < 0);

        public static bool operator >=(ViewHandoutMaster x, ViewHandoutMaster y) => x == (object)y || ((object)x != null && x.CompareTo(y) >= 0);

        public static bool operator <=(ViewHandoutMaster x, ViewHandoutMaster y) => x == (object)y || ((object)x == null && (object)y != null) || x.CompareTo(y) <= 0;

        /// <summary>
        /// With no fields to compare, any non-null instance counts as equal.
        /// </summary>
        public Boolean Equals(ViewHandoutMaster other) => !isnull(other);

        public override Boolean Equals(Object obj) => obj is ViewHandoutMaster x && Equals(x);
        public override Boolean Equals(PresentationViewType obj) => obj is ViewHandoutMaster x && Equals(x);

        public override Int32 CompareTo(Object obj) => obj is ViewHandoutMaster x ? CompareTo(x) : 1;
        /// <summary>
        /// Other cases compare by Tag: against a case whose Tag were 2, 4.CompareTo(2) is positive,
        /// so this sorts after it; a null obj compares 4 with 1, also positive.
        /// </summary>
        public override Int32 CompareTo(PresentationViewType obj) => obj is ViewHandoutMaster x ? CompareTo(x) : Tag.CompareTo(obj?.Tag ?? 1);

        /// <summary>
        /// Returns 1 for null, otherwise 0.
        /// </summary>
        public Int32 CompareTo(ViewHandoutMaster other) => 0 + (isnull(other) ? 1 : 0);

        /// <summary>
        /// A constant hash agrees with every instance being equal.
        /// </summary>
        public override Int32 GetHashCode() => 0;

        public override String ToString() => "ViewHandoutMaster";

        public ViewHandoutMaster With() => new ViewHandoutMaster();
    }
}
