// Stand-in for Microsoft Word's Application, Window, Pane, View, Options and Selection objects.
// The add-in's wrapper TorvoTor.PerfectIt.Interop.Word.Application is built over an instance of
// this class, e.g. new Application().Documents.Open("text.txt").
using System;
using System.Collections.Generic;
using System.Linq;

namespace WordHost
{
    public class Application : Microsoft.Office.Interop.Word.Application
    {
        private Document active;
        private Selection selection;

        public Application()
        {
            Documents = new Documents(this);
        }

        public Documents Documents { get; }

        public object Parent => this;

        public int Creator => 1297307460;

        public string Name => "Microsoft Word";

        public string Version => "16.0";

        public string Build => "16.0";

        public string Path => AppDomain.CurrentDomain.BaseDirectory;

        public string PathSeparator => System.IO.Path.DirectorySeparatorChar.ToString();

        public bool ScreenUpdating { get; set; } = true;

        public bool Visible { get; set; } = true;

        /// <summary>wdAlertsAll = -1.</summary>
        public int DisplayAlerts { get; set; } = -1;

        public bool DisplayStatusBar { get; set; } = true;

        public bool DisplayScreenTips { get; set; } = true;

        public string StatusBar { get; set; } = "";

        public string UserName { get; set; } = Environment.UserName;

        public string UserInitials { get; set; } = "";

        public bool CapsLock => false;

        public bool NumLock => false;

        /// <summary>wdWindowStateNormal = 0.</summary>
        public int WindowState { get; set; }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Width { get; set; } = 1024;

        public int Height { get; set; } = 768;

        public Options Options { get; } = new Options();

        public Document ActiveDocument => active ?? throw new InvalidOperationException("This command is not available because no document is open.");

        public Window ActiveWindow => ActiveDocument.ActiveWindow;

        public Windows Windows => new Windows(Documents.items.Select(d => d.ActiveWindow).ToList());

        Microsoft.Office.Interop.Word.Windows Microsoft.Office.Interop.Word._Application.Windows => Windows;

        Microsoft.Office.Interop.Word.Document Microsoft.Office.Interop.Word._Application.ActiveDocument => ActiveDocument;

        public Selection Selection => selection ?? throw new InvalidOperationException("This command is not available because no document is open.");

        /// <summary>
        /// Empty body in this stub; Word redraws the screen here.
        /// </summary>
        public void ScreenRefresh() { }

        /// <summary>
        /// Does nothing in this stub; Word activates its application window.
        /// </summary>
        public void Activate() { }

        /// <summary>
        /// Only closes the documents in this stub, and the object stays usable; Word also quits the
        /// application.
        /// </summary>
        public void Quit(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
            Documents.Close(SaveChanges, OriginalFormat, RouteDocument);
        }

        internal void Activate(Document doc)
        {
            if (active == doc && selection != null) return;
            active = doc;
            selection = new Selection(doc);
        }

        internal void Closed(Document doc)
        {
            Documents.items.Remove(doc);
            if (active != doc) return;
            active = null;
            selection = null;
            if (Documents.items.Count > 0) Activate(Documents.items[Documents.items.Count - 1]);
        }
    }

    public class Windows : Collection, Microsoft.Office.Interop.Word.Windows
    {
        internal Windows(List<Window> items) : base(items) { }
    }

    public class Window
    {
        private readonly Application app;
        private readonly Document doc;

        internal Window(Application app, Document doc)
        {
            this.app = app;
            this.doc = doc;
            ActivePane = new Pane(this);
        }

        public Application Application => app;

        public int Creator => 1297307460;

        public Document Document => doc;

        public Selection Selection => app.Selection;

        public Pane ActivePane { get; }

        public View View => ActivePane.View;

        public Collection Panes => new Collection(new List<Pane> { ActivePane });

        public string Caption => doc.Name;

        /// <summary>
        /// Fixed at 0 in this stub; Word returns the window's handle.
        /// </summary>
        public int Hwnd => 0;

        public int Index => app.Documents.items.IndexOf(doc) + 1;

        public int WindowNumber => 1;

        public bool Active => app.ActiveDocument == doc;

        public bool Visible { get; set; } = true;

        public bool DisplayRulers { get; set; } = true;

        public bool DisplayVerticalRuler { get; set; } = true;

        public bool DisplayHorizontalScrollBar { get; set; } = true;

        public bool DisplayVerticalScrollBar { get; set; } = true;

        public bool DocumentMap { get; set; }

        public int WindowState { get; set; }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Width { get; set; } = 1024;

        public int Height { get; set; } = 768;

        /// <summary>
        /// Equals Width in this stub; Word excludes window elements such as scroll bars, so its
        /// value is smaller.
        /// </summary>
        public int UsableWidth => Width;

        public int UsableHeight => Height;

        /// <summary>wdDocumentWindow = 0.</summary>
        public int Type => 0;

        public void Activate() => app.Activate(doc);

        public void SetFocus() { }

        /// <summary>
        /// Empty body in this stub; Word scrolls the window to show the given object.
        /// </summary>
        public void ScrollIntoView(object obj, object Start = null) { }

        public void Close(object SaveChanges = null, object RouteDocument = null) => doc.Close(SaveChanges);
    }

    public class Pane
    {
        private readonly Window window;

        internal Pane(Window window)
        {
            this.window = window;
        }

        public Document Document => window.Document;

        public Selection Selection => window.Selection;

        public View View { get; } = new View();

        public int Index => 1;

        public void Activate() { }

        public void ScrollIntoView(object obj, object Start = null) { }
    }

    public class View
    {
        /// <summary>wdPrintView = 3.</summary>
        public int Type { get; set; } = 3;

        /// <summary>wdRevisionsViewFinal = 0; wdBalloonRevisions = 0.</summary>
        public int RevisionsView { get; set; }

        public int RevisionsMode { get; set; }

        public int MarkupMode { get; set; }

        public int SeekView { get; set; }

        public bool ShowRevisionsAndComments { get; set; } = true;

        public bool ShowInsertionsAndDeletions { get; set; } = true;

        public bool ShowFormatChanges { get; set; } = true;

        public bool ShowComments { get; set; } = true;

        public bool ShowAll { get; set; }

        public bool ShowFieldCodes { get; set; }

        public bool ShowHiddenText { get; set; }

        public bool ShowParagraphs { get; set; }

        public bool ShowHighlight { get; set; } = true;

        public bool ShowBookmarks { get; set; }

        public bool Draft { get; set; }

        public bool FullScreen { get; set; }

        public bool ReadingLayout { get; set; }

        public bool TableGridlines { get; set; } = true;

        public bool WrapToWindow { get; set; }

        public int FieldShading { get; set; }
    }

    public class Options
    {
        public bool Pagination { get; set; } = true;

        public bool CheckSpellingAsYouType { get; set; } = true;

        public bool CheckGrammarAsYouType { get; set; } = true;

        public bool CheckGrammarWithSpelling { get; set; } = true;

        public bool ReplaceSelection { get; set; } = true;

        public bool SmartCutPaste { get; set; } = true;

        public bool AutoWordSelection { get; set; } = true;

        public bool AllowDragAndDrop { get; set; } = true;

        public bool AutoFormatAsYouTypeReplaceQuotes { get; set; } = true;

        public bool AutoFormatReplaceQuotes { get; set; } = true;

        public bool SuggestSpellingCorrections { get; set; } = true;

        public bool BackgroundSave { get; set; } = true;

        public bool UpdateFieldsAtPrint { get; set; }

        public bool UpdateLinksAtOpen { get; set; } = true;

        /// <summary>wdInches = 0.</summary>
        public int MeasurementUnit { get; set; }

        public int DefaultHighlightColorIndex { get; set; } = 7;
    }

    /// <summary>The selection of the active document: a live range with the keyboard-style moves.</summary>
    public class Selection : Range
    {
        internal Selection(Document doc) : base(doc, 0, 0) { }

        public Range Range => Duplicate;

        /// <summary>wdSelectionIP = 1, wdSelectionNormal = 2.</summary>
        public int Type => start == end ? 1 : 2;

        public bool StartIsActive { get; set; }

        public int Flags { get; set; }

        public bool Active => true;

        public int HomeKey(object Unit = null, object Extend = null) => Key(Unit, Extend, -1);

        public int EndKey(object Unit = null, object Extend = null) => Key(Unit, Extend, 1);

        public int MoveLeft(object Unit = null, object Count = null, object Extend = null) => Side(Unit, Count, Extend, -1);

        public int MoveRight(object Unit = null, object Count = null, object Extend = null) => Side(Unit, Count, Extend, 1);

        public void TypeText(string Text)
        {
            // Always replaces the selected text in this stub, ignoring Options.ReplaceSelection;
            // in Word, when that option is false, the text is inserted before the selection.
            this.Text = Text;
            Collapse(0);
        }

        public void TypeParagraph() => TypeText("\r");

        public void TypeBackspace()
        {
            if (start == end) MoveStart(1, -1);
            Text = "";
        }

        /// <summary>
        /// Empty body in this stub; Word cancels a mode such as extend here.
        /// </summary>
        public void EscapeKey() { }

        private int Key(object Unit, object Extend, int direction)
        {
            // wdLine (the default) and wdStory; wdMove = 0, wdExtend = 1.
            int unit = Units.Arg(Unit, Units.Line);
            int before = direction < 0 ? start : end;
            // With wdLine, this stub moves to the paragraph's bounds; Word moves to the start or
            // end of the displayed line.
            int target = direction < 0 ? (unit == Units.Story ? 0 : ParagraphBound(start, -1)) : (unit == Units.Story ? doc.Story.Length - 1 : ParagraphBound(end, 1));
            if (Units.Arg(Extend, 0) == 1)
            {
                if (direction < 0) start = target; else end = target;
            }
            else start = end = target;
            return Math.Abs(target - before);
        }

        private int Side(object Unit, object Count, object Extend, int direction)
        {
            int count = Units.Arg(Count, 1) * direction;
            if (Units.Arg(Extend, 0) == 1) return direction > 0 ? MoveEnd(Unit, count) : MoveStart(Unit, count);
            if (start != end)
            {
                Collapse(direction > 0 ? 0 : 1);
                count -= direction;
                if (count == 0) return 1;
            }
            return Move(Unit, count);
        }

        private int ParagraphBound(int pos, int direction)
        {
            var b = doc.Story.Boundaries(Units.Paragraph);
            if (direction < 0) return b.LastOrDefault(x => x <= pos);
            int next = b.FirstOrDefault(x => x > pos);
            return next == 0 ? doc.Story.Length - 1 : next - 1;
        }
    }
}
