/*
 * Wraps a late-bound comment collection held in the value field and reaches each of its members
 * through reflection's InvokeMember, naming the member by string. Results come back wrapped in
 * Comment or Application, or raw for Parent, so callers mostly stay inside the wrapper types.
 * Every member except the enumerator catches TargetInvocationException and rethrows its inner
 * exception, so callers see the target's own exception type.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
namespace TorvoTor.PerfectIt.Interop.Word {
	public class Comments:IEnumerable<Comment>,IEnumerable {
		/// <summary>
		/// The wrapped object that every member calls into; it is set by the constructor and is
		/// internal so other wrapper classes can unwrap it, just as Add here reads Range.value.
		/// </summary>
		internal object value;
		public IEnumerator<Comment> GetEnumerator() {
			// Asks the wrapped object for its own enumerator and adapts it through
			// CommentEnumerator; this call has no try block, so a failure here reaches the caller
			// still wrapped in TargetInvocationException.
			return new CommentEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator",System.Reflection.BindingFlags.InvokeMethod, null, value, null));
		}
		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
		public Comments(object value) {
			this.value = value;
		}
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject {
			get {
				return value;
			}
		}
		public Comment Add([MarshalAs(UnmanagedType.Struct)] [In] Range Range, [Optional] [MarshalAs(UnmanagedType.Struct)] [In] object Text) {
			// Range is unwrapped before the try, so a null Range throws NullReferenceException
			// before anything is invoked; Text is passed on unchanged.
			object[] parameters=new object[] { Range.value, Text };
			try{
				object returnVal=value.GetType().InvokeMember("Add",System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
				if(returnVal!=null) {
					return new Comment(returnVal);
				}
				return null;
			} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
			}
		}
		public int Count {
			get {
				try {
					// The result is unboxed straight to int, so a null or non-int result throws
					// rather than giving zero.
					return (int)value.GetType().InvokeMember("Count",System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}

		public Application Application {
			get {
				try {
					object returnVal=value.GetType().InvokeMember("Application",System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (returnVal!=null) {
					return new Application(returnVal);
					}
					return null;
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}
		
		public int Creator {
			get {
				try {
					return (int)value.GetType().InvokeMember("Creator",System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}
		
		public object Parent {
			get {
				try {
					object returnVal=value.GetType().InvokeMember("Parent",System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (returnVal!=null) {
					return returnVal;
					}
					return null;
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}

		public string ShowBy {
			get {
				try {
					object returnVal=value.GetType().InvokeMember("ShowBy",System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (returnVal!=null) {
					return (string)returnVal;
					}
					return null;
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
			set {
				try {
					// Inside this setter the bare name value is the assigned string, so the
					// wrapped object has to be reached as this.value.
					this.value.GetType().InvokeMember("ShowBy",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}
		
		public Comment this[int i] {
			get {
				try {
					// The Item result is wrapped with no null check, so a null item yields a
					// Comment around null rather than null.
					return new Comment(value.GetType().InvokeMember("Item",System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] {i}));
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}

			}
		}
	}
}
