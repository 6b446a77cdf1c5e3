/*
 * Wraps a late-bound collection of sequences, kept in value, as an IEnumerable of Sequence. Add,
 * the indexer and enumeration each return Sequence wrappers, so callers can move from this
 * collection into a single sequence's effects. Every member except VSTOObject calls the target by
 * name through Type.InvokeMember. _Index and Parent return raw objects, and Application is
 * wrapped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.PowerPoint
    {
        public class Sequences : System.Collections.Generic.IEnumerable<Sequence>
        {
            /// <summary>
            /// Assigned only by the constructor. If it is null, each member throws at
            /// value.GetType().
            /// </summary>
            internal object value;

            public System.Collections.Generic.IEnumerator<Sequence> GetEnumerator()
            {
                // Casts the target's late-bound enumerator to IEnumerator and hands it to
                // SequenceEnumerator. This path has no catch, so target errors arrive as
                // TargetInvocationException.
                return new SequenceEnumerator((IEnumerator)(value.GetType()
                                                                   .InvokeMember("GetEnumerator",
                                                                                 BindingFlags.InvokeMethod, null, value,
                                                                                 null)));
            }

            IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                // Delegates to the typed enumerator.
                return GetEnumerator();
            }

            public Sequences(object value)
            {
                // Stored without validation.
                this.value = value;
            }

            [Obsolete(
                "Unstable API - this may be removed when the API layer is sufficiently complete")]
            public object VSTOObject
            {
                // Offers the raw object for uses this wrapper does not cover. Each use triggers an
                // Obsolete warning.
                get => value;
            }

            public object _Index([In] [MarshalAs(UnmanagedType.Struct)] int Index)
            {
                // The boxed index is the only argument, and the result is returned unwrapped.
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
                    // Callers see the target's own exception rather than the reflection wrapper.
                    throw ex.InnerException;
                }
            }

            public Sequence Add([In] [MarshalAs(UnmanagedType.Struct)] int Index = -1)
            {
                // Index is the sole argument. When it is omitted, -1 is forwarded unchanged.
                object[] paramsArray1 = new object[] {Index};
                try
                {
                    object result = value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, value,
                        paramsArray1);
                    // A new sequence object from the target is wrapped as a Sequence, and null
                    // passes through as null.
                    if (result != null) return new Sequence(result);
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
                        // Unboxed directly to int. A non-int result throws InvalidCastException,
                        // which the catch does not handle.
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
                        // The result is wrapped as Application, and null is passed through.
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
                        // Returned as a plain object, since its type is not fixed here.
                        if (result != null) return result;
                        return null;
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                }
            }

            public Sequence this[int i]
            {
                get
                {
                    try
                    {
                        // Item is called as a method with the index, and its result is wrapped as
                        // a Sequence even when it is null.
                        return new Sequence(value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null,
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
