/*
 * Wraps a late-bound collection of XML nodes, with typed access and an Add method that returns the
 * created node. Each member calls a member of the same name on the stored object through
 * reflection. Add sends a name, a namespace and a range object in that order and wraps a non-null
 * result as XMLNode. Enumeration, indexing and counting all read the same wrapped object, so nodes
 * added through Add appear in later reads. Exceptions thrown by the wrapped object reach callers
 * without the reflection wrapper.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    public class XMLNodes : System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.XMLNode>
    {

        /// <summary>
        /// The wrapped node collection; Add changes it, and every other member reads it.
        /// </summary>
        internal object value;

        public System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.XMLNode> GetEnumerator()
        {
            // XMLNodeEnumerator wraps the enumerator that the wrapped object hands back.
            return new XMLNodeEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Non-generic enumeration reuses the typed path.
            return this.GetEnumerator();
        }

[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]        public object VSTOObject
        {
            get
            {
                // The raw wrapped object, without any wrapper.
                return this.value;
            }
        }


        public XMLNodes(object value) {

        this.value = value;

        }


        /// <summary>
        /// Range is an untyped object and is forwarded as given, together with Name and Namespace;
        /// this method does not inspect or convert it.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.XMLNode Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string Namespace, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Range)
        {
            // The array order fixes the positional order the wrapped Add receives: Name,
            // Namespace, Range.
            object[] paramsArray = new object[] {
                    Name,
                    Namespace,
                    Range};
            try
            {
                object t;
                
                // Invokes Add as a method and keeps its result so the new node can be returned.
                t = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, paramsArray);
                
                // A null result from Add comes back as null rather than as an XMLNode that wraps
                // nothing.
                if ((null != t)) {
                    return new TorvoTor.PerfectIt.Interop.Word.XMLNode(t);
                } else {
                    return default(TorvoTor.PerfectIt.Interop.Word.XMLNode);
                }
            }
            catch (TargetInvocationException tie)
            {
                // Errors from the wrapped Add, such as an unacceptable name or namespace, reach
                // the caller as the original exception.
                throw tie.InnerException;
            }
        }


        public int Count
        {
            get
            {
                try
                {
                    // Read on each call, so it reflects nodes added through Add.
                    return ((int)(this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
        }


        public TorvoTor.PerfectIt.Interop.Word.Application Application
        {
            get
            {
                try
                {
                    object t;
                    t = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    // Only a non-null Application is wrapped.
                    if ((null != t)) {
                        return new TorvoTor.PerfectIt.Interop.Word.Application(t);
                    } else {
                        return default(TorvoTor.PerfectIt.Interop.Word.Application);
                    }
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
        }


        public int Creator
        {
            get
            {
                try
                {
                    return ((int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
        }


        public object Parent
        {
            get
            {
                try
                {
                    object t;
                    // Parent stays an untyped object.
                    t = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if ((null != t)) {
                        return t;
                    } else {
                        return default(object);
                    }
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
        }


        public TorvoTor.PerfectIt.Interop.Word.XMLNode this[int i]
        {
            get
            {
                try
                {
                    // Unlike Add, the indexer wraps the Item result without a null check.
                    return new TorvoTor.PerfectIt.Interop.Word.XMLNode(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] {
                                i}));
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
        }

    }

}
