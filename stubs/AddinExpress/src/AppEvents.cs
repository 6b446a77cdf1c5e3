// Stand-in for Add-in Express's keyboard shortcuts and Word/PowerPoint application-event components (AddinExpress.MSO).
// The host program raises the events as Word or PowerPoint would.
using System;
using System.ComponentModel;

namespace AddinExpress.MSO
{
    public delegate void ADXAction_EventHandler(object sender);

    public delegate void ADXHostBeforeAction_EventHandler(object sender, ADXHostBeforeActionEventArgs e);

    public delegate void ADXHostActiveObject_EventHandler(object sender, object hostObj);

    public delegate void ADXWordProtectedViewWindowOpen_EventHandler(object sender, object protectedViewWindow);

    public delegate void ADXPowerPointProtectedViewWindowOpen_EventHandler(object sender, object protectedViewWindow);

    public delegate void ADXPowerPointPresentationBeforeClose_EventHandler(object sender, ADXPowerPointPresentationBeforeCloseEventArgs e);

    public class ADXHostBeforeActionEventArgs : EventArgs
    {
        public ADXHostBeforeActionEventArgs(object hostObject)
        {
            HostObject = hostObject;
        }

        public object HostObject { get; }

        public bool Cancel { get; set; }
    }

    public class ADXPowerPointPresentationBeforeCloseEventArgs : EventArgs
    {
        public ADXPowerPointPresentationBeforeCloseEventArgs(object presentation)
        {
            Presentation = presentation;
        }

        public object Presentation { get; }

        public bool Cancel { get; set; }
    }

    public class ADXKeyboardShortcut : Component
    {
        public ADXKeyboardShortcut()
        {
        }

        public ADXKeyboardShortcut(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>The keys, e.g. "Ctrl+Shift+N".</summary>
        public string ShortcutText { get; set; }

        public ADXOfficeHostApp SupportedApps { get; set; }

        public bool Enabled { get; set; } = true;

        public event ADXAction_EventHandler Action;

        /// <summary>
        /// ShortcutText and SupportedApps are only stored and no keys are watched, so Action fires
        /// only through PerformAction, whereas Add-in Express raises it when the user presses the
        /// shortcut in the host application.
        /// </summary>
        public void PerformAction() => Action?.Invoke(this);
    }

    public class ADXWordAppEvents : Component
    {
        public ADXWordAppEvents()
        {
        }

        public ADXWordAppEvents(IContainer container)
        {
            container.Add(this);
        }

        public event ADXHostActiveObject_EventHandler DocumentOpen;

        public event ADXHostActiveObject_EventHandler NewDocument;

        public event ADXHostBeforeAction_EventHandler DocumentBeforeClose;

        public event ADXWordProtectedViewWindowOpen_EventHandler ProtectedViewWindowOpen;

        public void RaiseDocumentOpen(object document) => DocumentOpen?.Invoke(this, document);

        public void RaiseNewDocument(object document) => NewDocument?.Invoke(this, document);

        /// <summary>Returns whether a handler cancelled the closing.</summary>
        public bool RaiseDocumentBeforeClose(object document)
        {
            var e = new ADXHostBeforeActionEventArgs(document);
            DocumentBeforeClose?.Invoke(this, e);
            return e.Cancel;
        }

        public void RaiseProtectedViewWindowOpen(object window) => ProtectedViewWindowOpen?.Invoke(this, window);
    }

    public class ADXPowerPointAppEvents : Component
    {
        public ADXPowerPointAppEvents()
        {
        }

        public ADXPowerPointAppEvents(IContainer container)
        {
            container.Add(this);
        }

        public event ADXHostActiveObject_EventHandler PresentationOpen;

        public event ADXPowerPointPresentationBeforeClose_EventHandler PresentationBeforeClose;

        public event ADXPowerPointProtectedViewWindowOpen_EventHandler ProtectedViewWindowOpen;

        public void RaisePresentationOpen(object presentation) => PresentationOpen?.Invoke(this, presentation);

        /// <summary>Returns whether a handler cancelled the closing.</summary>
        public bool RaisePresentationBeforeClose(object presentation)
        {
            var e = new ADXPowerPointPresentationBeforeCloseEventArgs(presentation);
            PresentationBeforeClose?.Invoke(this, e);
            return e.Cancel;
        }

        public void RaiseProtectedViewWindowOpen(object window) => ProtectedViewWindowOpen?.Invoke(this, window);
    }
}
