/*
 * Exposes a PowerPoint animation-point collection through late-bound reflection calls on a held
 * COM object rather than a compile-time interop interface. Each member looks up its COM member by
 * name with Type.InvokeMember, so a wrong name or argument only fails when that member runs.
 * Returned COM objects are wrapped in a typed wrapper where one exists. Errors from the COM side
 * arrive wrapped in TargetInvocationException, and the members rethrow the inner exception so
 * callers see it directly.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;
    using System.Reflection;

    public class AnimationPoints : IEnumerable<AnimationPoint> {
        /// <summary>
        /// The raw COM object that every member dispatches to. The constructor sets it without a
        /// null check, so a null here makes each member throw NullReferenceException from
        /// value.GetType().
        /// </summary>
        internal object value;
        public IEnumerator<AnimationPoint> GetEnumerator() {
            // The COM collection's own enumerator is fetched by name and cast to the non-generic
            // IEnumerator before it is wrapped. This call has no try/catch, so a COM failure here
            // reaches the caller still wrapped in TargetInvocationException.
            return new AnimationPointEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return this.GetEnumerator();
        }
        public AnimationPoints(object value) {
            this.value = value;
        }

        /// <summary>
        /// Hands out the unwrapped COM object, and the Obsolete attribute turns every use into a
        /// compiler warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }

        public object _Index([In, MarshalAs(UnmanagedType.Struct)] int Index) {
            var args = new object[] { Index };
            try {
                var result = value.GetType().InvokeMember("_Index", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                if (result != null) {
                    return result;
                }
                return null;
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Calling Add() with no argument builds args { -1 }. The index is forwarded unchecked, so
        /// its meaning is left to the COM object. A null result becomes null rather than an
        /// AnimationPoint wrapping null.
        /// </summary>
        public AnimationPoint Add([In, MarshalAs(UnmanagedType.Struct)] int Index = -1) {
            var args = new object[] { Index };
            try {
                var result = value.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                if (result != null) {
                    return new AnimationPoint(result);
                }
                return null;
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }

        public int Count {
            get {
                try {
                    // The boxed result is unboxed to int outside the reflection call, so a non-int
                    // value throws InvalidCastException past the catch below.
                    return (int)value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public Application Application {
            get {
                try {
                    var result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null) {
                        return new Application(result);
                    }
                    return null;
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object Parent {
            get {
                try {
                    var result = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null) {
                        return result;
                    }
                    return null;
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState Smooth {
            get {
                try {
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("Smooth", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Inside a setter `value` names the incoming value, so the field has to be
                    // reached as this.value. The new MsoTriState is sent as the only argument.
                    this.value.GetType().InvokeMember("Smooth", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        public AnimationPoint this[int i] {
            get {
                try {
                    // Unlike Add, this has no null check, so whatever Item returns is wrapped as
                    // it is. The index i is passed through unchanged, and the COM object decides
                    // its base and valid range.
                    return new AnimationPoint(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { i }));
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
}
