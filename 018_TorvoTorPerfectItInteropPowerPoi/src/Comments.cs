/*
 * Presents a late-bound comment collection, kept in value, as an IEnumerable of Comment. Each
 * member except VSTOObject builds an argument array, calls the target by member name through
 * Type.InvokeMember, and wraps the result where its type is known: Comment for Add, Add2, the
 * indexer and enumeration, and Application for Application. _Index and Parent return the target's
 * object as is. Add and Add2 differ only in the two trailing identity strings they pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.PowerPoint
    {
        public class Comments : System.Collections.Generic.IEnumerable<Comment>
        {
            /// <summary>
            /// Assigned once in the constructor. Every late-bound call uses it as the target, so a
            /// null here fails at value.GetType() in each member.
            /// </summary>
            internal object value;

            public System.Collections.Generic.IEnumerator<Comment> GetEnumerator()
            {
                // Takes the enumerator the target hands back, casts it to IEnumerator and wraps it
                // in CommentEnumerator. Errors are not unwrapped here, unlike in the other
                // members, so they surface as TargetInvocationException.
                return new CommentEnumerator((IEnumerator)(value.GetType()
                                                                .InvokeMember("GetEnumerator",
                                                                              BindingFlags.InvokeMethod, null, value,
                                                                              null)));
            }

            IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                // The non-generic enumerator simply delegates to the typed one.
                return GetEnumerator();
            }

            public Comments(object value)
            {
                // No validation is done; the object is kept exactly as passed in.
                this.value = value;
            }

            [Obsolete(
                "Unstable API - this may be removed when the API layer is sufficiently complete")]
            public object VSTOObject
            {
                // Gives direct access to the unwrapped object, for members this class does not
                // cover. Any use raises an Obsolete compiler warning.
                get => value;
            }

            public object _Index([In] [MarshalAs(UnmanagedType.Struct)] int Index)
            {
                // The single boxed index is the only argument, and the target's result is returned
                // without wrapping.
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
                    // Unwrapping TargetInvocationException lets callers catch the exception the
                    // target actually raised.
                    throw ex.InnerException;
                }
            }

            public Comment Add([In] [MarshalAs(UnmanagedType.Struct)] float Left,
                               [In] [MarshalAs(UnmanagedType.Struct)] float Top,
                               [In] [MarshalAs(UnmanagedType.Struct)] string Author,
                               [In] [MarshalAs(UnmanagedType.Struct)] string AuthorInitials,
                               [In] [MarshalAs(UnmanagedType.Struct)] string Text)
            {
                // The five values go into the array in declaration order. That order must match
                // the target's Add parameters, because InvokeMember binds them by position, not by
                // name. The floats are boxed, and null strings are passed as null.
                object[] paramsArray1 = new object[] {Left, Top, Author, AuthorInitials, Text};

                try
                {
                    object result =
                        value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, value, paramsArray1);
                    // A null result stays null, and anything else becomes a new Comment around the
                    // returned object.
                    if (result != null) return new Comment(result);
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }

            public Comment Add2([In] [MarshalAs(UnmanagedType.Struct)] float Left,
                                [In] [MarshalAs(UnmanagedType.Struct)] float Top,
                                [In] [MarshalAs(UnmanagedType.Struct)] string Author,
                                [In] [MarshalAs(UnmanagedType.Struct)] string AuthorInitials,
                                [In] [MarshalAs(UnmanagedType.Struct)] string Text,
                                [In] [MarshalAs(UnmanagedType.Struct)] string ProviderID,
                                [In] [MarshalAs(UnmanagedType.Struct)] string UserID)
            {
                // Builds the same five leading values as Add, with ProviderID and UserID appended
                // as the sixth and seventh. A target without an Add2 member fails only when this
                // is called.
                object[] paramsArray1 = new object[]
                    {Left, Top, Author, AuthorInitials, Text, ProviderID, UserID};

                try
                {
                    object result = value.GetType().InvokeMember("Add2", BindingFlags.InvokeMethod, null, value,
                        paramsArray1);
                    if (result != null) return new Comment(result);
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
                        // Count is read as a property and unboxed directly to int. A non-int
                        // result throws InvalidCastException, which the catch ignores.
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
                        // A non-null result is wrapped as Application, and null is passed through.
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
                        // Parent is returned as a plain object, since this wrapper does not fix
                        // its type.
                        if (result != null) return result;
                        return null;
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                }
            }

            public Comment this[int i]
            {
                get
                {
                    try
                    {
                        // The indexer calls Item as a method and wraps the result in Comment
                        // without checking for null.
                        return new Comment(value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null,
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
