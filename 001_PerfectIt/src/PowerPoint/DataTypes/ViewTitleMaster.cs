using System;
using System.Runtime.Serialization;
using LanguageExt;
using static LanguageExt.Prelude;
using LanguageExt.ClassInstances;
using static LanguageExt.TypeClass;

namespace PerfectIt.PowerPoint.DataTypes
{
    /// <summary>
    /// Object representing the TitleMaster view
    /// </summary>
    [Serializable]
    public sealed class ViewTitleMaster : _PresentationViewTypeBase, IEquatable<ViewTitleMaster>, IComparable<ViewTitleMaster>, IComparable
    {
        /// <summary>
        /// Position of this case in cross-case ordering; compared against other cases' tags in
        /// CompareTo.
        /// </summary>
        public override int Tag => 8;

        /// <summary>
        /// Ignores every handler except its own, so a caller's other delegates may be null here
        /// without error.
        /// </summary>
        public override RETURN Match<RETURN>(Func<ViewSlide, RETURN> ViewSlide, Func<ViewSlideMaster, RETURN> ViewSlideMaster, Func<ViewNotesPage, RETURN> ViewNotesPage, Func<ViewHandoutMaster, RETURN> ViewHandoutMaster, Func<ViewNotesMaster, RETURN> ViewNotesMaster, Func<ViewOutline, RETURN> ViewOutline, Func<ViewSlideSorter, RETURN> ViewSlideSorter, Func<ViewTitleMaster, RETURN> ViewTitleMaster, Func<ViewNormal, RETURN> ViewNormal, Func<ViewPrintPreview, RETURN> ViewPrintPreview, Func<ViewThumbnails, RETURN> ViewThumbnails, Func<ViewMasterThumbnails, RETURN> ViewMasterThumbnails) => ViewTitleMaster(this);

        #region Constructors
        public ViewTitleMaster()
        {
        }
        
        public static ViewTitleMaster New() => new ViewTitleMaster();

        #endregion

        #region Deconstruct methods
        public void Deconstruct()
        {
        }
        #endregion

        #region Equality overrides
        /// <summary>
        /// Standard .NET equality override.  This allows correct type expected value
        /// semantic equality up to immutable structural sharing
        /// </summary>
		public bool Equals(ViewTitleMaster other) => isnull(other) ? false : true;

        /// <summary>
        /// Standard .NET equality override.  This allows correct type expected value
        /// semantic equality up to immutable structural sharing
        /// </summary>
        public override bool Equals(object obj) => obj is ViewTitleMaster v ? Equals(v) : false;

        /// <summary>
        /// Standard .NET equality override.  This allows correct type expected value
        /// semantic equality up to immutable structural sharing
        /// </summary>
		public override bool Equals(PresentationViewType obj) => obj is ViewTitleMaster v ? Equals(v) : false;

        /// <summary>
        /// Anything that is not a title master, including null, sorts before this value.
        /// </summary>
        public override int CompareTo(object obj) => obj is ViewTitleMaster v ? CompareTo(v) : 1;

		/// <summary>
		/// Against another case the order follows Tag, e.g. a case with tag 3 compares as less than
		/// this one with tag 8; null sorts first.
		/// </summary>
		public override int CompareTo(PresentationViewType obj) => obj is ViewTitleMaster v ? CompareTo(v) : ReferenceEquals(obj, null) ? 1 : Tag.CompareTo(obj.Tag);

		/// <summary>
		/// The case has no fields, so any two instances are equal and compare as 0; only null
		/// differs.
		/// </summary>
		public int CompareTo(ViewTitleMaster other) => isnull(other) ? 1 : 0;

        /// <summary>
        /// Standard .NET equality override.  This allows correct type expected value
        /// semantic equality up to immutable structural sharing
        /// </summary>
        public static bool operator == (ViewTitleMaster x, ViewTitleMaster y) => ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        /// <summary>
        /// Standard .NET equality override.  This allows correct type expected value
        /// semantic equality up to immutable structural sharing
        /// </summary>
        public static bool operator != (ViewTitleMaster x, ViewTitleMaster y) => !(x == y);

        public static bool operator > (ViewTitleMaster x, ViewTitleMaster y) => !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null is less than any non-null value, and two references that are the same object are
        /// never less than each other.
        /// </summary>
        public static bool operator < (ViewTitleMaster x, ViewTitleMaster y) => !ReferenceEquals(x, y) && (!(!ReferenceEquals(x, null) || ReferenceEquals(y, null)) || x.CompareTo(y) < 0);

        public static bool operator >= (ViewTitleMaster x, ViewTitleMaster y) => ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));

        /// <summary>
        /// A null left side is less than or equal to anything; otherwise it defers to CompareTo.
        /// </summary>
        public static bool operator <= (ViewTitleMaster x, ViewTitleMaster y) => ReferenceEquals(x, y) || (!(!ReferenceEquals(x, null) || ReferenceEquals(y, null)) || !(x.CompareTo(y) > 0));

        /// <summary>
        /// Standard .NET equality override.  This allows correct type expected value
        /// semantic equality up to immutable structural sharing
        /// </summary>
        public override int GetHashCode() => 0;

        public override string ToString() => "ViewTitleMaster";
        #endregion

        #region With methods
        /// <summary>
        /// With no fields to change this only returns a fresh, equal instance.
        /// </summary>
        public ViewTitleMaster With() => new ViewTitleMaster
        {
        };
        #endregion

        #region Deserialisation constructor
        /// <summary>
        /// Needed by binary serialization to rebuild the object; there is no state to read, so the
        /// body stays empty.
        /// </summary>
        ViewTitleMaster(SerializationInfo info, StreamingContext context)
        {
        }
		
		public void GetObjectData(SerializationInfo info, StreamingContext context){
		}
		#endregion
    }
}
