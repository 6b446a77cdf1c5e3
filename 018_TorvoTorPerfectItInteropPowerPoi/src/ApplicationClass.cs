/*
 * Wraps a late-bound PowerPoint application object and exposes its methods and properties as typed
 * .NET members, each of which forwards to the member of the same name on the held object through
 * Type.InvokeMember. Every member follows one path: box the arguments into an object array, invoke
 * by name with InvokeMethod, GetProperty or SetProperty, then convert the result. A result typed
 * as another wrapper in this namespace is passed to that wrapper's constructor, Office core and
 * VBE types are cast directly, and scalars are unboxed. A TargetInvocationException raised by the
 * call is unwrapped, so callers see the exception thrown inside the target member. The only state
 * is the object given to the constructor, and every member calls GetType on it, so it must not be
 * null.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Reflection;
    using TorvoTor.PerfectIt.Interop;

    /// <summary>
    /// Thin, stateless facade: it caches nothing, so each property read and each method call makes
    /// a fresh reflective call on the wrapped object and reflects that object's current state.
    /// </summary>
    public class ApplicationClass
    {
        /// <summary>
        /// The late-bound object every member invokes on. It is internal so other wrappers in the
        /// same assembly can read it, as LaunchSpelling does with DocumentWindow's own value field.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the object as given, with no null check and no type check; a wrong or null object
        /// only shows up on the first member call, as a MissingMethodException from InvokeMember or
        /// a NullReferenceException from GetType.
        /// </summary>
        public ApplicationClass(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Hands out the raw wrapped object so callers can reach members this class does not
        /// expose; any use compiles with an obsolete warning, and callers then bypass the exception
        /// unwrapping done here.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }

        /// <summary>
        /// The marshalling attributes on the parameter are only declarations; the value actually
        /// reaches the target boxed in an object array, as with every other method in this class.
        /// </summary>
        public void SetPerfMarker([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Marker)
        {
            // InvokeMember takes its arguments as an object array, so the int is boxed here; the
            // array's order and length decide which overload of the target member is bound.
            object[] paramArr = new object[] { Marker };
            // Only the InvokeMember call sits inside the try, so exceptions thrown while building
            // the argument array are not affected by the unwrapping below.
            try
            {
                // The null binder selects the default binder, and the return value is discarded
                // because this member is exposed as void.
                this.value.GetType().InvokeMember("SetPerfMarker", BindingFlags.InvokeMethod, null, this.value, paramArr);
            }
            catch(System.Reflection.TargetInvocationException ex)
            {
                // Reflection wraps any exception thrown by the invoked member in a
                // TargetInvocationException; rethrowing InnerException lets callers catch the
                // target's own exception type. Other failures of InvokeMember itself, such as a
                // member that cannot be found, are not caught and propagate unchanged.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Forwards the string as given, null included; no check is made on its content before the
        /// call.
        /// </summary>
        public void LaunchPublishSlidesDialog([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string SlideLibraryUrl)
        {
            object[] paramArr = new object[] { SlideLibraryUrl };
            try
            {
                this.value.GetType().InvokeMember("LaunchPublishSlidesDialog", BindingFlags.InvokeMethod, null, this.value, paramArr);
            }
            catch(System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The argument is typed object and is passed through untouched, so any conversion to the
        /// shape the target expects is left to the target side.
        /// </summary>
        public void LaunchSendToPPTDialog([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SlideUrls)
        {
            object[] paramArr = new object[] { SlideUrls };
            try
            {
                this.value.GetType().InvokeMember("LaunchSendToPPTDialog", BindingFlags.InvokeMethod, null, this.value, paramArr);
            }
            catch(System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Passing null as the argument array to InvokeMember means the member is called with no
        /// arguments.
        /// </summary>
        public void StartNewUndoEntry()
        {
            try
            {
                this.value.GetType().InvokeMember("StartNewUndoEntry", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch(System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Returns a new Theme wrapper around the object the target returns, or null when the
        /// target returns null; each call produces a separate Theme instance.
        /// </summary>
        public Theme OpenThemeFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string themeFileName)
        {
            object[] paramArr = new object[] { themeFileName };
            try
            {
                object result = this.value.GetType().InvokeMember("OpenThemeFile", BindingFlags.InvokeMethod, null, this.value, paramArr);
                // This check keeps a null result from being wrapped, so callers test the returned
                // Theme for null rather than a Theme whose inner object is null.
                if (result != null)
                {
                    return new Theme(result);
                }
                return null;
            }
            catch(System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The Optional and DefaultParameterValue attributes let callers omit both arguments, in
        /// which case the default file name and a ContextID of 0 are supplied by the calling
        /// compiler; the method itself always sends two arguments.
        /// </summary>
        public void Help([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue("vbapp10.chm")] string HelpFile,
        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue(0)] int ContextID)
        {
            // Both values are always forwarded, even when they are the defaults, so the target
            // never sees a call with fewer than two arguments from this wrapper.
            object[] paramArr = new object[] { HelpFile, ContextID };
            try
            {
                this.value.GetType().InvokeMember("Help", BindingFlags.InvokeMethod, null, this.value, paramArr);
            }
            catch(System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Forwards with no arguments; this wrapper keeps its reference afterwards, and later calls
        /// on it depend entirely on how the target object behaves once it has run Quit.
        /// </summary>
        public void Quit()
        {
            try
            {
                this.value.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch(System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The macro name and the parameter array are sent as exactly two arguments: the array is
        /// not spread, so Run("M", new object[] { 1, 2 }) reaches the target as one string and one
        /// array of two items.
        /// </summary>
        public object Run([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string MacroName,
        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object[] safeArrayOfParams)
        {
            // safeArrayOfParams becomes the second element of paramArr as a single object; a null
            // array is passed as a null second argument.
            object[] paramArr = new object[] { MacroName, safeArrayOfParams };
            try
            {
                // The result is returned unconverted as object, whatever type the target produced.
                object result = this.value.GetType().InvokeMember("Run", BindingFlags.InvokeMethod, null, this.value, paramArr);
                // Both branches return result unchanged, so the caller receives the target's
                // return value, null included.
                if (result != null)
                {
                    return result;
                }
                return null;
            }
            catch(System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Returns whatever the target produces as a plain object; no wrapper type is applied to
        /// it.
        /// </summary>
        public object PPFileDialog([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] PpFileDialogType Type)
        {
            // The enum is converted to its underlying int before boxing, so the target receives a
            // plain integer rather than a value of the managed enum type.
            object[] paramArr = new object[] { (int)Type };
            try
            {
                object result = this.value.GetType().InvokeMember("PPFileDialog", BindingFlags.InvokeMethod, null, this.value, paramArr);
                if (result != null)
                {
                    return result;
                }
                return null;
            }
            catch(System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Takes a DocumentWindow wrapper but sends the object that wrapper holds; a null pWindow
        /// throws NullReferenceException while the array is built, outside the try, so it is not
        /// unwrapped.
        /// </summary>
        public void LaunchSpelling([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] DocumentWindow pWindow)
        {
            // The target expects its own window object, not this library's wrapper, hence the
            // unwrapping through the internal value field.
            object[] paramArr = new object[] { pWindow.value };
            try
            {
                this.value.GetType().InvokeMember("LaunchSpelling", BindingFlags.InvokeMethod, null, this.value, paramArr);
            }
            catch(System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Forwards with no arguments and ignores any return value.
        /// </summary>
        public void Activate()
        {
            try
            {
                this.value.GetType().InvokeMember("Activate", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch(System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Persist defaults to false when omitted by the caller; both Option and Persist are always
        /// forwarded in that order.
        /// </summary>
        public bool GetOptionFlag([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Option,
        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(false)] bool Persist)
        {
            object[] paramArr = new object[] { Option, Persist };
            try
            {
                // The bare name value here is the wrapped-object field, since this method has no
                // parameter or local with that name. The unboxing cast needs the target to return
                // a boxed bool: a null result throws NullReferenceException and any other type
                // throws InvalidCastException, neither of which is unwrapped.
                return (bool)value.GetType().InvokeMember("GetOptionFlag", BindingFlags.InvokeMethod, null, this.value, paramArr);
            }
            catch(System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Persist defaults to false when omitted; Option, State and Persist are always sent as
        /// three arguments.
        /// </summary>
        public void SetOptionFlag([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Option,
        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] bool State,
        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(false)] bool Persist)
        {
            // The array order must match the target's parameter order, since InvokeMember binds
            // positionally: Option first, then State, then Persist.
            object[] paramArr = new object[] { Option, State, Persist };
            try
            {
                this.value.GetType().InvokeMember("SetOptionFlag", BindingFlags.InvokeMethod, null, this.value, paramArr);
            }
            catch(System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Runs the member of this name on the wrapped object by reflection, not the inherited
        /// method of this wrapper; the result is returned as a plain object, null included.
        /// </summary>
        public object GetLifetimeService()
        {
            try
            {
                object result = this.value.GetType().InvokeMember("GetLifetimeService", BindingFlags.InvokeMethod, null, this.value, null);
                if (result != null)
                {
                    return result;
                }
                return null;
            }
            catch(System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Like GetLifetimeService, this reaches the wrapped object's member through InvokeMember
        /// and returns its result unconverted.
        /// </summary>
        public object InitializeLifetimeService()
        {
            try
            {
                object result = this.value.GetType().InvokeMember("InitializeLifetimeService", BindingFlags.InvokeMethod, null, this.value, null);
                if (result != null)
                {
                    return result;
                }
                return null;
            }
            catch(System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Each read makes a new reflective call and, when the result is non-null, a new
        /// Presentations wrapper, so two reads give two distinct wrapper instances and reference
        /// equality between them fails.
        /// </summary>
        public Presentations Presentations
        {
            get
            {
                try
                {
                    // BindingFlags.GetProperty makes InvokeMember read the property named here
                    // instead of calling a method.
                    object result = this.value.GetType().InvokeMember("Presentations", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Presentations(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The exposed name Windows matches the target property name, while the returned wrapper
        /// type is DocumentWindows.
        /// </summary>
        public DocumentWindows Windows
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Windows", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new DocumentWindows(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned as a plain object: no wrapper type is applied, so callers work with the result
        /// through late binding themselves.
        /// </summary>
        public object Dialogs
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Dialogs", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns null when the target reports no active window, and a new DocumentWindow wrapper
        /// on each read otherwise.
        /// </summary>
        public DocumentWindow ActiveWindow
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("ActiveWindow", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new DocumentWindow(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns null when the target has no active presentation, so callers must test for null
        /// before using the result.
        /// </summary>
        public Presentation ActivePresentation
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("ActivePresentation", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Presentation(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same pattern as the other collection properties: a fresh SlideShowWindows wrapper per
        /// read, or null.
        /// </summary>
        public SlideShowWindows SlideShowWindows
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("SlideShowWindows", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new SlideShowWindows(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Office core types are cast directly instead of wrapped; the cast throws
        /// InvalidCastException if the returned object does not implement CommandBars, and that
        /// exception is not unwrapped.
        /// </summary>
        public Microsoft.Office.Core.CommandBars CommandBars
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("CommandBars", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.CommandBars)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to string; a non-null result of another type throws InvalidCastException, while
        /// null passes through as null.
        /// </summary>
        public string Path
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Path", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (string)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only string property using the same null-preserving cast as Path.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (string)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter returns null when the target returns null; the setter sends whatever string
        /// it receives, null included.
        /// </summary>
        public string Caption
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Caption", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (string)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            // Inside a setter the bare name value is the assigned value, which is why the wrapped
            // object must be written this.value in this block.
            set
            {
                try
                {
                    // The assigned value is placed in a one-element array, the form InvokeMember
                    // expects for BindingFlags.SetProperty.
                    this.value.GetType().InvokeMember("Caption", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to the Office core interface; null stays null and a mismatched object
        /// throws InvalidCastException.
        /// </summary>
        public Microsoft.Office.Core.Assistant Assistant
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Assistant", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.Assistant)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same direct-cast pattern as Assistant, with the result typed as FileSearch.
        /// </summary>
        public Microsoft.Office.Core.FileSearch FileSearch
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("FileSearch", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.FileSearch)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same direct-cast pattern, with the result typed as IFind.
        /// </summary>
        public Microsoft.Office.Core.IFind FileFind
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("FileFind", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.IFind)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned as the target's string, unparsed.
        /// </summary>
        public string Build
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Build", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (string)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned as the target's string without parsing, so any numeric comparison of versions
        /// is left to callers.
        /// </summary>
        public string Version
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Version", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (string)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only string, null-preserving like the other string properties.
        /// </summary>
        public string OperatingSystem
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("OperatingSystem", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (string)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only here: no setter is exposed, and the string is returned as the target gives it.
        /// </summary>
        public string ActivePrinter
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("ActivePrinter", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (string)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed straight to int with no null check, so a null or non-int result throws from the
        /// cast rather than returning a default.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A new AddIns wrapper on each non-null read, null otherwise.
        /// </summary>
        public AddIns AddIns
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("AddIns", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new AddIns(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to the VBE interop type; a null result stays null.
        /// </summary>
        public Microsoft.Vbe.Interop.VBE VBE
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("VBE", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (Microsoft.Vbe.Interop.VBE)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter's unboxing cast succeeds only when the target returns a boxed float; a boxed
        /// double or int throws InvalidCastException rather than being converted.
        /// </summary>
        public float Left
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("Left", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            // The float is boxed as a float and sent unchanged; any range checking is left to the
            // target.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Left", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same float rules as Left: the getter needs an exact boxed float, and the setter sends
        /// the float boxed.
        /// </summary>
        public float Top
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("Top", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Top", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same float unboxing and boxing rules as Left and Top.
        /// </summary>
        public float Width
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same float unboxing and boxing rules as Left, Top and Width.
        /// </summary>
        public float Height
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Height", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Converts through int on both sides, so the target sends and receives plain integers and
        /// the managed enum is only the type callers see.
        /// </summary>
        public PpWindowState WindowState
        {
            get
            {
                try
                {
                    // Unboxes to int first, then converts to the enum; an integer with no named
                    // PpWindowState member still converts and is returned as that number.
                    return (PpWindowState)(int)this.value.GetType().InvokeMember("WindowState", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The setter sends the enum's integer value, mirroring the getter's
                    // conversion.
                    this.value.GetType().InvokeMember("WindowState", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unlike WindowState, the getter casts the returned object straight to the enum and the
        /// setter sends the boxed enum itself, with no int conversion on either side.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState Visible
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("Visible", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The boxed MsoTriState value is passed as is.
                    this.value.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed to int; a null or non-int result throws from the cast instead of returning 0.
        /// </summary>
        public int HWND
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("HWND", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only, with the same direct object-to-enum cast used by Visible.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState Active
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("Active", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to the Office core type, with null passed through.
        /// </summary>
        public Microsoft.Office.Core.AnswerWizard AnswerWizard
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("AnswerWizard", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.AnswerWizard)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to COMAddIns; a null result stays null.
        /// </summary>
        public Microsoft.Office.Core.COMAddIns COMAddIns
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("COMAddIns", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.COMAddIns)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned as the target's string without parsing.
        /// </summary>
        public string ProductCode
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("ProductCode", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (string)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A new DefaultWebOptions wrapper on each non-null read, null otherwise.
        /// </summary>
        public DefaultWebOptions DefaultWebOptions
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("DefaultWebOptions", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new DefaultWebOptions(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to the Office core type, with null passed through.
        /// </summary>
        public Microsoft.Office.Core.LanguageSettings LanguageSettings
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("LanguageSettings", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.LanguageSettings)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to the Office core type, with null passed through.
        /// </summary>
        public Microsoft.Office.Core.MsoDebugOptions MsoDebugOptions
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("MsoDebugOptions", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.MsoDebugOptions)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same direct enum cast and boxed-enum setter as Visible.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState ShowWindowsInTaskbar
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("ShowWindowsInTaskbar", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowWindowsInTaskbar", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned as a plain object without conversion or wrapping.
        /// </summary>
        public object Marker
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Marker", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter casts the result straight to the enum and the setter sends the boxed enum,
        /// matching the MsoTriState properties.
        /// </summary>
        public Microsoft.Office.Core.MsoFeatureInstall FeatureInstall
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoFeatureInstall)this.value.GetType().InvokeMember("FeatureInstall", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("FeatureInstall", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same direct enum cast and boxed-enum setter as Visible.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState DisplayGridLines
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("DisplayGridLines", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DisplayGridLines", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same pattern as FeatureInstall: direct object-to-enum cast on read, boxed enum on write.
        /// </summary>
        public Microsoft.Office.Core.MsoAutomationSecurity AutomationSecurity
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoAutomationSecurity)this.value.GetType().InvokeMember("AutomationSecurity", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("AutomationSecurity", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A property read, not a method call: it returns the target's object cast to NewFile, or
        /// null.
        /// </summary>
        public Microsoft.Office.Core.NewFile NewPresentation
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("NewPresentation", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.NewFile)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Like WindowState, converts through int on both sides, so the target only ever sees and
        /// returns plain integers.
        /// </summary>
        public PpAlertLevel DisplayAlerts
        {
            get
            {
                try
                {
                    // Unboxes to int and converts to PpAlertLevel; an int value with no named
                    // member is still returned as that number.
                    return (PpAlertLevel)(int)this.value.GetType().InvokeMember("DisplayAlerts", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the enum's integer value, mirroring the getter's conversion.
                    this.value.GetType().InvokeMember("DisplayAlerts", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same direct enum cast and boxed-enum setter as Visible.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState ShowStartupDialog
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("ShowStartupDialog", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowStartupDialog", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A new AutoCorrect wrapper on each non-null read, null otherwise.
        /// </summary>
        public AutoCorrect AutoCorrect
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("AutoCorrect", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new AutoCorrect(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A new Options wrapper on each non-null read, null otherwise.
        /// </summary>
        public Options Options
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Options", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Options(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter unboxes to bool, so a null or non-bool result throws from the cast; the
        /// setter sends the bool boxed.
        /// </summary>
        public bool DisplayDocumentInformationPanel
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("DisplayDocumentInformationPanel", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DisplayDocumentInformationPanel", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to the Office core interface, with null passed through.
        /// </summary>
        public Microsoft.Office.Core.IAssistance Assistance
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Assistance", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.IAssistance)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only int, unboxed with no null check, like Creator and HWND.
        /// </summary>
        public int ActiveEncryptionSession
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("ActiveEncryptionSession", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A new FileConverters wrapper on each non-null read, null otherwise.
        /// </summary>
        public FileConverters FileConverters
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("FileConverters", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new FileConverters(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to the Office core type, with null passed through.
        /// </summary>
        public Microsoft.Office.Core.SmartArtLayouts SmartArtLayouts
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("SmartArtLayouts", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.SmartArtLayouts)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same direct-cast pattern as SmartArtLayouts.
        /// </summary>
        public Microsoft.Office.Core.SmartArtQuickStyles SmartArtQuickStyles
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("SmartArtQuickStyles", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.SmartArtQuickStyles)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same direct-cast pattern as SmartArtLayouts.
        /// </summary>
        public Microsoft.Office.Core.SmartArtColors SmartArtColors
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("SmartArtColors", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.SmartArtColors)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A new ProtectedViewWindows wrapper on each non-null read, null otherwise.
        /// </summary>
        public ProtectedViewWindows ProtectedViewWindows
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("ProtectedViewWindows", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new ProtectedViewWindows(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns null when the target has no active protected view window; the short
        /// TargetInvocationException name in this catch refers to the same System.Reflection type
        /// used elsewhere.
        /// </summary>
        public ProtectedViewWindow ActiveProtectedViewWindow
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("ActiveProtectedViewWindow", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new ProtectedViewWindow(result);
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only bool, unboxed with no null check, so a null result throws from the cast.
        /// </summary>
        public bool IsSandboxed
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("IsSandboxed", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A new ResampleMediaTasks wrapper on each non-null read, null otherwise.
        /// </summary>
        public ResampleMediaTasks ResampleMediaTasks
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("ResampleMediaTasks", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new ResampleMediaTasks(result);
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same direct object-to-enum cast on read and boxed enum on write as the other Office core
        /// enum properties.
        /// </summary>
        public Microsoft.Office.Core.MsoFileValidationMode FileValidation
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoFileValidationMode)this.value.GetType().InvokeMember("FileValidation", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("FileValidation", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter needs a boxed bool from the target; the setter sends the bool boxed.
        /// </summary>
        public bool ChartDataPointTrack
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("ChartDataPointTrack", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ChartDataPointTrack", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same direct enum cast and boxed-enum setter as DisplayGridLines.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState DisplayGuides
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("DisplayGuides", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DisplayGuides", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
