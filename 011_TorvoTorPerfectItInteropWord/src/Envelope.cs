/*
 * Wraps one late-bound object, kept in the field set by the constructor, and exposes envelope
 * members that forward to same-named members on it at run time through Type.InvokeMember. Each
 * method packs its parameters into an object array in declaration order and invokes the member by
 * name. Each property getter reads the member by name and then either unboxes the result, wraps it
 * in Application, Range or Style, or returns it as is; each setter passes the new value in a
 * one-element array. Member names and argument counts are not checked at compile time, so a
 * mismatch only fails when that member runs. Every member catches TargetInvocationException and
 * throws its InnerException, so callers see the wrapped object's own exception rather than the
 * reflection wrapper.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// The only state is the wrapped reference, and no public member replaces it. Two instances
    /// built from the same object therefore read and change the same underlying settings, and
    /// members may be called in any order.
    /// </summary>
    public class Envelope
    {
        /// <summary>
        /// Every member reads this field and calls GetType() on it, so InvokeMember dispatches on
        /// the runtime type of the stored object rather than on a compile-time interface. Being
        /// internal and not readonly, it can be reassigned by other code in the same assembly.
        /// </summary>
        internal object value;
        
		/// <summary>
		/// The reference is stored without a null check or type check. A null here surfaces only at
		/// the first member call, as a NullReferenceException from GetType(), which the
		/// TargetInvocationException handlers do not catch.
		/// </summary>
		public Envelope(object value)
		{
			this.value = value;
		}
        
        /// <summary>
        /// The Obsolete attribute makes every call site compile with a warning carrying this
        /// message, but the property still works and hands out the raw wrapped object, bypassing
        /// the wrappers below.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            // Returns the same reference the constructor received; nothing is copied or wrapped.
            get { return value; }
        }

        // Methods
        public void Insert2000([In, Optional, MarshalAs(UnmanagedType.Struct)] object ExtractAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Address, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object OmitReturnAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReturnAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReturnAutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintBarCode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintFIMA, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Size, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Height, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Width, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FeedSource, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddressFromLeft, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddressFromTop, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReturnAddressFromLeft, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReturnAddressFromTop, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DefaultFaceUp, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DefaultOrientation)
        {
            // The array order must match the target member's positional parameters, because
            // InvokeMember binds arguments by position: ExtractAddress goes to index 0 and
            // DefaultOrientation to index 17, giving 18 slots. Since every parameter is an
            // [Optional] object, a C# caller that omits one passes Type.Missing in its slot, which
            // COM late binding treats as an omitted argument.
            object[] args = new object[] { ExtractAddress, Address, AutoText, OmitReturnAddress, ReturnAddress, ReturnAutoText, PrintBarCode, PrintFIMA, Size, Height, Width, FeedSource, AddressFromLeft, AddressFromTop, ReturnAddressFromLeft, ReturnAddressFromTop, DefaultFaceUp, DefaultOrientation };
            try
            {
                // A null binder selects the default binder. The method name is passed as a
                // literal, so renaming this C# method does not change which member is invoked on
                // the wrapped object.
                this.value.GetType().InvokeMember("Insert2000", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException ex)
            {
                // InvokeMember wraps any exception raised inside the invoked member in
                // TargetInvocationException; rethrowing InnerException lets callers catch the
                // underlying exception type. Exceptions raised by InvokeMember itself, such as a
                // missing member, are not TargetInvocationException and pass through unchanged.
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Takes the same 18 parameters in the same order as Insert2000; the two differ only in the
        /// member name they invoke.
        /// </summary>
        public void PrintOut2000([In, Optional, MarshalAs(UnmanagedType.Struct)] object ExtractAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Address, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object OmitReturnAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReturnAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReturnAutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintBarCode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintFIMA, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Size, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Height, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Width, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FeedSource, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddressFromLeft, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddressFromTop, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReturnAddressFromLeft, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReturnAddressFromTop, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DefaultFaceUp, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DefaultOrientation)
        {
            // Same ordering rule as in Insert2000: slot 0 is ExtractAddress and slot 17 is
            // DefaultOrientation. Reordering either list without the other would send values to
            // the wrong parameters with no compile-time error.
            object[] args = new object[] { ExtractAddress, Address, AutoText, OmitReturnAddress, ReturnAddress, ReturnAutoText, PrintBarCode, PrintFIMA, Size, Height, Width, FeedSource, AddressFromLeft, AddressFromTop, ReturnAddressFromLeft, ReturnAddressFromTop, DefaultFaceUp, DefaultOrientation };
            try
            {
                // The return value of the invoked member is discarded, so this method reports
                // nothing to the caller beyond completing or throwing.
                this.value.GetType().InvokeMember("PrintOut2000", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException ex)
            {
                // Unwraps the reflection exception in the same way as every other member of this
                // class.
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Takes no parameters, so no argument array is built.
        /// </summary>
        public void UpdateDocument()
        {
            try
            {
                // Passing null as the argument list makes InvokeMember call the member with zero
                // arguments.
                this.value.GetType().InvokeMember("UpdateDocument", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex)
            {
                // Only TargetInvocationException is unwrapped; anything else raised here
                // propagates as is.
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// A parameterless forwarding call built on the same pattern as UpdateDocument; nothing is
        /// returned.
        /// </summary>
        public void Options()
        {
            try
            {
                // Invokes the member named Options as a method with no arguments. It is not read
                // as a property, which uses BindingFlags.GetProperty elsewhere in this class.
                this.value.GetType().InvokeMember("Options", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex)
            {
                // The inner exception is rethrown with no added context, so callers see the
                // wrapped object's own exception.
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Extends the Insert2000 parameter list with ten more parameters, from PrintEPostage to
        /// SenderPostalfromTop, for 28 in total. The first 18 keep the same order as Insert2000.
        /// </summary>
        public void Insert([In, Optional, MarshalAs(UnmanagedType.Struct)] object ExtractAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Address, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object OmitReturnAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReturnAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReturnAutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintBarCode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintFIMA, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Size, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Height, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Width, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FeedSource, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddressFromLeft, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddressFromTop, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReturnAddressFromLeft, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReturnAddressFromTop, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DefaultFaceUp, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DefaultOrientation, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintEPostage, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Vertical, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RecipientNamefromLeft, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RecipientNamefromTop, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RecipientPostalfromLeft, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RecipientPostalfromTop, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SenderNamefromLeft, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SenderNamefromTop, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SenderPostalfromLeft, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SenderPostalfromTop)
        {
            // Slots 0 to 17 match Insert2000's array. Slot 18 is PrintEPostage and slot 27 is
            // SenderPostalfromTop, so a caller passing only Address by name fills slot 1 and
            // leaves the other 27 slots as Type.Missing.
            object[] args = new object[] { ExtractAddress, Address, AutoText, OmitReturnAddress, ReturnAddress, ReturnAutoText, PrintBarCode, PrintFIMA, Size, Height, Width, FeedSource, AddressFromLeft, AddressFromTop, ReturnAddressFromLeft, ReturnAddressFromTop, DefaultFaceUp, DefaultOrientation, PrintEPostage, Vertical, RecipientNamefromLeft, RecipientNamefromTop, RecipientPostalfromLeft, RecipientPostalfromTop, SenderNamefromLeft, SenderNamefromTop, SenderPostalfromLeft, SenderPostalfromTop };
            try
            {
                // Uses the same binding and target as Insert2000, but with the 28-element array
                // and the member name Insert.
                this.value.GetType().InvokeMember("Insert", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException ex)
            {
                // Unwraps the reflection exception, as in the other methods.
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Has the same 28-parameter list as Insert and differs only in the member name it invokes.
        /// </summary>
        public void PrintOut([In, Optional, MarshalAs(UnmanagedType.Struct)] object ExtractAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Address, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object OmitReturnAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReturnAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReturnAutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintBarCode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintFIMA, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Size, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Height, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Width, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FeedSource, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddressFromLeft, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddressFromTop, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReturnAddressFromLeft, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReturnAddressFromTop, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DefaultFaceUp, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DefaultOrientation, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintEPostage, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Vertical, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RecipientNamefromLeft, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RecipientNamefromTop, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RecipientPostalfromLeft, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RecipientPostalfromTop, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SenderNamefromLeft, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SenderNamefromTop, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SenderPostalfromLeft, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SenderPostalfromTop)
        {
            // Keeps the same ordering as Insert's array; the positional binding in InvokeMember
            // makes this order part of the call's contract.
            object[] args = new object[] { ExtractAddress, Address, AutoText, OmitReturnAddress, ReturnAddress, ReturnAutoText, PrintBarCode, PrintFIMA, Size, Height, Width, FeedSource, AddressFromLeft, AddressFromTop, ReturnAddressFromLeft, ReturnAddressFromTop, DefaultFaceUp, DefaultOrientation, PrintEPostage, Vertical, RecipientNamefromLeft, RecipientNamefromTop, RecipientPostalfromLeft, RecipientPostalfromTop, SenderNamefromLeft, SenderNamefromTop, SenderPostalfromLeft, SenderPostalfromTop };
            try
            {
                // The result is ignored, as in the other forwarding methods.
                this.value.GetType().InvokeMember("PrintOut", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the underlying exception from the invoked member.
                throw ex.InnerException;
            }
        }

        // Properties

        public Application Application
        {
            // Each read makes a fresh late-bound call and builds a new wrapper, so two reads
            // return distinct Application instances even when they wrap the same object.
            get
            {
                try
                {
                    // GetProperty with a null argument array reads the property with no index
                    // arguments.
                    object result =  this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
					// A null result stays null instead of being wrapped; any other result is
					// passed unconverted to the Application constructor.
					return result == null ? null : new Application(result);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public int Creator
        {
            // The value is not cached, so each read makes another late-bound call.
            get
            {
                try
                {
                    // The unboxing cast needs the returned box to hold exactly an int. If the call
                    // returns null, or a box of another numeric type, it throws
                    // NullReferenceException or InvalidCastException, and the handler below does
                    // not catch either.
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    // Unwraps the reflection exception in the same way as every other member.
                    throw ex.InnerException;
                }
            }
        }
        public object Parent
        {
            // Unlike Application, Address and the Style properties, this getter wraps nothing and
            // returns the raw object typed as object.
            get
            {
                try
                {
                    // Reads the property through the same GetProperty call used by the other
                    // getters.
                    object result =  this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
					// Both branches return result unchanged, so a null read yields null and any
					// other read yields the raw object itself.
					if (result != null)
							return result;
						else
							return null;
                }
                catch (TargetInvocationException ex)
                {
                    // Unwraps the reflection exception as elsewhere.
                    throw ex.InnerException;
                }
            }
        }
        public Range Address
        {
            // Read-only here: there is no setter, so the address cannot be replaced through this
            // property.
            get
            {
                try
                {
                    // Reads the member by name from the wrapped object.
                    object result =  this.value.GetType().InvokeMember("Address", BindingFlags.GetProperty, null, this.value, null);
					// Wraps a non-null result in a new Range on every read; a null result returns
					// null, so callers must check before use.
					return result == null ? null : new Range(result);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public Range ReturnAddress
        {
            // Follows the same read-and-wrap pattern as Address, using the member name
            // ReturnAddress.
            get
            {
                try
                {
                    // Reads the member by name from the wrapped object.
                    object result =  this.value.GetType().InvokeMember("ReturnAddress", BindingFlags.GetProperty, null, this.value, null);
					// A null read gives null rather than an empty Range.
					return result == null ? null : new Range(result);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// This is the first of several read-write value properties. Each getter unboxes the
        /// result, and each setter forwards the new value unchanged.
        /// </summary>
        public bool DefaultPrintBarCode
        {
            get
            {
                try
                {
                    // Requires the returned box to hold a bool; a null result throws when unboxed
                    // and is not caught here.
                    return (bool)this.value.GetType().InvokeMember("DefaultPrintBarCode", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // SetProperty with a one-element array assigns the property. Inside this
                    // accessor, value is the C# setter keyword, while this.value is the wrapped
                    // object, so writing value where this.value is meant would change which object
                    // is targeted.
                    this.value.GetType().InvokeMember("DefaultPrintBarCode", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Has the same bool get-and-set shape as DefaultPrintBarCode, for a different member name.
        /// </summary>
        public bool DefaultPrintFIMA
        {
            get
            {
                try
                {
                    // Unboxes to bool, with the same rules as DefaultPrintBarCode.
                    return (bool)this.value.GetType().InvokeMember("DefaultPrintFIMA", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The new bool is boxed into the one-element argument array.
                    this.value.GetType().InvokeMember("DefaultPrintFIMA", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// This is the first float property. Getters unbox to float, and setters send the float
        /// boxed as float.
        /// </summary>
        public float DefaultHeight
        {
            get
            {
                try
                {
                    // Unboxing to float succeeds only for a boxed float; a boxed double, for
                    // example, throws InvalidCastException instead of converting.
                    return (float)this.value.GetType().InvokeMember("DefaultHeight", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Example: assigning 144f passes new object[] { 144f }, a boxed float, to the
                    // wrapped object's setter.
                    this.value.GetType().InvokeMember("DefaultHeight", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Uses the same float read and write pattern as DefaultHeight.
        /// </summary>
        public float DefaultWidth
        {
            get
            {
                try
                {
                    // Unboxes to float, with the same type requirement as DefaultHeight.
                    return (float)this.value.GetType().InvokeMember("DefaultWidth", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the new width boxed as float.
                    this.value.GetType().InvokeMember("DefaultWidth", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// This is the only string property; its getter uses a reference cast, not an unboxing
        /// cast.
        /// </summary>
        public string DefaultSize
        {
            get
            {
                try
                {
                    // Reads the member by name from the wrapped object.
                    object result =  this.value.GetType().InvokeMember("DefaultSize", BindingFlags.GetProperty, null, this.value, null);
					// A null result returns null. Any other result is cast to string, which throws
					// InvalidCastException if the object is not a string.
					if (result != null)
							return (string)result;
						else
							return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Assigning null still makes the call, with an argument array holding one null
                    // element; how that is handled is up to the wrapped object.
                    this.value.GetType().InvokeMember("DefaultSize", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Has the same bool get-and-set pattern as DefaultPrintBarCode.
        /// </summary>
        public bool DefaultOmitReturnAddress
        {
            get
            {
                try
                {
                    // Unboxes to bool, which throws if the read returns null.
                    return (bool)this.value.GetType().InvokeMember("DefaultOmitReturnAddress", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Passes the new bool boxed in a one-element array.
                    this.value.GetType().InvokeMember("DefaultOmitReturnAddress", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Exposes the result as an enum, but crosses the late-bound boundary as a plain int in
        /// both directions.
        /// </summary>
        public WdPaperTray FeedSource
        {
            get
            {
                try
                {
                    // Unboxes to int first and then converts to WdPaperTray. Any integer is
                    // accepted, even one that matches no named member of the enum.
                    return (WdPaperTray)(int)this.value.GetType().InvokeMember("FeedSource", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Casting to int before boxing means the wrapped object receives a plain
                    // integer rather than a boxed WdPaperTray.
                    this.value.GetType().InvokeMember("FeedSource", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// This is the first of the position properties, all read and written as float with no
        /// conversion.
        /// </summary>
        public float AddressFromLeft
        {
            get
            {
                try
                {
                    // Unboxes to float, so the returned box must hold a float.
                    return (float)this.value.GetType().InvokeMember("AddressFromLeft", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the new value boxed as float, without range checking.
                    this.value.GetType().InvokeMember("AddressFromLeft", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Follows the same float pattern as AddressFromLeft.
        /// </summary>
        public float AddressFromTop
        {
            get
            {
                try
                {
                    // Unboxes to float.
                    return (float)this.value.GetType().InvokeMember("AddressFromTop", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the new value as a boxed float.
                    this.value.GetType().InvokeMember("AddressFromTop", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Follows the same float pattern, for the member named ReturnAddressFromLeft.
        /// </summary>
        public float ReturnAddressFromLeft
        {
            get
            {
                try
                {
                    // Unboxes to float.
                    return (float)this.value.GetType().InvokeMember("ReturnAddressFromLeft", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the new value as a boxed float.
                    this.value.GetType().InvokeMember("ReturnAddressFromLeft", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Follows the same float pattern, for the member named ReturnAddressFromTop.
        /// </summary>
        public float ReturnAddressFromTop
        {
            get
            {
                try
                {
                    // Unboxes to float.
                    return (float)this.value.GetType().InvokeMember("ReturnAddressFromTop", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the new value as a boxed float.
                    this.value.GetType().InvokeMember("ReturnAddressFromTop", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-only and wrapped, like Address, but the result is wrapped in Style.
        /// </summary>
        public Style AddressStyle
        {
            get
            {
                try
                {
                    // Reads the member by name from the wrapped object.
                    object result =  this.value.GetType().InvokeMember("AddressStyle", BindingFlags.GetProperty, null, this.value, null);
					// Builds a new Style for each non-null read and returns null otherwise.
					return result == null ? null : new Style(result);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Follows the same pattern as AddressStyle, for the member named ReturnAddressStyle.
        /// </summary>
        public Style ReturnAddressStyle
        {
            get
            {
                try
                {
                    object result =  this.value.GetType().InvokeMember("ReturnAddressStyle", BindingFlags.GetProperty, null, this.value, null);
					// Returns null when the read yields null; otherwise it returns a fresh Style
					// wrapper.
					return result == null ? null : new Style(result);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Uses the same int-to-enum conversion as FeedSource, applied to WdEnvelopeOrientation.
        /// </summary>
        public WdEnvelopeOrientation DefaultOrientation
        {
            get
            {
                try
                {
                    // Unboxes to int and then converts to the enum without checking that the value
                    // is defined.
                    return (WdEnvelopeOrientation)(int)this.value.GetType().InvokeMember("DefaultOrientation", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the underlying integer of the enum value, not the enum object.
                    this.value.GetType().InvokeMember("DefaultOrientation", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Follows the same bool get-and-set pattern as the other Default flags.
        /// </summary>
        public bool DefaultFaceUp
        {
            get
            {
                try
                {
                    // Unboxes to bool.
                    return (bool)this.value.GetType().InvokeMember("DefaultFaceUp", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the new bool in a one-element array.
                    this.value.GetType().InvokeMember("DefaultFaceUp", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// A bool property, read and written in the same way as DefaultFaceUp.
        /// </summary>
        public bool Vertical
        {
            get
            {
                try
                {
                    // Unboxes to bool.
                    return (bool)this.value.GetType().InvokeMember("Vertical", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the new bool in a one-element array.
                    this.value.GetType().InvokeMember("Vertical", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Each of the eight position properties from here to the end repeats the float pattern,
        /// and each corresponds by name to one of the last eight parameters of Insert and PrintOut.
        /// </summary>
        public float RecipientNamefromLeft
        {
            get
            {
                try
                {
                    // Unboxes to float.
                    return (float)this.value.GetType().InvokeMember("RecipientNamefromLeft", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the new value as a boxed float.
                    this.value.GetType().InvokeMember("RecipientNamefromLeft", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Follows the same float pattern as RecipientNamefromLeft.
        /// </summary>
        public float RecipientNamefromTop
        {
            get
            {
                try
                {
                    // Unboxes to float.
                    return (float)this.value.GetType().InvokeMember("RecipientNamefromTop", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the new value as a boxed float.
                    this.value.GetType().InvokeMember("RecipientNamefromTop", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Follows the same float pattern, for the member named RecipientPostalfromLeft.
        /// </summary>
        public float RecipientPostalfromLeft
        {
            get
            {
                try
                {
                    // Unboxes to float.
                    return (float)this.value.GetType().InvokeMember("RecipientPostalfromLeft", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the new value as a boxed float.
                    this.value.GetType().InvokeMember("RecipientPostalfromLeft", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Follows the same float pattern, for the member named RecipientPostalfromTop.
        /// </summary>
        public float RecipientPostalfromTop
        {
            get
            {
                try
                {
                    // Unboxes to float.
                    return (float)this.value.GetType().InvokeMember("RecipientPostalfromTop", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the new value as a boxed float.
                    this.value.GetType().InvokeMember("RecipientPostalfromTop", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Follows the same float pattern, for the member named SenderNamefromLeft.
        /// </summary>
        public float SenderNamefromLeft
        {
            get
            {
                try
                {
                    // Unboxes to float.
                    return (float)this.value.GetType().InvokeMember("SenderNamefromLeft", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the new value as a boxed float.
                    this.value.GetType().InvokeMember("SenderNamefromLeft", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Follows the same float pattern, for the member named SenderNamefromTop.
        /// </summary>
        public float SenderNamefromTop
        {
            get
            {
                try
                {
                    // Unboxes to float.
                    return (float)this.value.GetType().InvokeMember("SenderNamefromTop", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the new value as a boxed float.
                    this.value.GetType().InvokeMember("SenderNamefromTop", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Follows the same float pattern, for the member named SenderPostalfromLeft.
        /// </summary>
        public float SenderPostalfromLeft
        {
            get
            {
                try
                {
                    // Unboxes to float.
                    return (float)this.value.GetType().InvokeMember("SenderPostalfromLeft", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the new value as a boxed float.
                    this.value.GetType().InvokeMember("SenderPostalfromLeft", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// The last property in the class, following the same float pattern.
        /// </summary>
        public float SenderPostalfromTop
        {
            get
            {
                try
                {
                    // Unboxes to float; a non-float result throws InvalidCastException, which is
                    // not caught here.
                    return (float)this.value.GetType().InvokeMember("SenderPostalfromTop", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the new value as a boxed float in a one-element array.
                    this.value.GetType().InvokeMember("SenderPostalfromTop", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    // Unwraps the reflection exception in the same way as every other accessor.
                    throw ex.InnerException;
                }
            }
        }
    }
}
