// Stand-in for Word's (or PowerPoint's) window: the document's text, the add-in module's own ribbon (each control a
// button or, for a drop-down, a list, with the control's caption; a click raises the control's event) and the task
// pane the module's task-pane manager creates, docked beside the text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;

namespace OfficeHost
{
    public sealed class HostWindow : Form
    {
        private readonly string path;
        private readonly bool powerPoint;
        private readonly FlowLayoutPanel ribbon = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
        /// <summary>
        /// The text is read-only, so the user cannot edit the document here as in Word or
        /// PowerPoint. It changes only through the add-in.
        /// </summary>
        private readonly TextBox text = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, HideSelection = false, ScrollBars = ScrollBars.Both, WordWrap = true };
        private readonly Panel paneHost = new Panel { Dock = DockStyle.Right, Width = 420 };
        private readonly Label paneNote = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        private readonly ToolStripStatusLabel status = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
        private readonly List<Action> refreshers = new List<Action>();
        private readonly Timer timer = new Timer { Interval = 200 };
        private HostSession session;
        private string shownText;
        private Tuple<int, int> shownSelection;
        private bool synchronising;

        public HostWindow(string path, bool powerPoint)
        {
            this.path = path;
            this.powerPoint = powerPoint;
            Text = (powerPoint ? "PowerPoint" : "Word") + " - " + System.IO.Path.GetFileName(path);
            Size = new Size(1200, 800);
            paneNote.Text = "The task pane appears here after Launch.";
            paneHost.Controls.Add(paneNote);
            var statusStrip = new StatusStrip();
            statusStrip.Items.Add(status);
            Controls.Add(text);
            Controls.Add(new Splitter { Dock = DockStyle.Right });
            Controls.Add(paneHost);
            Controls.Add(ribbon);
            Controls.Add(statusStrip);
            timer.Tick += (s, e) => Synchronise();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            status.Text = "Loading PerfectIt...";
            Refresh();
            try
            {
                session = HostSession.Open(path, powerPoint);
                ShowDocument();
            }
            catch (Exception ex)
            {
                Report("The document could not be opened", ex);
                return;
            }

            if (powerPoint && Type.GetType("System.Windows.Controls.UserControl, PresentationFramework") == null)
                paneNote.Text = "PerfectIt's PowerPoint task pane is WPF, which Mono cannot run: it can't be shown here.";
            try
            {
                session.LoadAddin();
                status.Text = session.WaitForLoading(TimeSpan.FromMinutes(5)) ? "Ready." : "PerfectIt is still loading its styles.";
            }
            catch (Exception ex)
            {
                Report("PerfectIt could not be loaded", ex);
                paneNote.Text = "PerfectIt is not loaded.";
                return;
            }

            BuildRibbon();
            var theme = new ComboBox { Location = new Point(6, 18), DropDownStyle = ComboBoxStyle.DropDownList, DataSource = Enum.GetValues(typeof(OfficeColorScheme)) };
            theme.SelectionChangeCommitted += (s, e) => Run("Office theme", () => session.ChangeTheme((OfficeColorScheme)theme.SelectedItem));
            ribbon.Controls.Add(new GroupBox { Text = "Office theme", AutoSize = true, Controls = { theme } });
            Synchronise();
            timer.Start();
        }

        /// <summary>Keys go to the add-in first, as Office passes them to its add-ins.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return session?.PressKey(keyData) == true || base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Quitting closes the document first; the add-in may cancel that, and with it the quit.
            if (session != null && !session.CloseDocument())
            {
                e.Cancel = true;
                return;
            }

            timer.Stop();
            try
            {
                session?.Shutdown();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
            }

            base.OnFormClosing(e);
        }

        private void BuildRibbon()
        {
            foreach (var tab in session.Tabs)
            {
                foreach (var group in tab.Controls.OfType<ADXRibbonGroup>())
                {
                    if ((group.Ribbons & session.Ribbon) == 0) continue;
                    var box = new GroupBox { Text = group.Caption, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
                    var row = new FlowLayoutPanel { Location = new Point(6, 18), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
                    box.Controls.Add(row);
                    foreach (var control in group.Controls.Where(c => (c.Ribbons & session.Ribbon) != 0))
                    {
                        // Only buttons and custom drop-downs are built, and any other control type
                        // in a group is left off the ribbon. Office shows every control the add-in
                        // declares.
                        if (control is ADXRibbonButton button) row.Controls.Add(MakeButton(button));
                        else if (control is ADXRibbonCustomDropDown dropDown) row.Controls.Add(MakeList(dropDown));
                    }

                    refreshers.Add(() => box.Visible = group.Visible);
                    ribbon.Controls.Add(box);
                }
            }
        }

        private Control MakeButton(ADXRibbonButton button)
        {
            var b = new Button { Text = button.Caption ?? button.Id, AutoSize = true };
            b.Click += (s, e) => Run(button.Caption, button.PerformClick);
            refreshers.Add(() =>
            {
                b.Enabled = button.Enabled;
                b.Visible = button.Visible;
                b.Text = button.Caption ?? button.Id;
            });
            return b;
        }

        private Control MakeList(ADXRibbonCustomDropDown dropDown)
        {
            // A drop-down is shown as an always-open list box under its caption, not as a
            // drop-down that opens on click. Choosing an item runs the control's action at once.
            var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false };
            var caption = new Label { Text = dropDown.Caption, AutoSize = true };
            var list = new ListBox { Width = 200, Height = 60 };
            var updating = false;
            panel.Controls.Add(caption);
            panel.Controls.Add(list);
            list.SelectedIndexChanged += (s, e) =>
            {
                if (!updating && list.SelectedIndex >= 0) Run(dropDown.Caption, () => dropDown.PerformAction(list.SelectedIndex));
            };
            refreshers.Add(() =>
            {
                updating = true;
                try
                {
                    panel.Enabled = dropDown.Enabled;
                    panel.Visible = dropDown.Visible;
                    var items = dropDown.Items.Select(i => i.Caption ?? i.Id).ToList();
                    if (!items.SequenceEqual(list.Items.Cast<string>()))
                    {
                        list.Items.Clear();
                        list.Items.AddRange(items.Cast<object>().ToArray());
                    }

                    var selected = dropDown.Items.Select(i => i.Id).ToList().IndexOf(dropDown.SelectedItemId);
                    if (list.SelectedIndex != selected) list.SelectedIndex = selected;
                }
                finally
                {
                    updating = false;
                }
            });
            return panel;
        }

        /// <summary>A ribbon click: the add-in's handler runs; what it throws goes to the module's OnError, as in Office.</summary>
        private void Run(string what, Action action)
        {
            status.Text = what + "...";
            try
            {
                session.Module.Guarded(action);
                status.Text = what + ": done.";
            }
            catch (Exception ex)
            {
                Report(what, ex);
            }

            Synchronise();
        }

        private void Report(string what, Exception ex)
        {
            Console.Error.WriteLine(what + ": " + ex);
            status.Text = what + ": " + ex.GetBaseException().Message;
        }

        /// <summary>Brings the window up to date with the host and the module: ribbon state, text, selection, task pane.</summary>
        private void Synchronise()
        {
            // A dialog the add-in shows from here runs its own message loop, in which the timer ticks again.
            if (synchronising) return;
            synchronising = true;
            try
            {
                HostSession.PumpDispatcher();
                foreach (var refresh in refreshers) refresh();
                ShowDocument();
                ShowPane();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
            }
            finally
            {
                synchronising = false;
            }
        }

        /// <summary>The task pane the module's manager created, docked beside the text.</summary>
        private void ShowPane()
        {
            var pane = session.TaskPane;
            if (pane != null && pane.Parent != paneHost && !pane.IsDisposed)
            {
                var visible = pane.Visible;
                pane.TopLevel = false;
                pane.FormBorderStyle = FormBorderStyle.None;
                pane.Dock = DockStyle.Fill;
                paneNote.Visible = false;
                paneHost.Controls.Add(pane);
                if (visible) pane.Show();
            }
        }

        private void ShowDocument()
        {
            var documentText = session.DocumentText;
            if (documentText != shownText)
            {
                shownText = documentText;
                shownSelection = null;
                // Only plain text is shown: the formatting, tables and layout that Word or
                // PowerPoint would draw do not appear.
                text.Text = documentText.Replace("\r", "\r\n");
                text.Select(0, 0);
            }

            var selection = session.Selection;
            if (selection == null || selection.Equals(shownSelection)) return;
            shownSelection = selection;
            // The text box shows each paragraph mark '\r' as "\r\n": one more character per mark before a position.
            int Shown(int position) => position + shownText.Take(Math.Min(position, shownText.Length)).Count(c => c == '\r');
            text.Select(Shown(selection.Item1), Shown(selection.Item2) - Shown(selection.Item1));
            text.ScrollToCaret();
        }
    }
}
