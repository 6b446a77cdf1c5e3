// Stand-in for Microsoft PowerPoint's Application, Presentations, Presentation, Slides, Slide,
// Shapes and Shape objects. A presentation is read from a text file: slides are split by blank
// lines; a slide's first line is its title shape and the other lines the paragraphs of its body.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PowerPointHost
{
    /// <summary>Office tri-state values and argument conversions.</summary>
    internal static class Tri
    {
        public const int True = -1, False = 0;

        public static int Of(bool value) => value ? True : False;

        public static int Arg(object value, int missing)
        {
            if (value == null || value is System.Reflection.Missing) return missing;
            if (value is bool b) return Of(b);
            if (value is IConvertible) return Convert.ToInt32(value);
            var op = value.GetType().GetMethod("op_Implicit", new[] { value.GetType() });
            return op != null && op.ReturnType == typeof(int) ? (int)op.Invoke(null, new[] { value }) : Convert.ToInt32(value);
        }
    }

    /// <summary>A fixed list with PowerPoint's 1-based Item.</summary>
    public class Collection
    {
        internal readonly IList items;

        internal Collection(IList items)
        {
            this.items = items;
        }

        public int Count => items.Count;

        public IEnumerator GetEnumerator() => items.GetEnumerator();

        /// <summary>
        /// A string index is not looked up by name; it goes to Convert.ToInt32 and throws for a
        /// name that is not a number. PowerPoint's Slides and Shapes also take a slide or shape
        /// name.
        /// </summary>
        public object Item(object Index)
        {
            int i = Tri.Arg(Index, 1);
            if (i < 1 || i > items.Count) throw new IndexOutOfRangeException("The index into the specified collection is out of bounds.");
            return items[i - 1];
        }
    }

    public class Application : Microsoft.Office.Interop.PowerPoint.Application
    {
        private Presentation active;

        public Application()
        {
            Presentations = new Presentations(this);
        }

        public Presentations Presentations { get; }

        public object Parent => this;

        public string Name => "Microsoft PowerPoint";

        public string Version => "16.0";

        public string Build => "16.0";

        public string Path => AppDomain.CurrentDomain.BaseDirectory;

        public int Creator => 1347571539;

        public object Visible { get; set; } = Tri.True;

        public int WindowState { get; set; } = 1;

        public int DisplayAlerts { get; set; } = 2;

        /// <summary>
        /// Always 0 here, whereas PowerPoint returns its main window's handle.
        /// </summary>
        public int HWND => 0;

        public float Left { get; set; }

        public float Top { get; set; }

        public float Width { get; set; } = 1024f;

        public float Height { get; set; } = 768f;

        public string Caption { get; set; } = "PowerPoint";

        public Presentation ActivePresentation => active ?? throw new InvalidOperationException("No presentation is currently active.");

        public DocumentWindow ActiveWindow => ActivePresentation.window;

        public Collection Windows => new Collection(Presentations.items.Select(p => p.window).ToList());

        Microsoft.Office.Interop.PowerPoint.Presentations Microsoft.Office.Interop.PowerPoint._Application.Presentations => Presentations;

        Microsoft.Office.Interop.PowerPoint.Presentation Microsoft.Office.Interop.PowerPoint._Application.ActivePresentation => ActivePresentation;

        Microsoft.Office.Interop.PowerPoint.DocumentWindow Microsoft.Office.Interop.PowerPoint._Application.ActiveWindow => ActiveWindow;

        /// <summary>
        /// Does nothing, where PowerPoint brings its window to the front.
        /// </summary>
        public void Activate() { }

        public void Quit()
        {
            foreach (var p in Presentations.items.ToList()) p.Close();
        }

        /// <summary>
        /// Does nothing, since this stub keeps no undo stack, unlike PowerPoint, which starts a new
        /// undo entry here.
        /// </summary>
        public void StartNewUndoEntry() { }

        internal void Activate(Presentation presentation) => active = presentation;

        internal void Closed(Presentation presentation)
        {
            Presentations.items.Remove(presentation);
            if (active == presentation) active = Presentations.items.LastOrDefault();
        }
    }

    public class Presentations : Microsoft.Office.Interop.PowerPoint.Presentations
    {
        private readonly Application app;
        internal readonly List<Presentation> items = new List<Presentation>();

        internal Presentations(Application app)
        {
            this.app = app;
        }

        public Application Application => app;

        public object Parent => app;

        public int Count => items.Count;

        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();

        public Presentation Item(object Index)
        {
            if (Index is string name)
                return items.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
                    ?? throw new KeyNotFoundException("Item " + name + " not found in the Presentations collection.");
            int i = Tri.Arg(Index, 1);
            if (i < 1 || i > items.Count) throw new IndexOutOfRangeException("The index into the specified collection is out of bounds.");
            return items[i - 1];
        }

        /// <summary>Reads a text file: slides split by blank lines, the first line of each is its title.</summary>
        public Presentation Open(string FileName, object ReadOnly = null, object Untitled = null, object WithWindow = null)
        {
            // Untitled and WithWindow are ignored, so the presentation is never opened untitled or
            // without a window, as PowerPoint does on request.
            string path = System.IO.Path.GetFullPath(FileName);
            var presentation = new Presentation(app, path, File.ReadAllLines(path));
            presentation.readOnly = Tri.Arg(ReadOnly, Tri.False);
            return Add(presentation);
        }

        public Presentation Add(object WithWindow = null) => Add(new Presentation(app, null, new string[0]));

        private Presentation Add(Presentation presentation)
        {
            items.Add(presentation);
            app.Activate(presentation);
            return presentation;
        }
    }

    public class Presentation : Microsoft.Office.Interop.PowerPoint.Presentation
    {
        private static int untitled;
        private readonly Application app;
        internal readonly List<Slide> slides = new List<Slide>();
        internal readonly DocumentWindow window;
        internal int readOnly;

        internal Presentation(Application app, string fullName, string[] lines)
        {
            this.app = app;
            FullName = fullName ?? "Presentation" + ++untitled;
            window = new DocumentWindow(this);
            var block = new List<string>();
            foreach (var line in lines.Concat(new[] { "" }))
            {
                if (line.Trim().Length > 0) { block.Add(line); continue; }
                if (block.Count > 0) slides.Add(new Slide(this, block));
                block = new List<string>();
            }
        }

        public Application Application => app;

        public object Parent => app;

        public string FullName { get; private set; }

        public string Name => System.IO.Path.GetFileName(FullName);

        public string Path => System.IO.Path.GetDirectoryName(FullName) ?? "";

        public int ReadOnly => readOnly;

        public object Saved { get; set; } = Tri.True;

        public object Final { get; set; } = Tri.False;

        public Slides Slides => new Slides(this);

        public Collection Windows => new Collection(new List<DocumentWindow> { window });

        public void Save()
        {
            var lines = new List<string>();
            foreach (var slide in slides)
            {
                if (lines.Count > 0) lines.Add("");
                foreach (var shape in slide.shapes)
                    lines.AddRange(shape.frame.Text.Split('\r'));
            }
            File.WriteAllLines(FullName, lines);
            Saved = Tri.True;
        }

        /// <summary>
        /// FileFormat and EmbedTrueTypeFonts are ignored, and the file is always written in this
        /// stub's text layout, whatever format PowerPoint would have used.
        /// </summary>
        public void SaveAs(string FileName, object FileFormat = null, object EmbedTrueTypeFonts = null)
        {
            FullName = System.IO.Path.GetFullPath(FileName);
            Save();
        }

        public void Close() => app.Closed(this);

        /// <summary>
        /// Returns the one window every presentation has, while PowerPoint opens a further window.
        /// </summary>
        public DocumentWindow NewWindow() => window;
    }

    public class Slides : Collection
    {
        private readonly Presentation presentation;

        internal Slides(Presentation presentation) : base(presentation.slides)
        {
            this.presentation = presentation;
        }

        public Application Application => presentation.Application;

        public object Parent => presentation;

        public Slide FindBySlideID(int SlideID) => presentation.slides.FirstOrDefault(s => s.SlideID == SlideID);
    }

    public class Slide : Microsoft.Office.Interop.PowerPoint.Slide
    {
        private static int nextId = 256;
        private readonly Presentation presentation;
        internal readonly List<Shape> shapes = new List<Shape>();

        internal Slide(Presentation presentation, List<string> lines)
        {
            this.presentation = presentation;
            SlideID = nextId++;
            shapes.Add(new Shape(this, "Title 1", 1, lines[0]));
            if (lines.Count > 1) shapes.Add(new Shape(this, "Content Placeholder 2", 2, string.Join("\r", lines.Skip(1))));
        }

        public Application Application => presentation.Application;

        public object Parent => presentation;

        public Shapes Shapes => new Shapes(this);

        public int SlideIndex => presentation.slides.IndexOf(this) + 1;

        public int SlideNumber => SlideIndex;

        public int SlideID { get; }

        public string Name { get; set; } = "Slide";

        /// <summary>ppLayoutText = 2.</summary>
        public int Layout { get; set; } = 2;

        /// <summary>
        /// Setting a custom layout is ignored, and reading one always gives a new Title and Content
        /// layout. PowerPoint applies the layout that is set to the slide.
        /// </summary>
        public CustomLayout CustomLayout { get => new CustomLayout(); set { } }

        public Collection Hyperlinks => new Collection(new object[0]);

        public Collection Comments => new Collection(new object[0]);

        public void Select() => presentation.window.View.GotoSlide(SlideIndex);
    }

    public class CustomLayout
    {
        public string Name { get; set; } = "Title and Content";

        public int Index => 2;
    }

    public class Shapes : Collection
    {
        private readonly Slide slide;

        internal Shapes(Slide slide) : base(slide.shapes)
        {
            this.slide = slide;
        }

        public Application Application => slide.Application;

        public object Parent => slide;

        public object HasTitle => Tri.True;

        public Shape Title => slide.shapes[0];
    }

    public class Shape
    {
        private static int nextId = 2;
        private readonly Slide slide;
        internal readonly TextFrame frame;
        private readonly int placeholder;

        internal Shape(Slide slide, string name, int placeholder, string text)
        {
            this.slide = slide;
            this.placeholder = placeholder;
            Name = name;
            Id = nextId++;
            frame = new TextFrame(this, text);
            Top = placeholder == 1 ? 40f : 130f;
        }

        public Application Application => slide.Application;

        public object Parent => slide;

        public string Name { get; set; }

        public int Id { get; }

        /// <summary>msoPlaceholder = 14.</summary>
        public int Type => 14;

        public object HasTextFrame => Tri.True;

        public object HasTable => Tri.False;

        public object HasChart => Tri.False;

        public object HasSmartArt => Tri.False;

        public object Visible { get; set; } = Tri.True;

        public float Left { get; set; } = 36f;

        public float Top { get; set; }

        public float Width { get; set; } = 648f;

        public float Height { get; set; } = 80f;

        public string AlternativeText { get; set; } = "";

        public TextFrame TextFrame => frame;

        public TextFrame2 TextFrame2 => new TextFrame2(frame);

        public PlaceholderFormat PlaceholderFormat => new PlaceholderFormat(placeholder);

        public Collection GroupItems => throw new InvalidOperationException("This member can only be accessed for a group.");

        public object Table => throw new InvalidOperationException("This shape does not have a table.");

        /// <summary>
        /// Replace is ignored, while PowerPoint adds the shape to the current selection when
        /// Replace is false.
        /// </summary>
        public void Select(object Replace = null)
        {
            slide.Select();
            slide.Application.ActiveWindow.Selection.Set(2, null, this);
        }
    }

    public class PlaceholderFormat
    {
        internal PlaceholderFormat(int type)
        {
            Type = type;
        }

        /// <summary>ppPlaceholderTitle = 1, ppPlaceholderBody = 2.</summary>
        public int Type { get; }

        public int ContainedType => 1;

        public string Name { get; set; } = "";
    }
}
