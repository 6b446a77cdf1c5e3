/*
 * Wraps an object supplied at construction and gives it a typed surface, forwarding each member
 * other than the constructor and VSTOObject by name through Type.InvokeMember on the wrapped
 * object's runtime type. Methods build an object array in the target's positional order,
 * converting Wd-prefixed enum arguments to int and unwrapping Document arguments to their value
 * member. Properties go through GetProperty and SetProperty. Each result comes back as an unboxed
 * primitive, a raw object, a direct cast to a Microsoft.Office.Core or Vbe type, or a new wrapper
 * from this namespace, with null passed through as null. A TargetInvocationException is unwrapped
 * so callers see the exception raised inside the invoked member.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Holds no state beyond the wrapped object, so every read goes back to that object and nothing
    /// is cached between calls. Two reads of the same property return two separate results, and for
    /// wrapper-typed results two distinct wrapper instances, so callers must not compare wrapper
    /// results by reference.
    /// </summary>
    public class ApplicationClass
    {
        /// <summary>
        /// The object every member forwards to. Each forwarding member calls GetType on it, so a
        /// null here makes every such member throw NullReferenceException before any reflection
        /// happens. It is internal, so other types in the same assembly can read it. ThreeWayMerge
        /// relies on this when it takes the value member of its Document arguments, and other
        /// wrappers may do the same with this one.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the given object without checking it for null or for its type. A wrong object
        /// only shows up later, when a member name cannot be found on it or a returned value fails
        /// its cast. The parameter has the same name as the field, so the assignment needs the this
        /// qualifier to reach the field.
        /// </summary>
        public ApplicationClass(object value)
        {
            this.value = value;
        }


		/// <summary>
		/// Exposes the wrapped object directly, for work this class has no member for. Anything
		/// done through it bypasses the unwrapping of TargetInvocationException and the result
		/// conversions the other members apply. The Obsolete attribute makes each use produce a
		/// compiler warning that carries this message.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			// There is no setter here, so the bare name value resolves to the field and returns
			// the same reference that the constructor stored.
			get
			{
				return value;
			}
		}
		
        /// <summary>
        /// Sets the pattern every forwarding method below follows. It looks up a member by name on
        /// the runtime type of the wrapped object, invokes it, and converts the returned object to
        /// the declared return type. The member name is a string checked only at run time, so
        /// renaming this C# method does not change which member is called, but a typo in the string
        /// would break the call.
        /// </summary>
        public bool Dummy2()
        {
            // Only TargetInvocationException is caught. Exceptions thrown by InvokeMember itself,
            // such as a failed member lookup, and exceptions from the cast after the call pass
            // through unchanged.
            try {
                // The null args array means zero arguments are passed. The unboxing cast needs the
                // result to be a boxed bool: a null result throws NullReferenceException, and a
                // boxed value of any other type throws InvalidCastException. Neither is caught by
                // the handler below.
                return (bool)this.value.GetType().InvokeMember("Dummy2", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e) {
                // Reflection wraps any exception thrown inside the invoked member in
                // TargetInvocationException. Throwing the inner exception lets callers catch the
                // real exception type, as they would with a direct call.
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// The result of the invoke is discarded, so whatever the target returns, if anything, is
        /// ignored. Methods with a void return use this form throughout the class.
        /// </summary>
        public void PutFocusInMailHeader()
        {
            try {
                this.value.GetType().InvokeMember("PutFocusInMailHeader", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// The single string goes through as the only positional argument. A null FileName is
        /// placed in the array as null, and the target decides how to handle it.
        /// </summary>
        public void LoadMasterList([MarshalAs(UnmanagedType.Struct), In] string FileName)
        {
            object[] args = new object[] { FileName };
            try {
                this.value.GetType().InvokeMember("LoadMasterList", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Takes three Document wrappers and forwards their underlying objects, because the target
        /// expects the wrapped objects and not these wrapper classes.
        /// </summary>
        public void ThreeWayMerge([MarshalAs(UnmanagedType.Struct), In] Document LocalDocument, [MarshalAs(UnmanagedType.Struct), In] Document ServerDocument, [MarshalAs(UnmanagedType.Struct), In] Document BaseDocument, [MarshalAs(UnmanagedType.Struct), In] bool FavorSource)
        {
            // Each Document is dereferenced here, outside the try block, so a null argument throws
            // NullReferenceException before the target is reached. The array order local, server,
            // base, favor-source must match the target's parameter order. Swapping two entries
            // would silently pass the wrong document into a slot.
            object[] args = new object[] { LocalDocument.value, ServerDocument.value, BaseDocument.value, FavorSource };
            try {
                this.value.GetType().InvokeMember("ThreeWayMerge", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Forwards with no arguments and discards any result, in the same way as
        /// PutFocusInMailHeader.
        /// </summary>
        public void Dummy4()
        {
            try {
                this.value.GetType().InvokeMember("Dummy4", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Three strings and an enum are passed positionally in the order source, destination,
        /// name, object kind.
        /// </summary>
        public void OrganizerCopy([MarshalAs(UnmanagedType.Struct), In] string Source, [MarshalAs(UnmanagedType.Struct), In] string Destination, [MarshalAs(UnmanagedType.Struct), In] string Name, [MarshalAs(UnmanagedType.Struct), In] WdOrganizerObject Object)
        {
            // The enum is converted to its int value before boxing, so the target receives a plain
            // integer and not the managed enum type. For example, an enum member whose underlying
            // value is 2 reaches the target as the int 2.
            object[] args = new object[] { Source, Destination, Name, (int)Object };
            try {
                this.value.GetType().InvokeMember("OrganizerCopy", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// This has the same layout as OrganizerCopy without the destination, so the array holds
        /// three entries.
        /// </summary>
        public void OrganizerDelete([MarshalAs(UnmanagedType.Struct), In] string Source, [MarshalAs(UnmanagedType.Struct), In] string Name, [MarshalAs(UnmanagedType.Struct), In] WdOrganizerObject Object)
        {
            // The object kind again goes through as int. The order source, name, kind is the
            // positional order the target receives.
            object[] args = new object[] { Source, Name, (int)Object };
            try {
                this.value.GetType().InvokeMember("OrganizerDelete", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Adds NewName between Name and the object kind. The array below has four entries in this
        /// exact order.
        /// </summary>
        public void OrganizerRename([MarshalAs(UnmanagedType.Struct), In] string Source, [MarshalAs(UnmanagedType.Struct), In] string Name, [MarshalAs(UnmanagedType.Struct), In] string NewName, [MarshalAs(UnmanagedType.Struct), In] WdOrganizerObject Object)
        {
            // A rename with NewName equal to Name is still forwarded. No comparison or validation
            // of the strings happens in this wrapper.
            object[] args = new object[] { Source, Name, NewName, (int)Object };
            try {
                this.value.GetType().InvokeMember("OrganizerRename", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Both arrays are passed as single arguments, not spread into separate arguments. The
        /// wrapper does not check that the two arrays have the same length or how their elements
        /// pair up.
        /// </summary>
        public void AddAddress([MarshalAs(UnmanagedType.Struct), In] Array TagID, [MarshalAs(UnmanagedType.Struct), In] Array Value)
        {
            object[] args = new object[] { TagID, Value };
            try {
                this.value.GetType().InvokeMember("AddAddress", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// All eight parameters are optional objects. Each one is placed in the array at its
        /// position whatever its value, so the target always receives eight arguments.
        /// </summary>
        public string GetAddress([MarshalAs(UnmanagedType.Struct), In, Optional] object Name, [MarshalAs(UnmanagedType.Struct), In, Optional] object AddressProperties, [MarshalAs(UnmanagedType.Struct), In, Optional] object UseAutoText, [MarshalAs(UnmanagedType.Struct), In, Optional] object DisplaySelectDialog, [MarshalAs(UnmanagedType.Struct), In, Optional] object SelectDialog, [MarshalAs(UnmanagedType.Struct), In, Optional] object CheckNamesDialog, [MarshalAs(UnmanagedType.Struct), In, Optional] object RecentAddressesChoice, [MarshalAs(UnmanagedType.Struct), In, Optional] object UpdateRecentAddresses)
        {
            object[] args = new object[] { Name, AddressProperties, UseAutoText, DisplaySelectDialog, SelectDialog, CheckNamesDialog, RecentAddressesChoice, UpdateRecentAddresses };
            try {
                object result = this.value.GetType().InvokeMember("GetAddress", BindingFlags.InvokeMethod, null, this.value, args);
                // A null result is returned as null. Any other result must be a string, or the
                // reference cast throws InvalidCastException, which escapes the handler because it
                // is not a TargetInvocationException.
                return result != null ? ((string)result) : null;
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// The single text argument is forwarded and the boolean result is unboxed. This follows
        /// the same rules as Dummy2 for a null or non-bool result.
        /// </summary>
        public bool CheckGrammar([MarshalAs(UnmanagedType.Struct), In] string String)
        {
            object[] args = new object[] { String };
            try {
                return (bool)this.value.GetType().InvokeMember("CheckGrammar", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Thirteen arguments in all. Word comes first and the twelve optional objects follow in
        /// declaration order.
        /// </summary>
        public bool CheckSpelling([MarshalAs(UnmanagedType.Struct), In] string Word, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary, [MarshalAs(UnmanagedType.Struct), In, Optional] object IgnoreUppercase, [MarshalAs(UnmanagedType.Struct), In, Optional] object MainDictionary, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary2, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary3, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary4, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary5, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary6, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary7, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary8, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary9, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary10)
        {
            // The position of each entry decides its meaning to the target. CustomDictionary is
            // second and MainDictionary fourth, and CustomDictionary2 through CustomDictionary10
            // fill positions five to thirteen, so inserting a parameter here would shift every
            // later slot.
            object[] args = new object[] { Word, CustomDictionary, IgnoreUppercase, MainDictionary, CustomDictionary2, CustomDictionary3, CustomDictionary4, CustomDictionary5, CustomDictionary6, CustomDictionary7, CustomDictionary8, CustomDictionary9, CustomDictionary10 };
            try {
                return (bool)this.value.GetType().InvokeMember("CheckSpelling", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// A void call with no arguments. Any effect lives entirely in the wrapped object.
        /// </summary>
        public void ResetIgnoreAll()
        {
            try {
                this.value.GetType().InvokeMember("ResetIgnoreAll", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Fourteen arguments. Unlike CheckSpelling, SuggestionMode takes position five, so
        /// CustomDictionary2 onward start one slot later.
        /// </summary>
        public SpellingSuggestions GetSpellingSuggestions([MarshalAs(UnmanagedType.Struct), In] string Word, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary, [MarshalAs(UnmanagedType.Struct), In, Optional] object IgnoreUppercase, [MarshalAs(UnmanagedType.Struct), In, Optional] object MainDictionary, [MarshalAs(UnmanagedType.Struct), In, Optional] object SuggestionMode, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary2, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary3, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary4, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary5, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary6, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary7, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary8, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary9, [MarshalAs(UnmanagedType.Struct), In, Optional] object CustomDictionary10)
        {
            // The array has 14 entries: Word, CustomDictionary, IgnoreUppercase, MainDictionary,
            // SuggestionMode, then CustomDictionary2 to CustomDictionary10.
            object[] args = new object[] { Word, CustomDictionary, IgnoreUppercase, MainDictionary, SuggestionMode, CustomDictionary2, CustomDictionary3, CustomDictionary4, CustomDictionary5, CustomDictionary6, CustomDictionary7, CustomDictionary8, CustomDictionary9, CustomDictionary10 };
            try {
                object result = this.value.GetType().InvokeMember("GetSpellingSuggestions", BindingFlags.InvokeMethod, null, this.value, args);
                // A non-null result is handed to the SpellingSuggestions constructor, and a null
                // result stays null instead of becoming an empty wrapper. Callers therefore need a
                // null check before use.
                return result != null ? new SpellingSuggestions(result) : null;
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Forwards with no arguments. Together with GoForward, the wrapper keeps no position
        /// history of its own.
        /// </summary>
        public void GoBack()
        {
            try {
                this.value.GetType().InvokeMember("GoBack", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// HelpType is typed object and is passed as is, so the caller chooses its runtime type. No
        /// enum conversion happens here.
        /// </summary>
        public void Help([MarshalAs(UnmanagedType.Struct), In] object HelpType)
        {
            object[] args = new object[] { HelpType };
            try {
                this.value.GetType().InvokeMember("Help", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// A parameterless void forward.
        /// </summary>
        public void AutomaticChange()
        {
            try {
                this.value.GetType().InvokeMember("AutomaticChange", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// A parameterless void forward, with the same exception handling as the others.
        /// </summary>
        public void ShowMe()
        {
            try {
                this.value.GetType().InvokeMember("ShowMe", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// A parameterless void forward. Nothing is returned to the caller.
        /// </summary>
        public void HelpTool()
        {
            try {
                this.value.GetType().InvokeMember("HelpTool", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Returns a new Window wrapper around whatever the call returns, or null if it returns
        /// null.
        /// </summary>
        public Window NewWindow()
        {
            try {
                object result = this.value.GetType().InvokeMember("NewWindow", BindingFlags.InvokeMethod, null, this.value, null);
                // A fresh wrapper is built on each call, even if the target hands back the same
                // underlying object twice.
                return result != null ? new Window(result) : null;
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// The bool is boxed into the array, so the target receives a boxed bool as its single
        /// argument.
        /// </summary>
        public void ListCommands([MarshalAs(UnmanagedType.Struct), In] bool ListAllCommands)
        {
            object[] args = new object[] { ListAllCommands };
            try {
                this.value.GetType().InvokeMember("ListCommands", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// A parameterless void forward.
        /// </summary>
        public void ShowClipboard()
        {
            try {
                this.value.GetType().InvokeMember("ShowClipboard", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Three positional arguments. When is an untyped object and is not converted, Name is a
        /// string, and Tolerance is optional.
        /// </summary>
        public void OnTime([MarshalAs(UnmanagedType.Struct), In] object When, [MarshalAs(UnmanagedType.Struct), In] string Name, [MarshalAs(UnmanagedType.Struct), In, Optional] object Tolerance)
        {
            // Tolerance is placed in the third slot even when the caller supplied nothing
            // meaningful, so the target always sees three arguments.
            object[] args = new object[] { When, Name, Tolerance };
            try {
                this.value.GetType().InvokeMember("OnTime", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// A parameterless void forward.
        /// </summary>
        public void NextLetter()
        {
            try {
                this.value.GetType().InvokeMember("NextLetter", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Six arguments: three required strings followed by three optional objects for
        /// credentials.
        /// </summary>
        public short MountVolume([MarshalAs(UnmanagedType.Struct), In] string Zone, [MarshalAs(UnmanagedType.Struct), In] string Server, [MarshalAs(UnmanagedType.Struct), In] string Volume, [MarshalAs(UnmanagedType.Struct), In, Optional] object User, [MarshalAs(UnmanagedType.Struct), In, Optional] object UserPassword, [MarshalAs(UnmanagedType.Struct), In, Optional] object VolumePassword)
        {
            object[] args = new object[] { Zone, Server, Volume, User, UserPassword, VolumePassword };
            try {
                // The result is unboxed to short, so the target must return a boxed Int16 exactly.
                // A boxed int of equal value still fails the unbox with InvalidCastException.
                return (short)this.value.GetType().InvokeMember("MountVolume", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Passes one string and returns the string the target produces. Null results pass through.
        /// </summary>
        public string CleanString([MarshalAs(UnmanagedType.Struct), In] string String)
        {
            object[] args = new object[] { String };
            try {
                object result = this.value.GetType().InvokeMember("CleanString", BindingFlags.InvokeMethod, null, this.value, args);
                // This is the same null-or-cast rule as GetAddress. Only a null or string result
                // is accepted.
                return result != null ? ((string)result) : null;
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// A parameterless void forward.
        /// </summary>
        public void SendFax()
        {
            try {
                this.value.GetType().InvokeMember("SendFax", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Path is forwarded without checking that it exists or is well formed.
        /// </summary>
        public void ChangeFileOpenDirectory([MarshalAs(UnmanagedType.Struct), In] string Path)
        {
            object[] args = new object[] { Path };
            try {
                this.value.GetType().InvokeMember("ChangeFileOpenDirectory", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// The macro name is passed as the only argument, unlike Run, which also passes thirty
        /// optional values.
        /// </summary>
        public void RunOld([MarshalAs(UnmanagedType.Struct), In] string MacroName)
        {
            object[] args = new object[] { MacroName };
            try {
                this.value.GetType().InvokeMember("RunOld", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// A parameterless void forward, the counterpart of GoBack.
        /// </summary>
        public void GoForward()
        {
            try {
                this.value.GetType().InvokeMember("GoForward", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// The two ints are boxed in the order Left, Top, which is the order the target receives
        /// them.
        /// </summary>
        public void Move([MarshalAs(UnmanagedType.Struct), In] int Left, [MarshalAs(UnmanagedType.Struct), In] int Top)
        {
            object[] args = new object[] { Left, Top };
            try {
                this.value.GetType().InvokeMember("Move", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Width comes before Height in the array, and no check is made on negative or zero sizes.
        /// </summary>
        public void Resize([MarshalAs(UnmanagedType.Struct), In] int Width, [MarshalAs(UnmanagedType.Struct), In] int Height)
        {
            object[] args = new object[] { Width, Height };
            try {
                this.value.GetType().InvokeMember("Resize", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// The conversion is done entirely by the target. This wrapper only boxes the float and
        /// unboxes the result.
        /// </summary>
        public float InchesToPoints([MarshalAs(UnmanagedType.Struct), In] float Inches)
        {
            object[] args = new object[] { Inches };
            try {
                // The result must be a boxed float. A boxed double, even one of the same value,
                // throws InvalidCastException on this unbox, and that exception is not unwrapped
                // by the handler.
                return (float)this.value.GetType().InvokeMember("InchesToPoints", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// This follows the same shape as InchesToPoints, so the result must again come back as a
        /// boxed float.
        /// </summary>
        public float CentimetersToPoints([MarshalAs(UnmanagedType.Struct), In] float Centimeters)
        {
            object[] args = new object[] { Centimeters };
            try {
                // Only the member name differs from the previous conversions.
                return (float)this.value.GetType().InvokeMember("CentimetersToPoints", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// One float in and one float out, computed by the target.
        /// </summary>
        public float MillimetersToPoints([MarshalAs(UnmanagedType.Struct), In] float Millimeters)
        {
            object[] args = new object[] { Millimeters };
            try {
                // A null result would throw NullReferenceException on this unbox.
                return (float)this.value.GetType().InvokeMember("MillimetersToPoints", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// The conversion factor, if any, lives in the target. Nothing is computed in this class.
        /// </summary>
        public float PicasToPoints([MarshalAs(UnmanagedType.Struct), In] float Picas)
        {
            object[] args = new object[] { Picas };
            try {
                return (float)this.value.GetType().InvokeMember("PicasToPoints", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// The single float is forwarded and the boxed float result is unboxed.
        /// </summary>
        public float LinesToPoints([MarshalAs(UnmanagedType.Struct), In] float Lines)
        {
            object[] args = new object[] { Lines };
            try {
                return (float)this.value.GetType().InvokeMember("LinesToPoints", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// This is the reverse direction of InchesToPoints. Its input and output types are both
        /// float.
        /// </summary>
        public float PointsToInches([MarshalAs(UnmanagedType.Struct), In] float Points)
        {
            object[] args = new object[] { Points };
            try {
                return (float)this.value.GetType().InvokeMember("PointsToInches", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// One float argument, with a float result unboxed from the return value.
        /// </summary>
        public float PointsToCentimeters([MarshalAs(UnmanagedType.Struct), In] float Points)
        {
            object[] args = new object[] { Points };
            try {
                return (float)this.value.GetType().InvokeMember("PointsToCentimeters", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Forwards the points value and unboxes the float it gets back.
        /// </summary>
        public float PointsToMillimeters([MarshalAs(UnmanagedType.Struct), In] float Points)
        {
            object[] args = new object[] { Points };
            try {
                return (float)this.value.GetType().InvokeMember("PointsToMillimeters", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Forwards the points value. The result must arrive as a boxed float.
        /// </summary>
        public float PointsToPicas([MarshalAs(UnmanagedType.Struct), In] float Points)
        {
            object[] args = new object[] { Points };
            try {
                return (float)this.value.GetType().InvokeMember("PointsToPicas", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// The last of the point conversions, with the same argument and result rules as the
        /// others.
        /// </summary>
        public float PointsToLines([MarshalAs(UnmanagedType.Struct), In] float Points)
        {
            object[] args = new object[] { Points };
            try {
                return (float)this.value.GetType().InvokeMember("PointsToLines", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// A parameterless void forward.
        /// </summary>
        public void Activate()
        {
            try {
                this.value.GetType().InvokeMember("Activate", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// fVertical is optional and goes second. The float result is unboxed with the same
        /// exact-type rule as the other conversions.
        /// </summary>
        public float PointsToPixels([MarshalAs(UnmanagedType.Struct), In] float Points, [MarshalAs(UnmanagedType.Struct), In, Optional] object fVertical)
        {
            // Points is boxed as float, and fVertical is passed as whatever object the caller
            // supplied.
            object[] args = new object[] { Points, fVertical };
            try {
                return (float)this.value.GetType().InvokeMember("PointsToPixels", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// This mirrors PointsToPixels: Pixels goes first, then the optional fVertical, and a float
        /// comes back.
        /// </summary>
        public float PixelsToPoints([MarshalAs(UnmanagedType.Struct), In] float Pixels, [MarshalAs(UnmanagedType.Struct), In, Optional] object fVertical)
        {
            object[] args = new object[] { Pixels, fVertical };
            try {
                return (float)this.value.GetType().InvokeMember("PixelsToPoints", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// A parameterless void forward.
        /// </summary>
        public void KeyboardLatin()
        {
            try {
                this.value.GetType().InvokeMember("KeyboardLatin", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// A parameterless void forward.
        /// </summary>
        public void KeyboardBidi()
        {
            try {
                this.value.GetType().InvokeMember("KeyboardBidi", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// A parameterless void forward.
        /// </summary>
        public void ToggleKeyboard()
        {
            try {
                this.value.GetType().InvokeMember("ToggleKeyboard", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// LangId defaults to 0 when the caller omits it, and that 0 is still sent to the target as
        /// an explicit argument. The result must be a boxed int.
        /// </summary>
        public int Keyboard([MarshalAs(UnmanagedType.Struct), In] int LangId = 0)
        {
            object[] args = new object[] { LangId };
            try {
                return (int)this.value.GetType().InvokeMember("Keyboard", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// This is invoked with InvokeMethod as a call, not read as a property. The target must
        /// therefore expose it as something callable under that binding.
        /// </summary>
        public string ProductCode()
        {
            try {
                object result = this.value.GetType().InvokeMember("ProductCode", BindingFlags.InvokeMethod, null, this.value, null);
                return result != null ? ((string)result) : null;
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// This is also invoked as a method. A non-null result is wrapped in a new
        /// DefaultWebOptions, and a null result stays null.
        /// </summary>
        public DefaultWebOptions DefaultWebOptions()
        {
            try {
                object result = this.value.GetType().InvokeMember("DefaultWebOptions", BindingFlags.InvokeMethod, null, this.value, null);
                return result != null ? new DefaultWebOptions(result) : null;
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// All three arguments are untyped objects, passed through unchanged in order.
        /// </summary>
        public void DiscussionSupport([MarshalAs(UnmanagedType.Struct), In] object Range, [MarshalAs(UnmanagedType.Struct), In] object cid, [MarshalAs(UnmanagedType.Struct), In] object piCSE)
        {
            object[] args = new object[] { Range, cid, piCSE };
            try {
                this.value.GetType().InvokeMember("DiscussionSupport", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// The enum is converted to int before boxing, and Name comes first.
        /// </summary>
        public void SetDefaultTheme([MarshalAs(UnmanagedType.Struct), In] string Name, [MarshalAs(UnmanagedType.Struct), In] WdDocumentMedium DocumentType)
        {
            object[] args = new object[] { Name, (int)DocumentType };
            try {
                this.value.GetType().InvokeMember("SetDefaultTheme", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// The same int conversion of the enum applies. The result follows the null-or-string rule.
        /// </summary>
        public string GetDefaultTheme([MarshalAs(UnmanagedType.Struct), In] WdDocumentMedium DocumentType)
        {
            object[] args = new object[] { (int)DocumentType };
            try {
                object result = this.value.GetType().InvokeMember("GetDefaultTheme", BindingFlags.InvokeMethod, null, this.value, args);
                return result != null ? ((string)result) : null;
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Nineteen optional arguments, all forwarded positionally. The array order must match the
        /// declaration order exactly.
        /// </summary>
        public void PrintOut2000([MarshalAs(UnmanagedType.Struct), In, Optional] object Background, [MarshalAs(UnmanagedType.Struct), In, Optional] object Append, [MarshalAs(UnmanagedType.Struct), In, Optional] object Range, [MarshalAs(UnmanagedType.Struct), In, Optional] object OutputFileName, [MarshalAs(UnmanagedType.Struct), In, Optional] object From, [MarshalAs(UnmanagedType.Struct), In, Optional] object To, [MarshalAs(UnmanagedType.Struct), In, Optional] object Item, [MarshalAs(UnmanagedType.Struct), In, Optional] object Copies, [MarshalAs(UnmanagedType.Struct), In, Optional] object Pages, [MarshalAs(UnmanagedType.Struct), In, Optional] object PageType, [MarshalAs(UnmanagedType.Struct), In, Optional] object PrintToFile, [MarshalAs(UnmanagedType.Struct), In, Optional] object Collate, [MarshalAs(UnmanagedType.Struct), In, Optional] object FileName, [MarshalAs(UnmanagedType.Struct), In, Optional] object ActivePrinterMacGX, [MarshalAs(UnmanagedType.Struct), In, Optional] object ManualDuplexPrint, [MarshalAs(UnmanagedType.Struct), In, Optional] object PrintZoomColumn, [MarshalAs(UnmanagedType.Struct), In, Optional] object PrintZoomRow, [MarshalAs(UnmanagedType.Struct), In, Optional] object PrintZoomPaperWidth, [MarshalAs(UnmanagedType.Struct), In, Optional] object PrintZoomPaperHeight)
        {
            // The positions run Background, Append, Range, OutputFileName, From, To, Item, Copies,
            // Pages, PageType, PrintToFile, Collate, FileName, ActivePrinterMacGX,
            // ManualDuplexPrint, then the four PrintZoom values.
            object[] args = new object[] { Background, Append, Range, OutputFileName, From, To, Item, Copies, Pages, PageType, PrintToFile, Collate, FileName, ActivePrinterMacGX, ManualDuplexPrint, PrintZoomColumn, PrintZoomRow, PrintZoomPaperWidth, PrintZoomPaperHeight };
            try {
                this.value.GetType().InvokeMember("PrintOut2000", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Forwards a macro name plus thirty optional values, 31 arguments in total, and returns
        /// the raw result without conversion.
        /// </summary>
        public object Run([MarshalAs(UnmanagedType.Struct), In] string MacroName, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg1, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg2, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg3, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg4, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg5, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg6, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg7, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg8, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg9, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg10, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg11, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg12, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg13, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg14, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg15, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg16, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg17, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg18, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg19, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg20, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg21, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg22, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg23, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg24, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg25, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg26, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg27, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg28, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg29, [MarshalAs(UnmanagedType.Struct), In, Optional] object varg30)
        {
            // The array always has 31 entries, even when the caller uses only a few of the varg
            // values. For example, a call with two arguments still sends varg3 through varg30 in
            // their slots.
            object[] args = new object[] { MacroName, varg1, varg2, varg3, varg4, varg5, varg6, varg7, varg8, varg9, varg10, varg11, varg12, varg13, varg14, varg15, varg16, varg17, varg18, varg19, varg20, varg21, varg22, varg23, varg24, varg25, varg26, varg27, varg28, varg29, varg30 };
            try {
                object result = this.value.GetType().InvokeMember("Run", BindingFlags.InvokeMethod, null, this.value, args);
                // The conditional returns result either way, so the caller gets the target's
                // object unchanged, including null.
                return result != null ? result : null;
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// This has the same nineteen-argument layout as PrintOut2000. Only the member name sent to
        /// the target differs.
        /// </summary>
        public void PrintOut([MarshalAs(UnmanagedType.Struct), In, Optional] object Background, [MarshalAs(UnmanagedType.Struct), In, Optional] object Append, [MarshalAs(UnmanagedType.Struct), In, Optional] object Range, [MarshalAs(UnmanagedType.Struct), In, Optional] object OutputFileName, [MarshalAs(UnmanagedType.Struct), In, Optional] object From, [MarshalAs(UnmanagedType.Struct), In, Optional] object To, [MarshalAs(UnmanagedType.Struct), In, Optional] object Item, [MarshalAs(UnmanagedType.Struct), In, Optional] object Copies, [MarshalAs(UnmanagedType.Struct), In, Optional] object Pages, [MarshalAs(UnmanagedType.Struct), In, Optional] object PageType, [MarshalAs(UnmanagedType.Struct), In, Optional] object PrintToFile, [MarshalAs(UnmanagedType.Struct), In, Optional] object Collate, [MarshalAs(UnmanagedType.Struct), In, Optional] object FileName, [MarshalAs(UnmanagedType.Struct), In, Optional] object ActivePrinterMacGX, [MarshalAs(UnmanagedType.Struct), In, Optional] object ManualDuplexPrint, [MarshalAs(UnmanagedType.Struct), In, Optional] object PrintZoomColumn, [MarshalAs(UnmanagedType.Struct), In, Optional] object PrintZoomRow, [MarshalAs(UnmanagedType.Struct), In, Optional] object PrintZoomPaperWidth, [MarshalAs(UnmanagedType.Struct), In, Optional] object PrintZoomPaperHeight)
        {
            object[] args = new object[] { Background, Append, Range, OutputFileName, From, To, Item, Copies, Pages, PageType, PrintToFile, Collate, FileName, ActivePrinterMacGX, ManualDuplexPrint, PrintZoomColumn, PrintZoomRow, PrintZoomPaperWidth, PrintZoomPaperHeight };
            try {
                this.value.GetType().InvokeMember("PrintOut", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Three optional arguments forwarded in order. The wrapped object may become unusable
        /// after this, and the wrapper does not track that state.
        /// </summary>
        public void Quit([MarshalAs(UnmanagedType.Struct), In, Optional] object SaveChanges, [MarshalAs(UnmanagedType.Struct), In, Optional] object OriginalFormat, [MarshalAs(UnmanagedType.Struct), In, Optional] object RouteDocument)
        {
            object[] args = new object[] { SaveChanges, OriginalFormat, RouteDocument };
            try {
                this.value.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// A parameterless void forward.
        /// </summary>
        public void ScreenRefresh()
        {
            try {
                this.value.GetType().InvokeMember("ScreenRefresh", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Fifteen optional arguments, which is the PrintOut layout without the four PrintZoom
        /// values at the end.
        /// </summary>
        public void PrintOutOld([MarshalAs(UnmanagedType.Struct), In, Optional] object Background, [MarshalAs(UnmanagedType.Struct), In, Optional] object Append, [MarshalAs(UnmanagedType.Struct), In, Optional] object Range, [MarshalAs(UnmanagedType.Struct), In, Optional] object OutputFileName, [MarshalAs(UnmanagedType.Struct), In, Optional] object From, [MarshalAs(UnmanagedType.Struct), In, Optional] object To, [MarshalAs(UnmanagedType.Struct), In, Optional] object Item, [MarshalAs(UnmanagedType.Struct), In, Optional] object Copies, [MarshalAs(UnmanagedType.Struct), In, Optional] object Pages, [MarshalAs(UnmanagedType.Struct), In, Optional] object PageType, [MarshalAs(UnmanagedType.Struct), In, Optional] object PrintToFile, [MarshalAs(UnmanagedType.Struct), In, Optional] object Collate, [MarshalAs(UnmanagedType.Struct), In, Optional] object FileName, [MarshalAs(UnmanagedType.Struct), In, Optional] object ActivePrinterMacGX, [MarshalAs(UnmanagedType.Struct), In, Optional] object ManualDuplexPrint)
        {
            // The array ends at ManualDuplexPrint, so it has four fewer entries than the PrintOut
            // array.
            object[] args = new object[] { Background, Append, Range, OutputFileName, From, To, Item, Copies, Pages, PageType, PrintToFile, Collate, FileName, ActivePrinterMacGX, ManualDuplexPrint };
            try {
                this.value.GetType().InvokeMember("PrintOutOld", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// A single string argument forwarded as is.
        /// </summary>
        public void LookupNameProperties([MarshalAs(UnmanagedType.Struct), In] string Name)
        {
            object[] args = new object[] { Name };
            try {
                this.value.GetType().InvokeMember("LookupNameProperties", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// The font names go in the order unavailable, then substitute. Swapping them reverses the
        /// meaning for the target.
        /// </summary>
        public void SubstituteFont([MarshalAs(UnmanagedType.Struct), In] string UnavailableFont, [MarshalAs(UnmanagedType.Struct), In] string SubstituteFont)
        {
            object[] args = new object[] { UnavailableFont, SubstituteFont };
            try {
                this.value.GetType().InvokeMember("SubstituteFont", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Times is optional and forwarded as given. The result must be a boxed bool.
        /// </summary>
        public bool Repeat([MarshalAs(UnmanagedType.Struct), In, Optional] object Times)
        {
            object[] args = new object[] { Times };
            try {
                return (bool)this.value.GetType().InvokeMember("Repeat", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Channel is an int the caller obtains elsewhere, typically from DDEInitiate. This wrapper
        /// keeps no record of open channels and does not check them.
        /// </summary>
        public void DDEExecute([MarshalAs(UnmanagedType.Struct), In] int Channel, [MarshalAs(UnmanagedType.Struct), In] string Command)
        {
            object[] args = new object[] { Channel, Command };
            try {
                this.value.GetType().InvokeMember("DDEExecute", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Returns the int the target produces. The caller must keep it and pass it to the other
        /// DDE members, because the wrapper stores nothing.
        /// </summary>
        public int DDEInitiate([MarshalAs(UnmanagedType.Struct), In] string App, [MarshalAs(UnmanagedType.Struct), In] string Topic)
        {
            object[] args = new object[] { App, Topic };
            try {
                return (int)this.value.GetType().InvokeMember("DDEInitiate", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Three arguments in the order channel, item, data.
        /// </summary>
        public void DDEPoke([MarshalAs(UnmanagedType.Struct), In] int Channel, [MarshalAs(UnmanagedType.Struct), In] string Item, [MarshalAs(UnmanagedType.Struct), In] string Data)
        {
            object[] args = new object[] { Channel, Item, Data };
            try {
                this.value.GetType().InvokeMember("DDEPoke", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Channel and item are forwarded, and the result follows the null-or-string rule.
        /// </summary>
        public string DDERequest([MarshalAs(UnmanagedType.Struct), In] int Channel, [MarshalAs(UnmanagedType.Struct), In] string Item)
        {
            object[] args = new object[] { Channel, Item };
            try {
                object result = this.value.GetType().InvokeMember("DDERequest", BindingFlags.InvokeMethod, null, this.value, args);
                return result != null ? ((string)result) : null;
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Forwards only the channel number. Nothing in this class forgets or invalidates it
        /// afterward.
        /// </summary>
        public void DDETerminate([MarshalAs(UnmanagedType.Struct), In] int Channel)
        {
            object[] args = new object[] { Channel };
            try {
                this.value.GetType().InvokeMember("DDETerminate", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// A parameterless void forward covering every channel on the target side.
        /// </summary>
        public void DDETerminateAll()
        {
            try {
                this.value.GetType().InvokeMember("DDETerminateAll", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// The first key is a required enum converted to int. The other three are optional objects
        /// passed unconverted, so callers who pass WdKey values there send the enum type itself.
        /// </summary>
        public int BuildKeyCode([MarshalAs(UnmanagedType.Struct), In] WdKey Arg1, [MarshalAs(UnmanagedType.Struct), In, Optional] object Arg2, [MarshalAs(UnmanagedType.Struct), In, Optional] object Arg3, [MarshalAs(UnmanagedType.Struct), In, Optional] object Arg4)
        {
            // Only Arg1 goes through the int cast. Arg2 to Arg4 keep whatever runtime type the
            // caller gave them.
            object[] args = new object[] { (int)Arg1, Arg2, Arg3, Arg4 };
            try {
                // The combined code must come back as a boxed int.
                return (int)this.value.GetType().InvokeMember("BuildKeyCode", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// KeyCode is an int and KeyCode2 an optional object, and the result follows the
        /// null-or-string rule.
        /// </summary>
        public string KeyString([MarshalAs(UnmanagedType.Struct), In] int KeyCode, [MarshalAs(UnmanagedType.Struct), In, Optional] object KeyCode2)
        {
            object[] args = new object[] { KeyCode, KeyCode2 };
            try {
                object result = this.value.GetType().InvokeMember("KeyString", BindingFlags.InvokeMethod, null, this.value, args);
                return result != null ? ((string)result) : null;
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Looked up by name on the wrapped object like any other member, not on this wrapper
        /// class. The raw result is returned.
        /// </summary>
        public object GetLifetimeService()
        {
            try {
                object result = this.value.GetType().InvokeMember("GetLifetimeService", BindingFlags.InvokeMethod, null, this.value, null);
                return result != null ? result : null;
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// This is forwarded to the wrapped object by name, and the raw result is returned
        /// unchanged.
        /// </summary>
        public object InitializeLifetimeService()
        {
            try {
                object result = this.value.GetType().InvokeMember("InitializeLifetimeService", BindingFlags.InvokeMethod, null, this.value, null);
                return result != null ? result : null;
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Properties use GetProperty instead of InvokeMethod, with a null argument list. A
        /// non-null result is wrapped in the Application type, which is a different type from this
        /// class.
        /// </summary>
        public Application Application
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new Application(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The result must be a boxed int. This property is read-only here.
        /// </summary>
        public int Creator
        {
            get {
                try {
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The parent is returned as a raw object without wrapping, because its type is not fixed
        /// here.
        /// </summary>
        public object Parent
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? result : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only. The result follows the null-or-string rule.
        /// </summary>
        public string Name
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? ((string)result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Each read builds a new Documents wrapper around the collection object the target
        /// returns.
        /// </summary>
        public Documents Documents
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Documents", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new Documents(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Each read builds a new Windows wrapper. Null stays null.
        /// </summary>
        public Windows Windows
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Windows", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new Windows(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A new Document wrapper is made on each read. A null result, which can happen when there
        /// is nothing to return, is passed to the caller as null.
        /// </summary>
        public Document ActiveDocument
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("ActiveDocument", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new Document(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// This follows the same null-or-wrap rule as ActiveDocument, with a Window wrapper.
        /// </summary>
        public Window ActiveWindow
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("ActiveWindow", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new Window(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the returned object in a new Selection, or returns null.
        /// </summary>
        public Selection Selection
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Selection", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new Selection(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returned as a raw object with no wrapper type.
        /// </summary>
        public object WordBasic
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("WordBasic", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? result : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A new RecentFiles wrapper is made on each read.
        /// </summary>
        public RecentFiles RecentFiles
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("RecentFiles", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new RecentFiles(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in a Template, or returns null.
        /// </summary>
        public Template NormalTemplate
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("NormalTemplate", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new Template(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The C# property is named System, while the wrapper type is SystemInfo. The string sent
        /// to the target is still System.
        /// </summary>
        public SystemInfo System
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("System", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new SystemInfo(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in AutoCorrect. AutoCorrectEmail below uses the same wrapper type for a
        /// different member.
        /// </summary>
        public AutoCorrect AutoCorrect
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("AutoCorrect", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new AutoCorrect(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// FontNames, LandscapeFontNames and PortraitFontNames all return the same wrapper type and
        /// differ only in the member name read.
        /// </summary>
        public FontNames FontNames
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("FontNames", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new FontNames(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The same wrapping as FontNames, reading a different member.
        /// </summary>
        public FontNames LandscapeFontNames
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("LandscapeFontNames", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new FontNames(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The same wrapping as FontNames, reading the portrait member.
        /// </summary>
        public FontNames PortraitFontNames
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("PortraitFontNames", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new FontNames(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in Languages, or returns null.
        /// </summary>
        public Languages Languages
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Languages", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new Languages(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Not wrapped. The result is cast directly to the Office Core interface, so the returned
        /// object must implement it or the cast throws InvalidCastException.
        /// </summary>
        public Microsoft.Office.Core.Assistant Assistant
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Assistant", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? (Microsoft.Office.Core.Assistant)result : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in Browser, or returns null.
        /// </summary>
        public Browser Browser
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Browser", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new Browser(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in FileConverters, or returns null.
        /// </summary>
        public FileConverters FileConverters
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("FileConverters", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new FileConverters(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in MailingLabel, or returns null.
        /// </summary>
        public MailingLabel MailingLabel
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("MailingLabel", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new MailingLabel(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in Dialogs, or returns null.
        /// </summary>
        public Dialogs Dialogs
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Dialogs", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new Dialogs(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in CaptionLabels, or returns null.
        /// </summary>
        public CaptionLabels CaptionLabels
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("CaptionLabels", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new CaptionLabels(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in AutoCaptions, or returns null.
        /// </summary>
        public AutoCaptions AutoCaptions
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("AutoCaptions", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new AutoCaptions(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in AddIns, or returns null.
        /// </summary>
        public AddIns AddIns
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("AddIns", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new AddIns(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The first read-write property. The getter unboxes a bool, and the setter sends one
        /// argument through SetProperty.
        /// </summary>
        public bool Visible
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("Visible", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            // Inside a setter the bare name value is the assigned value, while this.value is the
            // wrapped field. Mixing them up would send the wrapped object to itself instead of the
            // new setting.
            set {
                try {
                    // The new bool is passed as a one-element argument array, which is what
                    // SetProperty expects for a simple property.
                    this.value.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only string, following the null-or-string rule.
        /// </summary>
        public string Version
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Version", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? ((string)result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool with the same getter and setter shape as Visible.
        /// </summary>
        public bool ScreenUpdating
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("ScreenUpdating", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ScreenUpdating", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool with the same shape as Visible.
        /// </summary>
        public bool PrintPreview
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("PrintPreview", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("PrintPreview", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in Tasks, or returns null.
        /// </summary>
        public Tasks Tasks
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Tasks", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new Tasks(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool. The setter boxes the assigned value into a one-element array.
        /// </summary>
        public bool DisplayStatusBar
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("DisplayStatusBar", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("DisplayStatusBar", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-only bool. A null or non-bool result throws on unboxing.
        /// </summary>
        public bool SpecialMode
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("SpecialMode", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only. The result must be a boxed int.
        /// </summary>
        public int UsableWidth
        {
            get {
                try {
                    return (int)this.value.GetType().InvokeMember("UsableWidth", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only int, the companion of UsableWidth.
        /// </summary>
        public int UsableHeight
        {
            get {
                try {
                    return (int)this.value.GetType().InvokeMember("UsableHeight", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-only bool.
        /// </summary>
        public bool MathCoprocessorAvailable
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("MathCoprocessorAvailable", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-only bool.
        /// </summary>
        public bool MouseAvailable
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("MouseAvailable", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only string. BuildFull and BuildFeatureCrew below read separate members with the
        /// same rule.
        /// </summary>
        public string Build
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Build", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? ((string)result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-only bool, read fresh from the target on every access.
        /// </summary>
        public bool CapsLock
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("CapsLock", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-only bool, read fresh on every access.
        /// </summary>
        public bool NumLock
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("NumLock", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write string. The setter forwards null as null inside the argument array.
        /// </summary>
        public string UserName
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("UserName", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? ((string)result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("UserName", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write string with the same shape as UserName.
        /// </summary>
        public string UserInitials
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("UserInitials", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? ((string)result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("UserInitials", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write string with the same shape as UserName.
        /// </summary>
        public string UserAddress
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("UserAddress", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? ((string)result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("UserAddress", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returned raw, since its type is not fixed here.
        /// </summary>
        public object MacroContainer
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("MacroContainer", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? result : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool.
        /// </summary>
        public bool DisplayRecentFiles
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("DisplayRecentFiles", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("DisplayRecentFiles", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Cast directly to the Office Core type, not wrapped. The cast fails if the object does
        /// not implement it.
        /// </summary>
        public Microsoft.Office.Core.CommandBars CommandBars
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("CommandBars", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? (Microsoft.Office.Core.CommandBars)result : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Cast directly to the Vbe interop type. The same cast rule applies as for the Office Core
        /// properties.
        /// </summary>
        public Microsoft.Vbe.Interop.VBE VBE
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("VBE", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? (Microsoft.Vbe.Interop.VBE)result : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write string. The setter forwards the string unchanged.
        /// </summary>
        public string DefaultSaveFormat
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("DefaultSaveFormat", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? ((string)result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("DefaultSaveFormat", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in ListGalleries, or returns null.
        /// </summary>
        public ListGalleries ListGalleries
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("ListGalleries", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new ListGalleries(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write string. No check is made that the assigned name matches anything on the
        /// target side.
        /// </summary>
        public string ActivePrinter
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("ActivePrinter", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? ((string)result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ActivePrinter", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in Templates, or returns null.
        /// </summary>
        public Templates Templates
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Templates", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new Templates(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write raw object. The getter returns the result unchanged, and the setter passes
        /// the assigned object through without conversion.
        /// </summary>
        public object CustomizationContext
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("CustomizationContext", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? result : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("CustomizationContext", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in KeyBindings, or returns null.
        /// </summary>
        public KeyBindings KeyBindings
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("KeyBindings", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new KeyBindings(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write string.
        /// </summary>
        public string Caption
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Caption", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? ((string)result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Caption", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only string. It is separate from the Path parameter of ChangeFileOpenDirectory,
        /// which the target handles.
        /// </summary>
        public string Path
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Path", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? ((string)result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool.
        /// </summary>
        public bool DisplayScrollBars
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("DisplayScrollBars", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("DisplayScrollBars", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write string.
        /// </summary>
        public string StartupPath
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("StartupPath", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? ((string)result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("StartupPath", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only. The result is unboxed as int.
        /// </summary>
        public int BackgroundSavingStatus
        {
            get {
                try {
                    return (int)this.value.GetType().InvokeMember("BackgroundSavingStatus", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only int, with the same shape as BackgroundSavingStatus.
        /// </summary>
        public int BackgroundPrintingStatus
        {
            get {
                try {
                    return (int)this.value.GetType().InvokeMember("BackgroundPrintingStatus", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write int. The getter needs a boxed Int32 exactly, and the setter boxes the int.
        /// </summary>
        public int Left
        {
            get {
                try {
                    return (int)this.value.GetType().InvokeMember("Left", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Left", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write int, with the same shape as Left.
        /// </summary>
        public int Top
        {
            get {
                try {
                    return (int)this.value.GetType().InvokeMember("Top", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Top", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write int. It is independent of Resize, which passes both sizes in one call.
        /// </summary>
        public int Width
        {
            get {
                try {
                    return (int)this.value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write int, with the same shape as Width.
        /// </summary>
        public int Height
        {
            get {
                try {
                    return (int)this.value.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Height", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A round trip through int. The getter unboxes an int and converts it to the enum, and the
        /// setter sends the enum's int value.
        /// </summary>
        public WdWindowState WindowState
        {
            get {
                try {
                    // The result is unboxed to int first, so the target must return a boxed int.
                    // An int with no matching enum member still converts without error and is
                    // returned as that number.
                    return (WdWindowState)(int)this.value.GetType().InvokeMember("WindowState", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The enum is cast to int before boxing, so the target never sees the managed
                    // enum type.
                    this.value.GetType().InvokeMember("WindowState", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool.
        /// </summary>
        public bool DisplayAutoCompleteTips
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("DisplayAutoCompleteTips", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("DisplayAutoCompleteTips", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in Options, or returns null.
        /// </summary>
        public Options Options
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Options", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new Options(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The same int round trip as WindowState, using WdAlertLevel.
        /// </summary>
        public WdAlertLevel DisplayAlerts
        {
            get {
                try {
                    return (WdAlertLevel)(int)this.value.GetType().InvokeMember("DisplayAlerts", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The alert level is sent as its int value.
                    this.value.GetType().InvokeMember("DisplayAlerts", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The C# name differs from its type. Results are wrapped in Dictionaries, and null stays
        /// null.
        /// </summary>
        public Dictionaries CustomDictionaries
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("CustomDictionaries", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new Dictionaries(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only string.
        /// </summary>
        public string PathSeparator
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("PathSeparator", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? ((string)result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Write-only. There is no getter, so reading this property does not compile. The string is
        /// forwarded through SetProperty.
        /// </summary>
        public string StatusBar
        {
            set {
                try {
                    this.value.GetType().InvokeMember("StatusBar", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-only bool.
        /// </summary>
        public bool MAPIAvailable
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("MAPIAvailable", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool.
        /// </summary>
        public bool DisplayScreenTips
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("DisplayScreenTips", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("DisplayScreenTips", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The same int round trip as WindowState, using WdEnableCancelKey.
        /// </summary>
        public WdEnableCancelKey EnableCancelKey
        {
            get {
                try {
                    return (WdEnableCancelKey)(int)this.value.GetType().InvokeMember("EnableCancelKey", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("EnableCancelKey", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-only bool.
        /// </summary>
        public bool UserControl
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("UserControl", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A direct cast to the Office Core type, with no wrapper.
        /// </summary>
        public Microsoft.Office.Core.FileSearch FileSearch
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("FileSearch", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? (Microsoft.Office.Core.FileSearch)result : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only. The int is unboxed and converted to WdMailSystem.
        /// </summary>
        public WdMailSystem MailSystem
        {
            get {
                try {
                    return (WdMailSystem)(int)this.value.GetType().InvokeMember("MailSystem", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write string.
        /// </summary>
        public string DefaultTableSeparator
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("DefaultTableSeparator", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? ((string)result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("DefaultTableSeparator", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool.
        /// </summary>
        public bool ShowVisualBasicEditor
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("ShowVisualBasicEditor", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ShowVisualBasicEditor", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write string.
        /// </summary>
        public string BrowseExtraFileTypes
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("BrowseExtraFileTypes", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? ((string)result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("BrowseExtraFileTypes", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in HangulHanjaConversionDictionaries, a type whose name differs from
        /// the property's.
        /// </summary>
        public HangulHanjaConversionDictionaries HangulHanjaDictionaries
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("HangulHanjaDictionaries", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new HangulHanjaConversionDictionaries(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in MailMessage, or returns null.
        /// </summary>
        public MailMessage MailMessage
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("MailMessage", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new MailMessage(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-only bool. It is separate from PutFocusInMailHeader, which only performs a call
        /// and returns nothing.
        /// </summary>
        public bool FocusInMailHeader
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("FocusInMailHeader", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in EmailOptions, or returns null.
        /// </summary>
        public EmailOptions EmailOptions
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("EmailOptions", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new EmailOptions(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only. Unlike the Wd enums, the result is cast straight from object to the Office
        /// Core enum, with no intermediate int step.
        /// </summary>
        public Microsoft.Office.Core.MsoLanguageID Language
        {
            get {
                try {
                    return (Microsoft.Office.Core.MsoLanguageID)this.value.GetType().InvokeMember("Language", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A direct cast to the Office Core collection type.
        /// </summary>
        public Microsoft.Office.Core.COMAddIns COMAddIns
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("COMAddIns", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? (Microsoft.Office.Core.COMAddIns)result : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool.
        /// </summary>
        public bool CheckLanguage
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("CheckLanguage", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("CheckLanguage", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A direct cast to the Office Core type.
        /// </summary>
        public Microsoft.Office.Core.LanguageSettings LanguageSettings
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("LanguageSettings", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? (Microsoft.Office.Core.LanguageSettings)result : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only bool, read under its own name.
        /// </summary>
        public bool Dummy1
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("Dummy1", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A direct cast to the Office Core type.
        /// </summary>
        public Microsoft.Office.Core.AnswerWizard AnswerWizard
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("AnswerWizard", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? (Microsoft.Office.Core.AnswerWizard)result : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The getter casts straight from object to the Office Core enum.
        /// </summary>
        public Microsoft.Office.Core.MsoFeatureInstall FeatureInstall
        {
            get {
                try {
                    return (Microsoft.Office.Core.MsoFeatureInstall)this.value.GetType().InvokeMember("FeatureInstall", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Unlike the Wd-prefixed setters, this passes the enum value boxed as its own
                    // type, with no int conversion. The target receives the managed enum.
                    this.value.GetType().InvokeMember("FeatureInstall", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same shape as FeatureInstall: the getter casts directly to the enum, and the setter
        /// passes the enum boxed without an int cast.
        /// </summary>
        public Microsoft.Office.Core.MsoAutomationSecurity AutomationSecurity
        {
            get {
                try {
                    return (Microsoft.Office.Core.MsoAutomationSecurity)this.value.GetType().InvokeMember("AutomationSecurity", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The enum goes through unconverted, as in FeatureInstall.
                    this.value.GetType().InvokeMember("AutomationSecurity", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write string.
        /// </summary>
        public string EmailTemplate
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("EmailTemplate", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? ((string)result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("EmailTemplate", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool.
        /// </summary>
        public bool ShowWindowsInTaskbar
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("ShowWindowsInTaskbar", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ShowWindowsInTaskbar", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A direct cast to the Office Core type.
        /// </summary>
        public Microsoft.Office.Core.NewFile NewDocument
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("NewDocument", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? (Microsoft.Office.Core.NewFile)result : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool.
        /// </summary>
        public bool ShowStartupDialog
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("ShowStartupDialog", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ShowStartupDialog", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Reads a different member from AutoCorrect but wraps it in the same AutoCorrect type.
        /// </summary>
        public AutoCorrect AutoCorrectEmail
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("AutoCorrectEmail", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new AutoCorrect(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in TaskPanes, or returns null.
        /// </summary>
        public TaskPanes TaskPanes
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("TaskPanes", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new TaskPanes(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool.
        /// </summary>
        public bool DefaultLegalBlackline
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("DefaultLegalBlackline", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("DefaultLegalBlackline", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in SmartTagRecognizers, or returns null.
        /// </summary>
        public SmartTagRecognizers SmartTagRecognizers
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("SmartTagRecognizers", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new SmartTagRecognizers(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in SmartTagTypes, or returns null.
        /// </summary>
        public SmartTagTypes SmartTagTypes
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("SmartTagTypes", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new SmartTagTypes(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in XMLNamespaces, or returns null.
        /// </summary>
        public XMLNamespaces XMLNamespaces
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("XMLNamespaces", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new XMLNamespaces(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-only bool.
        /// </summary>
        public bool ArbitraryXMLSupportAvailable
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("ArbitraryXMLSupportAvailable", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only string.
        /// </summary>
        public string BuildFull
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("BuildFull", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? ((string)result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only string.
        /// </summary>
        public string BuildFeatureCrew
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("BuildFeatureCrew", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? ((string)result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in Bibliography, or returns null.
        /// </summary>
        public Bibliography Bibliography
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Bibliography", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new Bibliography(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool.
        /// </summary>
        public bool ShowStylePreviews
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("ShowStylePreviews", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ShowStylePreviews", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool.
        /// </summary>
        public bool RestrictLinkedStyles
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("RestrictLinkedStyles", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("RestrictLinkedStyles", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in OMathAutoCorrect, or returns null.
        /// </summary>
        public OMathAutoCorrect OMathAutoCorrect
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("OMathAutoCorrect", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new OMathAutoCorrect(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool.
        /// </summary>
        public bool DisplayDocumentInformationPanel
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("DisplayDocumentInformationPanel", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("DisplayDocumentInformationPanel", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A direct cast to the Office Core interface.
        /// </summary>
        public Microsoft.Office.Core.IAssistance Assistance
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Assistance", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? (Microsoft.Office.Core.IAssistance)result : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool.
        /// </summary>
        public bool OpenAttachmentsInFullScreen
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("OpenAttachmentsInFullScreen", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("OpenAttachmentsInFullScreen", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only. The result must be a boxed int.
        /// </summary>
        public int ActiveEncryptionSession
        {
            get {
                try {
                    return (int)this.value.GetType().InvokeMember("ActiveEncryptionSession", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool.
        /// </summary>
        public bool DontResetInsertionPointProperties
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("DontResetInsertionPointProperties", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("DontResetInsertionPointProperties", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// SmartArtLayouts, SmartArtQuickStyles and SmartArtColors are each cast directly to their
        /// Office Core type.
        /// </summary>
        public Microsoft.Office.Core.SmartArtLayouts SmartArtLayouts
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("SmartArtLayouts", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? (Microsoft.Office.Core.SmartArtLayouts)result : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A direct cast, with the same rule as SmartArtLayouts.
        /// </summary>
        public Microsoft.Office.Core.SmartArtQuickStyles SmartArtQuickStyles
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("SmartArtQuickStyles", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? (Microsoft.Office.Core.SmartArtQuickStyles)result : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A direct cast, with the same rule as SmartArtLayouts.
        /// </summary>
        public Microsoft.Office.Core.SmartArtColors SmartArtColors
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("SmartArtColors", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? (Microsoft.Office.Core.SmartArtColors)result : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in UndoRecord. Each read creates a new wrapper.
        /// </summary>
        public UndoRecord UndoRecord
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("UndoRecord", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new UndoRecord(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A direct cast to the Office Core type.
        /// </summary>
        public Microsoft.Office.Core.PickerDialog PickerDialog
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("PickerDialog", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? (Microsoft.Office.Core.PickerDialog)result : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in ProtectedViewWindows, or returns null.
        /// </summary>
        public ProtectedViewWindows ProtectedViewWindows
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("ProtectedViewWindows", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new ProtectedViewWindows(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result in ProtectedViewWindow, or returns null.
        /// </summary>
        public ProtectedViewWindow ActiveProtectedViewWindow
        {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("ActiveProtectedViewWindow", BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? new ProtectedViewWindow(result) : null;
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-only bool.
        /// </summary>
        public bool IsSandboxed
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("IsSandboxed", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A direct enum cast on read. The setter passes the enum unconverted, as in
        /// FeatureInstall.
        /// </summary>
        public Microsoft.Office.Core.MsoFileValidationMode FileValidation
        {
            get {
                try {
                    return (Microsoft.Office.Core.MsoFileValidationMode)this.value.GetType().InvokeMember("FileValidation", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("FileValidation", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool.
        /// </summary>
        public bool ChartDataPointTrack
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("ChartDataPointTrack", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ChartDataPointTrack", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A read-write bool, forwarded in the same way as Visible.
        /// </summary>
        public bool ShowAnimation
        {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("ShowAnimation", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ShowAnimation", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
}
