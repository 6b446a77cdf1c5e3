using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Represents the Office.DocumentWindows type, which is a VBA type defined by Microsoft PowerPoint.
    /// </summary>
    public class DocumentWindows : IEnumerable<DocumentWindow>
    {
        // member value is of type Microsoft.Office.Interop.PowerPoint.DocumentWindows
        internal object value;

        #region IEnumerable Members

        /// <summary>
        /// Supports the .NET Framework infrastructure and is not intended to be used directly from your code.
        /// </summary>
        /// <returns>An enumerator of .NET type System.Collections.Generic.IEnumerator&lt;DocumentWindow&gt;.</returns>
        public IEnumerator<DocumentWindow> GetEnumerator()
        {
            // Late-bound GetEnumerator call on the host collection; an exception here surfaces as
            // TargetInvocationException because this method does not unwrap it.
            return new DocumentWindowEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator",
                System.Reflection.BindingFlags.InvokeMethod, null, value, null));
        }

        /// <summary>
        /// Supports the .NET Framework infrastructure and is not intended to be used directly from your code.
        /// </summary>
        /// <returns>An enumerator of .NET type System.Collections.IEnumerator.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Supports the TorvoTor.PerfectIt.Interop.PowerPoint infrastructure and is not intended to be used directly from your code.
        /// </summary>
        /// <param name="value">Object to represent the collection.</param>
        public DocumentWindows(object value)
        {
            // Holds the host object without validating it; a null value fails only on the first
            // member call, with NullReferenceException from GetType.
            this.value = value;
        }

        /// <summary>
        /// Gets the underlying COM Interop object by which the PowerPoint Object Model is represented. Use this object where TorvoTor.PerfectIt.Interop.PowerPoint does not expose types or members that are part of the object model.
        /// </summary>
        /// <value>.NET type System.Object.</value>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return value;
            }
        }

        /// <summary>
        /// Represents the Office.DocumentWindows type method _Index. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.DocumentWindows._Index.</para>
        /// <para>Returns the item with the specified ID. Read-only Document Window object.</para>
        /// </summary>
        /// <param name="index">
        /// Required .NET parameter of type int. Corresponds to the VBA <em>long</em> type formal parameter of the 
        /// same name defined on the Office.DocumentWindows type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Property Get _Index
        ///     ByVal Index As Long
        /// ) As Document Window</em></para>
        /// </param>
        /// <returns>Corresponds to the VBA <em>Document Window</em> type return value defined on the same method.</returns>
        public object _Index([In, MarshalAs(UnmanagedType.Struct)] int Index)
        {
            // Arguments go by position, so their order must match the host's declaration.
            object[] paramArray = new object[]
            {
                Index
            };

            try
            {
                // Returns the raw host object unwrapped, unlike the indexer, which wraps the item
                // in DocumentWindow.
                object result = value.GetType().InvokeMember("_Index",
                    System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);

                if (null != result)
                {
                    return result;
                }
                return null;
            } 
            catch (System.Reflection.TargetInvocationException e)
            {
                // Rethrows the host's own exception so callers see the host error rather than the
                // reflection wrapper; the rethrow resets the inner exception's stack trace.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Represents the Office.DocumentWindows type method Arrange. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.DocumentWindows.Arrange.</para>
        /// <para>Arranges the document windows within the application window.</para>
        /// </summary>
        /// <param name="arrangeStyle">
        /// Required .NET parameter of type PpArrangeStyle. Corresponds to the VBA <em>PpArrangeStyle</em> type formal parameter of the 
        /// same name defined on the Office.DocumentWindows type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Sub Arrange(
        ///     ByVal ArrangeStyle As PpArrangeStyle
        /// )</em></para>
        /// </param>
        public void Arrange([In, MarshalAs(UnmanagedType.Struct)] PpArrangeStyle arrangeStyle)
        {
            object[] paramArray = new object[]
            {
                (int)arrangeStyle
            };

            try
            {
                value.GetType().InvokeMember("Arrange",
                    System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            } 
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Represents the Office.DocumentWindows type property Count. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.DocumentWindows.Count.</para>
        /// <para>Gets the number of items in the collection. Read-only Long.</para>
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    // The unboxing cast requires the host to return a boxed int; any other type
                    // throws InvalidCastException.
                    return (int)value.GetType().InvokeMember("Count",
                        System.Reflection.BindingFlags.GetProperty, null, value, null);
                } 
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Represents the Office.DocumentWindows type property Application. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.DocumentWindows.Application.</para>
        /// <para>Returns the Application object for the specified object. Read-only.</para>
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    // A null Application yields null rather than an empty wrapper.
                    var result = value.GetType().InvokeMember("Application",
                        System.Reflection.BindingFlags.GetProperty, null, value, null);

                    if (null != result)
                    {
                        return new Application(result);
                    }
                    return null;
                } 
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Represents the Office.DocumentWindows type property Parent. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.DocumentWindows.Parent.</para>
        /// <para>Gets the parent of the object. Read-only Object.</para>
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Parent",
                        System.Reflection.BindingFlags.GetProperty, null, value, null);

                    if (null != result)
                    {
                        return result;
                    }
                    return null;
                } 
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Forms an enumeration item of .NET type TorvoTor.PerfectIt.Interop.PowerPoint.DocumentWindow from its corresponding Office.DocumentWindows item.
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.DocumentWindows.Item, indexed by integer.</para>
        /// <para>Returns an item in the collection by the item's index.</para>
        /// </summary>
        /// <param name="i">.NET type int</param>
        public DocumentWindow this[int i]
        {
            get
            {
                try
                {
                    // The index is passed straight to the host; its range and base are decided
                    // there, and an out-of-range index surfaces as the host's exception. A null
                    // host result is still wrapped, never returned as null.
                    return new DocumentWindow(value.GetType().InvokeMember("Item",
                        System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { i }));
                } 
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
