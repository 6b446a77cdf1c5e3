/*
 * Wraps an arbitrary object and forwards a fixed set of members, by name and at run time, to the
 * member of the same name on that object through Type.InvokeMember. Getters read with
 * BindingFlags.GetProperty and convert the untyped result: bools and ints are unboxed, strings are
 * cast, the one enum travels as an int, and object results are wrapped in Application, Style or
 * EmailSignature wrappers, with null passed through. Setters send the new value in a one-element
 * argument array with BindingFlags.SetProperty. Each forwarding call unwraps
 * TargetInvocationException and rethrows its inner exception. No state is kept besides the wrapped
 * object, and calls need no particular order.
 */
using System;
using System.Reflection;
#pragma warning disable CS1591

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Member names are resolved only when each member is called, so a target that lacks one of
	/// these members is not detected at construction; the failure surfaces at the first call to
	/// that member.
	/// </summary>
	public  class EmailOptions
	{
		/// <summary>
		/// The wrapped target, internal so code elsewhere in this assembly can reach it. In getters
		/// the bare name value refers to this field; in setters it is hidden by the setter's
		/// implicit parameter, which is why setters write this.value.
		/// </summary>
		internal object value;
		/// <summary>
		/// The argument is stored without checks; with null, each forwarding member throws
		/// NullReferenceException at value.GetType(), which the catch blocks do not intercept.
		/// </summary>
		public EmailOptions(object value)
		{
			this.value = value;
		}
		/// <summary>
		/// Returns the wrapped object itself rather than a wrapper, giving access to members this
		/// class does not forward.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
	
		public object VSTOObject {
			get{
				return this.value;
			}
		}
		/// <summary>
		/// Calls a parameterless method named Dummy3 on the target and discards its return value;
		/// the null argument array means no arguments are passed.
		/// </summary>
		public void Dummy3()
		{
			try{
				this.value.GetType().InvokeMember("Dummy3", BindingFlags.InvokeMethod, null, value, null
				);
				
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				// Reflection wraps any exception thrown inside the invoked member in
				// TargetInvocationException; rethrowing InnerException gives callers the target's
				// own exception type, and every forwarding member below repeats this catch.
				throw e.InnerException;
			}
		}
		
		/// <summary>
		/// Each read builds a new Application wrapper over the returned object, so two reads give
		/// distinct wrapper instances and == compares wrappers, not targets. A null result yields
		/// null rather than a wrapper over null.
		/// </summary>
		public Application Application{
			get{
				
				try{
					object __result;
					
					// A null binder selects the default binder, and null arguments mean the
					// property is read with no index arguments.
					__result = value.GetType().InvokeMember("Application",BindingFlags.GetProperty, null, value, null);
					
if(__result!=null) {return  new Application(__result);} else {return null;}
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		/// <summary>
		/// Unboxing requires the exact boxed type, so a null result throws NullReferenceException
		/// and a boxed short or long throws InvalidCastException rather than converting to int.
		/// </summary>
		public int Creator{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("Creator",BindingFlags.GetProperty, null, value, null);
					
					return (int)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		/// <summary>
		/// Returns the target's result as a plain object without wrapping; both branches of the
		/// if/else return the same value, so null and non-null pass through alike.
		/// </summary>
		public Object Parent{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("Parent",BindingFlags.GetProperty, null, value, null);
					
if(__result!=null) {return  __result;} else {return null;}
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		/// <summary>
		/// The read unboxes to bool, so a null or non-bool result throws at the cast, as with
		/// Creator.
		/// </summary>
		public bool UseThemeStyle{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("UseThemeStyle",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			// The incoming bool is boxed into a one-element object array, the argument list
			// SetProperty expects, and sent to the target named by this.value.
			set{
				
				try{
					this.value.GetType().InvokeMember("UseThemeStyle",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		/// <summary>
		/// Strings are cast rather than unboxed, so a null result comes back as null, while a
		/// result of any other type throws InvalidCastException.
		/// </summary>
		public string MarkCommentsWith{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("MarkCommentsWith",BindingFlags.GetProperty, null, value, null);
					
if(__result!=null) {return  (string)__result;} else {return null;}
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			// A null assignment is forwarded to the target unchanged; how it is handled is decided
			// by the target member.
			set{
				
				try{
					this.value.GetType().InvokeMember("MarkCommentsWith",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool MarkComments{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("MarkComments",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("MarkComments",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		/// <summary>
		/// Wraps a non-null result in EmailSignature, whose members forward the same way; reading
		/// EmailSignature.NewMessageSignature therefore makes two late-bound calls, one for this
		/// property and one on the returned object.
		/// </summary>
		public EmailSignature EmailSignature{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("EmailSignature",BindingFlags.GetProperty, null, value, null);
					
if(__result!=null) {return  new EmailSignature(__result);} else {return null;}
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		/// <summary>
		/// ComposeStyle, ReplyStyle and PlainTextStyle return a fresh Style wrapper on every read
		/// and have no setter in this class.
		/// </summary>
		public Style ComposeStyle{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("ComposeStyle",BindingFlags.GetProperty, null, value, null);
					
if(__result!=null) {return  new Style(__result);} else {return null;}
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public Style ReplyStyle{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("ReplyStyle",BindingFlags.GetProperty, null, value, null);
					
if(__result!=null) {return  new Style(__result);} else {return null;}
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		/// <summary>
		/// Every read goes back to the target, so the value seen after a write is whatever the
		/// target reports, which need not equal the string written.
		/// </summary>
		public string ThemeName{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("ThemeName",BindingFlags.GetProperty, null, value, null);
					
if(__result!=null) {return  (string)__result;} else {return null;}
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("ThemeName",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		/// <summary>
		/// Dummy1 and Dummy2 are read-only here: each forwards a bool read of the same-named target
		/// property, and assigning them does not compile.
		/// </summary>
		public bool Dummy1{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("Dummy1",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool Dummy2{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("Dummy2",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool NewColorOnReply{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("NewColorOnReply",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("NewColorOnReply",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public Style PlainTextStyle{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("PlainTextStyle",BindingFlags.GetProperty, null, value, null);
					
if(__result!=null) {return  new Style(__result);} else {return null;}
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool UseThemeStyleOnReply{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("UseThemeStyleOnReply",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("UseThemeStyleOnReply",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		/// <summary>
		/// This and the AutoFormatAsYouType properties that follow share one shape: a getter that
		/// unboxes a bool and a setter that boxes one, each passing its own name string to
		/// InvokeMember. The string is matched against the target only at run time, so a mistyped
		/// name compiles and fails only when that property is used.
		/// </summary>
		public bool AutoFormatAsYouTypeApplyHeadings{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeApplyHeadings",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyHeadings",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeApplyBorders{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeApplyBorders",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyBorders",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeApplyBulletedLists{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeApplyBulletedLists",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyBulletedLists",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeApplyNumberedLists{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeApplyNumberedLists",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyNumberedLists",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeReplaceQuotes{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceQuotes",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceQuotes",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeReplaceSymbols{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceSymbols",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceSymbols",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeReplaceOrdinals{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceOrdinals",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					// Setting this to true, for example, becomes
					// InvokeMember("AutoFormatAsYouTypeReplaceOrdinals", BindingFlags.SetProperty,
					// null, target, new object[]{ true }).
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceOrdinals",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeReplaceFractions{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceFractions",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceFractions",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeReplacePlainTextEmphasis{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeReplacePlainTextEmphasis",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplacePlainTextEmphasis",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeFormatListItemBeginning{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeFormatListItemBeginning",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeFormatListItemBeginning",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeDefineStyles{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeDefineStyles",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeDefineStyles",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeReplaceHyperlinks{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceHyperlinks",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceHyperlinks",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeApplyTables{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeApplyTables",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyTables",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeApplyFirstIndents{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeApplyFirstIndents",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyFirstIndents",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeApplyDates{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeApplyDates",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyDates",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeApplyClosings{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeApplyClosings",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyClosings",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeMatchParentheses{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeMatchParentheses",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeMatchParentheses",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeReplaceFarEastDashes{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceFarEastDashes",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceFarEastDashes",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeDeleteAutoSpaces{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeDeleteAutoSpaces",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeDeleteAutoSpaces",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeInsertClosings{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeInsertClosings",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeInsertClosings",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeAutoLetterWizard{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeAutoLetterWizard",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeAutoLetterWizard",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool AutoFormatAsYouTypeInsertOvers{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("AutoFormatAsYouTypeInsertOvers",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("AutoFormatAsYouTypeInsertOvers",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		/// <summary>
		/// Like the other bool settings, this passes a boxed bool both ways; a target property of
		/// another type makes the getter's unboxing cast throw.
		/// </summary>
		public bool RelyOnCSS{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("RelyOnCSS",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("RelyOnCSS",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		/// <summary>
		/// This setting crosses to the target as an int: the getter unboxes to int and converts to
		/// WdEmailHTMLFidelity, and the setter converts with (int)value before boxing, so the
		/// target receives a boxed int and never the enum type.
		/// </summary>
		public WdEmailHTMLFidelity HTMLFidelity{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("HTMLFidelity",BindingFlags.GetProperty, null, value, null);
					
					// A boxed 2 from the target becomes (WdEmailHTMLFidelity)2; the conversion
					// does not check that a matching enum member exists, so any int yields a
					// value.
					return (WdEmailHTMLFidelity)(int)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("HTMLFidelity",BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		public bool EmbedSmartTag{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("EmbedSmartTag",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("EmbedSmartTag",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		/// <summary>
		/// Nothing is cached: each read calls the target again, so changes made to the target by
		/// other code show up on the next read.
		/// </summary>
		public bool TabIndentKey{
			get{
				
				try{
					object __result;
					
					__result = value.GetType().InvokeMember("TabIndentKey",BindingFlags.GetProperty, null, value, null);
					
					return (bool)__result;
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			set{
				
				try{
					this.value.GetType().InvokeMember("TabIndentKey",BindingFlags.SetProperty, null, this.value, new object[]{value});
					
				} catch(System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				} 
			}
			
		}
		
		
		
	}
	
}
