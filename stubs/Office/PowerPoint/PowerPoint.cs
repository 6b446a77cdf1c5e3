// Stands in for Microsoft.Office.Interop.PowerPoint (PowerPoint's primary interop assembly), which is not to be
// had here. The add-in reaches PowerPoint through its own late-bound wrappers (018); it names these types to
// type-test and cast the host's objects (AddinModule.HostApp, the task pane's PowerPointAppObj, the Slide and
// TextFrame that VstoHelpers.Ancestor looks for), in the selection-change handler, and for the view type.
// Only the types and members the code names are declared; a PowerPoint stand-in implements them.
namespace Microsoft.Office.Interop.PowerPoint
{
    public interface _Application
    {
        Presentations Presentations { get; }

        Presentation ActivePresentation { get; }

        DocumentWindow ActiveWindow { get; }
    }

    public interface Application : _Application
    {
    }

    public interface Presentations
    {
        int Count { get; }
    }

    public interface _Presentation
    {
    }

    public interface Presentation : _Presentation
    {
    }

    public interface DocumentWindow
    {
        Pane ActivePane { get; }
    }

    public interface Pane
    {
        PpViewType ViewType { get; }
    }

    public interface Selection
    {
        Application Application { get; }

        PpSelectionType Type { get; }

        ShapeRange ShapeRange { get; }
    }

    public interface ShapeRange
    {
    }

    // The application's event source; ProcessingPageViewModel listens to WindowSelectionChange.
    public delegate void EApplication_WindowSelectionChangeEventHandler(Selection Sel);

    public interface EApplication_Event
    {
        event EApplication_WindowSelectionChangeEventHandler WindowSelectionChange;
    }

    public interface Slide
    {
    }

    public interface TextFrame
    {
    }

    public enum PpSelectionType
    {
        ppSelectionNone = 0,
        ppSelectionText = 3
    }

    public enum PpViewType
    {
        ppViewSlide = 1,
        ppViewSlideMaster = 2,
        ppViewNotesPage = 3,
        ppViewHandoutMaster = 4,
        ppViewNotesMaster = 5,
        ppViewOutline = 6,
        ppViewSlideSorter = 7,
        ppViewTitleMaster = 8,
        ppViewNormal = 9,
        ppViewPrintPreview = 10,
        ppViewThumbnails = 11,
        ppViewMasterThumbnails = 12
    }
}
