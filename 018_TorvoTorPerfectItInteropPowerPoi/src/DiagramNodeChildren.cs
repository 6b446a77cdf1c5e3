/*
 * Wraps a late-bound collection of diagram nodes, stored in value, and yields DiagramNode items
 * when enumerated. Each member forwards to the target by name via Type.InvokeMember. FirstChild,
 * LastChild, the indexer and enumeration produce DiagramNode wrappers. Application and Parent
 * return raw objects, and Creator and Count are unboxed to int. SelectAll is called only for its
 * effect on the target and returns nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.PowerPoint
    {
        public class DiagramNodeChildren : System.Collections.Generic.IEnumerable<DiagramNode>
        {
            /// <summary>
            /// Assigned only in the constructor. Every member calls GetType() on it, so it must not
            /// be null.
            /// </summary>
            internal object value;

            public System.Collections.Generic.IEnumerator<DiagramNode> GetEnumerator()
            {
                // Gets the target's enumerator by late binding, casts it to IEnumerator and wraps
                // it in DiagramNodeEnumerator. Failures are not unwrapped here and arrive as
                // TargetInvocationException.
                return new DiagramNodeEnumerator((IEnumerator)(value.GetType()
                                                                    .InvokeMember("GetEnumerator",
                                                                                  BindingFlags.InvokeMethod, null, value,
                                                                                  null)));
            }

            IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                // Reuses the typed enumerator for non-generic enumeration.
                return GetEnumerator();
            }

            public DiagramNodeChildren(object value)
            {
                // Stores the object as passed, without validation.
                this.value = value;
            }

            [Obsolete(
                "Unstable API - this may be removed when the API layer is sufficiently complete")]
            public object VSTOObject
            {
                // Returns the unwrapped object for access beyond this wrapper. The Obsolete
                // attribute causes a compiler warning on use.
                get => value;
            }

            public void SelectAll()
            {
                try
                {
                    // The result of InvokeMember is discarded, because only the call's effect on
                    // the target matters.
                    value.GetType().InvokeMember("SelectAll", BindingFlags.InvokeMethod, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    // Callers receive the exception thrown by the target itself, not
                    // TargetInvocationException.
                    throw ex.InnerException;
                }
            }

            public object Application
            {
                get
                {
                    try
                    {
                        // Unlike the collection wrappers that return an Application type, this
                        // property returns the target's result as a plain object.
                        object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null,
                            value, null);
                        if (result != null) return result;
                        return null;
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                }
            }

            public int Creator
            {
                get
                {
                    try
                    {
                        // Creator is read as a property and unboxed to int. A non-int value throws
                        // InvalidCastException, which escapes the catch.
                        return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value,
                            null);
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

            public int Count
            {
                get
                {
                    try
                    {
                        // Count is unboxed to int in the same way as Creator.
                        return (int)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value,
                            null);
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                }
            }

            public DiagramNode FirstChild
            {
                get
                {
                    try
                    {
                        object result = value.GetType().InvokeMember("FirstChild", BindingFlags.GetProperty, null,
                            value, null);
                        // If the target reports no first child, the property returns null instead
                        // of a wrapper, so callers must check before using it.
                        if (result != null) return new DiagramNode(result);
                        return null;
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                }
            }

            public DiagramNode LastChild
            {
                get
                {
                    try
                    {
                        object result = value.GetType().InvokeMember("LastChild", BindingFlags.GetProperty, null,
                            value, null);
                        // Same as FirstChild, but for the last node. A null result is passed
                        // through as null.
                        if (result != null) return new DiagramNode(result);
                        return null;
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                }
            }

            public DiagramNode this[int i]
            {
                get
                {
                    try
                    {
                        // Item is invoked as a method and its result is wrapped unconditionally,
                        // so a null item still yields a DiagramNode wrapper.
                        return new DiagramNode(value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null,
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
