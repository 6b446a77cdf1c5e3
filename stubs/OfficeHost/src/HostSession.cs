// Stand-in for Word (or PowerPoint) loading the add-in through Add-in Express: opens the document in the Word or
// PowerPoint stand-in, hands its Application object to the Add-in Express stand-in before the add-in's module is
// created, then raises the start-up events in the host's order (ribbon before-create, AddinInitialize,
// AddinStartupComplete) and runs the module's dispatcher while it loads its styles. Nothing of the add-in is skipped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Threading;
using AddinExpress.MSO;
using AddinExpress.PP;
using AddinExpress.WD;

namespace OfficeHost
{
    public sealed class HostSession
    {
        /// <summary>The add-in's module, found by name in the add-in's assembly as Add-in Express finds it.</summary>
        public const string AddinModuleTypeName = "PerfectIt.AddinModule, PerfectIt";

        private HostSession(bool powerPoint, object application)
        {
            PowerPoint = powerPoint;
            Application = application;
        }

        public bool PowerPoint { get; }

        /// <summary>The host's Application: a WordHost.Application or a PowerPointHost.Application.</summary>
        public object Application { get; }

        /// <summary>The add-in's module, once loaded.</summary>
        public ADXAddinModule Module { get; private set; }

        /// <summary>The ribbon this host shows: Word's document ribbon or PowerPoint's presentation ribbon.</summary>
        public ADXRibbons Ribbon => PowerPoint ? ADXRibbons.msrPowerPointPresentation : ADXRibbons.msrWordDocument;

        /// <summary>The module's style loading, started in AddinInitialize (null when that did not run).</summary>
        public Task LoadingStyles => Module?.GetType().GetProperty("LoadingStyles")?.GetValue(Module) as Task;

        /// <summary>Opens the document (a text file) and loads the add-in into the host, as Office does at start-up.</summary>
        public static HostSession Start(string path, bool powerPoint)
        {
            var session = Open(path, powerPoint);
            session.LoadAddin();
            return session;
        }

        /// <summary>Opens the document (a text file) in the Word or PowerPoint stand-in.</summary>
        public static HostSession Open(string path, bool powerPoint)
        {
            if (powerPoint)
            {
                var app = new PowerPointHost.Application();
                app.Presentations.Open(Path.GetFullPath(path));
                return new HostSession(true, app);
            }
            else
            {
                var app = new WordHost.Application();
                app.Documents.Open(Path.GetFullPath(path));
                return new HostSession(false, app);
            }
        }

        /// <summary>
        /// Creates the add-in's module with this host's Application already handed over, then raises the start-up
        /// events in the host's order: ribbon before-create, AddinInitialize, AddinStartupComplete.
        /// </summary>
        public void LoadAddin()
        {
            var moduleType = Type.GetType(AddinModuleTypeName)
                             ?? throw new TypeLoadException("PerfectIt.AddinModule is not in this build of PerfectIt.dll");
            ADXAddinModule.DefaultHostApplication = Application;
            Module = (ADXAddinModule)Activator.CreateInstance(moduleType);
            Module.RaiseRibbonBeforeCreate(PowerPoint ? "Microsoft.PowerPoint.Presentation" : "Microsoft.Word.Document");
            Module.RaiseAddinInitialize();
            Module.RaiseAddinStartupComplete();
        }

        /// <summary>Runs what is queued on this thread's dispatcher (the one the module took in OnRibbonBeforeCreate).</summary>
        public static void PumpDispatcher()
        {
            var frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
            Dispatcher.PushFrame(frame);
        }

        /// <summary>Runs the dispatcher and the window messages until the module's styles are loaded; false on timeout.</summary>
        public bool WaitForLoading(TimeSpan timeout)
        {
            var until = DateTime.UtcNow + timeout;
            while (LoadingStyles?.IsCompleted == false)
            {
                if (DateTime.UtcNow > until) return false;
                PumpDispatcher();
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }

            return true;
        }

        /// <summary>The module's own ribbon tabs shown in this host.</summary>
        public IEnumerable<ADXRibbonTab> Tabs =>
            (Module?.GetContainer().Components.OfType<ADXRibbonTab>() ?? Enumerable.Empty<ADXRibbonTab>()).Where(t => t.Visible && (t.Ribbons & Ribbon) != 0);

        /// <summary>A ribbon control of this host's ribbon, by its caption.</summary>
        public ADXRibbonCustomControl FindControl(string caption) =>
            Tabs.SelectMany(t => t.Controls).OfType<ADXRibbonGroup>().SelectMany(g => g.Controls)
                .FirstOrDefault(c => c.Caption == caption && (c.Ribbons & Ribbon) != 0);

        /// <summary>The task pane the module's task-pane manager has created, once it has.</summary>
        public Form TaskPane
        {
            get
            {
                if (Module == null) return null;
                var components = Module.GetContainer().Components;
                return PowerPoint
                    ? components.OfType<ADXPowerPointTaskPanesCollectionItem>().Select(i => (Form)i.TaskPaneInstance).FirstOrDefault(p => p != null)
                    : components.OfType<ADXWordTaskPanesCollectionItem>().Select(i => (Form)i.CurrentTaskPaneInstance).FirstOrDefault(p => p != null);
            }
        }

        /// <summary>The active document's text, paragraphs ending in '\r' (a presentation: its slides' text, a slide a paragraph block).</summary>
        public string DocumentText
        {
            get
            {
                if (!PowerPoint) return ((WordHost.Application)Application).ActiveDocument.Content.Text;
                var text = new StringBuilder();
                foreach (PowerPointHost.Slide slide in ((PowerPointHost.Application)Application).ActivePresentation.Slides)
                {
                    text.Append("Slide ").Append(slide.SlideIndex).Append('\r');
                    foreach (PowerPointHost.Shape shape in slide.Shapes)
                        text.Append(shape.TextFrame.TextRange.Text).Append('\r');
                    text.Append('\r');
                }

                return text.ToString();
            }
        }

        /// <summary>Word's selection (start, end) in the active document; none for a presentation.</summary>
        public Tuple<int, int> Selection
        {
            get
            {
                if (PowerPoint) return null;
                var selection = ((WordHost.Application)Application).Selection;
                return Tuple.Create(selection.Start, selection.End);
            }
        }

        /// <summary>
        /// A key pressed in the host window, as Office passes it: the module's key-down event, then the keyboard shortcut
        /// whose text matches (e.g. "Ctrl+Shift+N", "F6"). Returns whether the add-in handled it.
        /// </summary>
        public bool PressKey(Keys keyData)
        {
            if (Module == null) return false;
            var key = keyData & Keys.KeyCode;
            bool ctrl = (keyData & Keys.Control) != 0, shift = (keyData & Keys.Shift) != 0, alt = (keyData & Keys.Alt) != 0;
            var text = (ctrl ? "Ctrl+" : "") + (shift ? "Shift+" : "") + (alt ? "Alt+" : "") + key.ToString().ToUpperInvariant();
            return Module.RaiseKeyDown(new ADXKeyDownEventArgs((int)key, ctrl, shift, alt), text,
                PowerPoint ? ADXOfficeHostApp.ohaPowerPoint : ADXOfficeHostApp.ohaWord);
        }

        /// <summary>
        /// Office closes the open document: the module's before-close event for it, as Word (or PowerPoint) raises it when
        /// it quits. Returns false when a handler cancelled the closing.
        /// </summary>
        public bool CloseDocument()
        {
            var components = Module?.GetContainer().Components;
            if (components == null) return true;
            var cancelled = false;
            if (PowerPoint)
                foreach (var events in components.OfType<ADXPowerPointAppEvents>())
                    Module.Guarded(() => cancelled |= events.RaisePresentationBeforeClose(((PowerPointHost.Application)Application).ActivePresentation));
            else
                foreach (var events in components.OfType<ADXWordAppEvents>())
                    Module.Guarded(() => cancelled |= events.RaiseDocumentBeforeClose(((WordHost.Application)Application).ActiveDocument));
            return !cancelled;
        }

        /// <summary>The user switches Office's theme: the module's event, then Office repaints its windows, the task pane's too.</summary>
        public void ChangeTheme(OfficeColorScheme theme)
        {
            Module?.RaiseOfficeColorSchemeChanged(theme);
            TaskPane?.Refresh();
        }

        /// <summary>What Office does when it closes: the module's shut-down event.</summary>
        public void Shutdown() => Module?.RaiseAddinBeginShutdown();
    }
}
