using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Represents the Office.PrintRanges type, which is a VBA type defined by Microsoft PowerPoint.
    /// </summary>
    public class PrintRanges : IEnumerable<PrintRange>
    {
        // member value is of type Microsoft.Office.Interop.PowerPoint.PrintRanges
        internal object value;

        #region IEnumerable Members

        /// <summary>
        /// Supports the .NET Framework infrastructure and is not intended to be used directly from your code.
        /// </summary>
        /// <returns>An enumerator of .NET type System.Collections.Generic.IEnumerator&lt;PrintRange&gt;.</returns>
        public IEnumerator<PrintRange> GetEnumerator()
        {
            // Failures from the host's GetEnumerator arrive as TargetInvocationException, not
            // unwrapped.
            return new PrintRangeEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator",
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
        public PrintRanges(object value)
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
        /// Represents the Office.PrintRanges type method _Index. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.PrintRanges._Index.</para>
        /// <para>Returns the item with the specified ID. Read-only PrintRange object.</para>
        /// </summary>
        /// <param name="index">
        /// Required .NET parameter of type int. Corresponds to the VBA <em>long</em> type formal parameter of the 
        /// same name defined on the Office.PrintRanges type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Property Get _Index
        ///     ByVal Index As Long
        /// ) As Print Range</em></para>
        /// </param>
        /// <returns>Corresponds to the VBA <em>Print Range</em> type return value defined on the same method.</returns>
        public object _Index([In, MarshalAs(UnmanagedType.Struct)] int Index)
        {
            object[] paramArray = new object[]
            {
                Index
            };

            try
            {
                // Returns the raw host object, not a PrintRange wrapper.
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
                // Rethrows the host's exception directly; its original stack trace is replaced.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Represents the Office.PrintRanges type method Add. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.PrintRanges.Add.</para>
        /// <para>Adds a range of items to the PrintRanges collection and returns a PrintRange object.</para>
        /// </summary>
        /// <param name="start">
        /// Required .NET parameter of type int. Corresponds to the VBA <em>long</em> type formal parameter of the 
        /// same name and position defined on the Office.PrintRanges type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function Add(
        ///     ByVal Start As Long,
        ///     ByVal End As Long
        /// ) As Print Range</em></para>
        /// </param>
        /// <param name="end">
        /// Required .NET parameter of type int. Corresponds to the VBA <em>long</em> type formal parameter of the 
        /// same name and position defined on the Office.PrintRanges type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function Add(
        ///     ByVal Start As Long,
        ///     ByVal End As Long
        /// ) As Print Range</em></para>
        /// </param>
        /// <returns>Corresponds to the VBA <em>Print Range</em> type return value defined on the same method.</returns>
        public PrintRange Add([In, MarshalAs(UnmanagedType.Struct)] int Start, [In, MarshalAs(UnmanagedType.Struct)] int End)
        {
            object[] paramArray = new object[]
            {
                Start,
                End
            };

            try
            {
                object result = value.GetType().InvokeMember("Add",
                    System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);

                // A null result maps to null rather than to a PrintRange around null.
                if (null != result)
                {
                    return new PrintRange(result);
                }
                return null;
            } 
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Represents the Office.PrintRanges type method ClearAll. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.PrintRanges.ClearAll.</para>
        /// <para>Removes all items in the print ranges collection.</para>
        /// </summary>
        public void ClearAll()
        {
            try
            {
                // Null is passed as the argument array because the host method takes no arguments.
                value.GetType().InvokeMember("ClearAll",
                    System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } 
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Represents the Office.PrintRanges type property Count. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.PrintRanges.Count.</para>
        /// <para>Gets the number of items in the collection. Read-only Long.</para>
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    // Unboxing cast; the host must return a boxed int or InvalidCastException is
                    // thrown.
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
        /// Represents the Office.PrintRanges type property Application. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.PrintRanges.Application.</para>
        /// <para>Returns the Application object for the specified object. Read-only.</para>
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    // Builds a new wrapper on each read when the host returns an Application.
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
        /// Represents the Office.PrintRanges type property Parent. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.PrintRanges.Parent.</para>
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
        /// Forms an enumeration item of .NET type TorvoTor.PerfectIt.Interop.PowerPoint.PrintRange from its corresponding Office.PrintRanges item.
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.PrintRanges.Item, indexed by integer.</para>
        /// <para>Returns an item in the collection by the item's index.</para>
        /// </summary>
        /// <param name="i">.NET type int</param>
        public PrintRange this[int i]
        {
            get
            {
                try
                {
                    // No range check here; an invalid index fails in the host and is rethrown as
                    // the host's exception. A null result is still wrapped.
                    return new PrintRange(value.GetType().InvokeMember("Item",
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
