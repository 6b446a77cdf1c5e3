/*
 * Gives typed access to a late-bound collection of designs held in value, enumerable as Design.
 * Add, Load and Clone each pack their arguments into an object array, invoke the same-named member
 * on the target by reflection, and wrap a non-null result in a new Design. Clone passes the target
 * the object wrapped inside its Design argument rather than the wrapper. Count, Application,
 * Parent, _Index and the indexer read from the target in the same late-bound way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.PowerPoint
    {
        public class Designs : System.Collections.Generic.IEnumerable<Design>
        {
            /// <summary>
            /// Written only by the constructor. All calls go through it, so a null value makes each
            /// member throw NullReferenceException at value.GetType().
            /// </summary>
            internal object value;

            public System.Collections.Generic.IEnumerator<Design> GetEnumerator()
            {
                // Requests GetEnumerator from the target by late binding, casts the result to
                // IEnumerator and hands it to DesignEnumerator. This path has no catch, so target
                // errors stay wrapped in TargetInvocationException.
                return new DesignEnumerator((IEnumerator)(value.GetType()
                                                               .InvokeMember("GetEnumerator", BindingFlags.InvokeMethod,
                                                                             null, value, null)));
            }

            IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                // Delegates to the typed GetEnumerator, so both enumeration interfaces behave
                // alike.
                return GetEnumerator();
            }

            public Designs(object value)
            {
                // The object is stored unchecked.
                this.value = value;
            }

            [Obsolete(
                "Unstable API - this may be removed when the API layer is sufficiently complete")]
            public object VSTOObject
            {
                // Exposes the raw object for callers that need unwrapped access. The Obsolete
                // attribute flags each use at compile time.
                get => value;
            }

            public object _Index([In] [MarshalAs(UnmanagedType.Struct)] int Index)
            {
                // Boxes the index as the sole argument. The result comes back unwrapped, and null
                // is returned as null.
                object[] paramsArray1 = new object[] {Index};

                try
                {
                    object result = value.GetType().InvokeMember("_Index", BindingFlags.InvokeMethod, null, value,
                        paramsArray1);
                    if (result != null) return result;
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    // The inner exception is rethrown, so callers see the target's error rather
                    // than the reflection layer's wrapper.
                    throw ex.InnerException;
                }
            }

            public Design Add([In] [MarshalAs(UnmanagedType.Struct)] string designName,
                              [In] [MarshalAs(UnmanagedType.Struct)] int Index = -1)
            {
                // designName and Index are passed positionally in that order. If Index is omitted,
                // -1 is sent unchanged.
                object[] paramsArray1 = new object[] {designName, Index};
                try
                {
                    object result = value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, value,
                        paramsArray1);
                    // Wraps a non-null result as a Design; null stays null.
                    if (result != null) return new Design(result);
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }

            public Design Load([In] [MarshalAs(UnmanagedType.Struct)] string TemplateName,
                               [In] [MarshalAs(UnmanagedType.Struct)] int Index = -1)
            {
                // Has the same shape as Add, but takes a template name. The target alone decides
                // how that name is resolved.
                object[] paramsArray1 = new object[] {TemplateName, Index};
                try
                {
                    object result = value.GetType().InvokeMember("Load", BindingFlags.InvokeMethod, null, value,
                        paramsArray1);
                    if (result != null) return new Design(result);
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }

            public Design Clone([In] [MarshalAs(UnmanagedType.Struct)] Design pOriginal,
                                [In] [MarshalAs(UnmanagedType.Struct)] int Index = -1)
            {
                // Sends the object wrapped inside pOriginal rather than the Design wrapper itself,
                // because the target works on its own objects. A null pOriginal throws
                // NullReferenceException here, before the call is made and outside the catch's
                // scope.
                object[] paramsArray1 = new[] {pOriginal.value, Index};
                try
                {
                    object result = value.GetType().InvokeMember("Clone", BindingFlags.InvokeMethod, null, value,
                        paramsArray1);
                    if (result != null) return new Design(result);
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }

            public int Count
            {
                get
                {
                    try
                    {
                        // The Count property is unboxed to int. A result of any other type throws
                        // InvalidCastException, which is not caught.
                        return (int)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value,
                            null);
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                }
            }

            public Application Application
            {
                get
                {
                    try
                    {
                        object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null,
                            value, null);
                        // The result is wrapped as Application; Parent, below, is left as a raw
                        // object.
                        if (result != null) return new Application(result);
                        return null;
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                }
            }

            public object Parent
            {
                get
                {
                    try
                    {
                        object result =
                            value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                        if (result != null) return result;
                        return null;
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                }
            }

            public Design this[int i]
            {
                get
                {
                    try
                    {
                        // Calls Item as a method with the index and wraps whatever comes back,
                        // including null, in a new Design.
                        return new Design(value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null,
                            value, new object[] {i}));
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                }
            }
        }
    }
