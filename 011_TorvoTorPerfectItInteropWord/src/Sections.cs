/*
 * Wraps a late-bound object and forwards each member to it by reflection through InvokeMember on
 * its runtime type. Returned objects are wrapped in Section, Application or PageSetup, and
 * enumeration hands the object's own enumerator to SectionEnumerator. When an invoked member
 * fails, the reflection layer's TargetInvocationException is caught and its inner exception is
 * rethrown instead.
 */
using System;
using SI = System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class Sections : global::System.Collections.Generic.IEnumerable<Section>, global::System.Collections.IEnumerable
	{
		/// <summary>
		/// The only state; every member dispatches through this object's runtime type.
		/// </summary>
		internal object value;
		 public  global::System.Collections.Generic.IEnumerator<Section> GetEnumerator()
		 {
			 // Unlike the other members, this call has no catch, so a failure arrives still
			 // wrapped in TargetInvocationException.
			 return new SectionEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator",System.Reflection.BindingFlags.InvokeMethod,null,value,null));
		 }
		 /// <summary>
		 /// Forwards to the generic method so both enumeration forms share one path.
		 /// </summary>
		 System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		 {
		   return this.GetEnumerator();
		 }
		public Sections(object value)
		{
			// Not checked for null; a null here fails at the first member call, inside
			// value.GetType().
			this.value=value;
		}
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject {
			get {return this.value;}
		}

		public Section Add([SI.Optional, SI.In, SI.MarshalAs(SI.UnmanagedType.Struct)]object Range,[SI.Optional, SI.In, SI.MarshalAs(SI.UnmanagedType.Struct)]object Start)
		{
			// Both arguments are always passed positionally, Range first, so the array has exactly
			// two entries.
			object[] args = new object[]{Range,Start};
			try
			{
				object __retobj = this.value.GetType().InvokeMember("Add",System.Reflection.BindingFlags.InvokeMethod,null,this.value,args);
				// A null result yields null rather than an empty wrapper.
				return __retobj==null?null:new Section(__retobj);
			} catch (System.Reflection.TargetInvocationException e) {
				throw e.InnerException;
			}
		}

		public int Count
		{
			get {
			    try {
			       // Unboxing cast: throws InvalidCastException unless the result is a boxed int.
			       return (int)value.GetType().InvokeMember("Count",System.Reflection.BindingFlags.GetProperty,null,value,null);
			    } catch (System.Reflection.TargetInvocationException e) {
			       throw e.InnerException;
			    }
			}
		}
		public Section First
		{
			get {
			    try {
			       object __retobj=value.GetType().InvokeMember("First",System.Reflection.BindingFlags.GetProperty,null,value,null);
			       return __retobj==null?null:new Section(__retobj);
			   } catch (System.Reflection.TargetInvocationException e) {
			       throw e.InnerException;
			   }
			}
		}
		public Section Last
		{
			get {
			    try {
			       object __retobj=value.GetType().InvokeMember("Last",System.Reflection.BindingFlags.GetProperty,null,value,null);
			       return __retobj==null?null:new Section(__retobj);
			   } catch (System.Reflection.TargetInvocationException e) {
			       throw e.InnerException;
			   }
			}
		}
		public Application Application
		{
			get {
			    try {
			       object __retobj=value.GetType().InvokeMember("Application",System.Reflection.BindingFlags.GetProperty,null,value,null);
			       return __retobj==null?null:new Application(__retobj);
			   } catch (System.Reflection.TargetInvocationException e) {
			       throw e.InnerException;
			   }
			}
		}
		public int Creator
		{
			get {
			    try {
			       return (int)value.GetType().InvokeMember("Creator",System.Reflection.BindingFlags.GetProperty,null,value,null);
			    } catch (System.Reflection.TargetInvocationException e) {
			       throw e.InnerException;
			    }
			}
		}
		public object Parent
		{
			get {
			    try {
			       object __retobj=value.GetType().InvokeMember("Parent",System.Reflection.BindingFlags.GetProperty,null,value,null);
			       // Parent is returned as the raw object, without a wrapper.
			       return __retobj==null?null:__retobj;
			   } catch (System.Reflection.TargetInvocationException e) {
			       throw e.InnerException;
			   }
			}
		}
		public PageSetup PageSetup
		{
			get {
			    try {
			       object __retobj=value.GetType().InvokeMember("PageSetup",System.Reflection.BindingFlags.GetProperty,null,value,null);
			       return __retobj==null?null:new PageSetup(__retobj);
			   } catch (System.Reflection.TargetInvocationException e) {
			       throw e.InnerException;
			   }
			}
			set {
			    try {
			        // Here the setter argument shadows the field, so value.value is the
			        // PageSetup's wrapped object, while this.value is the target; a null argument
			        // throws NullReferenceException.
			        this.value.GetType().InvokeMember("PageSetup",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{ value.value});
			    } catch (System.Reflection.TargetInvocationException e) {
			       throw e.InnerException;
			    }
			}
		}
		public Section this[int i]
		{
			get {
			    try {
			       // Item is invoked as a method with i passed unchanged, and unlike the getters
			       // above the result is wrapped even when null.
			       return new Section(value.GetType().InvokeMember("Item",System.Reflection.BindingFlags.InvokeMethod,null,value,new object[]{i}));
			    } catch (System.Reflection.TargetInvocationException e) {
			       throw e.InnerException;
			    }
			}
		}

	}
}
