/*
 * Wraps a late-bound up-bars chart element and forwards each member by name to the stored object
 * through Type.InvokeMember. Formatting sub-objects (Border, Interior, Fill and Format) come back
 * in their own wrapper classes, built anew on each read. Select, Delete and Parent hand back the
 * target's raw result. Exceptions from the target are taken out of TargetInvocationException
 * before being rethrown.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;


    public class UpBars {

        /// <summary>
        /// The single target of every call. This class never reassigns it after construction, so
        /// one wrapper always talks to the same object.
        /// </summary>
        internal object value;

        /// <summary>
        /// No null check is made. A null is stored and only fails when a member is first used.
        /// </summary>
        public UpBars(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the stored reference that every call in this class acts on.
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
        /// The target's return value is passed back as an untyped object, or null, with no
        /// wrapping.
        /// </summary>
        public object Select() {
            try {
                object returnItem = this.value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if (returnItem != null) { return returnItem; } else { return null; }
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Returns the raw result, as Select does. This wrapper keeps its reference afterwards, so
        /// later calls still go to the same target object.
        /// </summary>
        public object Delete() {
            try {
                object returnItem = this.value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if (returnItem != null) { return returnItem; } else { return null; }
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        public string Name
        {
            get
            {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    // A non-null result is cast to string, so a result of another type throws
                    // InvalidCastException.
                    if (returnItem != null) { return (string)returnItem; } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return returnItem; } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Each read creates a new ChartBorder around the target's border. Changes made through it
        /// reach the target, but wrappers from two reads are distinct instances.
        /// </summary>
        public ChartBorder Border
        {
            get
            {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Border", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return new ChartBorder(returnItem); } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public Interior Interior
        {
            get
            {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Interior", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return new Interior(returnItem); } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public ChartFillFormat Fill
        {
            get
            {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Fill", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return new ChartFillFormat(returnItem); } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Border, Interior, Fill and Format each read from the target on every access and share no
        /// cached state here.
        /// </summary>
        public ChartFormat Format
        {
            get
            {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Format", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return new ChartFormat(returnItem); } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int Creator
        {
            get
            {
                try {
                    // Unboxed to int, so a null or non-int result throws.
                    return (int)this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public Application Application
        {
            get
            {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return new Application(returnItem); } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
}
