// Stand-in for Add-in Express's PowerPoint task panes (AddinExpress.PP): ADXPowerPointTaskPane (a Form), the manager and its
// collection items. ShowTaskPane creates the pane named by TaskPaneClassName (once), hands it the host's Application
// object, then raises ADXBeforeTaskPaneShow, shows it and raises ADXAfterTaskPaneShow.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using AddinExpress.Extensions;
using AddinExpress.MSO;

namespace AddinExpress.PP
{
    public enum ADXPowerPointTaskPanePosition
    {
        Unknown,
        pptpLeft,
        pptpRight,
        pptpTop,
        pptpBottom,
        ppTaskPaneRight = pptpRight,
    }

    [Flags]
    public enum ADXPowerPointAllowedDropPositions
    {
        None = 0,
        ppAllowedDropTaskPaneLeft = 1,
        ppAllowedDropTaskPaneRight = 2,
        ppAllowedDropTaskPaneTop = 4,
        ppAllowedDropTaskPaneBottom = 8,
    }

    public enum ADXRegionState
    {
        Normal,
        Minimized,
        Hidden,
        Visible = Normal,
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
        public ADXBeforeTaskPaneInstanceCreateEventArgs(ADXPowerPointTaskPanesCollectionItem item)
        {
            Item = item;
        }

        public ADXPowerPointTaskPanesCollectionItem Item { get; }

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

    public class ADXPowerPointTaskPane : ADXForm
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

        /// <summary>PowerPoint's Application object.</summary>
        public object PowerPointAppObj { get; set; }

        public ADXPowerPointTaskPanesCollectionItem Item { get; internal set; }

        public ADXRegionState RegionState { get; set; } = ADXRegionState.Normal;

        public IntPtr CurrentPowerPointWindowHandle { get; set; }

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

    public class ADXPowerPointTaskPanesCollection : Collection<ADXPowerPointTaskPanesCollectionItem>
    {
        private readonly ADXPowerPointTaskPanesManager manager;

        internal ADXPowerPointTaskPanesCollection(ADXPowerPointTaskPanesManager manager)
        {
            this.manager = manager;
        }

        protected override void InsertItem(int index, ADXPowerPointTaskPanesCollectionItem item)
        {
            item.Manager = manager;
            base.InsertItem(index, item);
        }
    }

    public class ADXPowerPointTaskPanesManager : Component
    {
        public ADXPowerPointTaskPanesManager()
        {
            Items = new ADXPowerPointTaskPanesCollection(this);
        }

        public ADXPowerPointTaskPanesManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public ADXPowerPointTaskPanesCollection Items { get; }

        public ADXAddinModule Owner { get; private set; }

        public event ADXBeforeTaskPaneInstanceCreateEventHandler ADXBeforeTaskPaneInstanceCreate;

        public event ADXErrorEventHandler ADXError;

        public void SetOwner(ADXAddinModule owner) => Owner = owner;

        internal bool RaiseBeforeTaskPaneInstanceCreate(ADXPowerPointTaskPanesCollectionItem item)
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

    public class ADXPowerPointTaskPanesCollectionItem : Component
    {
        private readonly List<ADXPowerPointTaskPane> instances = new List<ADXPowerPointTaskPane>();

        public ADXPowerPointTaskPanesCollectionItem()
        {
        }

        public ADXPowerPointTaskPanesCollectionItem(IContainer container)
        {
            container.Add(this);
        }

        public string TaskPaneClassName { get; set; }

        /// <summary>
        /// Position and the layout settings after it (drop positions, header, close button,
        /// splitter size) are only stored here and nothing reads them; the pane is shown as a
        /// separate form, while Add-in Express docks it in the PowerPoint window at that position.
        /// </summary>
        public ADXPowerPointTaskPanePosition Position { get; set; } = ADXPowerPointTaskPanePosition.pptpRight;

        public ADXPowerPointAllowedDropPositions AllowedDropPositions { get; set; }

        public bool AlwaysShowHeader { get; set; }

        public bool CloseButton { get; set; }

        public bool Enabled { get; set; } = true;

        public bool IsDragDropAllowed { get; set; }

        public bool RestoreFromMinimizedState { get; set; }

        public int SplitterSize { get; set; }

        public ADXPowerPointTaskPanesManager Manager { get; internal set; }

        /// <summary>The panes created so far (one for each PowerPoint window; here there is one window).</summary>
        public IList<ADXPowerPointTaskPane> TaskPaneInstances => instances;

        /// <summary>The pane of the active PowerPoint window, once created.</summary>
        public ADXPowerPointTaskPane TaskPaneInstance { get; private set; }

        /// <summary>Creates the pane when there is none yet (if Enabled), then shows it with its before/after events.</summary>
        public void ShowTaskPane()
        {
            try
            {
                if (TaskPaneInstance == null || TaskPaneInstance.IsDisposed)
                {
                    if (!Enabled || Manager?.RaiseBeforeTaskPaneInstanceCreate(this) == false) return;
                    var pane = (ADXPowerPointTaskPane)TaskPaneFactory.Create(TaskPaneClassName, Manager?.Owner);
                    pane.Item = this;
                    pane.PowerPointAppObj = Manager?.Owner?.HostApplication;
                    instances.Add(pane);
                    TaskPaneInstance = pane;
                }

                var current = TaskPaneInstance;
                current.RaiseBeforeTaskPaneShow();
                current.RegionState = ADXRegionState.Normal;
                current.Show();
                current.RaiseAfterTaskPaneShow();
            }
            catch (Exception ex) when (Manager?.RaiseError(ex) == true)
            {
            }
        }

        public void HideTaskPane() => TaskPaneInstance?.Hide();
    }
}
