using System;

using static LanguageExt.Prelude;

using System.Runtime.Serialization;

namespace PerfectIt.PowerPoint.DataTypes
{
	/// <summary>
	/// The presentation MS.Office.Interop.PowerPoint.ViewSlideMaster view for PowerPoint documents.
	/// </summary>
	[Serializable]
	public sealed class ViewSlideMaster : _PresentationViewTypeBase, IEquatable<ViewSlideMaster>, IComparable<ViewSlideMaster>, IComparable
	{
		/// <summary>
        /// Union Case Class Tag ID
        /// </summary>
        public override int Tag => 2;
        /// <summary>
        /// Visitor pattern.  This is the Match pattern for a discriminated union, for pattern matching.  It removes 
        /// the need for CasesIs and CasesMatch.
        /// </summary>
        /// <returns>
        /// The return of the Visitor.  This abstract class requires visitation of all derived types within the union.
        /// </returns>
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
            Func<ViewMasterThumbnails, RETURN> ViewMasterThumbnails
        ) => ViewSlideMaster(this);

		/// <summary>
		/// This is a constructor for the discriminated union sub-type for PerfectIt
		/// </summary>
		public ViewSlideMaster()
		{
		}

		/// <summary>
		/// Factory constructor for PerfectIt.PowerPoint.DataTypes.ViewSlideMaster
		/// </summary>
		/// <returns>Returns a new discriminated type instance</returns>
		public static ViewSlideMaster New()
		{
			// Every instance is interchangeable: the case carries no fields, so Equals, CompareTo
			// and GetHashCode treat any two instances as the same value, and a fresh instance per
			// call changes nothing for callers that compare by value.
			return new ViewSlideMaster();
		}
		
		/// <summary>
        /// Destructure the union case
        /// </summary>
        public void Deconstruct()
        {
        }

		/// <summary>
		/// The deserialization constructor has nothing to restore because GetObjectData writes
		/// nothing; if a field is ever added, both methods must read and write it together or
		/// round-tripped instances will come back empty. Its signature must stay exactly
		/// (SerializationInfo, StreamingContext) for the serializer to find it.
		/// </summary>
		private ViewSlideMaster(SerializationInfo info, StreamingContext context) 
        {
        }

        /// <summary>
        /// Used for serialization.
        /// Stores the "immutable" value into the given serialization info store.
		/// This should be stored in any derived classes. 
		/// Note - ViewSlideMaster has no any values, but this is required for ISerializable.
		/// </summary>
		/// <param name="info">The serialization info store.</param>
		/// <param name="context">The serialization context</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

		/// <summary>
		/// Equality comparer
		/// </summary>
		/// <param name="x">left operand.</param>
		/// <param name="y">right operand.</param>
		public static bool operator ==(ViewSlideMaster x, ViewSlideMaster y) =>
			ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

		/// <summary>
		/// Inequality comparer
		/// </summary>
		/// <param name="x">left operand.</param>
		/// <param name="y">right operand.</param>
		public static bool operator !=(ViewSlideMaster x, ViewSlideMaster y) =>
			!(x == y);

		/// <summary>
		/// Greater-than comparer
		/// </summary>
		/// <param name="x">left operand.</param>
		/// <param name="y">right operand.</param>
		public static bool operator >(ViewSlideMaster x, ViewSlideMaster y) =>
			!ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

		/// <summary>
		/// Less-than comparer
		/// </summary>
		/// <param name="x">left operand.</param>
		/// <param name="y">right operand.</param>
		public static bool operator <(ViewSlideMaster x, ViewSlideMaster y) =>
			!ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);

		/// <summary>
		/// Greater than or equal to comparer
		/// </summary>
		/// <param name="x">left operand.</param>
		/// <param name="y">right operand.</param>
		public static bool operator >=(ViewSlideMaster x, ViewSlideMaster y) =>
			ReferenceEquals(x, y) || !(x is null) && !(x.CompareTo(y) < 0);

		/// <summary>
		/// Less than or equal to comparer
		/// </summary>
		/// <param name="x">left operand.</param>
		/// <param name="y">right operand.</param>
		public static bool operator <=(ViewSlideMaster x, ViewSlideMaster y) =>
			ReferenceEquals(x, y) || x is null && !(y is null) || !(x.CompareTo(y) > 0);

		/// <summary>
		/// Equality test 
		/// </summary>
		/// <param name="other">The item to compare with the current instance</param>
		/// <returns>True if instances are equal</returns>
		public bool Equals(ViewSlideMaster other) =>
			isnull(other)
				? false
				: true;

		/// <summary>
		/// Equality test 
		/// </summary>
		/// <param name="obj">The item to compare with the current instance</param>
		/// <returns>True if instances are equal</returns>
		public override bool Equals(object obj) =>
			obj is ViewSlideMaster v
				? Equals(v)
				: false;

		/// <summary>
		/// Decides the type of equality test required and then performs the test.
		/// </summary>
		/// <param name="obj">The object to test this instance against</param>
		/// <returns>True if equal</returns>
        public override bool Equals(PresentationViewType obj) =>
            obj is ViewSlideMaster v
                ? Equals(v)
                : false;

		/// <summary>
		/// Compare the object to this instance
		/// </summary>
		/// <param name="obj">The object to compare with the current instance.</param>
		/// <returns>
		/// A value that indicates the relative order of the objects being compared. The return value has these meanings: Value Meaning Less than zero This instance precedes <paramref name="obj" /> in the sort order. Zero This instance occurs in the same position in the sort order as <paramref name="obj" />. Greater than zero 
		/// This instance follows <paramref name="obj" /> in the sort order.</returns>
		public override int CompareTo(object obj) =>
			obj is ViewSlideMaster v
				? CompareTo(v)
				: 1;

		/// <summary>
		/// Compare the object to this instance
		/// </summary>
		/// <param name="obj">The object to compare with the current instance.</param>
		/// <returns>
		/// A value that indicates the relative order of the objects being compared. 
		/// The return value has these meanings: 
		///   Value Meaning 
		///   Less than zero This instance precedes <paramref name="obj" /> in the sort order. 
		///   Zero This instance occurs in the same position in the sort order as <paramref name="obj" />. 
		///   Greater than zero 
		/// This instance follows <paramref name="obj" /> in the sort order.
		/// </returns>
        public override int CompareTo(PresentationViewType obj) =>
            obj is ViewSlideMaster v
                ? CompareTo(v)
                : obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

		/// <summary>
		/// Compare the object to this instance
		/// </summary>
		/// <param name="other">The object to compare with the current instance.</param>
		/// <returns>
		/// A value that indicates the relative order of the objects being compared. 
		/// The return value has these meanings: 
		///   Value Meaning 
		///   Less than zero This instance precedes <paramref name="other" /> in the sort order. 
		///   Zero This instance occurs in the same position in the sort order as <paramref name="other" />. 
		///   Greater than zero 
		/// This instance follows <paramref name="other" /> in the sort order.
		/// </returns>
		public int CompareTo(ViewSlideMaster other) =>
			isnull(other)
				? 1
				: 0;

		/// <summary>
		/// Compute hash code
		/// </summary>
		/// <returns>hash code</returns>
		public override int GetHashCode() =>
		    0;

		/// <summary>
		/// Derives a string representation of this instance and its contained values
		/// </summary>
		/// <returns>A string representation of this instance and its contained values</returns>
		public override string ToString() =>
			"ViewSlideMaster";

		/// <summary>
		/// Constructs a new instance of ViewSlideMaster in exactly the same state as this instance of the type.
		/// It takes the opportunity to copy any "immutable" values that might have been computed at construction and stored
		/// in readonly fields.
		/// </summary>
		/// <remarks>
		/// This is often used in pure functional record or immutable class copy-updates for machine generated instance
		/// update functions.
		///
		/// This function can be useful for advanced behaviours, such as caching.
		/// </remarks>
		/// <returns>a new instance of the given type cloned from this instance</returns>
		public ViewSlideMaster With() =>
			new ViewSlideMaster();
	}
}
