/*
 * Wraps a late-bound host freeform builder and forwards calls to it by name through reflection, in
 * the same pattern as the other wrappers. AddNodes sends a segment type, an editing type and up to
 * three coordinate pairs. ConvertToShape turns the host's result into a Shape wrapper, and the
 * getters read host properties. Exceptions raised inside the host are rethrown as their inner
 * exception.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
	using System;
	using System.Runtime.InteropServices;
	using System.Reflection;
	using Microsoft.Office.Core;
	using Microsoft.Vbe.Interop;
	using VBIDE = Microsoft.Vbe.Interop;

	public class FreeformBuilder
	{
		internal object value;
		
		public FreeformBuilder(object value)
        {
			this.value = value;
		}
		
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject {
			get {
				return this.value;
			}
		}
		
		public void AddNodes([InAttribute()] [MarshalAs(UnmanagedType.Struct)] MsoSegmentType SegmentType, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] MsoEditingType EditingType, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] float X1, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] float Y1, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] float X2 = 0, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] float Y2 = 0, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] float X3 = 0, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] float Y3 = 0)
        {
			// All eight slots are always sent, so when X2 to Y3 are omitted the host receives
			// explicit zeros rather than missing arguments.
			object[] parameters = new object[8];
			parameters[0] = SegmentType;
			parameters[1] = EditingType;
			parameters[2] = X1;
			parameters[3] = Y1;
			parameters[4] = X2;
			parameters[5] = Y2;
			parameters[6] = X3;
			parameters[7] = Y3;
			// Method call AddNodes
			try {
				this.value.GetType().InvokeMember("AddNodes", BindingFlags.InvokeMethod, null, this.value, parameters);
			}
			catch(TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		
		public Shape ConvertToShape([InAttribute()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Anchor)
        {
			// Anchor is forwarded exactly as the caller passed it, null included.
			object[] parameters = new object[1];
			parameters[0] = Anchor;
			// Method call ConvertToShape
			try {
				object returnItem = this.value.GetType().InvokeMember("ConvertToShape", BindingFlags.InvokeMethod, null, this.value, parameters);
				if ((returnItem != null)) {
					// A null host result yields null rather than a Shape wrapped around nothing.
					return new Shape(returnItem);
				}
				else {
					return null;
				}
			}
			catch(TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		
		public Application Application {
			get {
				//Property get
				try {
					object returnItem = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
					if ((returnItem != null)) {
						return new Application(returnItem);
					}
					else {
						return null;
					}
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public int Creator {
			get {
				//Property get
				try {
					return ((int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public object Parent {
			get {
				//Property get
				try {
					object returnItem = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
					if ((returnItem != null)) {
						// Returned raw and untyped, so callers must cast the parent themselves.
						return returnItem;
					}
					else {
						return null;
					}
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
	}
}
