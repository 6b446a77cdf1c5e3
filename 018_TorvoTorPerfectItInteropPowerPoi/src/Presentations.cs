using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Represents the Office.Presentations type, which is a VBA type defined by Microsoft PowerPoint.
    /// </summary>
    public class Presentations : IEnumerable<Presentation>
    {
        // member value is of type Microsoft.Office.Interop.PowerPoint.Presentations
        internal object value;

        #region IEnumerable Members

        /// <summary>
        /// Supports the .NET Framework infrastructure and is not intended to be used directly from your code.
        /// </summary>
        /// <returns>An enumerator of .NET type System.Collections.Generic.IEnumerator&lt;Presentation&gt;.</returns>
        public IEnumerator<Presentation> GetEnumerator()
        {
            // Host enumeration failures arrive as TargetInvocationException because this call is
            // not unwrapped.
            return new PresentationEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator",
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
        public Presentations(object value)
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
        /// Represents the Office.Presentations type method _Index. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.Presentations._Index.</para>
        /// <para>Returns the item with the specified ID. Read-only Presentation object.</para>
        /// </summary>
        /// <param name="index">
        /// Required .NET parameter of type int. Corresponds to the VBA <em>long</em> type formal parameter of the 
        /// same name defined on the Office.Presentations type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Property Get _Index
        ///     ByVal Index As Long
        /// ) As Presentation</em></para>
        /// </param>
        /// <returns>Corresponds to the VBA <em>Presentation</em> type return value defined on the same method.</returns>
        public object _Index([In, MarshalAs(UnmanagedType.Struct)] int Index)
        {
            object[] paramArray = new object[]
            {
                Index
            };

            try
            {
                // Returns the raw host object; only Add, the Open methods and the indexer wrap
                // their results in Presentation.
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
                // Rethrows the host's own exception rather than the reflection wrapper; the
                // rethrow resets its stack trace.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Represents the Office.Presentations type method Add. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.Presentations.Add.</para>
        /// <para>Creates a new presentation.</para>
        /// </summary>
        /// <param name="withWindow">
        /// Optional .NET parameter of type Microsoft.Office.Core.MsoTriState. Corresponds to the VBA <em>Microsoft Office 15.0 Object Library.MsoTriState</em> type formal parameter of the 
        /// same name and position defined on the Office.Presentations type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function Add(
        ///     Optional ByVal WithWindow As Microsoft Office 15.0 Object Library.MsoTriState = -1
        /// ) As Presentation</em></para>
        /// </param>
        /// <returns>Corresponds to the VBA <em>Presentation</em> type return value defined on the same method.</returns>
        public Presentation Add([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState WithWindow = Microsoft.Office.Core.MsoTriState.msoTrue)
        {
            object[] paramArray = new object[]
            {
                WithWindow
            };

            try
            {
                object result = value.GetType().InvokeMember("Add",
                    System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);

                if (null != result)
                {
                    // A null host result gives null instead of a wrapped Presentation.
                    return new Presentation(result);
                }
                return null;
            } 
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Represents the Office.Presentations type method OpenOld. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.Presentations.OpenOld.</para>
        /// <para>Opens a presentation.</para>
        /// </summary>
        /// <param name="fileName">
        /// Required .NET parameter of type string. Corresponds to the VBA <em>string</em> type formal parameter of the 
        /// same name defined on the Office.Presentations type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function OpenOld(
        ///     ByVal FileName As String,
        ///     Optional ByVal ReadOnly As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal Untitled As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal WithWindow As Microsoft Office 15.0 Object Library.MsoTriState = -1
        /// ) As Presentation</em></para>
        /// </param>
        /// <param name="readOnly">
        /// Optional .NET parameter of type Microsoft.Office.Core.MsoTriState. Corresponds to the VBA <em>Microsoft Office 15.0 Object Library.MsoTriState</em> type formal parameter of the 
        /// same name and position defined on the Office.Presentations type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function OpenOld(
        ///     ByVal FileName As String,
        ///     Optional ByVal ReadOnly As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal Untitled As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal WithWindow As Microsoft Office 15.0 Object Library.MsoTriState = -1
        /// ) As Presentation</em></para>
        /// </param>
        /// <param name="untitled">
        /// Optional .NET parameter of type Microsoft.Office.Core.MsoTriState. Corresponds to the VBA <em>Microsoft Office 15.0 Object Library.MsoTriState</em> type formal parameter of the 
        /// same name and position defined on the Office.Presentations type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function OpenOld(
        ///     ByVal FileName As String,
        ///     Optional ByVal ReadOnly As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal Untitled As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal WithWindow As Microsoft Office 15.0 Object Library.MsoTriState = -1
        /// ) As Presentation</em></para>
        /// </param>
        /// <param name="withWindow">
        /// Optional .NET parameter of type Microsoft.Office.Core.MsoTriState. Corresponds to the VBA <em>Microsoft Office 15.0 Object Library.MsoTriState</em> type formal parameter of the 
        /// same name and position defined on the Office.Presentations type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function OpenOld(
        ///     ByVal FileName As String,
        ///     Optional ByVal ReadOnly As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal Untitled As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal WithWindow As Microsoft Office 15.0 Object Library.MsoTriState = -1
        /// ) As Presentation</em></para>
        /// </param>
        /// <returns>Corresponds to the VBA <em>Presentation</em> type return value defined on the same method.</returns>
        public Presentation OpenOld([In, MarshalAs(UnmanagedType.Struct)] string FileName, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState ReadOnly = Microsoft.Office.Core.MsoTriState.msoFalse, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState Untitled = Microsoft.Office.Core.MsoTriState.msoFalse, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState WithWindow = Microsoft.Office.Core.MsoTriState.msoTrue)
        {
            object[] paramArray = new object[]
            {
                FileName,
                ReadOnly,
                Untitled,
                WithWindow
            };

            try
            {
                object result = value.GetType().InvokeMember("OpenOld",
                    System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);

                if (null != result)
                {
                    // Null from the host gives null, not a wrapper.
                    return new Presentation(result);
                }
                return null;
            } 
            catch (System.Reflection.TargetInvocationException e)
            {
                // Unwraps reflection's exception so file-open errors from the host reach the
                // caller with their own type.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Represents the Office.Presentations type method Open. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.Presentations.Open.</para>
        /// <para>Opens a presentation.</para>
        /// </summary>
        /// <param name="fileName">
        /// Required .NET parameter of type string. Corresponds to the VBA <em>string</em> type formal parameter of the 
        /// same name defined on the Office.Presentations type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function Open(
        ///     ByVal FileName As String,
        ///     Optional ByVal ReadOnly As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal Untitled As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal WithWindow As Microsoft Office 15.0 Object Library.MsoTriState = -1
        /// ) As Presentation</em></para>
        /// </param>
        /// <param name="readOnly">
        /// Optional .NET parameter of type Microsoft.Office.Core.MsoTriState. Corresponds to the VBA <em>Microsoft Office 15.0 Object Library.MsoTriState</em> type formal parameter of the 
        /// same name and position defined on the Office.Presentations type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function Open(
        ///     ByVal FileName As String,
        ///     Optional ByVal ReadOnly As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal Untitled As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal WithWindow As Microsoft Office 15.0 Object Library.MsoTriState = -1
        /// ) As Presentation</em></para>
        /// </param>
        /// <param name="untitled">
        /// Optional .NET parameter of type Microsoft.Office.Core.MsoTriState. Corresponds to the VBA <em>Microsoft Office 15.0 Object Library.MsoTriState</em> type formal parameter of the 
        /// same name and position defined on the Office.Presentations type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function Open(
        ///     ByVal FileName As String,
        ///     Optional ByVal ReadOnly As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal Untitled As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal WithWindow As Microsoft Office 15.0 Object Library.MsoTriState = -1
        /// ) As Presentation</em></para>
        /// </param>
        /// <param name="withWindow">
        /// Optional .NET parameter of type Microsoft.Office.Core.MsoTriState. Corresponds to the VBA <em>Microsoft Office 15.0 Object Library.MsoTriState</em> type formal parameter of the 
        /// same name and position defined on the Office.Presentations type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function Open(
        ///     ByVal FileName As String,
        ///     Optional ByVal ReadOnly As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal Untitled As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal WithWindow As Microsoft Office 15.0 Object Library.MsoTriState = -1
        /// ) As Presentation</em></para>
        /// </param>
        /// <returns>Corresponds to the VBA <em>Presentation</em> type return value defined on the same method.</returns>
        public Presentation Open([In, MarshalAs(UnmanagedType.Struct)] string FileName, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState ReadOnly = Microsoft.Office.Core.MsoTriState.msoFalse, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState Untitled = Microsoft.Office.Core.MsoTriState.msoFalse, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState WithWindow = Microsoft.Office.Core.MsoTriState.msoTrue)
        {
            object[] paramArray = new object[]
            {
                FileName,
                ReadOnly,
                Untitled,
                WithWindow
            };

            try
            {
                object result = value.GetType().InvokeMember("Open",
                    System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);

                if (null != result)
                {
                    // A null host result gives null instead of a wrapped Presentation.
                    return new Presentation(result);
                }
                return null;
            } 
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Represents the Office.Presentations type method CheckOut. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.Presentations.CheckOut.</para>
        /// <para>Copies a file from the specified file path to the local computer for editing.</para>
        /// </summary>
        /// <param name="fileName">
        /// Required .NET parameter of type string. Corresponds to the VBA <em>string</em> type formal parameter of the 
        /// same name defined on the Office.Presentations type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Sub CheckOut(
        ///     ByVal FileName As String
        /// )</em></para>
        /// </param>
        public void CheckOut([In, MarshalAs(UnmanagedType.Struct)] string FileName)
        {
            object[] paramArray = new object[]
            {
                FileName
            };

            try
            {
                value.GetType().InvokeMember("CheckOut",
                    System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            } 
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Represents the Office.Presentations type method CanCheckOut. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.Presentations.CanCheckOut.</para>
        /// <para>Checks whether a file can be checked out to edit. Returns True if the file can be check out, or False if the file can't be checked out.</para>
        /// </summary>
        /// <param name="fileName">
        /// Required .NET parameter of type string. Corresponds to the VBA <em>string</em> type formal parameter of the 
        /// same name defined on the Office.Presentations type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function CanCheckOut(
        ///     ByVal FileName As String
        /// ) As Boolean</em></para>
        /// </param>
        /// <returns>Corresponds to the VBA <em>Boolean</em> type return value defined on the same method.</returns>
        public bool CanCheckOut([In, MarshalAs(UnmanagedType.Struct)] string FileName)
        {
            object[] paramArray = new object[]
            {
                FileName
            };

            try
            {
                // Unboxing cast; the host must return a boxed bool or InvalidCastException is
                // thrown.
                return (bool)value.GetType().InvokeMember("CanCheckOut",
                    System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            } 
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Represents the Office.Presentations type method Open2007. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.Presentations.Open2007.</para>
        /// <para>Opens a presentation.</para>
        /// </summary>
        /// <param name="fileName">
        /// Required .NET parameter of type string. Corresponds to the VBA <em>string</em> type formal parameter of the 
        /// same name defined on the Office.Presentations type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function Open2007(
        ///     ByVal FileName As String,
        ///     Optional ByVal ReadOnly As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal Untitled As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal WithWindow As Microsoft Office 15.0 Object Library.MsoTriState = -1,
        ///     Optional ByVal OpenAndRepair As Microsoft Office 15.0 Object Library.MsoTriState = 0
        /// ) As Presentation</em></para>
        /// </param>
        /// <param name="readOnly">
        /// Optional .NET parameter of type Microsoft.Office.Core.MsoTriState. Corresponds to the VBA <em>Microsoft Office 15.0 Object Library.MsoTriState</em> type formal parameter of the 
        /// same name and position defined on the Office.Presentations type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function Open2007(
        ///     ByVal FileName As String,
        ///     Optional ByVal ReadOnly As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal Untitled As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal WithWindow As Microsoft Office 15.0 Object Library.MsoTriState = -1,
        ///     Optional ByVal OpenAndRepair As Microsoft Office 15.0 Object Library.MsoTriState = 0
        /// ) As Presentation</em></para>
        /// </param>
        /// <param name="untitled">
        /// Optional .NET parameter of type Microsoft.Office.Core.MsoTriState. Corresponds to the VBA <em>Microsoft Office 15.0 Object Library.MsoTriState</em> type formal parameter of the 
        /// same name and position defined on the Office.Presentations type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function Open2007(
        ///     ByVal FileName As String,
        ///     Optional ByVal ReadOnly As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal Untitled As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal WithWindow As Microsoft Office 15.0 Object Library.MsoTriState = -1,
        ///     Optional ByVal OpenAndRepair As Microsoft Office 15.0 Object Library.MsoTriState = 0
        /// ) As Presentation</em></para>
        /// </param>
        /// <param name="withWindow">
        /// Optional .NET parameter of type Microsoft.Office.Core.MsoTriState. Corresponds to the VBA <em>Microsoft Office 15.0 Object Library.MsoTriState</em> type formal parameter of the 
        /// same name and position defined on the Office.Presentations type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function Open2007(
        ///     ByVal FileName As String,
        ///     Optional ByVal ReadOnly As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal Untitled As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal WithWindow As Microsoft Office 15.0 Object Library.MsoTriState = -1,
        ///     Optional ByVal OpenAndRepair As Microsoft Office 15.0 Object Library.MsoTriState = 0
        /// ) As Presentation</em></para>
        /// </param>
        /// <param name="openAndRepair">
        /// Optional .NET parameter of type Microsoft.Office.Core.MsoTriState. Corresponds to the VBA <em>Microsoft Office 15.0 Object Library.MsoTriState</em> type formal parameter of the 
        /// same name and position defined on the Office.Presentations type, which is a VBA type defined by Microsoft PowerPoint.
        /// <para>VBA declaration:</para>
        /// <para><em>Public Function Open2007(
        ///     ByVal FileName As String,
        ///     Optional ByVal ReadOnly As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal Untitled As Microsoft Office 15.0 Object Library.MsoTriState = 0,
        ///     Optional ByVal WithWindow As Microsoft Office 15.0 Object Library.MsoTriState = -1,
        ///     Optional ByVal OpenAndRepair As Microsoft Office 15.0 Object Library.MsoTriState = 0
        /// ) As Presentation</em></para>
        /// </param>
        /// <returns>Corresponds to the VBA <em>Presentation</em> type return value defined on the same method.</returns>
        public Presentation Open2007([In, MarshalAs(UnmanagedType.Struct)] string FileName, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState ReadOnly = Microsoft.Office.Core.MsoTriState.msoFalse, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState Untitled = Microsoft.Office.Core.MsoTriState.msoFalse, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState WithWindow = Microsoft.Office.Core.MsoTriState.msoTrue, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState OpenAndRepair = Microsoft.Office.Core.MsoTriState.msoFalse)
        {
            object[] paramArray = new object[]
            {
                FileName,
                ReadOnly,
                Untitled,
                WithWindow,
                OpenAndRepair
            };

            try
            {
                object result = value.GetType().InvokeMember("Open2007",
                    System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);

                if (null != result)
                {
                    // A null host result gives null instead of a wrapped Presentation.
                    return new Presentation(result);
                }
                return null;
            } 
            catch (System.Reflection.TargetInvocationException e)
            {
                // Rethrows the host's exception directly; reflection's wrapper is dropped.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Represents the Office.Presentations type property Count. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.Presentations.Count.</para>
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
        /// Represents the Office.Presentations type property Application. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.Presentations.Application.</para>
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
        /// Represents the Office.Presentations type property Parent. 
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.Presentations.Parent.</para>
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
        /// Forms an enumeration item of .NET type TorvoTor.PerfectIt.Interop.PowerPoint.Presentation from its corresponding Office.Presentations item.
        /// <para>Corresponds to Microsoft.Office.Interop.PowerPoint.Presentations.Item, indexed by integer.</para>
        /// <para>Returns an item in the collection by the item's index.</para>
        /// </summary>
        /// <param name="i">.NET type int</param>
        public Presentation this[int i]
        {
            get
            {
                try
                {
                    // The index goes unchecked to the host; a null result is still wrapped, so
                    // callers never see null here.
                    return new Presentation(value.GetType().InvokeMember("Item",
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
