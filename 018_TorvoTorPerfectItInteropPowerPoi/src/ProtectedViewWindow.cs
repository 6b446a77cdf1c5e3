using Office = Microsoft.Office.Core;
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Wraps a host protected view window. Its methods, state and geometry are all reached through
    /// late binding.
    /// </summary>
    public class ProtectedViewWindow
    {
        /// <summary>
        /// The live host window object. After Close or Edit, calls on it depend on how the host
        /// treats that window.
        /// </summary>
        internal object value;

        public ProtectedViewWindow(object value)
        {
            this.value = value;
        }
        
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }
        
        /// <summary>
        /// The Activate method activates the specified protected view window.
        /// </summary>
        public void Activate()
        {
            // The argument array is empty because the host method takes no arguments.
            object[] args = {};
            try
            {
                this.value.GetType().InvokeMember(
                    "Activate",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                return;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The Close method closes a protected view window.
        /// </summary>
        public void Close()
        {
            object[] args = { };
            try
            {
                // After closing, this wrapper still holds the host reference, so later calls reach
                // the closed window.
                this.value.GetType().InvokeMember(
                    "Close",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                return;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The Edit method opens up an existing passwordless protected view window by removing the protected view window and creates a new editable presentation. Returns a Presentation object.
        /// </summary>
        /// <param name="ModifyPassword">If the protected view presentation you are opening has write password, you must provide the modify password as input parameter.</param>
        public Presentation Edit([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string ModifyPassword = "")
        {
            // The password defaults to an empty string, not null, so the host always receives a
            // string argument.
            object[] args = { ModifyPassword };
            try
            {
                var retVal = this.value.GetType().InvokeMember(
                    "Edit",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                
                // Wraps the editable presentation the host returns, or returns null if the host
                // gives none.
                return retVal != null ? new Presentation(retVal) : null;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The Application property returns the Application object.
        /// (read-only Application)
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Application",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Wrapped anew on each read; null stays null.
                    return retVal != null ? new Application(retVal) : null;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The Parent property returns the parent of the specified ProtectedViewWindow object.
        /// (read-only Object)
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Parent",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Returned unwrapped, because the parent type is not fixed here.
                    return retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The Presentation property returns the specified Presentation object.
        /// (read-only Presentation)
        /// </summary>
        public Presentation Presentation
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Presentation",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // A new Presentation wrapper per read, so two reads never return the same
                    // reference.
                    return retVal != null ? new Presentation(retVal) : null;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The Active property returns true if the specified protected view window is the active one. 
        /// (read-only Office.MsoTriState)
        /// </summary>
        public Microsoft.Office.Core.MsoTriState Active
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Active",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Casts the boxed result straight to MsoTriState. This works only if the host
                    // returns that enum type or its exact underlying int.
                    return (Microsoft.Office.Core.MsoTriState)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The WindowState property returns the current states of the specified protected view window.
        /// (read-write PpWindowState)
        /// </summary>
        public PpWindowState WindowState
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "WindowState",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Goes through int to the enum. A value with no named member is kept as is.
                    return (PpWindowState)(int)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    // The enum is sent as a plain int, since the host property takes a number
                    // rather than this enum type.
                    this.value.GetType().InvokeMember(
                        "WindowState",
                        System.Reflection.BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[] { (int)value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The Caption property returns caption text of the specified protected view window. The caption text is just the window name. 
        /// (read-only string)
        /// </summary>
        public string Caption
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Caption",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Null is kept as null rather than replaced with an empty string.
                    return retVal != null ? ((string)retVal) : null;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The SourcePath property returns source file path of the specified protected view window.
        /// (read-only string)
        /// </summary>
        public string SourcePath
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "SourcePath",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Null is kept as null, as with Caption.
                    return retVal != null ? ((string)retVal) : null;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The SourceName property returns the name of the source file of the specified protected view window.
        /// (read-only string)
        /// </summary>
        public string SourceName
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "SourceName",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Null is kept as null, as with SourcePath.
                    return retVal != null ? ((string)retVal) : null;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The Left property returns the distance in points between the left edge of the specified protected view window and the left edge of the main application window.
        /// (read-write float)
        /// </summary>
        public float Left
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Left",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // An exact unbox to float, so a double from the host throws
                    // InvalidCastException instead of converting.
                    return (float)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    // The float is boxed unchanged. The host is left to clamp or reject values
                    // outside the screen.
                    this.value.GetType().InvokeMember(
                        "Left",
                        System.Reflection.BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The Top property returns the distance in points between the top edge of the specified protected view window and the top edge of the main application window.
        /// (read-write float)
        /// </summary>
        public float Top
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Top",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Unboxes only a float; any other numeric type throws.
                    return (float)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    // Each edge is set by its own host call, so moving the window diagonally takes
                    // two calls.
                    this.value.GetType().InvokeMember(
                        "Top",
                        System.Reflection.BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The Width property returns the width in points of the specified protected view window.
        /// (read-write float)
        /// </summary>
        public float Width
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Width",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Unboxes only a float, as with Left and Top.
                    return (float)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    // The host decides what a zero or negative width does; no range check is made
                    // here.
                    this.value.GetType().InvokeMember(
                        "Width",
                        System.Reflection.BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The Height property returns the height in points of the specified protected view window.
        /// (read-write float)
        /// </summary>
        public float Height
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Height",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Unboxes only a float, as with the other window dimensions.
                    return (float)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    // The host decides what a zero or negative height does; no range check is made
                    // here.
                    this.value.GetType().InvokeMember(
                        "Height",
                        System.Reflection.BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The HWND property returns the handle of the protected view window
        /// (read-only int)
        /// </summary>
        public int HWND
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "HWND",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // The handle is read as a 32-bit int, so it must fit that type when it is
                    // unboxed.
                    return (int)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
    }
}
