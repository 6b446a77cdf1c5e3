/*
 * Wraps a connector-format object that is only known at run time, forwarding connect and
 * disconnect calls and property reads to it by reflection. Shape arguments are unwrapped to their
 * underlying objects before being sent. Shape results are rewrapped in new Shape instances, so
 * callers only deal with wrapper types. Exceptions thrown inside the target reach the caller
 * without the TargetInvocationException layer.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ConnectorFormat
    {
        /// <summary>
        /// The single late-bound target shared by every member; it is set once by the constructor.
        /// </summary>
        internal object value;
        public ConnectorFormat(object value) { this.value = value; }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

        public void BeginConnect([In, MarshalAs(UnmanagedType.Struct)] Shape ConnectedShape, [In, MarshalAs(UnmanagedType.Struct)] int ConnectionSite)
        {
            // The target is given the shape's underlying value, not the Shape wrapper, followed by
            // the connection site. A null ConnectedShape throws NullReferenceException here,
            // before any call reaches the target.
            object[] args = {ConnectedShape.value,ConnectionSite};
            try { value.GetType().InvokeMember(nameof(BeginConnect), System.Reflection.BindingFlags.InvokeMethod, null, value, args); }
            catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
        public void BeginDisconnect()
        {
            // A null argument array invokes the target member with no parameters.
            try { value.GetType().InvokeMember(nameof(BeginDisconnect), System.Reflection.BindingFlags.InvokeMethod, null, value, null); }
            catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
        public void EndConnect([In, MarshalAs(UnmanagedType.Struct)] Shape ConnectedShape, [In, MarshalAs(UnmanagedType.Struct)] int ConnectionSite)
        {
            // The argument layout matches BeginConnect: the underlying shape object first, then
            // the connection site index.
            object[] args = {ConnectedShape.value,ConnectionSite};
            try { value.GetType().InvokeMember(nameof(EndConnect), System.Reflection.BindingFlags.InvokeMethod, null, value, args); }
            catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
        public void EndDisconnect()
        {
            try { value.GetType().InvokeMember(nameof(EndDisconnect), System.Reflection.BindingFlags.InvokeMethod, null, value, null); }
            catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
        public Application Application
        {
            get
            {
                // A non-null result becomes a fresh Application wrapper on each read; a null
                // result is returned as null.
                try { var result = value.GetType().InvokeMember(nameof(Application), System.Reflection.BindingFlags.GetProperty, null, value, null); if (result != null) { return new Application(result); } return null; }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

        }
        public int Creator
        {
            get
            {
                try { return (int)value.GetType().InvokeMember(nameof(Creator), System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

        }
        public Microsoft.Office.Core.MsoTriState BeginConnected
        {
            get
            {
                try { return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember(nameof(BeginConnected), System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

        }
        public Shape BeginConnectedShape
        {
            get
            {
                // Each read builds a new Shape around the returned object, so reference equality
                // between two reads of the same connection does not hold; null means no shape came
                // back.
                try { var result = value.GetType().InvokeMember(nameof(BeginConnectedShape), System.Reflection.BindingFlags.GetProperty, null, value, null); if (result != null) { return new Shape(result); } return null; }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

        }
        public int BeginConnectionSite
        {
            get
            {
                try { return (int)value.GetType().InvokeMember(nameof(BeginConnectionSite), System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

        }
        public Microsoft.Office.Core.MsoTriState EndConnected
        {
            get
            {
                try { return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember(nameof(EndConnected), System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

        }
        public Shape EndConnectedShape
        {
            get
            {
                // This mirrors BeginConnectedShape for the connector's end point: a non-null
                // result is wrapped in a new Shape and a null stays null.
                try { var result = value.GetType().InvokeMember(nameof(EndConnectedShape), System.Reflection.BindingFlags.GetProperty, null, value, null); if (result != null) { return new Shape(result); } return null; }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

        }
        public int EndConnectionSite
        {
            get
            {
                try { return (int)value.GetType().InvokeMember(nameof(EndConnectionSite), System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

        }
        public object Parent
        {
            get
            {
                try { var result = value.GetType().InvokeMember(nameof(Parent), System.Reflection.BindingFlags.GetProperty, null, value, null); if (result != null) { return result; } return null; }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

        }
        public Microsoft.Office.Core.MsoConnectorType Type
        {
            get
            {
                try { return (Microsoft.Office.Core.MsoConnectorType)value.GetType().InvokeMember(nameof(Type), System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

            set
            {
                // The field is reached through this.value because value here is the new
                // MsoConnectorType, which is boxed and passed as the single argument.
                try { this.value.GetType().InvokeMember(nameof(Type), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value}); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }
        }
        
    }
}
