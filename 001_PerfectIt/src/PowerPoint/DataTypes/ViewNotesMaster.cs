/*
 * Models the notes-master view as one data-free case of the PresentationViewType family. Every
 * non-null instance is equal to every other, and ordering against other view cases uses the
 * integer Tag. Match passes the instance to the handler for this case. Serialization has no fields
 * to read or write.
 */
using static LanguageExt.Prelude;
using System;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;


namespace PerfectIt.PowerPoint.DataTypes
{
    [Serializable()]
    public sealed class ViewNotesMaster : _PresentationViewTypeBase, IEquatable<ViewNotesMaster>, IComparable<ViewNotesMaster>, IComparable
    {
        /// <summary>
        /// Tag 5 decides order against other view cases in CompareTo(PresentationViewType). Against
        /// a case whose Tag is 2, the result is 5.CompareTo(2), which is positive.
        /// </summary>
        public override Int32 Tag => 5;

        /// <summary>
        /// Only the ViewNotesMaster delegate is invoked, receiving this instance; the other eleven
        /// handlers are never called.
        /// </summary>
        public override  RETURN Match<RETURN>( Func<ViewSlide, RETURN> ViewSlide, Func<ViewSlideMaster, RETURN> ViewSlideMaster, Func<ViewNotesPage, RETURN> ViewNotesPage, Func<ViewHandoutMaster, RETURN> ViewHandoutMaster, Func<ViewNotesMaster, RETURN> ViewNotesMaster, Func<ViewOutline, RETURN> ViewOutline, Func<ViewSlideSorter, RETURN> ViewSlideSorter, Func<ViewTitleMaster, RETURN> ViewTitleMaster, Func<ViewNormal, RETURN> ViewNormal, Func<ViewPrintPreview, RETURN> ViewPrintPreview, Func<ViewThumbnails, RETURN> ViewThumbnails, Func<ViewMasterThumbnails, RETURN> ViewMasterThumbnails ) => ViewNotesMaster( this );
        public ViewNotesMaster()
        {
        }
        public static ViewNotesMaster New() => new ViewNotesMaster();
        public void Deconstruct()
        {
        }

        /// <summary>
        /// With no fields to restore, deserializing only needs this constructor to exist; it reads
        /// nothing from info.
        /// </summary>
        private ViewNotesMaster(SerializationInfo info,StreamingContext context)
        {
        }
        public void GetObjectData(SerializationInfo info,StreamingContext context)
        {
        }


        // Equality operators
        public static bool operator ==(ViewNotesMaster x,ViewNotesMaster y) => ReferenceEquals(x,y) || (x?.Equals(y) ?? false);
        public static bool operator !=(ViewNotesMaster x,ViewNotesMaster y) => !(x == y);

        // Comparison operators
        public static bool operator >(ViewNotesMaster x,ViewNotesMaster y) => !ReferenceEquals(x,y) && x != null && x.CompareTo(y) > 0;
        /// <summary>
        /// A null operand sorts below any instance: x null with y non-null gives true. Two non-null
        /// instances give false, since CompareTo returns 0.
        /// </summary>
        public static bool operator<(ViewNotesMaster x,ViewNotesMaster y) => !ReferenceEquals(x,y) && ((x == null && y != null) || x.CompareTo(y) < 0);
        public static bool operator >=(ViewNotesMaster x,ViewNotesMaster y) => ReferenceEquals(x,y) || (x != null && !(x.CompareTo(y) < 0));
        public static bool operator<=(ViewNotesMaster x,ViewNotesMaster y) => ReferenceEquals(x,y) || (x == null && y != null) || !(x.CompareTo(y) > 0);

        // IEquatable<>

        [Pure]
        public Boolean Equals(ViewNotesMaster other) => isnull( other ) ? false : true;

        [Pure]
        public override Boolean Equals(Object obj) => obj is ViewNotesMaster s && Equals( s );

        [Pure]
        public override Boolean Equals(PresentationViewType obj) => obj is ViewNotesMaster s && Equals( s );


        // IComparable<ViewNotesMaster>
        [Pure]
        public override Int32 CompareTo(Object obj) => obj is ViewNotesMaster s ? CompareTo( s ) : +1;

        /// <summary>
        /// For a non-null view of another case, the two Tag values are compared; a null argument
        /// yields +1.
        /// </summary>
        [Pure]
        public override Int32 CompareTo(PresentationViewType obj) => obj is ViewNotesMaster s ? CompareTo( s ) : ( obj == null ? +1 : Tag.CompareTo( obj.Tag ) );

        // Direct CompareTo
        [Pure]
        public Int32 CompareTo(ViewNotesMaster other) => isnull( other ) ? +1 : 0;

        /// <summary>
        /// Returns 0 for every instance, which agrees with Equals treating all instances as equal.
        /// </summary>
        [Pure]
        public override Int32 GetHashCode()
        {
            return default(Int32);
        }

        [Pure]
        public override String ToString() => "ViewNotesMaster";
        /// <summary>
        /// The type has no fields to replace, so With takes no arguments and returns a fresh
        /// instance.
        /// </summary>
        [Pure]
        public ViewNotesMaster With() => New();
    }
}
