/*
 * Forwards calls by member name through reflection to a wrapped late-bound object. Unlike
 * Gridlines and HiLoLines, Select and Delete here return nothing, so the wrapped object's result
 * is discarded. Border and Format come back in new ChartBorder and ChartFormat wrappers, Creator
 * is cast to int, and Parent is returned raw. Exceptions raised inside the object are unwrapped
 * from TargetInvocationException before they reach the caller.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    
    
    public class LeaderLines {
        
        /// <summary>
        /// The object all members forward to. A null here makes every call fail at GetType.
        /// </summary>
        internal object value;
        
        public LeaderLines(object value) {
            this.value = value;
        }
        
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        public void Select() {
            try {
                // Any value returned by the wrapped Select is dropped, since this method is void.
                this.value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        public void Delete() {
            try {
                // The wrapper keeps its reference after Delete, so later calls still go to the
                // same object.
                this.value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        public ChartBorder Border {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Border", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        // A new ChartBorder is created on each read, and a null result gives null.
                        return new ChartBorder(returnItem);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public ChartFormat Format {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Format", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        // Format is wrapped in a fresh ChartFormat on every read.
                        return new ChartFormat(returnItem);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    // The unboxing cast throws on a null or non-int result, outside the catch.
                    return ((int)(this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    // Parent is returned raw, not wrapped.
                    object returnItem = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public Application Application {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    // Each non-null result gets its own new Application wrapper.
                    if ((returnItem != null)) {
                        return new Application(returnItem);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
}
