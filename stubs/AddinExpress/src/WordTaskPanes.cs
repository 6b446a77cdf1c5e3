// Stand-in for Add-in Express's Word task panes (AddinExpress.WD): ADXWordTaskPane (a Form), the manager and its
// collection items. ShowTaskPane creates the pane named by TaskPaneClassName (once), hands it the host's Application
// object, then raises ADXBeforeTaskPaneShow, shows it and raises ADXAfterTaskPaneShow.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using AddinExpress.Extensions;
using AddinExpress.MSO;

namespace AddinExpress.WD
{
    public enum ADXWordTaskPanePosition
    {
        Unknown,
        Left,
        Right,
        Top,
        Bottom,
        wdRightTaskPane = Right,
        xwpFloating,
    }

    [Flags]
    public enum ADXWordAllowedDropPositions
    {
        None = 0,
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8,
        wdAllowedDropTaskPaneLeft = Left,
        wdAllowedDropTaskPaneRight = Right,
    }

    public enum ADXRegionState
    {
        Normal,
        Minimized,
        Hidden,
        Visible = Normal,
        xwsShowInSeparateWindow,
    }

    public enum ADXWordSplitter
    {
        None,
        Standard,
    }

    public class ADXBeforeTaskPaneShowEventArgs : EventArgs
    {
    }

    public class ADXAfterTaskPaneShowEventArgs : EventArgs
    {
    }

    public class ADXCloseButtonClickEventArgs : EventArgs
    {
        public bool CloseForm { get; set; } = true;
    }

    public class ADXBeforeTaskPaneInstanceCreateEventArgs : EventArgs
    {
        public ADXBeforeTaskPaneInstanceCreateEventArgs(ADXWordTaskPanesCollectionItem item)
        {
            Item = item;
        }

        public ADXWordTaskPanesCollectionItem Item { get; }

        public bool Cancel { get; set; }
    }

    public class ADXErrorEventArgs : EventArgs
    {
        public ADXErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }

        public bool Handled { get; set; }
    }

    public delegate void ADXBeforeTaskPaneShowEventHandler(object sender, ADXBeforeTaskPaneShowEventArgs e);

    public delegate void ADXAfterTaskPaneShowEventHandler(object sender, ADXAfterTaskPaneShowEventArgs e);

    public delegate void ADXCloseButtonClickEventHandler(object sender, ADXCloseButtonClickEventArgs e);

    public delegate void ADXBeforeTaskPaneInstanceCreateEventHandler(object sender, ADXBeforeTaskPaneInstanceCreateEventArgs e);

    public delegate void ADXErrorEventHandler(object sender, ADXErrorEventArgs e);

    public class ADXWordTaskPane : ADXForm
    {
        public class ADXSplitterMoveEventArgs : EventArgs
        {
            public ADXSplitterMoveEventArgs(Size newRegionSize)
            {
                NewRegionSize = newRegionSize;
            }

            public Size NewRegionSize { get; }

            public bool Cancel { get; set; }
        }

        public delegate void ADXSplitterMoveEventHandler(object sender, ADXSplitterMoveEventArgs e);

        /// <summary>Word's Application object.</summary>
        public object WordAppObj { get; set; }

        public ADXWordTaskPanesCollectionItem Item { get; internal set; }

        public ADXRegionState RegionState { get; set; } = ADXRegionState.Normal;

        public IntPtr CurrentWordWindowHandle { get; set; }

        public event ADXBeforeTaskPaneShowEventHandler ADXBeforeTaskPaneShow;

        public event ADXAfterTaskPaneShowEventHandler ADXAfterTaskPaneShow;

        public event ADXCloseButtonClickEventHandler ADXCloseButtonClick;

        public event ADXSplitterMoveEventHandler ADXSplitterMove;

        internal void RaiseBeforeTaskPaneShow() => ADXBeforeTaskPaneShow?.Invoke(this, new ADXBeforeTaskPaneShowEventArgs());

        internal void RaiseAfterTaskPaneShow() => ADXAfterTaskPaneShow?.Invoke(this, new ADXAfterTaskPaneShowEventArgs());

        /// <summary>The pane header's close button: the pane is hidden unless a handler keeps it.</summary>
        public void PerformCloseButtonClick()
        {
            var e = new ADXCloseButtonClickEventArgs();
            ADXCloseButtonClick?.Invoke(this, e);
            if (e.CloseForm) Hide();
        }

        /// <summary>The user drags the splitter; the pane takes the new size unless a handler cancels.</summary>
        public bool PerformSplitterMove(Size newRegionSize)
        {
            var e = new ADXSplitterMoveEventArgs(newRegionSize);
            ADXSplitterMove?.Invoke(this, e);
            if (!e.Cancel) Size = newRegionSize;
            return !e.Cancel;
        }
    }

    public class ADXWordTaskPanesCollection : Collection<ADXWordTaskPanesCollectionItem>
    {
        private readonly ADXWordTaskPanesManager manager;

        internal ADXWordTaskPanesCollection(ADXWordTaskPanesManager manager)
        {
            this.manager = manager;
        }

        protected override void InsertItem(int index, ADXWordTaskPanesCollectionItem item)
        {
            item.Manager = manager;
            base.InsertItem(index, item);
        }
    }

    public class ADXWordTaskPanesManager : Component
    {
        public ADXWordTaskPanesManager()
        {
            Items = new ADXWordTaskPanesCollection(this);
        }

        public ADXWordTaskPanesManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public ADXWordTaskPanesCollection Items { get; }

        public ADXAddinModule Owner { get; private set; }

        public event ADXBeforeTaskPaneInstanceCreateEventHandler ADXBeforeTaskPaneInstanceCreate;

        public event ADXErrorEventHandler ADXError;

        public void SetOwner(ADXAddinModule owner) => Owner = owner;

        internal bool RaiseBeforeTaskPaneInstanceCreate(ADXWordTaskPanesCollectionItem item)
        {
            var e = new ADXBeforeTaskPaneInstanceCreateEventArgs(item);
            ADXBeforeTaskPaneInstanceCreate?.Invoke(this, e);
            return !e.Cancel;
        }

        internal bool RaiseError(Exception exception)
        {
            if (ADXError == null) return false;
            ADXError(this, new ADXErrorEventArgs(exception));
            return true;
        }
    }

    public class ADXWordTaskPanesCollectionItem : Component
    {
        private readonly List<ADXWordTaskPane> instances = new List<ADXWordTaskPane>();

        public ADXWordTaskPanesCollectionItem()
        {
        }

        public ADXWordTaskPanesCollectionItem(IContainer container)
        {
            container.Add(this);
        }

        public string TaskPaneClassName { get; set; }

        /// <summary>
        /// Position, Splitter and the other layout settings here are only stored and nothing reads
        /// them; the pane is shown as a separate form, while Add-in Express docks it in the Word
        /// window at the given position.
        /// </summary>
        public ADXWordTaskPanePosition Position { get; set; } = ADXWordTaskPanePosition.Right;

        public ADXWordAllowedDropPositions AllowedDropPositions { get; set; }

        public bool AlwaysShowHeader { get; set; }

        public bool CloseButton { get; set; }

        public bool Enabled { get; set; } = true;

        public bool IsDragDropAllowed { get; set; }

        public bool RestoreFromMinimizedState { get; set; }

        public ADXWordSplitter Splitter { get; set; } = ADXWordSplitter.Standard;

        public int SplitterSize { get; set; }

        public ADXWordTaskPanesManager Manager { get; internal set; }

        /// <summary>The panes created so far (one for each Word window; here there is one window).</summary>
        public IList<ADXWordTaskPane> TaskPaneInstances => instances;

        /// <summary>The pane of the active Word window, once created.</summary>
        public ADXWordTaskPane CurrentTaskPaneInstance { get; private set; }

        /// <summary>Creates the pane when there is none yet (if Enabled), then shows it with its before/after events.</summary>
        public void ShowTaskPane()
        {
            try
            {
                if (CurrentTaskPaneInstance == null || CurrentTaskPaneInstance.IsDisposed)
                {
                    if (!Enabled || Manager?.RaiseBeforeTaskPaneInstanceCreate(this) == false) return;
                    var pane = (ADXWordTaskPane)TaskPaneFactory.Create(TaskPaneClassName, Manager?.Owner);
                    pane.Item = this;
                    pane.WordAppObj = Manager?.Owner?.HostApplication;
                    instances.Add(pane);
                    CurrentTaskPaneInstance = pane;
                }

                var current = CurrentTaskPaneInstance;
                current.RaiseBeforeTaskPaneShow();
                current.RegionState = ADXRegionState.Normal;
                current.Show();
                current.RaiseAfterTaskPaneShow();
            }
            catch (Exception ex) when (Manager?.RaiseError(ex) == true)
            {
            }
        }

        public void HideTaskPane() => CurrentTaskPaneInstance?.Hide();
    }
}
