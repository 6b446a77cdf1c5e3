/*
 * Provides late-bound wrappers around PowerPoint COM objects, so callers get typed members without
 * compile-time interop bindings. Each class keeps the raw COM object in its value field and
 * forwards each member to the same-named COM member through Type.InvokeMember. Object-valued
 * getters either wrap a non-null result in another wrapper (Application) or return it raw. Enum
 * and numeric getters unbox the result directly. Every call catches TargetInvocationException and
 * rethrows its inner exception, and a wrapper must be built around a live COM object before any
 * member is used, since nothing here checks value for null.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using Microsoft.Office.Core;
    using Microsoft.Vbe.Interop;
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds only the wrapped reference and forwards no members, so the raw object is reachable
    /// only through VSTOObject or the internal field.
    /// </summary>
    public class PresEvents_Event
    {
        /// <summary>
        /// The raw COM object every member dispatches to; it is internal, so code in the same
        /// assembly can reach it without the obsolete VSTOObject property.
        /// </summary>
        internal System.Object value;

        public PresEvents_Event(System.Object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the exact reference passed to the constructor, for callers who need members not
        /// wrapped here; the Obsolete attribute makes every use produce a compiler warning.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        {
            get
            {
                return value;
            }
        }
    }

    /// <summary>
    /// Wraps one hyperlink object; each method and property maps one-to-one onto the COM member
    /// with the same name and adds no state or caching of its own.
    /// </summary>
    public class Hyperlink
    {
        internal System.Object value;

        public Hyperlink(System.Object value)
        {
            this.value = value;
        }

        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        {
            get
            {
                return value;
            }
        }

        public void AddToFavorites()
        {
            try
            {
                // GetType on a COM object yields its runtime wrapper type, and InvokeMember with
                // InvokeMethod and a null argument array calls the named member by name through
                // late binding.
                value.GetType().InvokeMember("AddToFavorites", System.Reflection.BindingFlags.InvokeMethod,  null, value, null);
                
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Reflection wraps whatever the target throws in TargetInvocationException;
                // rethrowing the inner exception hands the caller the COM error itself. Exceptions
                // raised by reflection before the call reaches the target are not caught here.
                throw ex.InnerException;
            }

        }

        public void Follow()
        {
            try
            {
                value.GetType().InvokeMember("Follow", System.Reflection.BindingFlags.InvokeMethod,  null, value, null);
                
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }

        }

        /// <summary>
        /// Forwards three positional arguments; the COM method receives them in the order they are
        /// placed in paramsArray, not by name.
        /// </summary>
        public void CreateNewDocument([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string FileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState EditNow, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState Overwrite)
        {
            // The order FileName, EditNow, Overwrite must match the COM method's parameter order,
            // because InvokeMember binds these arguments by position; the enum values are boxed as
            // their enum types.
            System.Object[] paramsArray = new System.Object[] { 
                    FileName, 
                    EditNow, 
                    Overwrite};
            try
            {
                value.GetType().InvokeMember("CreateNewDocument", System.Reflection.BindingFlags.InvokeMethod,  null, value, paramsArray);
                
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }

        }

        public void Delete()
        {
            try
            {
                value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod,  null, value, null);
                
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }

        }

        /// <summary>
        /// Each read makes a fresh Application wrapper around whatever the COM call returns, so two
        /// reads give two distinct wrapper instances; a null result gives null rather than a
        /// wrapper around null.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty,  null, value, null);
                    if (result != null)
                        return new Application(result);
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }

        }

        /// <summary>
        /// The parent is handed back as the raw COM object, unwrapped, so callers must wrap it or
        /// late-bind to it themselves.
        /// </summary>
        public System.Object Parent
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty,  null, value, null);
                    if (result != null)
                        return result;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }

        }

        public Microsoft.Office.Core.MsoHyperlinkType Type
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty,  null, value, null);
                    // The cast unboxes straight to the enum, which the runtime accepts for a boxed
                    // enum or a boxed value of its underlying integer type; a null result would
                    // throw NullReferenceException here.
                    return (Microsoft.Office.Core.MsoHyperlinkType)result;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }

        }

        public System.String Address
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("Address", System.Reflection.BindingFlags.GetProperty,  null, value, null);
                    // A null from COM passes through as null; a non-null result that is not a
                    // string throws InvalidCastException at the cast.
                    if (result != null)
                        return (System.String) result;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }

            set
            {
                try
                {
                    // Inside a setter, value is the implicit new-value parameter and hides the
                    // field, so the target object must be written this.value; plain value would
                    // send the call to the new string instead.
                    this.value.GetType().InvokeMember("Address", System.Reflection.BindingFlags.SetProperty,  null, this.value, new System.Object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }
        }

        /// <summary>
        /// Follows the same get and set pattern as Address, with a null pass-through on read and a
        /// one-element argument array on write.
        /// </summary>
        public System.String SubAddress
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("SubAddress", System.Reflection.BindingFlags.GetProperty,  null, value, null);
                    if (result != null)
                        return (System.String) result;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }

            set
            {
                try
                {
                    this.value.GetType().InvokeMember("SubAddress", System.Reflection.BindingFlags.SetProperty,  null, this.value, new System.Object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }
        }

        /// <summary>
        /// Same pattern as Address; a null assigned here is forwarded to COM unchanged, since the
        /// setter does not check it.
        /// </summary>
        public System.String EmailSubject
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("EmailSubject", System.Reflection.BindingFlags.GetProperty,  null, value, null);
                    if (result != null)
                        return (System.String) result;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }

            set
            {
                try
                {
                    this.value.GetType().InvokeMember("EmailSubject", System.Reflection.BindingFlags.SetProperty,  null, this.value, new System.Object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }
        }

        /// <summary>
        /// Same pattern as Address; the getter returns whatever string the COM object currently
        /// holds, with no caching between reads.
        /// </summary>
        public System.String ScreenTip
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("ScreenTip", System.Reflection.BindingFlags.GetProperty,  null, value, null);
                    if (result != null)
                        return (System.String) result;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }

            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ScreenTip", System.Reflection.BindingFlags.SetProperty,  null, this.value, new System.Object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }
        }

        /// <summary>
        /// Same pattern as Address; each read and write is a separate late-bound call, so reading
        /// right after a write returns what COM now reports.
        /// </summary>
        public System.String TextToDisplay
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("TextToDisplay", System.Reflection.BindingFlags.GetProperty,  null, value, null);
                    if (result != null)
                        return (System.String) result;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }

            set
            {
                try
                {
                    this.value.GetType().InvokeMember("TextToDisplay", System.Reflection.BindingFlags.SetProperty,  null, this.value, new System.Object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }
        }

        public Microsoft.Office.Core.MsoTriState ShowAndReturn
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("ShowAndReturn", System.Reflection.BindingFlags.GetProperty,  null, value, null);
                    // Unboxes directly to MsoTriState, so a null result would throw
                    // NullReferenceException.
                    return (Microsoft.Office.Core.MsoTriState)result;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }

            set
            {
                try
                {
                    // The enum is boxed as MsoTriState and passed as is, unlike SlideSize, which
                    // converts to int before sending.
                    this.value.GetType().InvokeMember("ShowAndReturn", System.Reflection.BindingFlags.SetProperty,  null, this.value, new System.Object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }
        }
    }
    
    /// <summary>
    /// Wraps one page-setup object: first slide number, slide width and height, the size preset and
    /// the two orientations, each read and written live through late binding.
    /// </summary>
    public class PageSetup
    {
        internal System.Object value;

        public PageSetup(System.Object value)
        {
            this.value = value;
        }

        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        {
            get
            {
                return value;
            }
        }

        public Application Application
        {
            get
            {
                try
                {
                    // Same wrapping rule as Hyperlink.Application: non-null results become a new
                    // Application wrapper on every read.
                    System.Object result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty,  null, value, null);
                    if (result != null)
                        return new Application(result);
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }

        }

        public System.Object Parent
        {
            get
            {
                try
                {
                    // Returned raw, like Hyperlink.Parent.
                    System.Object result = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty,  null, value, null);
                    if (result != null)
                        return result;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }

        }

        public System.Int32 FirstSlideNumber
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("FirstSlideNumber", System.Reflection.BindingFlags.GetProperty,  null, value, null);
                    // Unboxing to Int32 needs the boxed value to be exactly an int; a boxed short
                    // or double throws InvalidCastException, and null throws
                    // NullReferenceException.
                    return (System.Int32) result;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }

            set
            {
                try
                {
                    // The int is boxed into a one-element argument array, the shape SetProperty
                    // expects for the new value.
                    this.value.GetType().InvokeMember("FirstSlideNumber", System.Reflection.BindingFlags.SetProperty,  null, this.value, new System.Object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }
        }

        public System.Single SlideHeight
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("SlideHeight", System.Reflection.BindingFlags.GetProperty,  null, value, null);
                    // Unboxing to Single is just as strict: a boxed double from COM would throw
                    // InvalidCastException rather than convert.
                    return (System.Single) result;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }

            set
            {
                try
                {
                    // Sends the float boxed as Single; any rounding or range check is left to the
                    // COM side.
                    this.value.GetType().InvokeMember("SlideHeight", System.Reflection.BindingFlags.SetProperty,  null, this.value, new System.Object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }
        }

        public System.Single SlideWidth
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("SlideWidth", System.Reflection.BindingFlags.GetProperty,  null, value, null);
                    // Same strict Single unboxing as SlideHeight.
                    return (System.Single) result;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }

            set
            {
                try
                {
                    // Width and height are separate late-bound calls, so setting both takes two
                    // COM round trips, and the COM side sees the first change before the second.
                    this.value.GetType().InvokeMember("SlideWidth", System.Reflection.BindingFlags.SetProperty,  null, this.value, new System.Object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }
        }

        public PpSlideSizeType SlideSize
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("SlideSize", System.Reflection.BindingFlags.GetProperty,  null, value, null);
                    // Unboxes to int first and then converts to the enum, so this works whether
                    // COM returns a boxed int or a boxed int-based enum. For example, a boxed int
                    // 2 becomes the PpSlideSizeType member whose value is 2, or an unnamed value
                    // if none has it.
                    return (PpSlideSizeType)(int)result;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }

            set
            {
                try
                {
                    // Converts the enum to int before boxing, so COM receives a plain integer
                    // rather than a managed enum type it may not recognise.
                    this.value.GetType().InvokeMember("SlideSize", System.Reflection.BindingFlags.SetProperty,  null, this.value, new System.Object[] { (int) value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }
        }

        public Microsoft.Office.Core.MsoOrientation NotesOrientation
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("NotesOrientation", System.Reflection.BindingFlags.GetProperty,  null, value, null);
                    // Unboxes straight to MsoOrientation, unlike SlideSize, which goes through
                    // int; a null result throws NullReferenceException.
                    return (Microsoft.Office.Core.MsoOrientation)result;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }

            set
            {
                try
                {
                    // The enum is boxed as MsoOrientation and passed unconverted.
                    this.value.GetType().InvokeMember("NotesOrientation", System.Reflection.BindingFlags.SetProperty,  null, this.value, new System.Object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }
        }

        public Microsoft.Office.Core.MsoOrientation SlideOrientation
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("SlideOrientation", System.Reflection.BindingFlags.GetProperty,  null, value, null);
                    // Same direct enum unboxing as NotesOrientation, reading the slide orientation
                    // with its own separate call.
                    return (Microsoft.Office.Core.MsoOrientation)result;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }

            set
            {
                try
                {
                    // Written with its own call, separate from NotesOrientation; this setter does
                    // not touch the notes orientation.
                    this.value.GetType().InvokeMember("SlideOrientation", System.Reflection.BindingFlags.SetProperty,  null, this.value, new System.Object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
    	        }
            }
        }
    }
}
