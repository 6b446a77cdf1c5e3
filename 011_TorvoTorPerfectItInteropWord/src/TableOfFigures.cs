/*
 * Wraps a late-bound table-of-figures object and forwards every method call and property access to
 * it by name with reflection InvokeMember. Three parameterless methods are passed straight through
 * as method invocations. The properties are read with GetProperty and written with SetProperty.
 * Object results such as Range and HeadingStyles are wrapped in their own wrapper classes, strings
 * and value types are cast or unboxed, and the tab leader is converted between its enum and int.
 * An exception thrown by the target is taken out of TargetInvocationException and rethrown, so
 * callers never see the reflection wrapper.
 */
using System;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class TableOfFigures {
		/// <summary>
		/// The only state the wrapper has. It is set by the constructor and read by every member
		/// without a null check.
		/// </summary>
		internal object @value;
	
		public TableOfFigures(object value) {
			// @value is the constructor parameter here, because it shadows the field; this. picks
			// the field.
			this.@value = @value;
		}
	
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject {
			get {
				return @value;
			}
		}
	
		public void Delete() {
			try {
				@value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, @value, null);
			} catch(TargetInvocationException e) {
				throw e.InnerException;
			}
		}
	
		public void UpdatePageNumbers() {
			try {
				// This and Update are invoked with a null argument array, so the target must
				// accept a call with no parameters.
				@value.GetType().InvokeMember("UpdatePageNumbers", BindingFlags.InvokeMethod, null, @value, null);
			} catch(TargetInvocationException e) {
				throw e.InnerException;
			}
		}
	
		public void Update() {
			try {
				@value.GetType().InvokeMember("Update", BindingFlags.InvokeMethod, null, @value, null);
			} catch(TargetInvocationException e) {
				throw e.InnerException;
			}
		}
	
		public Application Application {
			get {
				try {
					object result = @value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, @value, null);
					// null passes through unchanged instead of producing an Application around
					// null.
					return (result != null) ? new Application(result) : null;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public int Creator {
			get {
				try {
					object result = @value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, @value, null);
					return (int)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public object Parent {
			get {
				try {
					object result = @value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, @value, null);
					// Returned without wrapping; callers receive the underlying object as is.
					return (result != null) ? result : null;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public string Caption {
			get {
				try {
					object result = @value.GetType().InvokeMember("Caption", BindingFlags.GetProperty, null, @value, null);
					// A non-string result throws InvalidCastException during the cast.
					return (result != null) ? (string)result : null;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					// Inside a setter @value names the implicit value parameter, so this. is
					// required to reach the stored target.
					this.@value.GetType().InvokeMember("Caption", BindingFlags.SetProperty, null, this.@value, new object[] { value});
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public bool IncludeLabel {
			get {
				try {
					object result = @value.GetType().InvokeMember("IncludeLabel", BindingFlags.GetProperty, null, @value, null);
					return (bool)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.@value.GetType().InvokeMember("IncludeLabel", BindingFlags.SetProperty, null, this.@value, new object[] { value});
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public bool RightAlignPageNumbers {
			get {
				try {
					object result = @value.GetType().InvokeMember("RightAlignPageNumbers", BindingFlags.GetProperty, null, @value, null);
					return (bool)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.@value.GetType().InvokeMember("RightAlignPageNumbers", BindingFlags.SetProperty, null, this.@value, new object[] { value});
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public bool UseHeadingStyles {
			get {
				try {
					object result = @value.GetType().InvokeMember("UseHeadingStyles", BindingFlags.GetProperty, null, @value, null);
					return (bool)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.@value.GetType().InvokeMember("UseHeadingStyles", BindingFlags.SetProperty, null, this.@value, new object[] { value});
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public int LowerHeadingLevel {
			get {
				try {
					object result = @value.GetType().InvokeMember("LowerHeadingLevel", BindingFlags.GetProperty, null, @value, null);
					// Heading levels are unboxed as int, so the target must return a boxed int; a
					// boxed short or null would throw here.
					return (int)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.@value.GetType().InvokeMember("LowerHeadingLevel", BindingFlags.SetProperty, null, this.@value, new object[] { value});
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public int UpperHeadingLevel {
			get {
				try {
					object result = @value.GetType().InvokeMember("UpperHeadingLevel", BindingFlags.GetProperty, null, @value, null);
					return (int)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.@value.GetType().InvokeMember("UpperHeadingLevel", BindingFlags.SetProperty, null, this.@value, new object[] { value});
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public bool IncludePageNumbers {
			get {
				try {
					object result = @value.GetType().InvokeMember("IncludePageNumbers", BindingFlags.GetProperty, null, @value, null);
					return (bool)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.@value.GetType().InvokeMember("IncludePageNumbers", BindingFlags.SetProperty, null, this.@value, new object[] { value});
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public Range Range {
			get {
				try {
					object result = @value.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, @value, null);
					// The range object is wrapped so callers can continue through the same
					// reflection layer.
					return (result != null) ? new Range(result) : null;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public bool UseFields {
			get {
				try {
					object result = @value.GetType().InvokeMember("UseFields", BindingFlags.GetProperty, null, @value, null);
					return (bool)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.@value.GetType().InvokeMember("UseFields", BindingFlags.SetProperty, null, this.@value, new object[] { value});
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public string TableID {
			get {
				try {
					object result = @value.GetType().InvokeMember("TableID", BindingFlags.GetProperty, null, @value, null);
					// Same null-tolerant string cast as Caption: null comes back as null.
					return (result != null) ? (string)result : null;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.@value.GetType().InvokeMember("TableID", BindingFlags.SetProperty, null, this.@value, new object[] { value});
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public HeadingStyles HeadingStyles {
			get {
				try {
					object result = @value.GetType().InvokeMember("HeadingStyles", BindingFlags.GetProperty, null, @value, null);
					// A null result stays null rather than becoming an empty wrapper.
					return (result != null) ? new HeadingStyles(result) : null;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public WdTabLeader TabLeader {
			get {
				try {
					object result = @value.GetType().InvokeMember("TabLeader", BindingFlags.GetProperty, null, @value, null);
					// The boxed int is unboxed first and then cast to the enum. Any integer is
					// accepted, including values that are not defined members of WdTabLeader.
					return (WdTabLeader)(int)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					// The enum is converted to a plain int before being passed, so the target
					// receives an int and never the wrapper's enum type.
					this.@value.GetType().InvokeMember("TabLeader", BindingFlags.SetProperty, null, this.@value, new object[] { (int)value});
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public bool UseHyperlinks {
			get {
				try {
					object result = @value.GetType().InvokeMember("UseHyperlinks", BindingFlags.GetProperty, null, @value, null);
					return (bool)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.@value.GetType().InvokeMember("UseHyperlinks", BindingFlags.SetProperty, null, this.@value, new object[] { value});
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public bool HidePageNumbersInWeb {
			get {
				try {
					object result = @value.GetType().InvokeMember("HidePageNumbersInWeb", BindingFlags.GetProperty, null, @value, null);
					// Requires a boxed bool from the target, like the other flag getters.
					return (bool)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					// As in every setter, this.@value is the target and value is the new flag.
					this.@value.GetType().InvokeMember("HidePageNumbersInWeb", BindingFlags.SetProperty, null, this.@value, new object[] { value});
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	}
}
