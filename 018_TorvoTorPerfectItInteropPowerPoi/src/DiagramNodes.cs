/*
 * Exposes a late-bound node collection, kept in value, as an IEnumerable of DiagramNode. Each
 * member calls the target by name through Type.InvokeMember. The indexer and enumeration wrap
 * items as DiagramNode, while Application and Parent stay raw objects, and Count and Creator are
 * unboxed to int.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.PowerPoint
    {
        public class DiagramNodes : System.Collections.Generic.IEnumerable<DiagramNode>
        {
            /// <summary>
            /// Set once by the constructor. A null value makes each member fail at value.GetType().
            /// </summary>
            internal object value;

            public System.Collections.Generic.IEnumerator<DiagramNode> GetEnumerator()
            {
                // Casts the target's late-bound enumerator to IEnumerator and wraps it in
                // DiagramNodeEnumerator. Errors are not unwrapped on this path.
                return new DiagramNodeEnumerator((IEnumerator)(value.GetType()
                                                                    .InvokeMember("GetEnumerator",
                                                                                  BindingFlags.InvokeMethod, null, value,
                                                                                  null)));
            }

            IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                // Forwards to the typed enumerator.
                return GetEnumerator();
            }

            public DiagramNodes(object value)
            {
                // Kept exactly as given.
                this.value = value;
            }

            [Obsolete(
                "Unstable API - this may be removed when the API layer is sufficiently complete")]
            public object VSTOObject
            {
                // Grants raw access to the underlying object. Each use is marked by an Obsolete
                // compiler warning.
                get => value;
            }

            public void SelectAll()
            {
                try
                {
                    // Only the side effect matters, and the return value is dropped.
                    value.GetType().InvokeMember("SelectAll", BindingFlags.InvokeMethod, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    // The unwrapped inner exception reaches callers, replacing the reflection
                    // wrapper.
                    throw ex.InnerException;
                }
            }

            public object Application
            {
                get
                {
                    try
                    {
                        // The result is returned as a plain object, not wrapped in an Application
                        // type.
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
                        // Unboxed straight to int. A non-int result throws InvalidCastException,
                        // which is not caught.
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
                        return (int)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value,
                            null);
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
                        // Calls Item with the index and wraps the result, null included, as a
                        // DiagramNode.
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
