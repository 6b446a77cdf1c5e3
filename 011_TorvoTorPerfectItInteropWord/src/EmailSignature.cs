/*
 * Wraps an arbitrary object and forwards a small set of members to the same-named members on it
 * through Type.InvokeMember, unwrapping TargetInvocationException so the target's own exception
 * reaches the caller. Object results become Application or EmailSignatureEntries wrappers, strings
 * pass through with null kept, and the two signature strings can be written as well as read. No
 * state beyond the wrapped object is kept.
 */
using System;
using System.Reflection;
#pragma warning disable CS1591

namespace TorvoTor.PerfectIt.Interop.Word
{
	public  class EmailSignature
	{
		internal object value;
		/// <summary>
		/// The object is stored without checks; with null, each forwarding member throws
		/// NullReferenceException at GetType().
		/// </summary>
		public EmailSignature(object value)
		{
			this.value = value;
		}
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
	
		public object VSTOObject {
			get{
				return this.value;
			}
		}
		public Application Application {
		      get {
				
			    
				try{
					object __result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value 		, null		);
					
					if(__result!=null) {return  new Application(__result);} else {return null;}
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
		      }
			   
		}
		
		public int Creator {
		      get {
				
			    
				try{
					// Unboxes the reflection result directly, so a null result throws
					// NullReferenceException and a non-int result throws InvalidCastException.
					return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value 		, null		);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
		      }
			   
		}
		
		public Object Parent {
		      get {
				
			    
				try{
					object __result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value 		, null		);
					
					if(__result!=null) {return  __result;} else {return null;}
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
		      }
			   
		}
		
		public string NewMessageSignature {
		      get {
				
			    
				try{
					object __result = value.GetType().InvokeMember("NewMessageSignature", BindingFlags.GetProperty, null, value 		, null		);
					
					if(__result!=null) {return  (string)__result;} else {return null;}
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
		      }
		      // The setter's value parameter hides the field, so this.value names the target; the
		      // string, possibly null, is passed in a one-element argument array.
		      set {
				
			    
				try{
					this.value.GetType().InvokeMember("NewMessageSignature", BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
		      }
			   
		}
		
		public string ReplyMessageSignature {
		      get {
				
			    
				try{
					object __result = value.GetType().InvokeMember("ReplyMessageSignature", BindingFlags.GetProperty, null, value 		, null		);
					
					if(__result!=null) {return  (string)__result;} else {return null;}
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
		      }
		      set {
				
			    
				try{
					this.value.GetType().InvokeMember("ReplyMessageSignature", BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
		      }
			   
		}
		
		/// <summary>
		/// Each read builds a new EmailSignatureEntries wrapper over the returned object, or
		/// returns null when the target returns null.
		/// </summary>
		public EmailSignatureEntries EmailSignatureEntries {
		      get {
				
			    
				try{
					object __result = value.GetType().InvokeMember("EmailSignatureEntries", BindingFlags.GetProperty, null, value 		, null		);
					
					if(__result!=null) {return  new EmailSignatureEntries(__result);} else {return null;}
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
		      }
			   
		}
		
		
		
	}
	
}
