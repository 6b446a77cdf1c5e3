// Stand-in for Microsoft PowerPoint's DocumentWindow, Pane, View and Selection objects.
using System.Collections.Generic;

namespace PowerPointHost
{
    /// <summary>
    /// A window owns one View, one Selection and three fixed panes for its presentation, and the
    /// middle pane is always the active one.
    /// </summary>
    public class DocumentWindow : Microsoft.Office.Interop.PowerPoint.DocumentWindow
    {
        private readonly Presentation presentation;
        private readonly List<Pane> panes;

        internal DocumentWindow(Presentation presentation)
        {
            this.presentation = presentation;
            View = new View(presentation);
            Selection = new Selection(this);
            panes = new List<Pane> { new Pane(this, 11), new Pane(this, 1), new Pane(this, 3) };
        }

        public Application Application => presentation.Application;

        public object Parent => presentation.Application;

        public Presentation Presentation => presentation;

        public View View { get; }

        public Selection Selection { get; }

        /// <summary>ppViewNormal = 9.</summary>
        public int ViewType { get; set; } = 9;

        public Pane ActivePane => panes[1];

        Microsoft.Office.Interop.PowerPoint.Pane Microsoft.Office.Interop.PowerPoint.DocumentWindow.ActivePane => ActivePane;

        public Collection Panes => new Collection(panes);

        public object Active => Tri.Of(Application.ActiveWindow == this);

        public string Caption => presentation.Name;

        /// <summary>
        /// This is always 0 here, unlike PowerPoint, which gives the window's real handle.
        /// </summary>
        public int HWND => 0;

        /// <summary>ppWindowNormal = 1.</summary>
        public int WindowState { get; set; } = 1;

        public float Left { get; set; }

        public float Top { get; set; }

        public float Width { get; set; } = 1024f;

        public float Height { get; set; } = 768f;

        public object BlackAndWhite { get; set; } = Tri.False;

        public void Activate() => Application.Activate(presentation);

        public void Close() => presentation.Close();

        public void ScrollIntoView(float Left, float Top, float Width, float Height, object Start = null) { }
    }

    public class Pane : Microsoft.Office.Interop.PowerPoint.Pane
    {
        private readonly DocumentWindow window;

        internal Pane(DocumentWindow window, int viewType)
        {
            this.window = window;
            ViewType = viewType;
        }

        public Application Application => window.Application;

        public object Parent => window;

        /// <summary>ppViewThumbnails = 11, ppViewSlide = 1, ppViewNotesPage = 3: the panes of the normal view.</summary>
        public int ViewType { get; }

        Microsoft.Office.Interop.PowerPoint.PpViewType Microsoft.Office.Interop.PowerPoint.Pane.ViewType => (Microsoft.Office.Interop.PowerPoint.PpViewType)ViewType;

        public object Active => Tri.Of(window.ActivePane == this);

        /// <summary>
        /// This does nothing, so ActivePane stays the slide pane, unlike PowerPoint, where
        /// activating a pane makes it the active one.
        /// </summary>
        public void Activate() { }
    }

    public class View
    {
        private readonly Presentation presentation;
        private int slideIndex = 1;

        internal View(Presentation presentation)
        {
            this.presentation = presentation;
        }

        public object Parent => presentation;

        /// <summary>ppViewNormal = 9.</summary>
        public int Type => 9;

        public int Zoom { get; set; } = 100;

        public object ZoomToFit { get; set; } = Tri.True;

        public object Slide => presentation.slides.Count >= slideIndex ? presentation.slides[slideIndex - 1] : null;

        public void GotoSlide(int Index) => slideIndex = Index;
    }

    public class Selection : Microsoft.Office.Interop.PowerPoint.Selection
    {
        private readonly DocumentWindow window;
        private TextRange text;
        private Shape shape;

        internal Selection(DocumentWindow window)
        {
            this.window = window;
        }

        public Application Application => window.Application;

        public object Parent => window;

        /// <summary>ppSelectionNone = 0, ppSelectionSlides = 1, ppSelectionShapes = 2, ppSelectionText = 3.</summary>
        public int Type { get; private set; }

        public TextRange TextRange => text ?? throw new System.InvalidOperationException("Nothing appropriate is currently selected.");

        public TextRange TextRange2 => TextRange;

        public ShapeRange ShapeRange => new ShapeRange(shape == null ? new List<Shape>() : new List<Shape> { shape });

        Microsoft.Office.Interop.PowerPoint.Application Microsoft.Office.Interop.PowerPoint.Selection.Application => Application;

        Microsoft.Office.Interop.PowerPoint.PpSelectionType Microsoft.Office.Interop.PowerPoint.Selection.Type => (Microsoft.Office.Interop.PowerPoint.PpSelectionType)Type;

        Microsoft.Office.Interop.PowerPoint.ShapeRange Microsoft.Office.Interop.PowerPoint.Selection.ShapeRange => ShapeRange;

        public Collection SlideRange => new Collection(new List<object> { window.View.Slide });

        public object HasChildShapeRange => false;

        public void Unselect() => Set(0, null, null);

        internal void Set(int type, TextRange range, Shape selected)
        {
            Type = type;
            text = range;
            shape = selected;
        }
    }
}

namespace PowerPointHost
{
    public class ShapeRange : Collection, Microsoft.Office.Interop.PowerPoint.ShapeRange
    {
        internal ShapeRange(List<Shape> shapes) : base(shapes) { }
    }
}
