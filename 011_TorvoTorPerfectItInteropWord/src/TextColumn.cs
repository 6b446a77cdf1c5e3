/*
 * Wraps a single late-bound column object and exposes its Application, Creator and Parent plus two
 * writable float sizes, each looked up by name through Type.InvokeMember. Reads go to the target
 * on every access and writes are forwarded immediately. Inner exceptions are rethrown in place of
 * TargetInvocationException.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class TextColumn
    {
        /// <summary>
        /// The field is internal rather than private, so code elsewhere in the assembly can reach
        /// the raw object, as PageSetup does for its wrappers.
        /// </summary>
        internal object value;
        public TextColumn(object value)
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
                    // Each read builds a new Application wrapper around a non-null result, and a
                    // null result comes back as null.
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
                    // Unboxing needs an Int32 result; null or another numeric type throws here.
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
                    object result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, new object[0]);

                    if (result != null)
                        return result;

                    return null;
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public float Width
        {
            get
            {
                try
                {
                    // Width must come back as a boxed Single. The setter forwards the float
                    // unchanged, with no check against the page or other columns.
                    return (float)value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public float SpaceAfter
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("SpaceAfter", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    // As in Width's setter, the bare name value is the argument and this.value is
                    // the wrapped object. SpaceAfter is sent without range checks, so a negative
                    // number is forwarded.
                    this.value.GetType().InvokeMember("SpaceAfter", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }
    }
}
