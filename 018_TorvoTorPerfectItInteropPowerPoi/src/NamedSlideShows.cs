using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Represents the Office.NamedSlideShows type, which is a VBA type defined by Microsoft PowerPoint.
    /// </summary>
    public class NamedSlideShows : IEnumerable<NamedSlideShow>
    {
        // member value is of type Microsoft.Office.Interop.PowerPoint.NamedSlideShows
        internal object value;

        #region IEnumerable Members

        /// <summary>
        /// Supports the .NET Framework infrastructure and is not intended to be used directly from your code.
        /// </summary>
        /// <returns>An enumerator of .NET type System.Collections.Generic.IEnumerator&lt;NamedSlideShow&gt;.</returns>
        public IEnumerator<NamedSlideShow> GetEnumerator()
        {
            // Enumeration failures surface as TargetInvocationException because this call has no
            // unwrapping catch.
            return new NamedSlideShowEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator",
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
        public NamedSlideShows(object value)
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
        /// Represents the Office.NamedSlideShows type method _Index. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.NamedSlideShows._Index.</para>
        /// <para>Returns the item with the specified ID. Read-only NamedSlideShow object.</para>
        /// </summary>
        /// <param name="index">
        /// Required .NET parameter of type int. Corresponds to the VBA <em>long</em> type formal parameter of the 
        /// same name defined on the Office.NamedSlideShows type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Property Get _Index
        ///     ByVal Index As Long
        /// ) As Named Slide Show</em></para>
        /// </param>
        /// <returns>Corresponds to the VBA <em>Named Slide Show</em> type return value defined on the same method.</returns>
        public object _Index([In, MarshalAs(UnmanagedType.Struct)] int Index)
        {
            object[] paramArray = new object[]
            {
                Index
            };

            try
            {
                // Returns the raw host object, not a NamedSlideShow wrapper.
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
                // Unwraps reflection's exception so the host error reaches the caller; the rethrow
                // resets that exception's stack trace.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Represents the Office.NamedSlideShows type method Add. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.NamedSlideShows.Add.</para>
        /// <para>Creates a named slide show.</para>
        /// </summary>
        /// <param name="safeArrayOfSlideIDs">
        /// Required .NET parameter of type object. Corresponds to the VBA <em>Slide ID</em> type formal parameter of the 
        /// same name defined on the Office.NamedSlideShows type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function Add(
        ///     ByVal Name As String,
        ///     ByVal safeArrayOfSlideIDs As Slide ID
        /// ) As Named Slide Show</em></para>
        /// </param>
        /// <returns>Corresponds to the VBA <em>Named Slide Show</em> type return value defined on the same method.</returns>
        public NamedSlideShow Add([In, MarshalAs(UnmanagedType.Struct)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object safeArrayOfSlideIDs)
        {
            object[] paramArray = new object[]
            {
                Name,
                safeArrayOfSlideIDs
            };

            try
            {
                object result = value.GetType().InvokeMember("Add",
                    System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);

                // A null host result gives null instead of a wrapper around null.
                if (null != result)
                {
                    return new NamedSlideShow(result);
                }
                return null;
            } 
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Represents the Office.NamedSlideShows type property Count. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.NamedSlideShows.Count.</para>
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
        /// Represents the Office.NamedSlideShows type property Application. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.NamedSlideShows.Application.</para>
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
        /// Represents the Office.NamedSlideShows type property Parent. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.NamedSlideShows.Parent.</para>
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
        /// Forms an enumeration item of .NET type TorvoTor.PerfectIt.Interop.PowerPoint.NamedSlideShow from its corresponding Office.NamedSlideShows item.
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.NamedSlideShows.Item, indexed by integer.</para>
        /// <para>Returns an item in the collection by the item's index.</para>
        /// </summary>
        /// <param name="i">.NET type int</param>
        public NamedSlideShow this[int i]
        {
            get
            {
                try
                {
                    // Unlike Add, the indexer wraps even a null result, so callers never get null
                    // from it.
                    return new NamedSlideShow(value.GetType().InvokeMember("Item",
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
