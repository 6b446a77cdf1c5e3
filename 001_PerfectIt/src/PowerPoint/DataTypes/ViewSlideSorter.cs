/*
 * Slide-sorter case of the presentation view-type union. It carries no data and can be serialized.
 */
using System;
using LanguageExt;

namespace PerfectIt.PowerPoint.DataTypes;

[Serializable]
public sealed partial class ViewSlideSorter : _PresentationViewTypeBase, IEquatable<ViewSlideSorter>, IComparable<ViewSlideSorter>, IComparable
{
    /// <summary>
    /// Cross-type CompareTo orders cases by this value.
    /// </summary>
    public override int Tag => 7;

    public ViewSlideSorter()
    {
    }

    /// <summary>
    /// Only the slide-sorter handler is invoked, with this instance as its argument. Every other
    /// handler goes unused.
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
        ViewSlideSorter(this);
}
