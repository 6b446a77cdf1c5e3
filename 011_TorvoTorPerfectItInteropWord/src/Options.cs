/*
 * Exposes a settings object, held only as a plain object, through typed C# properties and one
 * method, and each of them reaches its member on that object by name at run time with
 * Type.InvokeMember. The constructor stores the object in value, and every member afterwards
 * dispatches on that same field, so all calls act on one instance and nothing is cached between
 * calls. Most getters unbox or cast the late-bound result to the declared type, and most
 * enum-typed members convert through int in both directions. Each call catches
 * TargetInvocationException and rethrows its inner exception, so callers see the exception the
 * target raised rather than the reflection wrapper.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
	// Generated wrapper for Microsoft.Office.Interop.Word.Options
	public class Options
    {
		/// <summary>
		/// The wrapped instance that every member dispatches on. It is internal, so other types in
		/// this assembly can read or replace it, and a replacement takes effect on the next call
		/// because no member keeps its own copy.
		/// </summary>
		internal object value;
        /// <summary>
        /// Stores the reference as given, with no check. A null here does not fail at construction;
        /// it surfaces as a NullReferenceException from value.GetType() on the first property or
        /// method call.
        /// </summary>
        public Options(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// This API is unstable and may change, or be removed, at any point in the future.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            // Returns the stored reference itself, so changes made through it are visible through
            // this wrapper's properties, which act on the same object.
            get { return this.value; }
        }



        // Method SetWPHelpOptions : void 
        // Containing Type : Options
        public void SetWPHelpOptions
        (
            [InAttribute] [OptionalAttribute] [MarshalAs(UnmanagedType.Struct)] System.Object CommandKeyHelp, 
            [InAttribute] [OptionalAttribute] [MarshalAs(UnmanagedType.Struct)] System.Object DocNavigationKeys, 
            [InAttribute] [OptionalAttribute] [MarshalAs(UnmanagedType.Struct)] System.Object MouseSimulation, 
            [InAttribute] [OptionalAttribute] [MarshalAs(UnmanagedType.Struct)] System.Object DemoGuidance, 
            [InAttribute] [OptionalAttribute] [MarshalAs(UnmanagedType.Struct)] System.Object DemoSpeed, 
            [InAttribute] [OptionalAttribute] [MarshalAs(UnmanagedType.Struct)] System.Object HelpType
        )
        {
			// The target matches these arguments by position, so the array must keep the parameter
			// order. Swapping DemoGuidance and DemoSpeed here, for example, would send each value
			// to the other slot with no compile-time error. Each parameter is an [Optional]
			// object, so a C# caller that omits one passes Type.Missing, which goes into its slot
			// like any other value.
			object[] args = new object[] { CommandKeyHelp, DocNavigationKeys, MouseSimulation, DemoGuidance, DemoSpeed, HelpType };
			//reflect and invoke
			try
			{
				// BindingFlags.InvokeMethod with the instance as target calls the method named by
				// the string, and the object it returns is discarded, so anything the target
				// returns is lost to the caller.
				this.value.GetType().InvokeMember("SetWPHelpOptions",
					BindingFlags.InvokeMethod, null, this.value, args);
			}
			catch (TargetInvocationException tie)
			{
				// Rethrows the exception the invoked member raised, so callers can catch the
				// target's own exception type directly. Only TargetInvocationException is
				// unwrapped; any other exception thrown by InvokeMember itself propagates
				// unchanged.
				throw tie.InnerException;
			}
			
            
        }

        /// <summary>
        /// Read-only. Each read builds a new Application wrapper around the target's result, so two
        /// reads give two distinct wrapper instances and reference equality between them is false,
        /// even when both wrap the same object.
        /// </summary>
        public Application Application
        {
            get
            {
			
			//reflect and invoke
				try
                {
                    // GetProperty with a null argument array reads the member as a plain property.
                    // The result is kept as object so it can be null-checked before it is wrapped.
                    object result = this.value.GetType().InvokeMember("Application",
                        BindingFlags.GetProperty, null, this.value, null);
                    
					// Without this test a null result would be wrapped instead of being returned
					// as null.
					return result != null ? new Application(result) : null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

            }
        }

        /// <summary>
        /// Read-only Int32. The result is unboxed, so the target must return a boxed Int32 exactly.
        /// A boxed short, long or null makes the cast throw InvalidCastException or
        /// NullReferenceException, which the TargetInvocationException catch does not intercept.
        /// </summary>
        public Int32 Creator
        {
            get
            {
			try
			{
			return (Int32)this.value.GetType().InvokeMember("Creator", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
        }

        /// <summary>
        /// Read-only and untyped. The target's result is returned as a bare object with no wrapper,
        /// so callers must cast or inspect it themselves, and a null passes straight through.
        /// </summary>
        public System.Object Parent
        {
            get
            {
			
			//reflect and invoke
				try
                {
                    object result = this.value.GetType().InvokeMember("Parent",
                        BindingFlags.GetProperty, null, this.value, null);
                    
					return result != null ? result : null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

            }
        }

        /// <summary>
        /// Read/write Boolean. The getter unboxes the result, so a null or non-bool result throws
        /// at the cast. The setter boxes value into a one-element array, which becomes the single
        /// argument of the property set.
        /// </summary>
        public System.Boolean AllowAccentedUppercase
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AllowAccentedUppercase", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			// SetProperty takes the new value as the only element of the argument array. With no
			// index arguments in front of it, the call is a plain assignment to the named member.
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AllowAccentedUppercase", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				// A set the target rejects arrives here wrapped, and only the inner exception
				// leaves the setter, so a failed assignment looks to the caller as if the target
				// had thrown directly.
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean passed under the name WPHelp. The string literal, not this C#
        /// identifier, picks the target member, so renaming the property leaves the call unchanged,
        /// and a misspelt literal fails only at run time.
        /// </summary>
        public System.Boolean WPHelp
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("WPHelp", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("WPHelp", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Unboxing does not convert between types, so if the target answered
        /// with a boxed int such as -1 instead of a bool, the getter's cast would throw
        /// InvalidCastException rather than yield true.
        /// </summary>
        public System.Boolean WPDocNavKeys
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("WPDocNavKeys", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("WPDocNavKeys", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean with no caching. Every read is a new late-bound call, so a value that
        /// other code changes on the wrapped object is seen on the next read.
        /// </summary>
        public System.Boolean Pagination
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("Pagination", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("Pagination", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. A set followed by a get is two separate calls, so the getter reports
        /// what the target holds afterwards, which need not equal the assigned value if the target
        /// adjusts it.
        /// </summary>
        public System.Boolean BlueScreen
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("BlueScreen", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("BlueScreen", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. A failure the target raises during either the get or the set is
        /// rethrown bare, so callers catch the target's own exception type rather than
        /// TargetInvocationException.
        /// </summary>
        public System.Boolean EnableSound
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("EnableSound", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("EnableSound", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The setter allocates a new one-element object array on each call and
        /// boxes true or false into it, and InvokeMember hands that element to the property set.
        /// </summary>
        public System.Boolean ConfirmConversions
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("ConfirmConversions", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ConfirmConversions", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. A null returned by the target cannot be unboxed to bool, so the
        /// getter would throw NullReferenceException at the cast. That exception is not a
        /// TargetInvocationException and propagates as it is.
        /// </summary>
        public System.Boolean UpdateLinksAtOpen
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("UpdateLinksAtOpen", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("UpdateLinksAtOpen", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean with the same get/set shape as the flags around it. No shared helper
        /// holds that shape, so a change to it has to be repeated in each property.
        /// </summary>
        public System.Boolean SendMailAttach
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("SendMailAttach", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("SendMailAttach", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdMeasurementUnits. The getter unboxes to int and then casts to the enum, so
        /// the target must return a boxed Int32. The enum cast does not validate, so an undefined
        /// value such as 99 comes back as (WdMeasurementUnits)99 rather than throwing.
        /// </summary>
        public WdMeasurementUnits MeasurementUnit
        {
            get
            {
			try
			{
			return (WdMeasurementUnits)(int)this.value.GetType().InvokeMember("MeasurementUnit", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			// (int)value converts the enum to its integer, so the argument is a boxed Int32 rather
			// than a boxed WdMeasurementUnits. For example, a member whose numeric value is 2 goes
			// over as the integer 2.
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MeasurementUnit", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Int32. The getter needs a boxed Int32 exactly. The setter sends value
        /// unchecked, so limits such as rejecting negative counts are left to the target, whose
        /// refusal comes back as its own exception.
        /// </summary>
        public System.Int32 ButtonFieldClicks
        {
            get
            {
			try
			{
			return (System.Int32)this.value.GetType().InvokeMember("ButtonFieldClicks", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ButtonFieldClicks", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean under the name ShortMenuNames. The getter and the setter each resolve
        /// the member by name on every call, so one lookup cannot be shared between a read and a
        /// write.
        /// </summary>
        public System.Boolean ShortMenuNames
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("ShortMenuNames", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ShortMenuNames", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Assigning the value it already has still makes a full late-bound set
        /// call, because the setter does not compare old and new values first.
        /// </summary>
        public System.Boolean RTFInClipboard
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("RTFInClipboard", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("RTFInClipboard", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, distinct from UpdateFieldsWithTrackedChangesAtPrint further down.
        /// The two name strings differ, so each reads and writes its own target member.
        /// </summary>
        public System.Boolean UpdateFieldsAtPrint
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("UpdateFieldsAtPrint", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("UpdateFieldsAtPrint", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. A non-bool result, for example a boxed int 0, makes the getter's
        /// unbox throw InvalidCastException. It is never read as false.
        /// </summary>
        public System.Boolean PrintProperties
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PrintProperties", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PrintProperties", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean following the shared pattern: the getter unboxes, the setter boxes
        /// into a one-element array, and both unwrap TargetInvocationException.
        /// </summary>
        public System.Boolean PrintFieldCodes
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PrintFieldCodes", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PrintFieldCodes", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Because the member is found by name at run time, this compiles even
        /// if the wrapped object has no such member, and the failure appears only when the property
        /// is first used.
        /// </summary>
        public System.Boolean PrintComments
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PrintComments", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PrintComments", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The setter's argument array holds exactly one element, so the target
        /// sees a single-argument property assignment with no index.
        /// </summary>
        public System.Boolean PrintHiddenText
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PrintHiddenText", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PrintHiddenText", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read-only Boolean. With no setter, assigning it is a compile error, and its getter
        /// unboxes the result like the read/write flags do.
        /// </summary>
        public System.Boolean EnvelopeFeederInstalled
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("EnvelopeFeederInstalled", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
        }

        /// <summary>
        /// Read/write Boolean, separate from UpdateLinksAtOpen. The two name strings differ, so
        /// each property reads and writes its own target member.
        /// </summary>
        public System.Boolean UpdateLinksAtPrint
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("UpdateLinksAtPrint", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("UpdateLinksAtPrint", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, distinct from PrintBackgrounds further down. The two name strings
        /// differ only by a trailing s, so each maps to a different target member.
        /// </summary>
        public System.Boolean PrintBackground
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PrintBackground", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PrintBackground", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Any exception other than TargetInvocationException, including the
        /// InvalidCastException from a mismatched result type, passes through the catch untouched.
        /// </summary>
        public System.Boolean PrintDrawingObjects
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PrintDrawingObjects", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PrintDrawingObjects", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write String. A null result is returned as null, and a non-string result makes the
        /// cast throw InvalidCastException. The setter passes value as it is, so assigning null
        /// sends a null argument to the target.
        /// </summary>
        public System.String DefaultTray
        {
            get
            {
			
			//reflect and invoke
				try
                {
                    object result = this.value.GetType().InvokeMember("DefaultTray",
                        BindingFlags.GetProperty, null, this.value, null);
                    
					return result != null ? (System.String)result : null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DefaultTray", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Int32, separate from the string-typed DefaultTray. The two properties use
        /// different name strings and different casts, so neither one reads or writes the other's
        /// value.
        /// </summary>
        public System.Int32 DefaultTrayID
        {
            get
            {
			try
			{
			return (System.Int32)this.value.GetType().InvokeMember("DefaultTrayID", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DefaultTrayID", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Every access goes through this.value, so replacing that internal
        /// field elsewhere in the assembly redirects this property to the new object at once.
        /// </summary>
        public System.Boolean CreateBackup
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("CreateBackup", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("CreateBackup", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter unboxes inside the try block, but only
        /// TargetInvocationException is caught, so a type mismatch escapes as InvalidCastException.
        /// </summary>
        public System.Boolean AllowFastSave
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AllowFastSave", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AllowFastSave", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter passes a null argument array, which InvokeMember treats
        /// as no arguments, so the property is read with no index.
        /// </summary>
        public System.Boolean SavePropertiesPrompt
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("SavePropertiesPrompt", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("SavePropertiesPrompt", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Reads and writes are independent reflection calls with no lock, so
        /// the wrapper adds no synchronisation between threads that touch the same instance.
        /// </summary>
        public System.Boolean SaveNormalPrompt
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("SaveNormalPrompt", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("SaveNormalPrompt", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Int32 sent and received unchanged. No unit conversion or range check happens
        /// here, so a value such as 0 or -5 reaches the target as it is, and any rejection arrives
        /// as the target's own exception.
        /// </summary>
        public System.Int32 SaveInterval
        {
            get
            {
			try
			{
			return (System.Int32)this.value.GetType().InvokeMember("SaveInterval", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("SaveInterval", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. As with its neighbours, only the member-name string and the cast
        /// decide its behaviour, so copying this block for a new flag needs both changed together.
        /// </summary>
        public System.Boolean BackgroundSave
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("BackgroundSave", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("BackgroundSave", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdInsertedTextMark. The getter unboxes to int before casting, so a boxed
        /// value of another integer type throws. The setter sends (int)value, so the target
        /// receives a plain integer rather than the enum type.
        /// </summary>
        public WdInsertedTextMark InsertedTextMark
        {
            get
            {
			try
			{
			return (WdInsertedTextMark)(int)this.value.GetType().InvokeMember("InsertedTextMark", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("InsertedTextMark", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdDeletedTextMark using the int round trip. A returned 7 becomes
        /// (WdDeletedTextMark)7 whether or not 7 is a named member, because the enum cast performs
        /// no check.
        /// </summary>
        public WdDeletedTextMark DeletedTextMark
        {
            get
            {
			try
			{
			return (WdDeletedTextMark)(int)this.value.GetType().InvokeMember("DeletedTextMark", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DeletedTextMark", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdRevisedLinesMark. The setter's (int) cast runs before the array is built,
        /// so the boxed argument is an Int32 holding the enum's numeric value.
        /// </summary>
        public WdRevisedLinesMark RevisedLinesMark
        {
            get
            {
			try
			{
			return (WdRevisedLinesMark)(int)this.value.GetType().InvokeMember("RevisedLinesMark", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("RevisedLinesMark", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdColorIndex. The getter requires a boxed Int32. A null result fails at the
        /// (int) unbox with NullReferenceException, not at the enum cast.
        /// </summary>
        public WdColorIndex InsertedTextColor
        {
            get
            {
			try
			{
			return (WdColorIndex)(int)this.value.GetType().InvokeMember("InsertedTextColor", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("InsertedTextColor", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdColorIndex, sharing its enum type with InsertedTextColor. The name string
        /// alone decides which target member is used, so the two properties do not affect each
        /// other.
        /// </summary>
        public WdColorIndex DeletedTextColor
        {
            get
            {
			try
			{
			return (WdColorIndex)(int)this.value.GetType().InvokeMember("DeletedTextColor", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DeletedTextColor", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdColorIndex. Out-of-range integers are neither clamped nor rejected in
        /// either direction. For example, assigning (WdColorIndex)1000 sends 1000 to the target.
        /// </summary>
        public WdColorIndex RevisedLinesColor
        {
            get
            {
			try
			{
			return (WdColorIndex)(int)this.value.GetType().InvokeMember("RevisedLinesColor", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("RevisedLinesColor", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. It is a separate member from INSKeyForOvertype, which has its own
        /// name string further down.
        /// </summary>
        public System.Boolean Overtype
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("Overtype", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("Overtype", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The value written is boxed as a bool, so the target receives a
        /// Boolean argument rather than an integer flag.
        /// </summary>
        public System.Boolean ReplaceSelection
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("ReplaceSelection", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ReplaceSelection", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Each get or set resolves the member anew through
        /// GetType().InvokeMember, so the lookup cost is paid on every access.
        /// </summary>
        public System.Boolean AllowDragAndDrop
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AllowDragAndDrop", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AllowDragAndDrop", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. If the target returns a boxed bool, the unbox yields it directly.
        /// Any other runtime type, including a numeric 0 or 1, throws InvalidCastException.
        /// </summary>
        public System.Boolean AutoWordSelection
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoWordSelection", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoWordSelection", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, distinct from INSKeyForOvertype. Both name strings begin with
        /// INSKeyFor, but each selects a different target member.
        /// </summary>
        public System.Boolean INSKeyForPaste
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("INSKeyForPaste", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("INSKeyForPaste", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, separate from PasteSmartCutPaste further down. The name strings
        /// differ, so setting one leaves the other's call path untouched.
        /// </summary>
        public System.Boolean SmartCutPaste
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("SmartCutPaste", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("SmartCutPaste", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. An exception thrown while the target applies the new value surfaces
        /// from the setter as the target's exception, with the reflection layer removed.
        /// </summary>
        public System.Boolean TabIndentKey
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("TabIndentKey", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("TabIndentKey", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write String. The getter's null test lets a missing value come back as null. The
        /// setter passes the string reference unchanged, so an empty string and null are sent as
        /// different arguments.
        /// </summary>
        public System.String PictureEditor
        {
            get
            {
			
			//reflect and invoke
				try
                {
                    object result = this.value.GetType().InvokeMember("PictureEditor",
                        BindingFlags.GetProperty, null, this.value, null);
                    
					return result != null ? (System.String)result : null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PictureEditor", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Nothing validates the value locally, so both true and false always
        /// reach the target, which alone decides whether the write succeeds.
        /// </summary>
        public System.Boolean AnimateScreenMovements
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AnimateScreenMovements", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AnimateScreenMovements", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter and the setter each dispatch on this.value at the moment
        /// of the call, so a read straight after a write sees whatever state the target then holds.
        /// </summary>
        public System.Boolean VirusProtection
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("VirusProtection", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("VirusProtection", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdRevisedPropertiesMark with the int round trip. The target must supply a
        /// boxed Int32, and the value written is converted with (int) before it is boxed.
        /// </summary>
        public WdRevisedPropertiesMark RevisedPropertiesMark
        {
            get
            {
			try
			{
			return (WdRevisedPropertiesMark)(int)this.value.GetType().InvokeMember("RevisedPropertiesMark", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("RevisedPropertiesMark", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdColorIndex. The getter casts the unboxed int without validation. For
        /// example, a target result of -1 comes back as (WdColorIndex)-1.
        /// </summary>
        public WdColorIndex RevisedPropertiesColor
        {
            get
            {
			try
			{
			return (WdColorIndex)(int)this.value.GetType().InvokeMember("RevisedPropertiesColor", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("RevisedPropertiesColor", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, separate from SnapToShapes just below. Each has its own name string,
        /// so the two are read and written independently.
        /// </summary>
        public System.Boolean SnapToGrid
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("SnapToGrid", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("SnapToGrid", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. An exception from the target on the set leaves no local state to
        /// undo, because the wrapper stores nothing besides value.
        /// </summary>
        public System.Boolean SnapToShapes
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("SnapToShapes", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("SnapToShapes", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Single. The getter unboxes to float, so a boxed double such as 18.0 from the
        /// target would throw InvalidCastException rather than convert. The setter boxes a float,
        /// so 9.5f goes over as a 32-bit value.
        /// </summary>
        public System.Single GridDistanceHorizontal
        {
            get
            {
			try
			{
			return (System.Single)this.value.GetType().InvokeMember("GridDistanceHorizontal", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("GridDistanceHorizontal", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Single with no rounding or unit change in the wrapper. The float written is
        /// the exact value boxed into the argument array.
        /// </summary>
        public System.Single GridDistanceVertical
        {
            get
            {
			try
			{
			return (System.Single)this.value.GetType().InvokeMember("GridDistanceVertical", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("GridDistanceVertical", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Single. A null result cannot be unboxed to float, so the getter would throw
        /// NullReferenceException, which the catch does not intercept.
        /// </summary>
        public System.Single GridOriginHorizontal
        {
            get
            {
			try
			{
			return (System.Single)this.value.GetType().InvokeMember("GridOriginHorizontal", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("GridOriginHorizontal", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Single. Negative or very large values are passed through unchecked in both
        /// directions, so any limit comes only from the target.
        /// </summary>
        public System.Single GridOriginVertical
        {
            get
            {
			try
			{
			return (System.Single)this.value.GetType().InvokeMember("GridOriginVertical", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("GridOriginVertical", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The setter does not read the current value first, so every
        /// assignment results in a late-bound set call even when nothing changes.
        /// </summary>
        public System.Boolean InlineConversion
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("InlineConversion", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("InlineConversion", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. A failure in the name lookup is not rethrown by the catch, which
        /// unwraps only exceptions raised inside the invoked member.
        /// </summary>
        public System.Boolean IMEAutomaticControl
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("IMEAutomaticControl", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("IMEAutomaticControl", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, distinct from AutoFormatAsYouTypeApplyHeadings. The two name strings
        /// differ by the AsYouType infix, and each targets its own member.
        /// </summary>
        public System.Boolean AutoFormatApplyHeadings
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatApplyHeadings", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatApplyHeadings", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, separate from the AsYouType list flags further down. Its string
        /// contains no AsYouType part, so it maps to a different target member.
        /// </summary>
        public System.Boolean AutoFormatApplyLists
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatApplyLists", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatApplyLists", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Its AsYouType counterpart, AutoFormatAsYouTypeApplyBulletedLists,
        /// has its own block, so changing one never changes the other.
        /// </summary>
        public System.Boolean AutoFormatApplyBulletedLists
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatApplyBulletedLists", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatApplyBulletedLists", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Only the literal AutoFormatApplyOtherParas identifies the target
        /// member, so the string must match the target's member name exactly.
        /// </summary>
        public System.Boolean AutoFormatApplyOtherParas
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatApplyOtherParas", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatApplyOtherParas", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, paired with AutoFormatAsYouTypeReplaceQuotes further down. The
        /// strings differ, so the two are separate settings on the target.
        /// </summary>
        public System.Boolean AutoFormatReplaceQuotes
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatReplaceQuotes", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatReplaceQuotes", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter unboxes, so a result that is not a boxed bool throws
        /// InvalidCastException and is not treated as false.
        /// </summary>
        public System.Boolean AutoFormatReplaceSymbols
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatReplaceSymbols", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatReplaceSymbols", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean with its own name string. AutoFormatAsYouTypeReplaceOrdinals is a
        /// different member reached through a different literal.
        /// </summary>
        public System.Boolean AutoFormatReplaceOrdinals
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatReplaceOrdinals", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatReplaceOrdinals", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The set call sends one boxed bool, and whatever the target returns
        /// from the set is ignored by InvokeMember's caller here.
        /// </summary>
        public System.Boolean AutoFormatReplaceFractions
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatReplaceFractions", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatReplaceFractions", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The long literal must match the target's member name character for
        /// character, because InvokeMember resolves it at run time.
        /// </summary>
        public System.Boolean AutoFormatReplacePlainTextEmphasis
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatReplacePlainTextEmphasis", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatReplacePlainTextEmphasis", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. It is read and written independently of the other AutoFormat flags,
        /// and no member here sets several of them together.
        /// </summary>
        public System.Boolean AutoFormatPreserveStyles
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatPreserveStyles", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatPreserveStyles", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The AsYouType variant of AutoFormatApplyHeadings uses a different
        /// string and so a different target member.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeApplyHeadings
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyHeadings", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyHeadings", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Unlike many neighbours, it has no non-AsYouType twin in this class;
        /// it follows the same unbox-and-box pattern as the others.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeApplyBorders
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyBorders", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyBorders", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Its companion AutoFormatApplyBulletedLists sits earlier with a
        /// separate name string, so both can hold different values.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeApplyBulletedLists
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyBulletedLists", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyBulletedLists", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. A null result from the target would fail at the unbox with
        /// NullReferenceException, outside what the catch handles.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeApplyNumberedLists
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyNumberedLists", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyNumberedLists", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, the AsYouType counterpart of AutoFormatReplaceQuotes. The two are
        /// distinct members because their strings differ.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeReplaceQuotes
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceQuotes", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceQuotes", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The setter boxes value freshly on each call, and the array is not
        /// reused, so concurrent setters do not share an argument array.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeReplaceSymbols
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceSymbols", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceSymbols", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, separate from AutoFormatReplaceOrdinals. Changing one through this
        /// wrapper does not touch the other.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeReplaceOrdinals
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceOrdinals", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceOrdinals", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter returns the unboxed flag directly, with no default value
        /// substituted on failure; errors always propagate.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeReplaceFractions
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceFractions", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceFractions", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Its literal is the longest AsYouType name here, and a single wrong
        /// character would only show up as a run-time failure.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeReplacePlainTextEmphasis
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplacePlainTextEmphasis", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplacePlainTextEmphasis", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. It has no non-AsYouType counterpart in this class and uses the
        /// shared get and set shape.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeFormatListItemBeginning
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeFormatListItemBeginning", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeFormatListItemBeginning", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The target's exception is rethrown from inside the catch, so any
        /// finally blocks in calling code still run before it is handled.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeDefineStyles
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeDefineStyles", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeDefineStyles", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. It follows the shared pattern: an unbox in the getter, a one-element
        /// boxed array in the setter, and TargetInvocationException unwrapped in both.
        /// </summary>
        public System.Boolean AutoFormatPlainTextWordMail
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatPlainTextWordMail", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatPlainTextWordMail", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, distinct from AutoFormatReplaceHyperlinks just below. The two name
        /// strings differ by the AsYouType part.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeReplaceHyperlinks
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceHyperlinks", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceHyperlinks", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, separate from its AsYouType twin above. The two are read and written
        /// through different literals.
        /// </summary>
        public System.Boolean AutoFormatReplaceHyperlinks
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatReplaceHyperlinks", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatReplaceHyperlinks", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdColorIndex. The getter unboxes to int and casts, and the setter sends
        /// (int)value. For example, assigning a member whose value is 7 sends the integer 7.
        /// </summary>
        public WdColorIndex DefaultHighlightColorIndex
        {
            get
            {
			try
			{
			return (WdColorIndex)(int)this.value.GetType().InvokeMember("DefaultHighlightColorIndex", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DefaultHighlightColorIndex", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdLineStyle. An unnamed integer such as 50 from the target comes back as
        /// (WdLineStyle)50, because the cast does not check defined members.
        /// </summary>
        public WdLineStyle DefaultBorderLineStyle
        {
            get
            {
			try
			{
			return (WdLineStyle)(int)this.value.GetType().InvokeMember("DefaultBorderLineStyle", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DefaultBorderLineStyle", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, distinct from CheckGrammarAsYouType and CheckGrammarWithSpelling,
        /// which each have their own name string.
        /// </summary>
        public System.Boolean CheckSpellingAsYouType
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("CheckSpellingAsYouType", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("CheckSpellingAsYouType", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter throws InvalidCastException if the target answers with
        /// anything other than a boxed bool.
        /// </summary>
        public System.Boolean CheckGrammarAsYouType
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("CheckGrammarAsYouType", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("CheckGrammarAsYouType", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. No state is held between calls, so repeated reads each go to the
        /// target and can return different values if it changes.
        /// </summary>
        public System.Boolean IgnoreInternetAndFileAddresses
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("IgnoreInternetAndFileAddresses", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("IgnoreInternetAndFileAddresses", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The setter passes one boxed bool and no index, matching a simple
        /// property assignment on the target.
        /// </summary>
        public System.Boolean ShowReadabilityStatistics
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("ShowReadabilityStatistics", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ShowReadabilityStatistics", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. A failure inside the target during get or set is unwrapped and
        /// rethrown, so the caller never receives TargetInvocationException from it.
        /// </summary>
        public System.Boolean IgnoreUppercase
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("IgnoreUppercase", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("IgnoreUppercase", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean under the literal IgnoreMixedDigits. The C# property and the string
        /// happen to match, but only the string is used at run time.
        /// </summary>
        public System.Boolean IgnoreMixedDigits
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("IgnoreMixedDigits", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("IgnoreMixedDigits", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter's unbox requires an exact bool, so a boxed integer result
        /// would throw instead of being taken as a truth value.
        /// </summary>
        public System.Boolean SuggestFromMainDictionaryOnly
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("SuggestFromMainDictionaryOnly", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("SuggestFromMainDictionaryOnly", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The setter performs no local validation before handing the boxed
        /// value to InvokeMember.
        /// </summary>
        public System.Boolean SuggestSpellingCorrections
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("SuggestSpellingCorrections", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("SuggestSpellingCorrections", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdLineWidth. The value goes over as its integer, so the target receives the
        /// numeric width code, not an enum object.
        /// </summary>
        public WdLineWidth DefaultBorderLineWidth
        {
            get
            {
			try
			{
			return (WdLineWidth)(int)this.value.GetType().InvokeMember("DefaultBorderLineWidth", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DefaultBorderLineWidth", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, distinct from CheckGrammarAsYouType. Each property reaches its own
        /// target member by its own string.
        /// </summary>
        public System.Boolean CheckGrammarWithSpelling
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("CheckGrammarWithSpelling", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("CheckGrammarWithSpelling", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdOpenFormat. The int round trip keeps undefined values: a target result of
        /// 12 is returned as (WdOpenFormat)12 with no exception.
        /// </summary>
        public WdOpenFormat DefaultOpenFormat
        {
            get
            {
			try
			{
			return (WdOpenFormat)(int)this.value.GetType().InvokeMember("DefaultOpenFormat", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DefaultOpenFormat", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Each access is a fresh late-bound call, so the property reflects the
        /// target's state at the moment of the call.
        /// </summary>
        public System.Boolean PrintDraft
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PrintDraft", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PrintDraft", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The setter boxes value on every call, and the target's acceptance or
        /// rejection is known only when InvokeMember returns or throws.
        /// </summary>
        public System.Boolean PrintReverse
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PrintReverse", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PrintReverse", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. A null or non-bool result makes the getter's cast fail, and that
        /// failure is not converted into a default value.
        /// </summary>
        public System.Boolean MapPaperSize
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MapPaperSize", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MapPaperSize", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. It has no non-AsYouType twin in this class and follows the shared
        /// get and set pattern.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeApplyTables
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyTables", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyTables", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, separate from AutoFormatAsYouTypeApplyFirstIndents further down. The
        /// literals differ, so the members are independent.
        /// </summary>
        public System.Boolean AutoFormatApplyFirstIndents
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatApplyFirstIndents", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatApplyFirstIndents", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, distinct from AutoFormatAsYouTypeMatchParentheses. Each is resolved
        /// by its own string at run time.
        /// </summary>
        public System.Boolean AutoFormatMatchParentheses
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatMatchParentheses", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatMatchParentheses", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. It pairs with AutoFormatAsYouTypeReplaceFarEastDashes, which is a
        /// separate member reached through a separate literal.
        /// </summary>
        public System.Boolean AutoFormatReplaceFarEastDashes
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatReplaceFarEastDashes", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatReplaceFarEastDashes", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Its AsYouType counterpart, AutoFormatAsYouTypeDeleteAutoSpaces, is
        /// handled in its own block.
        /// </summary>
        public System.Boolean AutoFormatDeleteAutoSpaces
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatDeleteAutoSpaces", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatDeleteAutoSpaces", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, the AsYouType counterpart of AutoFormatApplyFirstIndents. The two
        /// strings differ, so the flags are stored separately by the target.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeApplyFirstIndents
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyFirstIndents", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyFirstIndents", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter's unbox requires a boxed bool, and a boxed number of any
        /// width throws InvalidCastException.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeApplyDates
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyDates", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyDates", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, distinct from AutoFormatAsYouTypeInsertClosings, which uses its own
        /// string further down.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeApplyClosings
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyClosings", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeApplyClosings", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, separate from AutoFormatMatchParentheses. Writing one here does not
        /// write the other.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeMatchParentheses
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeMatchParentheses", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeMatchParentheses", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Like its non-AsYouType twin, it passes a single boxed bool on set
        /// and unboxes on get.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeReplaceFarEastDashes
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceFarEastDashes", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeReplaceFarEastDashes", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. An exception from the target is rethrown bare, so callers handling
        /// the target's exception type catch it directly.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeDeleteAutoSpaces
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeDeleteAutoSpaces", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeDeleteAutoSpaces", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, distinct from AutoFormatAsYouTypeApplyClosings. Their strings differ
        /// in the verb, so they are different target members.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeInsertClosings
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeInsertClosings", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeInsertClosings", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The literal is resolved by name on each access, so nothing fails at
        /// compile time if the target lacks this member.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeAutoLetterWizard
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeAutoLetterWizard", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeAutoLetterWizard", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean following the shared pattern. No overload or index is involved, so
        /// the argument array on set has exactly one element.
        /// </summary>
        public System.Boolean AutoFormatAsYouTypeInsertOvers
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoFormatAsYouTypeInsertOvers", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoFormatAsYouTypeInsertOvers", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Each read is a new late-bound call that returns the target's current
        /// flag with no local caching.
        /// </summary>
        public System.Boolean DisplayGridLines
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("DisplayGridLines", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DisplayGridLines", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, the first of a run of MatchFuzzy flags. Each uses its own name
        /// string and is read and written independently.
        /// </summary>
        public System.Boolean MatchFuzzyCase
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MatchFuzzyCase", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MatchFuzzyCase", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter throws if the target's result is not a boxed bool. A
        /// boxed int 0, for instance, is not read as false.
        /// </summary>
        public System.Boolean MatchFuzzyByte
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MatchFuzzyByte", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MatchFuzzyByte", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Setting it sends one boxed bool and leaves every other MatchFuzzy
        /// property untouched.
        /// </summary>
        public System.Boolean MatchFuzzyHiragana
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MatchFuzzyHiragana", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MatchFuzzyHiragana", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Like the other MatchFuzzy flags, it is resolved by its literal at
        /// run time, so a typo would fail only when used.
        /// </summary>
        public System.Boolean MatchFuzzySmallKana
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MatchFuzzySmallKana", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MatchFuzzySmallKana", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. A target-side failure during the set is rethrown without the
        /// reflection wrapper.
        /// </summary>
        public System.Boolean MatchFuzzyDash
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MatchFuzzyDash", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MatchFuzzyDash", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. No local validation or caching happens, so every get and set goes
        /// straight to the target.
        /// </summary>
        public System.Boolean MatchFuzzyIterationMark
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MatchFuzzyIterationMark", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MatchFuzzyIterationMark", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean with the shared unbox-on-get, box-on-set shape.
        /// </summary>
        public System.Boolean MatchFuzzyKanji
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MatchFuzzyKanji", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MatchFuzzyKanji", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. A null result would fail at the unbox with NullReferenceException,
        /// which the catch leaves alone.
        /// </summary>
        public System.Boolean MatchFuzzyOldKana
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MatchFuzzyOldKana", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MatchFuzzyOldKana", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Its long literal must match the target's member name exactly for the
        /// late-bound lookup to succeed.
        /// </summary>
        public System.Boolean MatchFuzzyProlongedSoundMark
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MatchFuzzyProlongedSoundMark", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MatchFuzzyProlongedSoundMark", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean named MatchFuzzyDZ. Like the other short-suffix MatchFuzzy flags that
        /// follow, it differs from them only in its name string.
        /// </summary>
        public System.Boolean MatchFuzzyDZ
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MatchFuzzyDZ", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MatchFuzzyDZ", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean named MatchFuzzyBV, reached by its own literal and independent of the
        /// flags around it.
        /// </summary>
        public System.Boolean MatchFuzzyBV
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MatchFuzzyBV", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MatchFuzzyBV", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean named MatchFuzzyTC. The setter boxes value into a one-element array,
        /// as the other MatchFuzzy setters do.
        /// </summary>
        public System.Boolean MatchFuzzyTC
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MatchFuzzyTC", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MatchFuzzyTC", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean named MatchFuzzyHF. The getter throws InvalidCastException on any
        /// result that is not a boxed bool.
        /// </summary>
        public System.Boolean MatchFuzzyHF
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MatchFuzzyHF", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MatchFuzzyHF", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean named MatchFuzzyZJ. Each access makes a separate late-bound call on
        /// this.value.
        /// </summary>
        public System.Boolean MatchFuzzyZJ
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MatchFuzzyZJ", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MatchFuzzyZJ", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean named MatchFuzzyAY. Exceptions raised by the target reach the caller
        /// unwrapped.
        /// </summary>
        public System.Boolean MatchFuzzyAY
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MatchFuzzyAY", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MatchFuzzyAY", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean named MatchFuzzyKiKu. Its mixed-case literal must match the target's
        /// member name for the lookup to find it.
        /// </summary>
        public System.Boolean MatchFuzzyKiKu
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MatchFuzzyKiKu", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MatchFuzzyKiKu", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. It is written and read on its own, and no member here updates the
        /// MatchFuzzy flags as a group.
        /// </summary>
        public System.Boolean MatchFuzzyPunctuation
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MatchFuzzyPunctuation", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MatchFuzzyPunctuation", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, the last of the MatchFuzzy run. It uses the same pattern, and only
        /// its literal distinguishes it.
        /// </summary>
        public System.Boolean MatchFuzzySpace
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MatchFuzzySpace", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MatchFuzzySpace", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The setter sends the boxed flag with no index, so the target sees a
        /// plain property assignment.
        /// </summary>
        public System.Boolean ApplyFarEastFontsToAscii
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("ApplyFarEastFontsToAscii", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ApplyFarEastFontsToAscii", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. If the target returns a non-bool, the getter's unbox throws, and
        /// that exception passes the catch unchanged.
        /// </summary>
        public System.Boolean ConvertHighAnsiToFarEast
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("ConvertHighAnsiToFarEast", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ConvertHighAnsiToFarEast", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, separate from PrintEvenPagesInAscendingOrder just below. The name
        /// strings differ, so each holds its own value on the target.
        /// </summary>
        public System.Boolean PrintOddPagesInAscendingOrder
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PrintOddPagesInAscendingOrder", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PrintOddPagesInAscendingOrder", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, the even-page counterpart of the property above. Setting one through
        /// this wrapper does not set the other.
        /// </summary>
        public System.Boolean PrintEvenPagesInAscendingOrder
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PrintEvenPagesInAscendingOrder", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PrintEvenPagesInAscendingOrder", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdColorIndex, separate from the WdColor-typed DefaultBorderColor further
        /// down. The two use different literals and different enum types.
        /// </summary>
        public WdColorIndex DefaultBorderColorIndex
        {
            get
            {
			try
			{
			return (WdColorIndex)(int)this.value.GetType().InvokeMember("DefaultBorderColorIndex", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DefaultBorderColorIndex", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Every access re-resolves the member by name, so its cost is that of
        /// a late-bound call each time.
        /// </summary>
        public System.Boolean EnableMisusedWordsDictionary
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("EnableMisusedWordsDictionary", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("EnableMisusedWordsDictionary", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter unboxes the target's result and throws on a null or
        /// non-bool value.
        /// </summary>
        public System.Boolean AllowCombinedAuxiliaryForms
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AllowCombinedAuxiliaryForms", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AllowCombinedAuxiliaryForms", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. A failure inside the target's setter surfaces as the target's
        /// exception, with TargetInvocationException removed.
        /// </summary>
        public System.Boolean HangulHanjaFastConversion
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("HangulHanjaFastConversion", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("HangulHanjaFastConversion", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean that follows the shared get and set pattern, with only its name
        /// string specific to it.
        /// </summary>
        public System.Boolean CheckHangulEndings
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("CheckHangulEndings", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("CheckHangulEndings", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Each read returns the target's current flag, since nothing is stored
        /// locally between calls.
        /// </summary>
        public System.Boolean EnableHangulHanjaRecentOrdering
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("EnableHangulHanjaRecentOrdering", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("EnableHangulHanjaRecentOrdering", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdMultipleWordConversionsMode. The int round trip carries any integer
        /// through, so an undefined 5 comes back as (WdMultipleWordConversionsMode)5 without error.
        /// </summary>
        public WdMultipleWordConversionsMode MultipleWordConversionsMode
        {
            get
            {
			try
			{
			return (WdMultipleWordConversionsMode)(int)this.value.GetType().InvokeMember("MultipleWordConversionsMode", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MultipleWordConversionsMode", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdColor. Both casts pass any 32-bit value through unchecked, including
        /// negative ones, so the wrapper never rejects a colour value itself.
        /// </summary>
        public WdColor DefaultBorderColor
        {
            get
            {
			try
			{
			return (WdColor)(int)this.value.GetType().InvokeMember("DefaultBorderColor", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DefaultBorderColor", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The setter boxes value into a new array on each call, and the target
        /// decides whether the assignment succeeds.
        /// </summary>
        public System.Boolean AllowPixelUnits
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AllowPixelUnits", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AllowPixelUnits", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. If the target returns a boxed integer instead of a bool, the unbox
        /// throws InvalidCastException.
        /// </summary>
        public System.Boolean UseCharacterUnit
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("UseCharacterUnit", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("UseCharacterUnit", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Only TargetInvocationException is unwrapped, so lookup or cast
        /// failures reach the caller in their original form.
        /// </summary>
        public System.Boolean AllowCompoundNounProcessing
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AllowCompoundNounProcessing", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AllowCompoundNounProcessing", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The property makes a fresh late-bound call on every access and keeps
        /// no local copy.
        /// </summary>
        public System.Boolean AutoKeyboardSwitching
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoKeyboardSwitching", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoKeyboardSwitching", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdDocumentViewDirection. The getter requires a boxed Int32 before the enum
        /// cast, and the setter converts the enum back to int before boxing.
        /// </summary>
        public WdDocumentViewDirection DocumentViewDirection
        {
            get
            {
			try
			{
			return (WdDocumentViewDirection)(int)this.value.GetType().InvokeMember("DocumentViewDirection", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DocumentViewDirection", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdArabicNumeral. The enum cast does not check the value, so an undefined
        /// integer from the target is returned as that raw value in the enum type.
        /// </summary>
        public WdArabicNumeral ArabicNumeral
        {
            get
            {
			try
			{
			return (WdArabicNumeral)(int)this.value.GetType().InvokeMember("ArabicNumeral", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ArabicNumeral", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdMonthNames. The setter sends (int)value, so the target receives the enum's
        /// integer, for example 1 for a member whose value is 1.
        /// </summary>
        public WdMonthNames MonthNames
        {
            get
            {
			try
			{
			return (WdMonthNames)(int)this.value.GetType().InvokeMember("MonthNames", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MonthNames", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdCursorMovement. A null result from the target would fail at the (int) unbox
        /// with NullReferenceException.
        /// </summary>
        public WdCursorMovement CursorMovement
        {
            get
            {
			try
			{
			return (WdCursorMovement)(int)this.value.GetType().InvokeMember("CursorMovement", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("CursorMovement", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdVisualSelection. Values round-trip as plain integers in both directions,
        /// with no mapping table in between.
        /// </summary>
        public WdVisualSelection VisualSelection
        {
            get
            {
			try
			{
			return (WdVisualSelection)(int)this.value.GetType().InvokeMember("VisualSelection", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("VisualSelection", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, independent of ShowControlCharacters and the other Show flags. Each
        /// has its own literal.
        /// </summary>
        public System.Boolean ShowDiacritics
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("ShowDiacritics", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ShowDiacritics", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, distinct from AddControlCharacters just below. Their strings differ
        /// in the verb, so they are separate target members.
        /// </summary>
        public System.Boolean ShowControlCharacters
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("ShowControlCharacters", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ShowControlCharacters", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, separate from ShowControlCharacters. Writing one does not write the
        /// other.
        /// </summary>
        public System.Boolean AddControlCharacters
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AddControlCharacters", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AddControlCharacters", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The long literal must match the target's member name exactly,
        /// because the lookup happens only at run time.
        /// </summary>
        public System.Boolean AddBiDirectionalMarksWhenSavingTextFile
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AddBiDirectionalMarksWhenSavingTextFile", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AddBiDirectionalMarksWhenSavingTextFile", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter throws on a non-bool result rather than treating it as
        /// false.
        /// </summary>
        public System.Boolean StrictInitialAlefHamza
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("StrictInitialAlefHamza", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("StrictInitialAlefHamza", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. It follows the shared pattern, and an exception from the target is
        /// rethrown without the reflection wrapper.
        /// </summary>
        public System.Boolean StrictFinalYaa
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("StrictFinalYaa", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("StrictFinalYaa", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdHebSpellStart exposed under the C# name HebrewMode, with HebrewMode as the
        /// string. Values go over as integers.
        /// </summary>
        public WdHebSpellStart HebrewMode
        {
            get
            {
			try
			{
			return (WdHebSpellStart)(int)this.value.GetType().InvokeMember("HebrewMode", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("HebrewMode", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdAraSpeller exposed as ArabicMode. The getter unboxes to int and casts
        /// without validation, and the setter sends the enum's integer.
        /// </summary>
        public WdAraSpeller ArabicMode
        {
            get
            {
			try
			{
			return (WdAraSpeller)(int)this.value.GetType().InvokeMember("ArabicMode", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ArabicMode", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Each access is an independent late-bound call with no caching or
        /// validation.
        /// </summary>
        public System.Boolean AllowClickAndTypeMouse
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AllowClickAndTypeMouse", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AllowClickAndTypeMouse", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The setter passes one boxed bool, and the target alone decides
        /// whether the assignment is accepted.
        /// </summary>
        public System.Boolean UseGermanSpellingReform
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("UseGermanSpellingReform", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("UseGermanSpellingReform", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdHighAnsiText exposed as InterpretHighAnsi. An undefined integer from the
        /// target comes back as that value in the enum type rather than throwing.
        /// </summary>
        public WdHighAnsiText InterpretHighAnsi
        {
            get
            {
			try
			{
			return (WdHighAnsiText)(int)this.value.GetType().InvokeMember("InterpretHighAnsi", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("InterpretHighAnsi", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. A null or non-bool result makes the getter's unbox throw, outside
        /// what the catch handles.
        /// </summary>
        public System.Boolean AddHebDoubleQuote
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AddHebDoubleQuote", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AddHebDoubleQuote", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, related by name to the WdColor-typed DiacriticColorVal just below
        /// but read and written separately.
        /// </summary>
        public System.Boolean UseDiffDiacColor
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("UseDiffDiacColor", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("UseDiffDiacColor", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdColor, sharing its enum type with DefaultBorderColor. The int round trip
        /// carries any 32-bit value through, without checking it.
        /// </summary>
        public WdColor DiacriticColorVal
        {
            get
            {
			try
			{
			return (WdColor)(int)this.value.GetType().InvokeMember("DiacriticColorVal", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DiacriticColorVal", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Its literal contains digits and mixed case, and it must match the
        /// target's member name exactly.
        /// </summary>
        public System.Boolean OptimizeForWord97byDefault
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("OptimizeForWord97byDefault", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("OptimizeForWord97byDefault", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter returns the target's flag at the time of the call, since
        /// nothing is stored locally.
        /// </summary>
        public System.Boolean LocalNetworkFile
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("LocalNetworkFile", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("LocalNetworkFile", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The setter boxes value into a fresh one-element array, the same as
        /// the other flags.
        /// </summary>
        public System.Boolean TypeNReplace
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("TypeNReplace", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("TypeNReplace", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. A failure inside the target is unwrapped from
        /// TargetInvocationException before it reaches the caller.
        /// </summary>
        public System.Boolean SequenceCheck
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("SequenceCheck", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("SequenceCheck", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, separate from BackgroundSave earlier. The two strings differ, so
        /// each holds its own value on the target.
        /// </summary>
        public System.Boolean BackgroundOpen
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("BackgroundOpen", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("BackgroundOpen", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, distinct from the enum-typed
        /// DisableFeaturesIntroducedAfterbyDefault. They use different literals and different
        /// types.
        /// </summary>
        public System.Boolean DisableFeaturesbyDefault
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("DisableFeaturesbyDefault", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DisableFeaturesbyDefault", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, the first of the PasteAdjust flags. Each uses its own name string
        /// and is independent of the others.
        /// </summary>
        public System.Boolean PasteAdjustWordSpacing
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PasteAdjustWordSpacing", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PasteAdjustWordSpacing", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter throws InvalidCastException if the target's result is not
        /// a boxed bool.
        /// </summary>
        public System.Boolean PasteAdjustParagraphSpacing
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PasteAdjustParagraphSpacing", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PasteAdjustParagraphSpacing", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean following the shared pattern, with no local validation on set.
        /// </summary>
        public System.Boolean PasteAdjustTableFormatting
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PasteAdjustTableFormatting", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PasteAdjustTableFormatting", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Each access makes a new late-bound call, so the value always comes
        /// from the target.
        /// </summary>
        public System.Boolean PasteSmartStyleBehavior
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PasteSmartStyleBehavior", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PasteSmartStyleBehavior", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, separate from PasteMergeFromXL just below. Their literals differ in
        /// the suffix.
        /// </summary>
        public System.Boolean PasteMergeFromPPT
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PasteMergeFromPPT", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PasteMergeFromPPT", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Setting it leaves PasteMergeFromPPT and PasteMergeLists untouched,
        /// since each has its own string.
        /// </summary>
        public System.Boolean PasteMergeFromXL
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PasteMergeFromXL", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PasteMergeFromXL", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. A null result would fail at the unbox with NullReferenceException,
        /// which passes the catch unchanged.
        /// </summary>
        public System.Boolean CtrlClickHyperlinkToOpen
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("CtrlClickHyperlinkToOpen", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("CtrlClickHyperlinkToOpen", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdWrapTypeMerged exposed as PictureWrapType. The setter sends the enum's
        /// integer, and the getter casts the returned integer back unchecked.
        /// </summary>
        public WdWrapTypeMerged PictureWrapType
        {
            get
            {
			try
			{
			return (WdWrapTypeMerged)(int)this.value.GetType().InvokeMember("PictureWrapType", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PictureWrapType", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdDisableFeaturesIntroducedAfter. It is distinct from the Boolean
        /// DisableFeaturesbyDefault. Values travel as integers, so an undefined 3 from the target
        /// returns as (WdDisableFeaturesIntroducedAfter)3.
        /// </summary>
        public WdDisableFeaturesIntroducedAfter DisableFeaturesIntroducedAfterbyDefault
        {
            get
            {
			try
			{
			return (WdDisableFeaturesIntroducedAfter)(int)this.value.GetType().InvokeMember("DisableFeaturesIntroducedAfterbyDefault", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DisableFeaturesIntroducedAfterbyDefault", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, separate from SmartCutPaste earlier. The strings differ by the Paste
        /// prefix, so each targets its own member.
        /// </summary>
        public System.Boolean PasteSmartCutPaste
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PasteSmartCutPaste", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PasteSmartCutPaste", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The setter passes one boxed bool with no index, as a plain property
        /// assignment.
        /// </summary>
        public System.Boolean DisplayPasteOptions
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("DisplayPasteOptions", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DisplayPasteOptions", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter unboxes, so a non-bool result throws rather than being
        /// coerced.
        /// </summary>
        public System.Boolean PromptUpdateStyle
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PromptUpdateStyle", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PromptUpdateStyle", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write String. A null result comes back as null, and a non-string result throws
        /// InvalidCastException at the cast. Assigning null sends a null argument.
        /// </summary>
        public System.String DefaultEPostageApp
        {
            get
            {
			
			//reflect and invoke
				try
                {
                    object result = this.value.GetType().InvokeMember("DefaultEPostageApp",
                        BindingFlags.GetProperty, null, this.value, null);
                    
					return result != null ? (System.String)result : null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DefaultEPostageApp", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Unlike most enum-typed members here, the getter unboxes straight to MsoEncoding, and the
        /// setter passes the enum value itself rather than converting it to int. Unboxing to an
        /// enum succeeds for a boxed value of that enum or of its underlying type, so any other
        /// boxed type throws InvalidCastException.
        /// </summary>
        public Microsoft.Office.Core.MsoEncoding DefaultTextEncoding
        {
            get
            {
			try
			{
			return (Microsoft.Office.Core.MsoEncoding)this.value.GetType().InvokeMember("DefaultTextEncoding", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DefaultTextEncoding", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, separate from DisplaySmartTagButtons just below. Each has its own
        /// literal.
        /// </summary>
        public System.Boolean LabelSmartTags
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("LabelSmartTags", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("LabelSmartTags", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Each access re-resolves the member by name, and nothing is cached
        /// between reads.
        /// </summary>
        public System.Boolean DisplaySmartTagButtons
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("DisplaySmartTagButtons", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DisplaySmartTagButtons", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Its long literal must match the target's member name exactly for the
        /// run-time lookup to succeed.
        /// </summary>
        public System.Boolean WarnBeforeSavingPrintingSendingMarkup
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("WarnBeforeSavingPrintingSendingMarkup", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("WarnBeforeSavingPrintingSendingMarkup", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Its literal includes an all-caps segment, so its case must match
        /// what the target accepts.
        /// </summary>
        public System.Boolean StoreRSIDOnSave
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("StoreRSIDOnSave", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("StoreRSIDOnSave", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter throws on a null or non-bool result, and that exception
        /// is not caught here.
        /// </summary>
        public System.Boolean ShowFormatError
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("ShowFormatError", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ShowFormatError", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean following the shared pattern, with the target's exceptions rethrown
        /// unwrapped.
        /// </summary>
        public System.Boolean FormatScanning
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("FormatScanning", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("FormatScanning", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, independent of PasteMergeFromPPT and PasteMergeFromXL, which have
        /// their own strings.
        /// </summary>
        public System.Boolean PasteMergeLists
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PasteMergeLists", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PasteMergeLists", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The setter boxes value into a new array on each call, with no local
        /// check.
        /// </summary>
        public System.Boolean AutoCreateNewDrawings
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AutoCreateNewDrawings", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AutoCreateNewDrawings", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. A read returns the target's current flag, since no value is held in
        /// the wrapper.
        /// </summary>
        public System.Boolean SmartParaSelection
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("SmartParaSelection", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("SmartParaSelection", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdRevisionsBalloonPrintOrientation. The target must return a boxed Int32,
        /// which is cast to the enum without validation, and the setter sends (int)value.
        /// </summary>
        public WdRevisionsBalloonPrintOrientation RevisionsBalloonPrintOrientation
        {
            get
            {
			try
			{
			return (WdRevisionsBalloonPrintOrientation)(int)this.value.GetType().InvokeMember("RevisionsBalloonPrintOrientation", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("RevisionsBalloonPrintOrientation", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdColorIndex, sharing its enum type with the revision colour properties. It
        /// is reached by its own literal, CommentsColor.
        /// </summary>
        public WdColorIndex CommentsColor
        {
            get
            {
			try
			{
			return (WdColorIndex)(int)this.value.GetType().InvokeMember("CommentsColor", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("CommentsColor", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Its literal has an all-caps segment, and it must match the target's
        /// member name for the lookup to succeed.
        /// </summary>
        public System.Boolean PrintXMLTag
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PrintXMLTag", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PrintXMLTag", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, distinct from PrintBackground earlier. The two strings differ only
        /// by the trailing s, so they are different target members.
        /// </summary>
        public System.Boolean PrintBackgrounds
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PrintBackgrounds", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PrintBackgrounds", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter unboxes, so a boxed integer result throws
        /// InvalidCastException rather than being read as a flag.
        /// </summary>
        public System.Boolean AllowReadingMode
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AllowReadingMode", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AllowReadingMode", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Each get and set is an independent late-bound call on this.value.
        /// </summary>
        public System.Boolean ShowMarkupOpenSave
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("ShowMarkupOpenSave", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ShowMarkupOpenSave", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean that follows the shared pattern. A failure in the target reaches
        /// callers as the target's own exception.
        /// </summary>
        public System.Boolean SmartCursoring
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("SmartCursoring", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("SmartCursoring", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdMoveToTextMark. Values round-trip as plain integers, so an undefined 9 from
        /// the target comes back as (WdMoveToTextMark)9.
        /// </summary>
        public WdMoveToTextMark MoveToTextMark
        {
            get
            {
			try
			{
			return (WdMoveToTextMark)(int)this.value.GetType().InvokeMember("MoveToTextMark", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MoveToTextMark", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdMoveFromTextMark, the counterpart of MoveToTextMark with a different enum
        /// type and literal. Each is set independently.
        /// </summary>
        public WdMoveFromTextMark MoveFromTextMark
        {
            get
            {
			try
			{
			return (WdMoveFromTextMark)(int)this.value.GetType().InvokeMember("MoveFromTextMark", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MoveFromTextMark", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write String. A null result is returned as null, and the setter forwards value
        /// unchanged, including null or an empty string.
        /// </summary>
        public System.String BibliographyStyle
        {
            get
            {
			
			//reflect and invoke
				try
                {
                    object result = this.value.GetType().InvokeMember("BibliographyStyle",
                        BindingFlags.GetProperty, null, this.value, null);
                    
					return result != null ? (System.String)result : null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("BibliographyStyle", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write String, separate from BibliographyStyle. Both use the same null-passing
        /// getter, but each is reached by its own literal.
        /// </summary>
        public System.String BibliographySort
        {
            get
            {
			
			//reflect and invoke
				try
                {
                    object result = this.value.GetType().InvokeMember("BibliographySort",
                        BindingFlags.GetProperty, null, this.value, null);
                    
					return result != null ? (System.String)result : null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("BibliographySort", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdCellColor, the first of four cell colour properties sharing this enum. Each
        /// reads and writes through its own name string.
        /// </summary>
        public WdCellColor InsertedCellColor
        {
            get
            {
			try
			{
			return (WdCellColor)(int)this.value.GetType().InvokeMember("InsertedCellColor", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("InsertedCellColor", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdCellColor. The setter converts the enum to int before boxing, so the target
        /// receives an integer code.
        /// </summary>
        public WdCellColor DeletedCellColor
        {
            get
            {
			try
			{
			return (WdCellColor)(int)this.value.GetType().InvokeMember("DeletedCellColor", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DeletedCellColor", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdCellColor. An undefined integer from the target, such as 40, is returned as
        /// (WdCellColor)40 without an exception.
        /// </summary>
        public WdCellColor MergedCellColor
        {
            get
            {
			try
			{
			return (WdCellColor)(int)this.value.GetType().InvokeMember("MergedCellColor", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MergedCellColor", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdCellColor. A null result fails at the (int) unbox with
        /// NullReferenceException, which is not caught here.
        /// </summary>
        public WdCellColor SplitCellColor
        {
            get
            {
			try
			{
			return (WdCellColor)(int)this.value.GetType().InvokeMember("SplitCellColor", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("SplitCellColor", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, separate from ShowMenuFloaties just below. The literals differ in
        /// their middle word.
        /// </summary>
        public System.Boolean ShowSelectionFloaties
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("ShowSelectionFloaties", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ShowSelectionFloaties", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter throws InvalidCastException on a non-bool result rather
        /// than returning a default.
        /// </summary>
        public System.Boolean ShowMenuFloaties
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("ShowMenuFloaties", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ShowMenuFloaties", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The setter sends one boxed bool with no local validation.
        /// </summary>
        public System.Boolean ShowDevTools
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("ShowDevTools", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ShowDevTools", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, distinct from EnableLiveDrag further down. Each is reached by its
        /// own literal.
        /// </summary>
        public System.Boolean EnableLivePreview
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("EnableLivePreview", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("EnableLivePreview", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, separate from OMathCopyLF further down, though both literals begin
        /// with OMath.
        /// </summary>
        public System.Boolean OMathAutoBuildUp
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("OMathAutoBuildUp", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("OMathAutoBuildUp", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Each read is a new late-bound call, so the value reflects the
        /// target's state at that moment.
        /// </summary>
        public System.Boolean AlwaysUseClearType
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AlwaysUseClearType", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AlwaysUseClearType", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdPasteOptions, the first of four properties sharing this enum. Each sends
        /// (int)value on set and casts the returned integer on get.
        /// </summary>
        public WdPasteOptions PasteFormatWithinDocument
        {
            get
            {
			try
			{
			return (WdPasteOptions)(int)this.value.GetType().InvokeMember("PasteFormatWithinDocument", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PasteFormatWithinDocument", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdPasteOptions. It is distinct from PasteFormatBetweenStyledDocuments, whose
        /// literal only adds the word Styled.
        /// </summary>
        public WdPasteOptions PasteFormatBetweenDocuments
        {
            get
            {
			try
			{
			return (WdPasteOptions)(int)this.value.GetType().InvokeMember("PasteFormatBetweenDocuments", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PasteFormatBetweenDocuments", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdPasteOptions. The enum cast does not validate, so any integer the target
        /// returns is carried through in the enum type.
        /// </summary>
        public WdPasteOptions PasteFormatBetweenStyledDocuments
        {
            get
            {
			try
			{
			return (WdPasteOptions)(int)this.value.GetType().InvokeMember("PasteFormatBetweenStyledDocuments", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PasteFormatBetweenStyledDocuments", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdPasteOptions. A non-Int32 result makes the (int) unbox throw
        /// InvalidCastException before the enum cast is reached.
        /// </summary>
        public WdPasteOptions PasteFormatFromExternalSource
        {
            get
            {
			try
			{
			return (WdPasteOptions)(int)this.value.GetType().InvokeMember("PasteFormatFromExternalSource", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PasteFormatFromExternalSource", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter unboxes, and the setter boxes into a fresh one-element
        /// array.
        /// </summary>
        public System.Boolean PasteOptionKeepBulletsAndNumbers
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PasteOptionKeepBulletsAndNumbers", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PasteOptionKeepBulletsAndNumbers", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, distinct from INSKeyForPaste earlier. Both literals begin with
        /// INSKeyFor but name different target members.
        /// </summary>
        public System.Boolean INSKeyForOvertype
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("INSKeyForOvertype", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("INSKeyForOvertype", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. A failure in the target during the set reaches the caller unwrapped.
        /// </summary>
        public System.Boolean RepeatWord
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("RepeatWord", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("RepeatWord", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdFrenchSpeller exposed as FrenchReform. Values cross as integers in both
        /// directions, with no validation in between.
        /// </summary>
        public WdFrenchSpeller FrenchReform
        {
            get
            {
			try
			{
			return (WdFrenchSpeller)(int)this.value.GetType().InvokeMember("FrenchReform", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("FrenchReform", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Each access resolves the member by name again, with no caching.
        /// </summary>
        public System.Boolean ContextualSpeller
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("ContextualSpeller", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ContextualSpeller", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdColorIndex, separate from MoveFromTextColor just below. The two share an
        /// enum type but use different literals.
        /// </summary>
        public WdColorIndex MoveToTextColor
        {
            get
            {
			try
			{
			return (WdColorIndex)(int)this.value.GetType().InvokeMember("MoveToTextColor", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MoveToTextColor", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdColorIndex. The setter sends (int)value, so a member whose value is 6 goes
        /// over as the integer 6.
        /// </summary>
        public WdColorIndex MoveFromTextColor
        {
            get
            {
			try
			{
			return (WdColorIndex)(int)this.value.GetType().InvokeMember("MoveFromTextColor", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MoveFromTextColor", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Its literal ends in LF, and it must match the target's member name
        /// exactly for the lookup to succeed.
        /// </summary>
        public System.Boolean OMathCopyLF
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("OMathCopyLF", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("OMathCopyLF", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter throws on any result that is not a boxed bool.
        /// </summary>
        public System.Boolean UseNormalStyleForList
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("UseNormalStyleForList", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("UseNormalStyleForList", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The setter sends the boxed flag as a plain property assignment with
        /// no index.
        /// </summary>
        public System.Boolean AllowOpenInDraftView
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AllowOpenInDraftView", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AllowOpenInDraftView", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. A null result would fail at the unbox and propagate as
        /// NullReferenceException.
        /// </summary>
        public System.Boolean EnableLegacyIMEMode
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("EnableLegacyIMEMode", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("EnableLegacyIMEMode", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The value is written as given, so a true here means exactly what the
        /// target makes of true, with no inversion in the wrapper.
        /// </summary>
        public System.Boolean DoNotPromptForConvert
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("DoNotPromptForConvert", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DoNotPromptForConvert", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, separate from UseSubPixelPositioning further down. Each has its own
        /// literal.
        /// </summary>
        public System.Boolean PrecisePositioning
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PrecisePositioning", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PrecisePositioning", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdUpdateStyleListBehavior. The target must return a boxed Int32, which is
        /// cast to the enum unchecked, and the setter sends the enum's integer.
        /// </summary>
        public WdUpdateStyleListBehavior UpdateStyleListBehavior
        {
            get
            {
			try
			{
			return (WdUpdateStyleListBehavior)(int)this.value.GetType().InvokeMember("UpdateStyleListBehavior", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("UpdateStyleListBehavior", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. It follows the shared pattern, and only its literal distinguishes it
        /// from the other Strict flags.
        /// </summary>
        public System.Boolean StrictTaaMarboota
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("StrictTaaMarboota", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("StrictTaaMarboota", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter throws InvalidCastException if the target returns a boxed
        /// number instead of a bool.
        /// </summary>
        public System.Boolean StrictRussianE
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("StrictRussianE", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("StrictRussianE", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdSpanishSpeller exposed as SpanishMode. The int round trip keeps undefined
        /// values, so a 4 from the target becomes (WdSpanishSpeller)4.
        /// </summary>
        public WdSpanishSpeller SpanishMode
        {
            get
            {
			try
			{
			return (WdSpanishSpeller)(int)this.value.GetType().InvokeMember("SpanishMode", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("SpanishMode", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdPortugueseReform. It shares its enum type with BrazilReform below, but each
        /// property uses its own literal.
        /// </summary>
        public WdPortugueseReform PortugalReform
        {
            get
            {
			try
			{
			return (WdPortugueseReform)(int)this.value.GetType().InvokeMember("PortugalReform", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PortugalReform", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write WdPortugueseReform, separate from PortugalReform. Setting one sends its
        /// integer only to the member named here.
        /// </summary>
        public WdPortugueseReform BrazilReform
        {
            get
            {
			try
			{
			return (WdPortugueseReform)(int)this.value.GetType().InvokeMember("BrazilReform", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("BrazilReform", 
			BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, distinct from UpdateFieldsAtPrint earlier. The longer literal names
        /// a different target member.
        /// </summary>
        public System.Boolean UpdateFieldsWithTrackedChangesAtPrint
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("UpdateFieldsWithTrackedChangesAtPrint", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("UpdateFieldsWithTrackedChangesAtPrint", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, the first of four AlignmentGuides flags. Each is read and written on
        /// its own, with no member setting them together.
        /// </summary>
        public System.Boolean DisplayAlignmentGuides
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("DisplayAlignmentGuides", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("DisplayAlignmentGuides", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The setter boxes value into a new array on each call, with no local
        /// check.
        /// </summary>
        public System.Boolean PageAlignmentGuides
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PageAlignmentGuides", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PageAlignmentGuides", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter unboxes, so a null or non-bool result throws.
        /// </summary>
        public System.Boolean MarginAlignmentGuides
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("MarginAlignmentGuides", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("MarginAlignmentGuides", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. It follows the shared pattern, and the target's exceptions are
        /// rethrown unwrapped.
        /// </summary>
        public System.Boolean ParagraphAlignmentGuides
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("ParagraphAlignmentGuides", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ParagraphAlignmentGuides", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, separate from EnableLivePreview earlier. The literals differ in
        /// their final word.
        /// </summary>
        public System.Boolean EnableLiveDrag
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("EnableLiveDrag", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("EnableLiveDrag", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Each access is a fresh late-bound call, so the wrapper never returns
        /// a stale value.
        /// </summary>
        public System.Boolean UseSubPixelPositioning
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("UseSubPixelPositioning", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("UseSubPixelPositioning", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The setter sends one boxed bool, and the target alone accepts or
        /// rejects it.
        /// </summary>
        public System.Boolean AlertIfNotDefault
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("AlertIfNotDefault", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("AlertIfNotDefault", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. Its long literal must match the target's member name exactly, since
        /// the lookup happens only at run time.
        /// </summary>
        public System.Boolean EnableProofingToolsAdvertisement
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("EnableProofingToolsAdvertisement", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("EnableProofingToolsAdvertisement", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. The getter throws InvalidCastException on a non-bool result rather
        /// than returning false.
        /// </summary>
        public System.Boolean PreferCloudSaveLocations
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("PreferCloudSaveLocations", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("PreferCloudSaveLocations", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean. A failure inside the target surfaces as the target's exception, with
        /// the reflection wrapper removed.
        /// </summary>
        public System.Boolean SkyDriveSignInOption
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("SkyDriveSignInOption", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("SkyDriveSignInOption", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }

        /// <summary>
        /// Read/write Boolean, the last property here. It follows the same pattern: a by-name
        /// lookup on this.value, an unbox on get, a one-element boxed argument on set, and
        /// TargetInvocationException unwrapped in both.
        /// </summary>
        public System.Boolean ExpandHeadingsOnOpen
        {
            get
            {
			try
			{
			return (System.Boolean)this.value.GetType().InvokeMember("ExpandHeadingsOnOpen", 
				BindingFlags.GetProperty, null, this.value, null);
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
            }
			set
			{
			try
			{
			this.value.GetType().InvokeMember("ExpandHeadingsOnOpen", 
			BindingFlags.SetProperty, null, this.value, new object[] { value });
			}
			catch (TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
			}
        }
	
	}
}
