// Stand-in for Add-in Express: AddinExpress.MSO.ADXAddinModule, the base of the add-in's module, with the properties,
// events and enums the add-in uses. Office's part (loading the add-in, handing over its Application object, raising
// the start-up/shut-down events, key presses) is played by a host program through HostApplication and the Raise* methods.
using System;
using System.ComponentModel;
using System.Linq;

namespace AddinExpress.MSO
{
    [Flags]
    public enum ADXOfficeHostApp
    {
        ohaNone = 0,
        ohaExcel = 1,
        ohaWord = 2,
        ohaOutlook = 4,
        ohaPowerPoint = 8,
        ohaAccess = 16,
    }

    // Numbered as the add-in's own OfficeTheme (TorvoTor.Controls) for the names both have, so a cast maps them.
    public enum OfficeColorScheme
    {
        Colorful = 1,
        White = 2,
        DarkGray = 3,
        Black = 4,
        Gray = 5,
        Light = 6,
        mdLightGray = 7,
    }

    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);

    public delegate void ADXError_EventHandler(ADXErrorEventArgs e);

    public delegate void ADXKeyDown_EventHandler(object sender, ADXKeyDownEventArgs e);

    public delegate void ADXTaskPaneBeforeCreate_EventHandler(object sender, ADXTaskPaneCreateEventArgs e);

    public delegate void ADXTaskPaneAfterCreate_EventHandler(object sender, ADXTaskPane.ADXCustomTaskPaneInstance instance, object control);

    public delegate void ADXTaskPaneBeforeShow_EventHandler(object sender, ADXTaskPaneShowEventArgs e);

    public delegate void ADXRibbonBeforeCreate_EventHandler(object sender, string ribbonId);

    public delegate void ADXOfficeColorSchemeChanged_EventHandler(object sender, OfficeColorScheme theme);

    public class ADXErrorEventArgs : EventArgs
    {
        public ADXErrorEventArgs(Exception error)
        {
            ADXError = error;
        }

        public Exception ADXError { get; }

        public bool Handled { get; set; }
    }

    /// <summary>A key pressed in the host: its virtual-key code and the modifier keys held.</summary>
    public class ADXKeyDownEventArgs : EventArgs
    {
        public ADXKeyDownEventArgs(int virtualKey, bool ctrl, bool shift, bool alt)
        {
            VirtualKey = virtualKey;
            Ctrl = ctrl;
            Shift = shift;
            Alt = alt;
        }

        public int VirtualKey { get; }

        public bool Ctrl { get; }

        public bool Shift { get; }

        public bool Alt { get; }

        public int vkCode => VirtualKey;

        public bool ctl => Ctrl;

        public bool alt => Alt;

        public bool Handled { get; set; }
    }

    /// <summary>Office's own custom task panes (not the Word/PowerPoint pane managers).</summary>
    public class ADXTaskPane : Component
    {
        public class ADXCustomTaskPaneInstance
        {
        }
    }

    public class ADXTaskPaneCreateEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public class ADXTaskPaneShowEventArgs : EventArgs
    {
    }

    public class ADXAddinModule : Component
    {
        public ADXAddinModule()
        {
            CurrentInstance = this;
            HostApplication = DefaultHostApplication;
        }

        /// <summary>
        /// The Application object Office hands to the modules it loads; a host program sets it before creating the
        /// module, so the module's constructor already sees its host.
        /// </summary>
        public static object DefaultHostApplication { get; set; }

        /// <summary>The module Office has loaded (the last one created).</summary>
        public static ADXAddinModule CurrentInstance { get; private set; }

        public string AddinName { get; set; }

        public ADXOfficeHostApp SupportedApps { get; set; }

        public bool RegisterForAllUsers { get; set; }

        public bool HandleShortcuts { get; set; }

        /// <summary>The host's Application object; set by the host program before the module is created.</summary>
        public object HostApplication { get; set; }

        public int HostMajorVersion { get; set; } = 16;

        public OfficeColorScheme OfficeColorScheme { get; set; } = OfficeColorScheme.Colorful;

        public event ADXEvents_EventHandler AddinInitialize;

        public event ADXEvents_EventHandler AddinStartupComplete;

        public event ADXEvents_EventHandler AddinBeginShutdown;

        public event ADXError_EventHandler OnError;

        public event ADXKeyDown_EventHandler OnKeyDown;

        public event ADXTaskPaneBeforeCreate_EventHandler OnTaskPaneBeforeCreate;

        public event ADXTaskPaneAfterCreate_EventHandler OnTaskPaneAfterCreate;

        public event ADXTaskPaneBeforeShow_EventHandler OnTaskPaneBeforeShow;

        public event ADXRibbonBeforeCreate_EventHandler OnRibbonBeforeCreate;

        /// <summary>The user switched Office's theme (File > Account > Office Theme).</summary>
        public event ADXOfficeColorSchemeChanged_EventHandler OfficeColorSchemeChanged;

        /// <summary>Registering writes Office's add-in keys on Windows; there is no Office registry here.</summary>
        public static void ADXRegister(Type t)
        {
        }

        public static void ADXUnregister(Type t)
        {
        }

        public virtual IContainer GetContainer() => Container;

        public virtual void UninstallControls()
        {
        }

        // What Office does while loading, running and unloading the add-in, in this order.

        public void RaiseAddinInitialize() => Guarded(() => AddinInitialize?.Invoke(this, EventArgs.Empty));

        public void RaiseRibbonBeforeCreate(string ribbonId) => Guarded(() => OnRibbonBeforeCreate?.Invoke(this, ribbonId));

        public void RaiseAddinStartupComplete() => Guarded(() => AddinStartupComplete?.Invoke(this, EventArgs.Empty));

        public void RaiseAddinBeginShutdown() => Guarded(() => AddinBeginShutdown?.Invoke(this, EventArgs.Empty));

        /// <summary>Office's theme is switched: the module's OfficeColorScheme takes it, then OfficeColorSchemeChanged is raised.</summary>
        public void RaiseOfficeColorSchemeChanged(OfficeColorScheme theme)
        {
            OfficeColorScheme = theme;
            Guarded(() => OfficeColorSchemeChanged?.Invoke(this, theme));
        }

        /// <summary>
        /// A key press in the host, seen only when HandleShortcuts is on: OnKeyDown first; when it is not handled, an
        /// enabled keyboard shortcut of the module whose ShortcutText matches and that supports the host gets its Action.
        /// Returns whether the key was handled.
        /// </summary>
        public bool RaiseKeyDown(ADXKeyDownEventArgs e, string shortcutText, ADXOfficeHostApp host)
        {
            if (!HandleShortcuts) return false;
            Guarded(() => OnKeyDown?.Invoke(this, e));
            if (e.Handled || shortcutText == null) return e.Handled;
            var shortcut = (GetContainer()?.Components.OfType<ADXKeyboardShortcut>() ?? Enumerable.Empty<ADXKeyboardShortcut>())
                .FirstOrDefault(s => s.Enabled && (s.SupportedApps & host) != 0
                                     && string.Equals(s.ShortcutText, shortcutText, StringComparison.OrdinalIgnoreCase));
            if (shortcut == null) return false;
            Guarded(shortcut.PerformAction);
            return true;
        }

        /// <summary>
        /// An exception thrown in the add-in's handlers (start-up events, key presses, and ribbon clicks a host program
        /// passes in) goes to OnError, as Office's bridge does; without a handler it is thrown on.
        /// </summary>
        public void Guarded(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex) when (OnError != null)
            {
                OnError(new ADXErrorEventArgs(ex));
            }
        }
    }
}
