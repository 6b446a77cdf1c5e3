/*
 * Wraps one late-bound object and exposes four int properties, its parent, two wrapped child
 * objects, a raw data property and one command, all by name-based reflection. Getters call
 * InvokeMember with GetProperty and either unbox the result to int, return it raw, or wrap it in
 * Application, Rectangles or Breaks. SaveAsPNG uses InvokeMethod with a one-element argument
 * array. Nothing is cached, so each access queries the wrapped object again, and any
 * TargetInvocationException is replaced by its inner exception.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class Page
    {
        /// <summary>
        /// Assigned by the constructor; no member of this class changes it.
        /// </summary>
        internal System.Object value = null;


        public Page(System.Object value)
        {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        {
            get
            {
                return value;
            }
        }

        #region Methods
        /// <summary>
        /// Packs FileName into a one-element array so InvokeMember passes it as the single
        /// positional argument; a null FileName is passed on as null. The method returns nothing,
        /// so failures reach the caller only as the unwrapped inner exception.
        /// </summary>
        public void SaveAsPNG([In, MarshalAs(UnmanagedType.Struct)]string FileName)
        {
            object[] Parameters = new Object[1];
            Parameters[0] = FileName;
            try
            {
                // InvokeMethod calls the member as a method rather than reading a property, and
                // any value it returns is discarded.
                value.GetType().InvokeMember("SaveAsPNG", BindingFlags.InvokeMethod, null, value, Parameters);
            }
            catch (TargetInvocationException tie)
            {
                // Throwing the inner exception strips the reflection layer, so the caller sees the
                // wrapped object's own exception type.
                throw tie.InnerException;
            }
        }
        #endregion

        #region Properties
        public Application Application
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("Application", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return new Application(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public int Creator
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty,
                        null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public object Parent
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty,
                        null, value, null);
                    // Parent is returned as a plain object, not wrapped, so the caller must know
                    // its real type.
                    if (retVal != null)
                        return retVal;
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public int Left
        {
            get
            {
                try
                {
                    // Left, Top, Width and Height each need a boxed Int32 from the wrapped object.
                    // A boxed 0 gives 0, but a null or a double throws from the unboxing cast, and
                    // the handler, which only catches TargetInvocationException, lets that
                    // exception through.
                    return (int)value.GetType().InvokeMember("Left", BindingFlags.GetProperty,
                        null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public int Top
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Top", BindingFlags.GetProperty,
                        null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public int Width
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Width", BindingFlags.GetProperty,
                        null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public int Height
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Height", BindingFlags.GetProperty,
                        null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public Rectangles Rectangles
        {
            get
            {
                try
                {
                    // A null result is returned as null, never as an empty Rectangles wrapper.
                    System.Object retVal = value.GetType().InvokeMember("Rectangles", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return new Rectangles(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public Breaks Breaks
        {
            get
            {
                try
                {
                    // Each read makes a new Breaks wrapper, so two reads give different wrapper
                    // instances.
                    System.Object retVal = value.GetType().InvokeMember("Breaks", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return new Breaks(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public object EnhMetaFileBits
        {
            get
            {
                try
                {
                    // Returned raw, with no conversion to a byte array and no wrapper, so callers
                    // must cast it themselves.
                    System.Object retVal = value.GetType().InvokeMember("EnhMetaFileBits", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return retVal;
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        #endregion
    }
}
