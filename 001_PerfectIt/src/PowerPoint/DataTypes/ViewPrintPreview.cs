/*
 * Represents a view type that carries no data, with tag 10 among the PresentationViewType cases.
 * All instances are equal to each other, hash to 0 and compare as equal. Against other cases,
 * ordering falls back to comparing Tag values. Null sorts below any instance.
 */
using System;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.DataTypes;

[Serializable]
public sealed class ViewPrintPreview : _PresentationViewTypeBase, IEquatable<ViewPrintPreview>, IComparable<ViewPrintPreview>, IComparable
{
    public override int Tag => 10;
	
    public override RETURN Match<RETURN>(Func<ViewSlide, RETURN> ViewSlide, Func<ViewSlideMaster, RETURN> ViewSlideMaster, Func<ViewNotesPage, RETURN> ViewNotesPage, Func<ViewHandoutMaster, RETURN> ViewHandoutMaster, Func<ViewNotesMaster, RETURN> ViewNotesMaster, Func<ViewOutline, RETURN> ViewOutline, Func<ViewSlideSorter, RETURN> ViewSlideSorter, Func<ViewTitleMaster, RETURN> ViewTitleMaster, Func<ViewNormal, RETURN> ViewNormal, Func<ViewPrintPreview, RETURN> ViewPrintPreview, Func<ViewThumbnails, RETURN> ViewThumbnails, Func<ViewMasterThumbnails, RETURN> ViewMasterThumbnails)
    {
        // Only the ViewPrintPreview handler runs; the other eleven delegates are ignored.
        return ViewPrintPreview(this);
    }
    
	public ViewPrintPreview() : base()
	{
	}

	public static ViewPrintPreview New() => 
		new ViewPrintPreview();
	
	/// <summary>
    /// Deconstructor
    /// </summary>
    public void Deconstruct()
    {
    }
    /// <summary>
    /// There are no fields, so serialization has nothing to read or write.
    /// </summary>
    private ViewPrintPreview(SerializationInfo info, StreamingContext context)
    { }
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
    }
	
    public static bool operator == (ViewPrintPreview x, ViewPrintPreview y)
    {
        return ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
    }
    
    public static bool operator != (ViewPrintPreview x, ViewPrintPreview y)
    {
        return ! (x == y);
    }
    
    public static bool operator > (ViewPrintPreview x, ViewPrintPreview y)
    {
        // A null x always gives false. When both are null, ReferenceEquals already returned false,
        // so CompareTo is never called on null.
        return !ReferenceEquals(x, y) && x is not null && x.CompareTo(y) > 0;
    }
        
    public static bool operator < (ViewPrintPreview x, ViewPrintPreview y)
    {
        // A null x with a non-null y is true before CompareTo is reached, which keeps null lowest.
        return !ReferenceEquals(x, y) && ((x is null && y is not null) || x.CompareTo(y) < 0);
    }
    
    public static bool operator >= (ViewPrintPreview x, ViewPrintPreview y)
    {
        return ReferenceEquals(x, y) || (x is not null && !(x.CompareTo(y) < 0));
    }
    
    public static bool operator <= (ViewPrintPreview x, ViewPrintPreview y)
    {
        return ReferenceEquals(x, y) || ((x is null && y is not null) || !(x.CompareTo(y) > 0));
    }
	
    public bool Equals(ViewPrintPreview other)
    {
        // With no state, any non-null instance counts as equal, consistent with the constant hash
        // code.
        return !isnull(other);
    }
    public override bool Equals(object obj)
    {
        return obj is ViewPrintPreview other && Equals(other);
    }
    public override bool Equals(PresentationViewType obj)
    {
        return obj is ViewPrintPreview other && Equals(other);
    }

    public override int CompareTo(object obj)
    {
        return obj is ViewPrintPreview other ? CompareTo(other) : 1;
    }
    public override int CompareTo(PresentationViewType obj)
    {
        // Different cases order by Tag: against a case with Tag 9, 10.CompareTo(9) returns 1. Null
        // returns 1, so null sorts first.
        return obj is ViewPrintPreview other ? CompareTo(other) : (obj is not null ? Tag.CompareTo(obj.Tag) : 1);
    }
    public int CompareTo(ViewPrintPreview other)
    {
        return isnull(other) ? 1 : 0;
    }
    public override int GetHashCode()
    {
        return 0;
    }
    public override string ToString()
    {
        return nameof(ViewPrintPreview);
    }

    /// <summary>
    /// There is nothing to change, so With returns a fresh instance equal to this one.
    /// </summary>
    public ViewPrintPreview With()
    {
        return new ViewPrintPreview();
    }
}
