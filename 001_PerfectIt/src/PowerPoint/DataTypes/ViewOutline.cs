/*
 * Represents the outline view as one case of the presentation view type union. The case carries no
 * data, so every non-null instance equals and compares equal to every other. Comparison against a
 * different case falls back to the Tag numbers, and Match hands this instance to the ViewOutline
 * handler.
 */
using System;


using LanguageExt;
using LanguageExt.Pipes;

using static LanguageExt.Prelude;


namespace PerfectIt.PowerPoint.DataTypes
{
	/// <summary>
	/// Returned by Application.ActiveWindow.View.Type
	/// </summary>
	[Serializable]
	public sealed class ViewOutline : _PresentationViewTypeBase, IEquatable<ViewOutline>, IComparable<ViewOutline>, IComparable
	{



		/// <summary>
		/// Tag 6 identifies this case when comparing across view types; against a case whose Tag is
		/// 3, CompareTo returns a positive result.
		/// </summary>
		public override int Tag { get => 6; }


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
		)
		{
			// Only the ViewOutline handler is called; the other eleven handlers are ignored.
			return ViewOutline(this);
		}


		public ViewOutline()
        {

        }


		public static ViewOutline
	      New()
	      => new ViewOutline();

		public void Deconstruct()
		{

		}


		private ViewOutline(
			System.Runtime.Serialization.SerializationInfo info, 
			System.Runtime.Serialization.StreamingContext context)
        {

        }


		public void GetObjectData(
			System.Runtime.Serialization.SerializationInfo info, 
			System.Runtime.Serialization.StreamingContext context)
        {

        }




		/// <summary>
		/// Two nulls are equal through ReferenceEquals, while a null left side with a non-null
		/// right side falls to "?? false".
		/// </summary>
		public static bool operator == (ViewOutline x, ViewOutline y)
			=>
			object.ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

		public static bool operator != (ViewOutline x, ViewOutline y)
			=> !(x == y);


		public static bool operator > (ViewOutline x, ViewOutline y)
            => !object.ReferenceEquals(x, y)
			   &&
			   !object.ReferenceEquals(x, null) && x.CompareTo(y) > 0;


		public static bool operator < (ViewOutline x, ViewOutline y)
			=> !object.ReferenceEquals(x, y)
				&&
				(!(!object.ReferenceEquals(x, null) || object.ReferenceEquals(y, null)) || x.CompareTo(y) < 0);


        public static bool operator >= (ViewOutline x, ViewOutline y)
            => object.ReferenceEquals(x, y) || !object.ReferenceEquals(x, null) && !(x.CompareTo(y) < 0);


		public static bool operator <= (ViewOutline x, ViewOutline y)
			=> object.ReferenceEquals(x, y) || !(!object.ReferenceEquals(x, null) || object.ReferenceEquals(y, null)) || !(x.CompareTo(y) > 0);



		/// <summary>
		/// With no fields to compare, any non-null ViewOutline is equal to this one.
		/// </summary>
		public bool Equals(ViewOutline other)
			=> isnull(other) ? false : true;


		public override bool Equals(object obj) 
			=> obj is ViewOutline other ? this.Equals(other) : false;
		
		
		public override bool Equals(PresentationViewType obj) 
			=> obj is ViewOutline other ? this.Equals(other) : false;


		/// <summary>
		/// Any object that is not a ViewOutline, including null, yields 1, so this instance sorts
		/// after it.
		/// </summary>
		public override int CompareTo(object obj) 
			=> obj is ViewOutline other ? this.CompareTo(other) : 1;
		
		
		public override int CompareTo(PresentationViewType obj) 
			=> obj is ViewOutline other ? this.CompareTo(other) : Tag.CompareTo(obj?.Tag);


		/// <summary>
		/// All instances sort as equal, and null sorts before this one.
		/// </summary>
		public int CompareTo(ViewOutline other)
			=> isnull(other) ? 1 : 0;





		public override int GetHashCode()
		{
			unchecked
			{
				// A constant hash is consistent with Equals treating every instance as equal.
				return 0;
			}
		}

		
		public override string ToString() => "ViewOutline";



		public ViewOutline With()
		{
			// There are no fields to change, so With just returns a new, equal instance.
			return new ViewOutline();
		}

	}
}
