/*
 * Holds one late-bound application object and exposes its methods and properties as typed C#
 * members. Apart from the constructor and VSTOObject, each member forwards to the held object
 * through Type.InvokeMember with the member's name as a string, so nothing is bound until run time
 * and a name the target lacks shows up only as an exception when that member is used. Results that
 * stand for other objects are either wrapped in a new instance of another wrapper class built from
 * the raw result, or cast to an Office interop interface. Wrapper arguments are unwrapped through
 * their value field before they are sent. A TargetInvocationException from a call is replaced by
 * its inner exception, so callers see the error that the target raised.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// An instance holds one target and keeps no other state. Each read goes to the target again,
    /// so nothing is cached here, and two reads of the same property can differ if the target
    /// changes between them.
    /// </summary>
    public class Application
    {
        /// <summary>
        /// Internal, so other wrappers in the same assembly can reach the raw target, as
        /// LaunchSpelling does with a window wrapper's own value field. Each forwarding member
        /// calls GetType on this field, so it has to be non-null.
        /// </summary>
        internal object value;
        /// <summary>
        /// Stores the target as given, with no check. Passing null builds an instance whose
        /// forwarding members all throw NullReferenceException at GetType on first use, before any
        /// call reaches a target.
        /// </summary>
        public Application(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the PowerPoint.Application object that represents the Visual Studio Tools
        /// for Office wrapper object for the PowerPoint.Application object.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            // Hands back the held object itself. Calls made on it go straight to the target and
            // skip the TargetInvocationException unwrapping that the other members do.
            get
            {
                return value;
            }
        }

        /// <summary>
        /// The defaults are C# optional parameters, which the compiler fills in at each call site.
        /// Help() therefore sends the file name and a context of 0 as two explicit arguments, and
        /// the target never sees an omitted argument.
        /// </summary>
        public void Help([In] [MarshalAs(UnmanagedType.Struct)] string HelpFile = "vbapp10.chm", [In] [MarshalAs(UnmanagedType.Struct)] int ContextID = 0)
        {
            // Arguments are boxed into an array in the order the target expects. InvokeMember
            // binds by position, so reordering these elements changes what the target receives,
            // even where the types still match.
            object[] args = new object[] { HelpFile, ContextID };
            try
            {
                // Uses the default binder (the null argument) and looks the method up by name on
                // the held object's runtime type. The string has to match the target's member
                // name, because a rename in C# does not change it.
                this.value.GetType().InvokeMember("Help", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Callers catch the target's own exception type instead of the reflection wrapper.
                // Exceptions raised by InvokeMember itself, such as a missing member, are not
                // TargetInvocationException and propagate unchanged.
                throw e.InnerException;
            }
        }

        public void Quit()
        {
            // A null argument array tells InvokeMember that the method takes no arguments.
            object[] args = null;
            try
            {
                // Nothing here marks the wrapper as finished after this call. The held reference
                // stays in place, and whether later members still work depends entirely on the
                // target.
                this.value.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The parameter array is passed on as one argument, not spread out over several arguments.
        /// </summary>
        public object Run([In] [MarshalAs(UnmanagedType.Struct)] string MacroName, [In] [MarshalAs(UnmanagedType.Struct)] object[] safeArrayOfParams)
        {
            // For Run("M", new object[] { 1, 2 }) this builds args = { "M", {1, 2} }, so the
            // target gets two arguments: the name and the whole array. A null safeArrayOfParams is
            // sent as a null second argument.
            object[] args = new object[] { MacroName, safeArrayOfParams };
            try
            {
                // The target's return value goes back unwrapped and untyped, so the caller casts
                // it. A null result stays null.
                return this.value.GetType().InvokeMember("Run", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public object PPFileDialog([In] [MarshalAs(UnmanagedType.Struct)] PpFileDialogType Type)
        {
            // The enum is turned into its int value before boxing, so the target receives a plain
            // integer and not this assembly's enum type. WindowState and DisplayAlerts do the same
            // in both directions.
            object[] args = new object[] { (int)Type };
            try
            {
                // The result is returned raw; no wrapper class is applied.
                return this.value.GetType().InvokeMember("PPFileDialog", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void LaunchSpelling([In] [MarshalAs(UnmanagedType.Struct)] DocumentWindow pWindow)
        {
            // Sends the window wrapper's underlying object, because the target works on raw
            // objects and not on these wrappers. A null pWindow throws NullReferenceException on
            // this line, before anything is invoked, and that exception is not caught.
            object[] args = new object[] { pWindow.value };
            try
            {
                // Only the raw window object travels to the target. The wrapper passed in is not
                // changed.
                this.value.GetType().InvokeMember("LaunchSpelling", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void Activate()
        {
            // Sent as a null array, the same as Quit and StartNewUndoEntry, so the target is
            // called with no arguments.
            object[] args = null;
            try
            {
                this.value.GetType().InvokeMember("Activate", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Persist defaults to false at the call site, so the one-argument form still sends two
        /// values.
        /// </summary>
        public bool GetOptionFlag([In] [MarshalAs(UnmanagedType.Struct)] int Option, [In] [MarshalAs(UnmanagedType.Struct)] bool Persist = false)
        {
            object[] args = new object[] { Option, Persist };
            try
            {
                // The cast unboxes the result, so the target has to return a boxed bool. A null
                // result throws NullReferenceException and a boxed integer throws
                // InvalidCastException. Both escape unchanged, because only
                // TargetInvocationException is caught.
                return (bool)this.value.GetType().InvokeMember("GetOptionFlag", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void SetOptionFlag([In] [MarshalAs(UnmanagedType.Struct)] int Option, [In] [MarshalAs(UnmanagedType.Struct)] bool State, [In] [MarshalAs(UnmanagedType.Struct)] bool Persist = false)
        {
            // Sent positionally as Option, State, Persist. State and Persist are both bool, so
            // swapping them here would still compile but would change what the target is asked to
            // do.
            object[] args = new object[] { Option, State, Persist };
            try
            {
                this.value.GetType().InvokeMember("SetOptionFlag", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void SetPerfMarker([In] [MarshalAs(UnmanagedType.Struct)] int Marker)
        {
            // The marker number is boxed and forwarded unchanged. No range is checked here.
            object[] args = new object[] { Marker };
            try
            {
                this.value.GetType().InvokeMember("SetPerfMarker", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void LaunchPublishSlidesDialog([In] [MarshalAs(UnmanagedType.Struct)] string SlideLibraryUrl)
        {
            // The string goes through as is, including null, which is sent as a null argument.
            object[] args = new object[] { SlideLibraryUrl };
            try
            {
                this.value.GetType().InvokeMember("LaunchPublishSlidesDialog", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void LaunchSendToPPTDialog([In] [MarshalAs(UnmanagedType.Struct)] object SlideUrls)
        {
            // Typed as object and forwarded without conversion, so the runtime type that arrives
            // at the target is whatever the caller built.
            object[] args = new object[] { SlideUrls };
            try
            {
                this.value.GetType().InvokeMember("LaunchSendToPPTDialog", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void StartNewUndoEntry()
        {
            object[] args = null;
            try
            {
                // Takes no input and returns nothing. Its whole effect lies in the target.
                this.value.GetType().InvokeMember("StartNewUndoEntry", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public Theme OpenThemeFile([In] [MarshalAs(UnmanagedType.Struct)] string themeFileName)
        {
            object[] args = new object[] { themeFileName };
            try
            {
                // The result is captured first, so a null can be checked before any wrapper is
                // built.
                object result = this.value.GetType().InvokeMember("OpenThemeFile", BindingFlags.InvokeMethod, null, this.value, args);
                // A null result gives a null Theme, not a Theme around null, which would fail only
                // later on its first member access.
                if (result == null) return null;
                // A new Theme is built on each call, so two calls with the same file name give two
                // distinct wrapper objects.
                return new Theme(result);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Each read builds a new Presentations wrapper, so reference equality between two reads is
        /// false even when the target hands back the same object both times.
        /// </summary>
        public Presentations Presentations
        {
            get
            {
                try
                {
                    // A null argument array with GetProperty reads a property that takes no index
                    // or arguments.
                    object result = this.value.GetType().InvokeMember("Presentations", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return new Presentations(result);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public DocumentWindows Windows
        {
            get
            {
                try
                {
                    // Reads the target member named Windows and wraps it as DocumentWindows. The
                    // C# property name and the target name match here, so renaming either breaks
                    // the lookup.
                    object result = this.value.GetType().InvokeMember("Windows", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return new DocumentWindows(result);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public object Dialogs
        {
            get
            {
                try
                {
                    // The result is passed back untyped, null or not; no wrapper class or cast is
                    // applied.
                    object result = this.value.GetType().InvokeMember("Dialogs", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public DocumentWindow ActiveWindow
        {
            get
            {
                try
                {
                    // The target may report no active window.
                    object result = this.value.GetType().InvokeMember("ActiveWindow", BindingFlags.GetProperty, null, this.value, null);
                    // In that case callers get null and have to check it, for example before
                    // passing the window to LaunchSpelling, which dereferences its argument.
                    if (result == null) return null;
                    return new DocumentWindow(result);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Presentation ActivePresentation
        {
            get
            {
                try
                {
                    // Null when the target reports no active presentation, as with ActiveWindow. A
                    // Presentation wrapper is built only for a non-null result.
                    object result = this.value.GetType().InvokeMember("ActivePresentation", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return new Presentation(result);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public SlideShowWindows SlideShowWindows
        {
            get
            {
                try
                {
                    // A null result passes through as null. Anything else is wrapped anew on each
                    // read.
                    object result = this.value.GetType().InvokeMember("SlideShowWindows", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return new SlideShowWindows(result);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.CommandBars CommandBars
        {
            get
            {
                try
                {
                    // Office library types are not wrapped. The raw result is cast to the interop
                    // interface instead.
                    object result = this.value.GetType().InvokeMember("CommandBars", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    // This cast throws InvalidCastException if the result does not support that
                    // interface. The exception is raised inside the try but is not a
                    // TargetInvocationException, so it reaches the caller unchanged.
                    return (Microsoft.Office.Core.CommandBars)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string Path
        {
            get
            {
                try
                {
                    // The string getters all follow this shape: a null result returns null, and
                    // any non-string result throws InvalidCastException at the cast.
                    object result = this.value.GetType().InvokeMember("Path", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return (string)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string Name
        {
            get
            {
                try
                {
                    // The text comes straight from the target, with no trimming or formatting
                    // here.
                    object result = this.value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return (string)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string Caption
        {
            get
            {
                try
                {
                    // Read side of a read-write pair. The value comes from the target each time
                    // and is not stored on this wrapper.
                    object result = this.value.GetType().InvokeMember("Caption", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return (string)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            // In a setter, value is the implicit parameter holding the new caption, while
            // this.value is the wrapped target. Without the this. prefix, the call would be made
            // on the new caption string itself.
            set
            {
                // SetProperty takes the new value as the single element of the argument array. A
                // null caption is sent as a null argument.
                object[] args = new object[] { value };
                try
                {
                    this.value.GetType().InvokeMember("Caption", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.Assistant Assistant
        {
            get
            {
                try
                {
                    // Cast to the Office interface, like CommandBars. A null result is returned as
                    // null before any cast is attempted.
                    object result = this.value.GetType().InvokeMember("Assistant", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return (Microsoft.Office.Core.Assistant)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.FileSearch FileSearch
        {
            get
            {
                try
                {
                    // A non-null result that is not this interop type throws InvalidCastException
                    // at the cast below.
                    object result = this.value.GetType().InvokeMember("FileSearch", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return (Microsoft.Office.Core.FileSearch)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.IFind FileFind
        {
            get
            {
                try
                {
                    // Reads the target member named FileFind and casts it to the IFind interface,
                    // so the interface name and the member name differ.
                    object result = this.value.GetType().InvokeMember("FileFind", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return (Microsoft.Office.Core.IFind)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string Build
        {
            get
            {
                try
                {
                    // Returned as the target's string, with no parsing. The caller does any
                    // version comparison.
                    object result = this.value.GetType().InvokeMember("Build", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return (string)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string Version
        {
            get
            {
                try
                {
                    // Passed back as a raw string, not as a parsed version object.
                    object result = this.value.GetType().InvokeMember("Version", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return (string)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string OperatingSystem
        {
            get
            {
                try
                {
                    // Plain string pass-through. Null is returned as null.
                    object result = this.value.GetType().InvokeMember("OperatingSystem", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return (string)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string ActivePrinter
        {
            get
            {
                try
                {
                    // Read-only here; this class has no setter for it.
                    object result = this.value.GetType().InvokeMember("ActivePrinter", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return (string)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public int Creator
        {
            get
            {
                try
                {
                    // Unboxes directly as int. A null result throws NullReferenceException rather
                    // than returning a default.
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public AddIns AddIns
        {
            get
            {
                try
                {
                    // Wrapped in a new AddIns instance on each read when the result is non-null.
                    object result = this.value.GetType().InvokeMember("AddIns", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return new AddIns(result);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Vbe.Interop.VBE VBE
        {
            get
            {
                try
                {
                    // Cast to the VBE interop type from the Vbe library. It is not wrapped like
                    // the PowerPoint-side objects.
                    object result = this.value.GetType().InvokeMember("VBE", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return (Microsoft.Vbe.Interop.VBE)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public float Left
        {
            get
            {
                try
                {
                    // The cast unboxes as Single, so the target has to return a boxed float. A
                    // boxed double throws InvalidCastException even though it would convert
                    // numerically.
                    return (float)this.value.GetType().InvokeMember("Left", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            set
            {
                // The new position is boxed as a float, so the target receives a Single.
                object[] args = new object[] { value };
                try
                {
                    this.value.GetType().InvokeMember("Left", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public float Top
        {
            get
            {
                try
                {
                    // Unboxed as float, like Left, so the same exact-type requirement holds.
                    return (float)this.value.GetType().InvokeMember("Top", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            set
            {
                // Boxed as Single and sent as the property's only argument.
                object[] args = new object[] { value };
                try
                {
                    this.value.GetType().InvokeMember("Top", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public float Width
        {
            get
            {
                try
                {
                    // Unboxing as float means a result of any other numeric type is rejected, not
                    // converted.
                    return (float)this.value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            set
            {
                // The width goes through unchanged. No minimum or maximum is enforced here.
                object[] args = new object[] { value };
                try
                {
                    this.value.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public float Height
        {
            get
            {
                try
                {
                    // Same float-only unboxing as the other position and size getters.
                    return (float)this.value.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            set
            {
                // The height is forwarded without validation. Limits, if any, are the target's.
                object[] args = new object[] { value };
                try
                {
                    this.value.GetType().InvokeMember("Height", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public PpWindowState WindowState
        {
            get
            {
                try
                {
                    // Unboxes the result as int and then converts it, so the target has to return
                    // a boxed int. Enum conversion does no range check, so an unlisted number such
                    // as 7 comes back as (PpWindowState)7.
                    return (PpWindowState)(int)this.value.GetType().InvokeMember("WindowState", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            set
            {
                // Converted to int to mirror the getter, so the target receives a number and not
                // the enum type.
                object[] args = new object[] { (int)value };
                try
                {
                    this.value.GetType().InvokeMember("WindowState", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState Visible
        {
            get
            {
                try
                {
                    // Unlike WindowState, the result is cast straight to MsoTriState with no
                    // intermediate int step.
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("Visible", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            set
            {
                // The boxed MsoTriState itself is sent, not an int, unlike the Pp enums in this
                // class.
                object[] args = new object[] { value };
                try
                {
                    this.value.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public int HWND
        {
            get
            {
                try
                {
                    // Returned as an int as the target supplies it. A null result throws
                    // NullReferenceException at the unbox.
                    return (int)this.value.GetType().InvokeMember("HWND", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState Active
        {
            get
            {
                try
                {
                    // Read-only tri-state taken straight from the target.
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("Active", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.AnswerWizard AnswerWizard
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("AnswerWizard", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    // Null passes through. Otherwise the result is cast to the interop type with
                    // no wrapper.
                    return (Microsoft.Office.Core.AnswerWizard)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.COMAddIns COMAddIns
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("COMAddIns", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    // Cast to the Office add-in collection interface. This differs from the AddIns
                    // property, which builds a wrapper.
                    return (Microsoft.Office.Core.COMAddIns)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string ProductCode
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("ProductCode", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    // Cast to string, so a non-string result throws InvalidCastException.
                    return (string)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public DefaultWebOptions DefaultWebOptions
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("DefaultWebOptions", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    // A new DefaultWebOptions wrapper is built around each non-null result.
                    return new DefaultWebOptions(result);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.LanguageSettings LanguageSettings
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("LanguageSettings", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    // Cast to the Office interface. A null result returns null before the cast.
                    return (Microsoft.Office.Core.LanguageSettings)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoDebugOptions MsoDebugOptions
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("MsoDebugOptions", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    // Returned as the interop type, with null preserved.
                    return (Microsoft.Office.Core.MsoDebugOptions)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState ShowWindowsInTaskbar
        {
            get
            {
                try
                {
                    // Read as a boxed MsoTriState, and the setter below writes the enum back
                    // boxed.
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("ShowWindowsInTaskbar", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            set
            {
                object[] args = new object[] { value };
                try
                {
                    this.value.GetType().InvokeMember("ShowWindowsInTaskbar", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public object Marker
        {
            get
            {
                try
                {
                    // An untyped pass-through. No wrapper or cast is applied to the result.
                    object result = this.value.GetType().InvokeMember("Marker", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoFeatureInstall FeatureInstall
        {
            get
            {
                try
                {
                    // Cast directly to the Office enum, like the MsoTriState getters.
                    return (Microsoft.Office.Core.MsoFeatureInstall)this.value.GetType().InvokeMember("FeatureInstall", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            set
            {
                // The enum value is boxed as is and not turned into an int first.
                object[] args = new object[] { value };
                try
                {
                    this.value.GetType().InvokeMember("FeatureInstall", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState DisplayGridLines
        {
            get
            {
                try
                {
                    // The tri-state comes straight from the target.
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("DisplayGridLines", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            set
            {
                // The boxed MsoTriState goes out as the single SetProperty argument.
                object[] args = new object[] { value };
                try
                {
                    this.value.GetType().InvokeMember("DisplayGridLines", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoAutomationSecurity AutomationSecurity
        {
            get
            {
                try
                {
                    // Cast directly to the Office enum from the returned box.
                    return (Microsoft.Office.Core.MsoAutomationSecurity)this.value.GetType().InvokeMember("AutomationSecurity", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            set
            {
                // Sent as the boxed enum. The target decides how to interpret it.
                object[] args = new object[] { value };
                try
                {
                    this.value.GetType().InvokeMember("AutomationSecurity", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.NewFile NewPresentation
        {
            get
            {
                try
                {
                    // Despite the property name, the result is cast to the Office NewFile
                    // interface and not wrapped as a Presentation.
                    object result = this.value.GetType().InvokeMember("NewPresentation", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return (Microsoft.Office.Core.NewFile)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public PpAlertLevel DisplayAlerts
        {
            get
            {
                try
                {
                    // The same int-then-enum path as WindowState, so numbers outside the named
                    // members survive as raw values.
                    return (PpAlertLevel)(int)this.value.GetType().InvokeMember("DisplayAlerts", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            set
            {
                // Converted to int before sending, like every Pp enum setter in this class.
                object[] args = new object[] { (int)value };
                try
                {
                    this.value.GetType().InvokeMember("DisplayAlerts", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState ShowStartupDialog
        {
            get
            {
                try
                {
                    // The tri-state is read directly from the target.
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("ShowStartupDialog", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            set
            {
                // The boxed enum is sent unchanged.
                object[] args = new object[] { value };
                try
                {
                    this.value.GetType().InvokeMember("ShowStartupDialog", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public AutoCorrect AutoCorrect
        {
            get
            {
                try
                {
                    // A fresh AutoCorrect wrapper is built on each non-null read.
                    object result = this.value.GetType().InvokeMember("AutoCorrect", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return new AutoCorrect(result);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Options Options
        {
            get
            {
                try
                {
                    // Wrapped in a new Options instance. Null is returned as null.
                    object result = this.value.GetType().InvokeMember("Options", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return new Options(result);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public bool DisplayDocumentInformationPanel
        {
            get
            {
                try
                {
                    // Unboxed as bool, so a null result throws NullReferenceException instead of
                    // reading as false.
                    return (bool)this.value.GetType().InvokeMember("DisplayDocumentInformationPanel", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            set
            {
                // The bool is boxed and sent as the property's only argument.
                object[] args = new object[] { value };
                try
                {
                    this.value.GetType().InvokeMember("DisplayDocumentInformationPanel", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.IAssistance Assistance
        {
            get
            {
                try
                {
                    // Cast to the IAssistance interface, with null preserved.
                    object result = this.value.GetType().InvokeMember("Assistance", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    return (Microsoft.Office.Core.IAssistance)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public int ActiveEncryptionSession
        {
            get
            {
                try
                {
                    // Unboxed as int, so the target's value has to be a boxed int.
                    return (int)this.value.GetType().InvokeMember("ActiveEncryptionSession", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public FileConverters FileConverters
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("FileConverters", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    // Wrapped anew in FileConverters on each non-null read.
                    return new FileConverters(result);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.SmartArtLayouts SmartArtLayouts
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("SmartArtLayouts", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    // The SmartArt getters below cast to their Office interfaces with no wrapper
                    // and return null for a null result.
                    return (Microsoft.Office.Core.SmartArtLayouts)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.SmartArtQuickStyles SmartArtQuickStyles
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("SmartArtQuickStyles", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    // A non-null result of another type throws InvalidCastException here.
                    return (Microsoft.Office.Core.SmartArtQuickStyles)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.SmartArtColors SmartArtColors
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("SmartArtColors", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    // Cast to the interop type. Null passes through as null.
                    return (Microsoft.Office.Core.SmartArtColors)result;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public ProtectedViewWindows ProtectedViewWindows
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("ProtectedViewWindows", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    // Collection wrapper built per read, as with Windows and SlideShowWindows.
                    return new ProtectedViewWindows(result);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public ProtectedViewWindow ActiveProtectedViewWindow
        {
            get
            {
                try
                {
                    // The target may report no active protected-view window.
                    object result = this.value.GetType().InvokeMember("ActiveProtectedViewWindow", BindingFlags.GetProperty, null, this.value, null);
                    // In that case null is returned and no wrapper is built.
                    if (result == null) return null;
                    return new ProtectedViewWindow(result);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public bool IsSandboxed
        {
            get
            {
                try
                {
                    // Unboxed as bool. Only a boxed bool result is accepted.
                    return (bool)this.value.GetType().InvokeMember("IsSandboxed", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public ResampleMediaTasks ResampleMediaTasks
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("ResampleMediaTasks", BindingFlags.GetProperty, null, this.value, null);
                    if (result == null) return null;
                    // A new ResampleMediaTasks wrapper is built for each non-null read.
                    return new ResampleMediaTasks(result);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoFileValidationMode FileValidation
        {
            get
            {
                try
                {
                    // Cast directly to the Office enum from the boxed result.
                    return (Microsoft.Office.Core.MsoFileValidationMode)this.value.GetType().InvokeMember("FileValidation", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            set
            {
                object[] args = new object[] { value };
                try
                {
                    // The boxed enum is sent as the only SetProperty argument.
                    this.value.GetType().InvokeMember("FileValidation", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public bool ChartDataPointTrack
        {
            get
            {
                try
                {
                    // A bool read that throws on null or non-bool results, like the other bool
                    // getters.
                    return (bool)this.value.GetType().InvokeMember("ChartDataPointTrack", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            set
            {
                // The new flag is boxed and forwarded unchanged.
                object[] args = new object[] { value };
                try
                {
                    this.value.GetType().InvokeMember("ChartDataPointTrack", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState DisplayGuides
        {
            get
            {
                try
                {
                    // Tri-state read with a direct enum cast, the same as DisplayGridLines.
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("DisplayGuides", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            set
            {
                // Sends the boxed MsoTriState. As in every setter here, value is the new state and
                // this.value is the target.
                object[] args = new object[] { value };
                try
                {
                    this.value.GetType().InvokeMember("DisplayGuides", BindingFlags.SetProperty, null, this.value, args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
