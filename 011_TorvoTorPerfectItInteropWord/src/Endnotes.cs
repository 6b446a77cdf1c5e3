/*
 * Wraps a late-bound endnote collection and forwards each member by name through reflection's
 * InvokeMember on the object stored in value. Getters that return objects wrap them in Endnote,
 * Range or Application and turn a null result into null, while enum-typed properties cross the
 * boundary as plain ints and are cast back on the way out. The void methods simply invoke a
 * same-named member with no arguments. Apart from the enumerator, each call unwraps
 * TargetInvocationException so the caller sees the exception the target itself threw.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
namespace TorvoTor.PerfectIt.Interop.Word {
	public class Endnotes:IEnumerable<Endnote>,IEnumerable {
		/// <summary>
		/// Held for the wrapper's lifetime and shared by every member; it is internal so other
		/// wrappers can pass it back into late-bound calls, as Add does with Range.value.
		/// </summary>
		internal object value;
		public IEnumerator<Endnote> GetEnumerator() {
			// The wrapped object's own enumerator is cast to IEnumerator and adapted by
			// EndnoteEnumerator; with no try block here, a failure arrives as
			// TargetInvocationException rather than its inner exception.
			return new EndnoteEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator",System.Reflection.BindingFlags.InvokeMethod, null, value, null));
		}
		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
		public Endnotes(object value) {
			this.value = value;
		}
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject {
			get {
				return value;
			}
		}
		public Endnote Add([MarshalAs(UnmanagedType.Struct)] [In] Range Range, [Optional] [MarshalAs(UnmanagedType.Struct)] [In] object Reference, [Optional] [MarshalAs(UnmanagedType.Struct)] [In] object Text) {
			// Arguments go in the order Range, Reference, Text; reordering them would hand the
			// wrong value to each slot of the late-bound Add. Range is dereferenced before the
			// try, so a null Range fails with NullReferenceException.
			object[] parameters=new object[] { Range.value, Reference, Text };
			try{
				object returnVal=value.GetType().InvokeMember("Add",System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
				if(returnVal!=null) {
					return new Endnote(returnVal);
				}
				return null;
			} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
			}
		}
		
		public void Convert() {
			try{
				// Invoked with a null argument array and any return value discarded; the same
				// pattern serves SwapWithFootnotes and the three Reset methods below.
				value.GetType().InvokeMember("Convert",System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
			}
		}
		
		public void SwapWithFootnotes() {
			try{
				value.GetType().InvokeMember("SwapWithFootnotes",System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
			}
		}
		
		public void ResetSeparator() {
			try{
				value.GetType().InvokeMember("ResetSeparator",System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
			}
		}
		
		public void ResetContinuationSeparator() {
			try{
				value.GetType().InvokeMember("ResetContinuationSeparator",System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
			}
		}
		
		public void ResetContinuationNotice() {
			try{
				value.GetType().InvokeMember("ResetContinuationNotice",System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
			}
		}
		public int Count {
			get {
				try {
					// Unboxed directly to int, so a null or non-int result throws
					// InvalidCastException or NullReferenceException instead of yielding zero.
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
					// Unlike Application, the parent is handed back raw, not wrapped, so callers
					// receive whatever object the target returns, null included.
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

		public WdEndnoteLocation Location {
			get {
				try {
					// The returned boxed value is cast to the enum, which depends on the target
					// supplying a value of the enum's underlying type.
					return (WdEndnoteLocation)value.GetType().InvokeMember("Location",System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
			set {
				try {
					// Within the setter, value is the assigned enum, so the field is reached as
					// this.value; the enum is cast to int so the target receives a plain integer.
					this.value.GetType().InvokeMember("Location",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}
		
		public WdNoteNumberStyle NumberStyle {
			get {
				try {
					return (WdNoteNumberStyle)value.GetType().InvokeMember("NumberStyle",System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("NumberStyle",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}
		
		public int StartingNumber {
			get {
				try {
					return (int)value.GetType().InvokeMember("StartingNumber",System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
			set {
				try {
					// StartingNumber is already an int, so it is passed through with no cast,
					// unlike the enum setters around it.
					this.value.GetType().InvokeMember("StartingNumber",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}
		
		public WdNumberingRule NumberingRule {
			get {
				try {
					return (WdNumberingRule)value.GetType().InvokeMember("NumberingRule",System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("NumberingRule",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}

		public Range Separator {
			get {
				try {
					// A non-null result is wrapped in a new Range on every read, so two reads give
					// two distinct wrapper objects.
					object returnVal=value.GetType().InvokeMember("Separator",System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (returnVal!=null) {
					return new Range(returnVal);
					}
					return null;
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}
		
		public Range ContinuationSeparator {
			get {
				try {
					object returnVal=value.GetType().InvokeMember("ContinuationSeparator",System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (returnVal!=null) {
					return new Range(returnVal);
					}
					return null;
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}
		
		public Range ContinuationNotice {
			get {
				try {
					object returnVal=value.GetType().InvokeMember("ContinuationNotice",System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (returnVal!=null) {
					return new Range(returnVal);
					}
					return null;
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}

		public Endnote this[int i] {
			get {
				try {
					// The Item result is wrapped without a null check, so a null item still
					// produces an Endnote whose inner object is null.
					return new Endnote(value.GetType().InvokeMember("Item",System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] {i}));
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}

			}
		}
	}
}
