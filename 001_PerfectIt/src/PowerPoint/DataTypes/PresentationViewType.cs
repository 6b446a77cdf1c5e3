/*
 * Models a closed set of twelve presentation view types as an abstract base class, each case
 * carrying an integer Tag. An int converts to a case by searching AllViewTypes for a matching Tag.
 * Equality and ordering operators handle null and reference identity, then defer to the abstract
 * Equals and CompareTo. Match takes one handler per case.
 */
using System;
using LanguageExt;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.DataTypes
{
  [Serializable]
  public abstract partial class PresentationViewType : IEquatable<PresentationViewType>, IComparable<PresentationViewType>, IComparable
  {
    public abstract PresentationViewType ViewSlide();

    public abstract PresentationViewType ViewSlideMaster();

    public abstract PresentationViewType ViewNotesPage();

    public abstract PresentationViewType ViewHandoutMaster();

    public abstract PresentationViewType ViewNotesMaster();

    public abstract PresentationViewType ViewOutline();

    public abstract PresentationViewType ViewSlideSorter();

    public abstract PresentationViewType ViewTitleMaster();

    public abstract PresentationViewType ViewNormal();

    public abstract PresentationViewType ViewPrintPreview();

    public abstract PresentationViewType ViewThumbnails();

    public abstract PresentationViewType ViewMasterThumbnails();

    public static explicit operator PresentationViewType(int tag)
    {
      // Find yields an Option, so a tag with no match becomes None here rather than an exception.
      var viewType = AllViewTypes.Find(x => x.Tag == tag);
      // The throw sits inside a Func, so it runs only when no case matched; casting, for example,
      // a tag that none of the twelve cases carries raises InvalidCastException naming that tag.
      return viewType.IfNone(new Func<PresentationViewType>(() =>
        throw new InvalidCastException($"{tag} ID is not valid {typeof (PresentationViewType)}")));
    }

    /// <summary>
    /// Expression-bodied, so each access builds a fresh twelve-item list through
    /// PresentationViewTypeCon, including every explicit cast from int.
    /// </summary>
    public static Lst<PresentationViewType> AllViewTypes => List(
      PresentationViewTypeCon.ViewSlide(),
      PresentationViewTypeCon.ViewSlideMaster(),
      PresentationViewTypeCon.ViewNotesPage(),
      PresentationViewTypeCon.ViewHandoutMaster(),
      PresentationViewTypeCon.ViewNotesMaster(),
      PresentationViewTypeCon.ViewOutline(),
      PresentationViewTypeCon.ViewSlideSorter(),
      PresentationViewTypeCon.ViewTitleMaster(),
      PresentationViewTypeCon.ViewNormal(),
      PresentationViewTypeCon.ViewPrintPreview(),
      PresentationViewTypeCon.ViewThumbnails(),
      PresentationViewTypeCon.ViewMasterThumbnails());

    public override bool Equals(object obj)
    {
      return obj is PresentationViewType other && Equals(other);
    }

    public override int GetHashCode()
    {
      throw new NotSupportedException();
    }

    public static bool operator ==(PresentationViewType x, PresentationViewType y)
    {
      // Casting one side to object makes == a reference comparison rather than a recursive call to
      // this operator; both null gives true, and a null left side with a non-null right gives
      // false.
      return x == (object) y || (object) x != null && x.Equals(y);
    }

    public static bool operator !=(PresentationViewType x, PresentationViewType y)
    {
      return !(x == y);
    }

    public static bool operator >(PresentationViewType x, PresentationViewType y)
    {
      // A null left operand is never greater, and identical references are never greater than each
      // other.
      return x != (object) y && (object) x != null && x.CompareTo(y) > 0;
    }

    public static bool operator <(PresentationViewType x, PresentationViewType y)
    {
      // A null left operand is less than any non-null right operand; otherwise CompareTo decides.
      return x != (object) y && ((object) x == null && (object) y != null || x.CompareTo(y) < 0);
    }

    public static bool operator >=(PresentationViewType x, PresentationViewType y)
    {
      return x == (object) y || (object) x != null && x.CompareTo(y) >= 0;
    }

    public static bool operator <=(PresentationViewType x, PresentationViewType y)
    {
      // A null left operand with a non-null right gives true, matching the null rule in operator
      // <.
      return x == (object) y || (object) x == null && (object) y != null || x.CompareTo(y) <= 0;
    }

    public abstract int Tag { get; }

    public abstract int CompareTo(object obj);

    public abstract int CompareTo(PresentationViewType other);

    public abstract bool Equals(PresentationViewType other);

    /// <summary>
    /// Each parameter is named after the case it handles, so callers can pass handlers by name for
    /// all twelve cases.
    /// </summary>
    public abstract RETURN Match<RETURN>(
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
      Func<ViewMasterThumbnails, RETURN> ViewMasterThumbnails);
  }
}
