using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Represents the Office.AddIns type, which is a VBA type defined by Microsoft PowerPoint.
    /// </summary>
    public class AddIns : IEnumerable<AddIn>
    {
        // member value is of type Microsoft.Office.Interop.PowerPoint.AddIns
        internal object value;

        #region IEnumerable Members

        /// <summary>
        /// Supports the .NET Framework infrastructure and is not intended to be used directly from your code.
        /// </summary>
        /// <returns>An enumerator of .NET type System.Collections.Generic.IEnumerator&lt;AddIn&gt;.</returns>
        public IEnumerator<AddIn> GetEnumerator()
        {
            // Host enumeration failures are not unwrapped and arrive as TargetInvocationException.
            return new AddInEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator",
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
        public AddIns(object value)
        {
            // Holds the host collection object without validation; a null value fails on the first
            // member call.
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
        /// Represents the Office.AddIns type method _Index. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.AddIns._Index.</para>
        /// <para>Returns the item with the specified ID. Read-only AddIn object.</para>
        /// </summary>
        /// <param name="index">
        /// Required .NET parameter of type int. Corresponds to the VBA <em>long</em> type formal parameter of the 
        /// same name defined on the Office.AddIns type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Property Get _Index
        ///     ByVal Index As Long
        /// ) As Add In</em></para>
        /// </param>
        /// <returns>Corresponds to the VBA <em>Add In</em> type return value defined on the same method.</returns>
        public object _Index([In, MarshalAs(UnmanagedType.Struct)] int Index)
        {
            object[] paramArray = new object[]
            {
                Index
            };

            try
            {
                // Returns the raw host object, not an AddIn wrapper.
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
                // Unwraps reflection's exception so the host error is what callers catch.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Represents the Office.AddIns type method Add. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.AddIns.Add.</para>
        /// <para>Adds and loads a new add-in.</para>
        /// </summary>
        /// <param name="fileName">
        /// Required .NET parameter of type string. Corresponds to the VBA <em>string</em> type formal parameter of the 
        /// same name defined on the Office.AddIns type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function Add(
        ///     ByVal FileName As String
        /// ) As Add In</em></para>
        /// </param>
        /// <returns>Corresponds to the VBA <em>Add In</em> type return value defined on the same method.</returns>
        public AddIn Add([In, MarshalAs(UnmanagedType.Struct)] string FileName)
        {
            object[] paramArray = new object[]
            {
                FileName
            };

            try
            {
                object result = value.GetType().InvokeMember("Add",
                    System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);

                // A null host result gives null instead of a wrapped AddIn.
                if (null != result)
                {
                    return new AddIn(result);
                }
                return null;
            } 
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Represents the Office.AddIns type method Remove. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.AddIns.Remove.</para>
        /// <para>Unloads and removes an add-in from the collection.</para>
        /// </summary>
        /// <param name="index">
        /// Required .NET parameter of type object. Corresponds to the VBA <em>Variant</em> type formal parameter of the 
        /// same name defined on the Office.AddIns type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Sub Remove(
        ///     ByVal Index As Variant
        /// )</em></para>
        /// </param>
        public void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index)
        {
            object[] paramArray = new object[]
            {
                Index
            };

            try
            {
                value.GetType().InvokeMember("Remove",
                    System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            } 
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Represents the Office.AddIns type property Count. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.AddIns.Count.</para>
        /// <para>Gets the number of items in the collection. Read-only Long.</para>
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    // Unboxing cast; any return type other than a boxed int throws
                    // InvalidCastException.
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
        /// Represents the Office.AddIns type property Application. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.AddIns.Application.</para>
        /// <para>Returns the Application object for the specified object. Read-only.</para>
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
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
        /// Represents the Office.AddIns type property Parent. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.AddIns.Parent.</para>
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
        /// Forms an enumeration item of .NET type TorvoTor.PerfectIt.Interop.PowerPoint.AddIn from its corresponding Office.AddIns item.
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.AddIns.Item, indexed by integer.</para>
        /// <para>Returns an item in the collection by the item's index.</para>
        /// </summary>
        /// <param name="i">.NET type int</param>
        public AddIn this[int i]
        {
            get
            {
                try
                {
                    // Always wraps, even a null host result; an invalid index fails in the host.
                    return new AddIn(value.GetType().InvokeMember("Item",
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
