/*
 * Wraps an untyped object and forwards one Select call and four read-only properties to the
 * members of the same name on it through reflection's InvokeMember, as ChartTitle does.
 * TargetInvocationException is unwrapped to its inner exception, and results come back as a raw
 * object, a string, an unboxed int or a fresh Application wrapper.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class Corners 
    {
        internal object value;
        /// <summary>
        /// The constructor accepts null without a check; the first member call then fails on
        /// value.GetType().
        /// </summary>
        public Corners(object value) { this.value = value; }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

        /// <summary>
        /// Called with no arguments, and the result is returned raw.
        /// </summary>
        public object Select()
        {
            try
            {
                object __retVal = value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (__retVal != null) return __retVal;
                return null;
            }
            catch (System.Reflection.TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        /// <summary>
        /// Returned raw, not wrapped.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return __retVal;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            
        }
        public string Name
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return (string)__retVal;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            
        }
        /// <summary>
        /// Unboxed directly as int, so a null or non-int result throws and is not caught.
        /// </summary>
        public int Creator
        {
            get
            {
                try { return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            
        }
        /// <summary>
        /// Each read creates a new Application wrapper, and a null result gives null.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return new Application(__retVal);
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            
        }


    }
}
