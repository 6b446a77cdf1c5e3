/*
 * Exposes the line-numbering settings of a wrapped late-bound object as typed properties. Each
 * member looks up its target member by name at run time through Type.InvokeMember. Every getter
 * queries the wrapped object afresh and unboxes the result, and every setter forwards the new
 * value at once, so this class caches nothing. Reflection wraps errors raised by the target in
 * TargetInvocationException, and each member catches that and rethrows the inner exception, so
 * callers see the target's own error.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class LineNumbering
    {
        /// <summary>
        /// Every reflective call in this class runs against this object. It is internal so
        /// PageSetup's LineNumbering setter can pass this raw object back to the target instead of
        /// the wrapper.
        /// </summary>
        internal object value;
        /// <summary>
        /// The object is stored without a check. If it is null, every member later fails with
        /// NullReferenceException at value.GetType(), and the TargetInvocationException handlers do
        /// not catch that.
        /// </summary>
        public LineNumbering(object value)
        {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;

        public Application Application
        {
            get
            {
                try
                {
                    // A non-null result is wrapped in the Application type, and a null result is
                    // returned as null.
                    object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, new object[0]);

                    if (result != null)
                        return new Application(result);

                    return null;
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public int Creator
        {
            get
            {
                try
                {
                    // The unbox needs the target to return a boxed Int32 exactly. Any other
                    // numeric type throws InvalidCastException, and null throws
                    // NullReferenceException.
                    return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public object Parent
        {
            get
            {
                try
                {
                    // Parent comes back as the raw object, not a wrapper, so callers must work out
                    // its type themselves.
                    object result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, new object[0]);

                    if (result != null)
                        return result;

                    return null;
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public WdNumberingRule RestartMode
        {
            get
            {
                try
                {
                    // The result is unboxed to int first and then converted to the enum. A boxed 2
                    // becomes (WdNumberingRule)2 whether or not 2 is a named member.
                    return (WdNumberingRule)(int)value.GetType().InvokeMember("RestartMode", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    // Inside a setter the bare name value means the incoming argument, so the
                    // field must be reached as this.value. The enum is cast to int so the target
                    // receives a plain integer.
                    this.value.GetType().InvokeMember("RestartMode", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public int StartingNumber
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("StartingNumber", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("StartingNumber", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public float DistanceFromText
        {
            get
            {
                try
                {
                    // The float unbox requires a boxed Single. A boxed Double such as 36.0 throws
                    // InvalidCastException instead of being narrowed.
                    return (float)value.GetType().InvokeMember("DistanceFromText", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DistanceFromText", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public int CountBy
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("CountBy", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("CountBy", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public int Active
        {
            get
            {
                try
                {
                    // Active is typed int, not bool, so whatever integer the target reports, or
                    // the caller assigns, passes through unchanged.
                    return (int)value.GetType().InvokeMember("Active", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Active", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }
    }
}
