/*
 * Exposes a late-bound application object as a typed C# class. The constructor stores the raw
 * object, and every other member except VSTOObject forwards to it through Type.InvokeMember,
 * naming the target member as a string and using InvokeMethod for methods or GetProperty and
 * SetProperty for properties. Arguments are packed by position into an object array, with enum
 * arguments of this library's types sent as their int values. Results are unboxed, cast to strings
 * or Office interop interfaces, returned raw, or wrapped in another wrapper class, with null
 * passed through. A TargetInvocationException is unwrapped and its inner exception rethrown.
 */
using System.Runtime.InteropServices;
using System.Reflection;
using System;
using System.Runtime.CompilerServices;


namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Adds no state beyond the wrapped object and caches nothing. Each property read makes a fresh
    /// call on the target, and getters that return wrapper types build a new wrapper on every
    /// access, so two reads of the same property give distinct objects even when both wrap the same
    /// underlying one. The class has no Dispose or finalizer, so releasing the underlying object is
    /// left to whoever supplied it.
    /// </summary>
    public class Application
    {
        /// <summary>
        /// The raw target of every call. It is internal rather than private so other classes in the
        /// same assembly can reach a wrapper's underlying object, as ThreeWayMerge does with the
        /// value field of Document wrappers. It is never null-checked. If it is null, each member
        /// fails with a NullReferenceException at GetType, which the TargetInvocationException
        /// handlers do not catch, so it reaches the caller directly.
        /// </summary>
        internal object value;

        /// <summary>
        /// Accepts any object without validation or copying and stores the reference as given.
        /// Whether the object really has the members named in the calls below is only found out
        /// when one of them is invoked, and a mismatch then surfaces as an exception from
        /// InvokeMember at that point.
        /// </summary>
        public Application(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the exact reference passed to the constructor, not a copy, so callers can reach
        /// members of the underlying object that this class does not wrap. Calls made through it
        /// bypass the inner-exception unwrapping that every other member applies.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

        /// <summary>
        /// Sends three arguments by position in the order Source, Name, Object. A null Source or
        /// Name is placed in its slot as null and is not rejected here.
        /// </summary>
        public void OrganizerDelete([In, MarshalAs(UnmanagedType.Struct)] string Source, [In, MarshalAs(UnmanagedType.Struct)] string Name, [In, MarshalAs(UnmanagedType.Struct)] WdOrganizerObject Object)
        {
            // The array length must match the number of slots filled below. Adding a parameter
            // without resizing the array throws IndexOutOfRangeException while packing, before any
            // call is made.
            object[] paramArray = new object[3];
            paramArray[0] = Source;
            paramArray[1] = Name;
            // The enum is converted to its underlying int before packing, so the target receives a
            // plain integer rather than a boxed enum of this library's own type.
            paramArray[2] = (int)Object;

            try
            {
                // Binding happens by name at run time on the wrapped object's type. A null binder
                // selects the default binder, and the array supplies arguments by position, so
                // slot order, not the C# parameter names, decides which target parameter receives
                // each value.
                this.value.GetType().InvokeMember(
        "OrganizerDelete",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                // Reflection reports an exception thrown inside the invoked member as a
                // TargetInvocationException. Rethrowing its InnerException gives callers the
                // target's own exception type. Exceptions of any other type raised by the call are
                // not caught here and propagate unchanged.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Has the same shape as OrganizerDelete with NewName inserted before the enum, which gives
        /// four slots: Source at 0, Name at 1, NewName at 2 and the int value of Object at 3.
        /// </summary>
        public void OrganizerRename([In, MarshalAs(UnmanagedType.Struct)] string Source, [In, MarshalAs(UnmanagedType.Struct)] string Name, [In, MarshalAs(UnmanagedType.Struct)] string NewName, [In, MarshalAs(UnmanagedType.Struct)] WdOrganizerObject Object)
        {
            object[] paramArray = new object[4];
            paramArray[0] = Source;
            paramArray[1] = Name;
            paramArray[2] = NewName;
            // The enum goes last because its slot is last. Writing it to another index would
            // change which target parameter receives the integer and shift NewName out of place.
            paramArray[3] = (int)Object;

            try
            {
                this.value.GetType().InvokeMember(
        "OrganizerRename",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Both arrays are put into their slots as references. They are not copied, and their
        /// lengths are not compared here, so any pairing of TagID and Value elements is left to the
        /// target. The global:: prefix starts type lookup at the root namespace, so the name cannot
        /// bind to the System property this class declares.
        /// </summary>
        public void AddAddress([In, MarshalAs(UnmanagedType.Struct)] global::System.Array TagID, [In, MarshalAs(UnmanagedType.Struct)] global::System.Array Value)
        {
            object[] paramArray = new object[2];
            paramArray[0] = TagID;
            paramArray[1] = Value;

            try
            {
                this.value.GetType().InvokeMember(
        "AddAddress",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// All eight parameters are optional objects forwarded by position, so each lands in the
        /// target slot that matches its declaration order. The method interprets none of them, and
        /// an omitted argument reaches the target as whatever value the call site supplied for it.
        /// </summary>
        public string GetAddress([In, Optional, MarshalAs(UnmanagedType.Struct)] object Name,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddressProperties,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object UseAutoText,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object DisplaySelectDialog,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object SelectDialog,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object CheckNamesDialog,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object RecentAddressesChoice,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object UpdateRecentAddresses)
        {
            object[] paramArray = new object[8];
            paramArray[0] = Name;
            paramArray[1] = AddressProperties;
            paramArray[2] = UseAutoText;
            paramArray[3] = DisplaySelectDialog;
            paramArray[4] = SelectDialog;
            paramArray[5] = CheckNamesDialog;
            paramArray[6] = RecentAddressesChoice;
            paramArray[7] = UpdateRecentAddresses;

            try
            {
                // Unlike the void methods, this method keeps the call's result so it can be
                // converted to the declared return type below.
                object returnItem = this.value.GetType().InvokeMember(
        "GetAddress",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);

                // A null result is returned as null. A non-null result must already be a string,
                // because any other type makes the cast throw InvalidCastException, which the
                // handler below does not catch.
                if (returnItem != null)
                    return (string)returnItem;
                else
                    return null;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Returns True if the specified string conforms to the grammatical rules of the Word grammar checker; otherwise Returns False.
        /// </summary>
        /// <param name="String">The string or range of text to be verified. If you enter a single word that is not included in the dictionary, Microsoft Word considers it a spelling error and assumes the grammar is correct. </param>
        public bool CheckGrammar([In, MarshalAs(UnmanagedType.Struct)] string String)
        {
            // One slot holding the text to check. It is forwarded unchanged, including null or an
            // empty string, because no local validation takes place.
            object[] paramArray = new object[1];
            paramArray[0] = String;

            try
            {
                // The (bool) cast unboxes the result, so it succeeds only when the target returns
                // a boxed Boolean. A null result raises NullReferenceException and any other type
                // raises InvalidCastException, and neither is caught by the
                // TargetInvocationException handler.
                return (bool)this.value.GetType().InvokeMember(
        "CheckGrammar",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                // Only an exception raised inside CheckGrammar itself arrives wrapped, so only
                // that exception is replaced by its inner exception here.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Returns True if the specified word is spelled correctly; otherwise, False.
        /// </summary>
        /// <param name="Word">The word or phrase to be verified.</param>
        /// <param name="CustomDictionary">A string representing the path and file name to a custom dictionary to be used during the spelling check.</param>
        /// <param name="IgnoreUppercase">True to ignore words in all uppercase letters during the spelling check. </param>
        /// <param name="MainDictionary">Ignored. The main dictionary is always used. Main dictionaries from previous versions of Microsoft Word are accepted but not used.</param>
        /// <param name="CustomDictionary2">A string representing the path and file name to an additional dictionary to be used during the spelling check. </param>
        /// <param name="CustomDictionary3">A string representing the path and file name to an additional dictionary to be used during the spelling check.</param>
        /// <param name="CustomDictionary4">A string representing the path and file name to an additional dictionary to be used during the spelling check.</param>
        /// <param name="CustomDictionary5">A string representing the path and file name to an additional dictionary to be used during the spelling check.</param>
        /// <param name="CustomDictionary6">A string representing the path and file name to an additional dictionary to be used during the spelling check.</param>
        /// <param name="CustomDictionary7">A string representing the path and file name to an additional dictionary to be used during the spelling check.</param>
        /// <param name="CustomDictionary8">A string representing the path and file name to an additional dictionary to be used during the spelling check.</param>
        /// <param name="CustomDictionary9">A string representing the path and file name to an additional dictionary to be used during the spelling check.</param>
        /// <param name="CustomDictionary10">A string representing the path and file name to an additional dictionary to be used during the spelling check.</param>
        public bool CheckSpelling([In, MarshalAs(UnmanagedType.Struct)] string Word,
  [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary,
  [In, Optional, MarshalAs(UnmanagedType.Struct)] object IgnoreUppercase,
  [In, Optional, MarshalAs(UnmanagedType.Struct)] object MainDictionary,
  [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary2,
  [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary3,
  [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary4,
  [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary5,
  [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary6,
  [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary7,
  [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary8,
  [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary9,
  [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary10)
        {
            // Thirteen slots. Word goes at 0, CustomDictionary at 1, IgnoreUppercase at 2 and
            // MainDictionary at 3, and CustomDictionaryN for N from 2 to 10 sits at index N + 2:
            // CustomDictionary5 goes to 7 and CustomDictionary10 to 12. GetSpellingSuggestions
            // uses a different layout, so index lines cannot be copied between the two methods.
            object[] paramArray = new object[13];
            paramArray[0] = Word;
            paramArray[1] = CustomDictionary;
            paramArray[2] = IgnoreUppercase;
            paramArray[3] = MainDictionary;
            // The numbered dictionaries begin here, directly after MainDictionary, with no slot in
            // between. GetSpellingSuggestions places an extra value in this position.
            paramArray[4] = CustomDictionary2;
            paramArray[5] = CustomDictionary3;
            paramArray[6] = CustomDictionary4;
            paramArray[7] = CustomDictionary5;
            paramArray[8] = CustomDictionary6;
            paramArray[9] = CustomDictionary7;
            paramArray[10] = CustomDictionary8;
            paramArray[11] = CustomDictionary9;
            paramArray[12] = CustomDictionary10;

            try
            {
                // The Boolean comes straight from the target, and no spelling logic runs locally.
                // The same unboxing rule as in CheckGrammar applies, so a null result throws here.
                return (bool)this.value.GetType().InvokeMember(
        "CheckSpelling",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Resets the list of dictionary words ignored by the spelling checker.
        /// </summary>
        public void ResetIgnoreAll()
        {

            // A null argument array tells InvokeMember that the member takes no arguments. Every
            // parameterless method and every property getter in this class passes null in this
            // way.
            try
            {
                this.value.GetType().InvokeMember(
        "ResetIgnoreAll",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Fourteen slots. SuggestionMode is inserted at index 4, so each later dictionary sits one
        /// place further along than in CheckSpelling: CustomDictionaryN goes to index N + 3,
        /// placing CustomDictionary2 at 5 and CustomDictionary10 at 13.
        /// </summary>
        public SpellingSuggestions GetSpellingSuggestions([In, MarshalAs(UnmanagedType.Struct)] string Word,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object IgnoreUppercase,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object MainDictionary,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object SuggestionMode,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary2,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary3,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary4,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary5,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary6,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary7,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary8,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary9,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary10)
        {
            object[] paramArray = new object[14];
            paramArray[0] = Word;
            paramArray[1] = CustomDictionary;
            paramArray[2] = IgnoreUppercase;
            paramArray[3] = MainDictionary;
            // This is the slot that shifts the remaining dictionaries by one relative to
            // CheckSpelling. Removing it without renumbering the lines below would leave slot 13
            // unfilled and move every dictionary one target parameter earlier.
            paramArray[4] = SuggestionMode;
            paramArray[5] = CustomDictionary2;
            paramArray[6] = CustomDictionary3;
            paramArray[7] = CustomDictionary4;
            paramArray[8] = CustomDictionary5;
            paramArray[9] = CustomDictionary6;
            paramArray[10] = CustomDictionary7;
            paramArray[11] = CustomDictionary8;
            paramArray[12] = CustomDictionary9;
            paramArray[13] = CustomDictionary10;

            try
            {
                object returnItem = this.value.GetType().InvokeMember(
        "GetSpellingSuggestions",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);

                // A non-null result is wrapped in a new SpellingSuggestions around the raw object.
                // A null result comes back as null rather than as a wrapper around null, so
                // callers must test for null before using the wrapper.
                if (returnItem != null)
                    return new SpellingSuggestions(returnItem);
                else
                    return null;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Takes no arguments, and any value the target returns is discarded.
        /// </summary>
        public void GoBack()
        {

            try
            {
                this.value.GetType().InvokeMember(
        "GoBack",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// HelpType is required but typed as object, so any value, including null or a boxed enum
        /// of any type, is placed in slot 0 without conversion.
        /// </summary>
        public void Help([In, MarshalAs(UnmanagedType.Struct)] object HelpType)
        {
            object[] paramArray = new object[1];
            paramArray[0] = HelpType;

            try
            {
                this.value.GetType().InvokeMember(
        "Help",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// A parameterless call whose result, if any, is ignored. Failures reach the caller as the
        /// target's own exception.
        /// </summary>
        public void AutomaticChange()
        {

            try
            {
                this.value.GetType().InvokeMember(
        "AutomaticChange",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Forwarded with a null argument array, and nothing is read back from the target.
        /// </summary>
        public void ShowMe()
        {

            try
            {
                this.value.GetType().InvokeMember(
        "ShowMe",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Like ShowMe, this sends no arguments and returns nothing, so the only observable outcome
        /// here is success or an exception.
        /// </summary>
        public void HelpTool()
        {

            try
            {
                this.value.GetType().InvokeMember(
        "HelpTool",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The raw result is wrapped in a new Window. Null comes back as null, so a caller that
        /// chains members off the result needs a null check first.
        /// </summary>
        public Window NewWindow()
        {

            try
            {
                object returnItem = this.value.GetType().InvokeMember(
        "NewWindow",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);

                if (returnItem != null)
                    return new Window(returnItem);
                else
                    return null;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The bool is boxed into slot 0 as a Boolean and is not converted to an integer.
        /// </summary>
        public void ListCommands([In, MarshalAs(UnmanagedType.Struct)] bool ListAllCommands)
        {
            object[] paramArray = new object[1];
            paramArray[0] = ListAllCommands;

            try
            {
                this.value.GetType().InvokeMember(
        "ListCommands",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// No arguments are sent and no result is kept.
        /// </summary>
        public void ShowClipboard()
        {

            try
            {
                this.value.GetType().InvokeMember(
        "ShowClipboard",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Three slots: When at 0 as an untyped object, Name at 1 as a string, and the optional
        /// Tolerance at 2. When is forwarded without conversion, so the target receives whatever
        /// type the caller passes.
        /// </summary>
        public void OnTime([In, MarshalAs(UnmanagedType.Struct)] object When,
 [In, MarshalAs(UnmanagedType.Struct)] string Name,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Tolerance)
        {
            object[] paramArray = new object[3];
            paramArray[0] = When;
            paramArray[1] = Name;
            paramArray[2] = Tolerance;

            try
            {
                this.value.GetType().InvokeMember(
        "OnTime",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// A parameterless call that goes through the same unwrap-and-rethrow handling as the rest
        /// of the class.
        /// </summary>
        public void NextLetter()
        {

            try
            {
                this.value.GetType().InvokeMember(
        "NextLetter",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Six slots. The three required strings fill 0 to 2, and the optional User, UserPassword
        /// and VolumePassword objects fill 3 to 5. All of them are forwarded unchanged, and none is
        /// checked or stored by this class.
        /// </summary>
        public short MountVolume([In, MarshalAs(UnmanagedType.Struct)] string Zone,
 [In, MarshalAs(UnmanagedType.Struct)] string Server,
 [In, MarshalAs(UnmanagedType.Struct)] string Volume,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object User,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object UserPassword,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object VolumePassword)
        {
            object[] paramArray = new object[6];
            paramArray[0] = Zone;
            paramArray[1] = Server;
            paramArray[2] = Volume;
            paramArray[3] = User;
            paramArray[4] = UserPassword;
            paramArray[5] = VolumePassword;

            try
            {
                // The (short) cast unboxes, so the target must return a boxed Int16. A boxed Int32
                // of the same numeric value, such as 0, would still throw InvalidCastException,
                // because unboxing never widens or narrows.
                return (short)this.value.GetType().InvokeMember(
        "MountVolume",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Forwards one string and returns the target's result. The cleaning itself happens in the
        /// target and not in this method.
        /// </summary>
        public string CleanString([In, MarshalAs(UnmanagedType.Struct)] string String)
        {
            object[] paramArray = new object[1];
            paramArray[0] = String;

            try
            {
                object returnItem = this.value.GetType().InvokeMember(
        "CleanString",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);

                // Null from the target becomes null here, and any non-string result makes the cast
                // fail with InvalidCastException.
                if (returnItem != null)
                    return (string)returnItem;
                else
                    return null;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// A parameterless forward. The result, if any, is dropped.
        /// </summary>
        public void SendFax()
        {

            try
            {
                this.value.GetType().InvokeMember(
        "SendFax",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The path is sent exactly as given. It is not checked for existence, trimmed or
        /// normalised here.
        /// </summary>
        public void ChangeFileOpenDirectory([In, MarshalAs(UnmanagedType.Struct)] string Path)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Path;

            try
            {
                this.value.GetType().InvokeMember(
        "ChangeFileOpenDirectory",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The macro name goes in slot 0 as a plain string, and no further arguments are accepted,
        /// unlike Run, which forwards up to thirty extra values.
        /// </summary>
        public void RunOld([In, MarshalAs(UnmanagedType.Struct)] string MacroName)
        {
            object[] paramArray = new object[1];
            paramArray[0] = MacroName;

            try
            {
                this.value.GetType().InvokeMember(
        "RunOld",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// A parameterless forward like GoBack, with nothing returned.
        /// </summary>
        public void GoForward()
        {

            try
            {
                this.value.GetType().InvokeMember(
        "GoForward",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Left goes to slot 0 and Top to slot 1, each boxed as Int32. Because binding is by
        /// position, swapping the two assignments would swap the coordinates at the target.
        /// </summary>
        public void Move([In, MarshalAs(UnmanagedType.Struct)] int Left,
 [In, MarshalAs(UnmanagedType.Struct)] int Top)
        {
            object[] paramArray = new object[2];
            paramArray[0] = Left;
            paramArray[1] = Top;

            try
            {
                this.value.GetType().InvokeMember(
        "Move",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Width goes at 0 and Height at 1, both as boxed ints, under the same positional rule as
        /// Move.
        /// </summary>
        public void Resize([In, MarshalAs(UnmanagedType.Struct)] int Width,
 [In, MarshalAs(UnmanagedType.Struct)] int Height)
        {
            object[] paramArray = new object[2];
            paramArray[0] = Width;
            paramArray[1] = Height;

            try
            {
                this.value.GetType().InvokeMember(
        "Resize",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The conversion is computed by the target, not locally. The float is boxed into slot 0,
        /// and the result is unboxed back to float, which requires a boxed Single; a boxed Double
        /// result would throw InvalidCastException.
        /// </summary>
        public float InchesToPoints([In, MarshalAs(UnmanagedType.Struct)] float Inches)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Inches;

            try
            {
                return (float)this.value.GetType().InvokeMember(
        "InchesToPoints",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Follows the same float-in, float-out pattern as InchesToPoints, with the centimetre
        /// value in slot 0.
        /// </summary>
        public float CentimetersToPoints([In, MarshalAs(UnmanagedType.Struct)] float Centimeters)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Centimeters;

            try
            {
                return (float)this.value.GetType().InvokeMember(
        "CentimetersToPoints",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Follows the same pattern with millimetres. A float argument such as 2.5 is sent as a
        /// boxed Single.
        /// </summary>
        public float MillimetersToPoints([In, MarshalAs(UnmanagedType.Struct)] float Millimeters)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Millimeters;

            try
            {
                return (float)this.value.GetType().InvokeMember(
        "MillimetersToPoints",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The single float argument carries the pica value, and the result must come back as a
        /// boxed Single.
        /// </summary>
        public float PicasToPoints([In, MarshalAs(UnmanagedType.Struct)] float Picas)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Picas;

            try
            {
                return (float)this.value.GetType().InvokeMember(
        "PicasToPoints",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The lines value is sent as a float and the result is unboxed as a float. Nothing is
        /// rounded locally.
        /// </summary>
        public float LinesToPoints([In, MarshalAs(UnmanagedType.Struct)] float Lines)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Lines;

            try
            {
                return (float)this.value.GetType().InvokeMember(
        "LinesToPoints",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Chaining this with InchesToPoints makes two separate calls, and each result is held as a
        /// float, so the precision of a chained value is limited to float at every step.
        /// </summary>
        public float PointsToInches([In, MarshalAs(UnmanagedType.Struct)] float Points)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Points;

            try
            {
                return (float)this.value.GetType().InvokeMember(
        "PointsToInches",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The single float goes in slot 0, and the returned value is unboxed as Single.
        /// </summary>
        public float PointsToCentimeters([In, MarshalAs(UnmanagedType.Struct)] float Points)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Points;

            try
            {
                return (float)this.value.GetType().InvokeMember(
        "PointsToCentimeters",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Same shape as the other point conversions. Negative and zero inputs are forwarded
        /// without checks.
        /// </summary>
        public float PointsToMillimeters([In, MarshalAs(UnmanagedType.Struct)] float Points)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Points;

            try
            {
                return (float)this.value.GetType().InvokeMember(
        "PointsToMillimeters",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The float argument reaches the target unchanged, and the result is unboxed as Single.
        /// </summary>
        public float PointsToPicas([In, MarshalAs(UnmanagedType.Struct)] float Points)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Points;

            try
            {
                return (float)this.value.GetType().InvokeMember(
        "PointsToPicas",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The last of the single-argument conversions. Any exception the target raises for an
        /// input it rejects reaches the caller unwrapped.
        /// </summary>
        public float PointsToLines([In, MarshalAs(UnmanagedType.Struct)] float Points)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Points;

            try
            {
                return (float)this.value.GetType().InvokeMember(
        "PointsToLines",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// A parameterless forward. No window or document state is tracked here.
        /// </summary>
        public void Activate()
        {

            try
            {
                this.value.GetType().InvokeMember(
        "Activate",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Points is boxed as a float at slot 0, and the optional fVertical goes to slot 1
        /// untouched, so an omitted argument is whatever the call site supplied.
        /// </summary>
        public float PointsToPixels([In, MarshalAs(UnmanagedType.Struct)] float Points,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object fVertical)
        {
            object[] paramArray = new object[2];
            paramArray[0] = Points;
            paramArray[1] = fVertical;

            try
            {
                return (float)this.value.GetType().InvokeMember(
        "PointsToPixels",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Uses the same two-slot layout as PointsToPixels, with Pixels at 0 and the optional
        /// fVertical at 1, and the result unboxed as float.
        /// </summary>
        public float PixelsToPoints([In, MarshalAs(UnmanagedType.Struct)] float Pixels,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object fVertical)
        {
            object[] paramArray = new object[2];
            paramArray[0] = Pixels;
            paramArray[1] = fVertical;

            try
            {
                return (float)this.value.GetType().InvokeMember(
        "PixelsToPoints",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// A parameterless forward, with no return value kept.
        /// </summary>
        public void KeyboardLatin()
        {

            try
            {
                this.value.GetType().InvokeMember(
        "KeyboardLatin",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Sends no arguments, and the target's result, if any, is discarded.
        /// </summary>
        public void KeyboardBidi()
        {

            try
            {
                this.value.GetType().InvokeMember(
        "KeyboardBidi",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// A parameterless forward like KeyboardLatin and KeyboardBidi.
        /// </summary>
        public void ToggleKeyboard()
        {

            try
            {
                this.value.GetType().InvokeMember(
        "ToggleKeyboard",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The default of 0 is inserted at the call site at compile time, so an omitted LangId
        /// still sends a boxed int 0 in slot 0 instead of leaving the slot empty. The result is
        /// unboxed as Int32.
        /// </summary>
        public int Keyboard([In, MarshalAs(UnmanagedType.Struct)] int LangId = 0)
        {
            object[] paramArray = new object[1];
            paramArray[0] = LangId;

            try
            {
                return (int)this.value.GetType().InvokeMember(
        "Keyboard",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Called with InvokeMethod and no arguments, so the target must expose ProductCode as a
        /// callable member, whereas the region below reads values with GetProperty. A null result
        /// returns null.
        /// </summary>
        public string ProductCode()
        {

            try
            {
                object returnItem = this.value.GetType().InvokeMember(
        "ProductCode",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);

                if (returnItem != null)
                    return (string)returnItem;
                else
                    return null;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Also made as a method call rather than a property read. A non-null result is wrapped in
        /// a new DefaultWebOptions on each call.
        /// </summary>
        public DefaultWebOptions DefaultWebOptions()
        {

            try
            {
                object returnItem = this.value.GetType().InvokeMember(
        "DefaultWebOptions",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);

                if (returnItem != null)
                    return new DefaultWebOptions(returnItem);
                else
                    return null;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Three required objects are forwarded as given. They are not unwrapped, so passing a
        /// wrapper instance from this library sends the wrapper itself, whereas ThreeWayMerge
        /// extracts each document's underlying object first.
        /// </summary>
        public void DiscussionSupport([In, MarshalAs(UnmanagedType.Struct)] object Range,
 [In, MarshalAs(UnmanagedType.Struct)] object cid,
 [In, MarshalAs(UnmanagedType.Struct)] object piCSE)
        {
            object[] paramArray = new object[3];
            paramArray[0] = Range;
            paramArray[1] = cid;
            paramArray[2] = piCSE;

            try
            {
                this.value.GetType().InvokeMember(
        "DiscussionSupport",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Name goes at slot 0, and DocumentType is converted to its int value at slot 1.
        /// </summary>
        public void SetDefaultTheme([In, MarshalAs(UnmanagedType.Struct)] string Name, [In, MarshalAs(UnmanagedType.Struct)] WdDocumentMedium DocumentType)
        {
            object[] paramArray = new object[2];
            paramArray[0] = Name;
            paramArray[1] = (int)DocumentType;

            try
            {
                this.value.GetType().InvokeMember(
        "SetDefaultTheme",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The enum's int value is the only argument. A null result is returned as null, and a
        /// non-string result fails the cast.
        /// </summary>
        public string GetDefaultTheme([In, MarshalAs(UnmanagedType.Struct)] WdDocumentMedium DocumentType)
        {
            object[] paramArray = new object[1];
            paramArray[0] = (int)DocumentType;

            try
            {
                object returnItem = this.value.GetType().InvokeMember(
        "GetDefaultTheme",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);

                if (returnItem != null)
                    return (string)returnItem;
                else
                    return null;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Nineteen optional slots in declaration order, from Background at 0 to
        /// PrintZoomPaperHeight at 18. The layout matches PrintOut index for index, and only the
        /// invoked member name differs.
        /// </summary>
        public void PrintOut2000([In, Optional, MarshalAs(UnmanagedType.Struct)] object Background,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Append,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Range,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutputFileName,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object From,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object To,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Item,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Copies,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Pages,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object PageType,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintToFile,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Collate,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileName,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object ActivePrinterMacGX,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object ManualDuplexPrint,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintZoomColumn,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintZoomRow,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintZoomPaperWidth,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintZoomPaperHeight)
        {
            object[] paramArray = new object[19];
            paramArray[0] = Background;
            paramArray[1] = Append;
            paramArray[2] = Range;
            paramArray[3] = OutputFileName;
            paramArray[4] = From;
            paramArray[5] = To;
            paramArray[6] = Item;
            paramArray[7] = Copies;
            paramArray[8] = Pages;
            paramArray[9] = PageType;
            paramArray[10] = PrintToFile;
            paramArray[11] = Collate;
            paramArray[12] = FileName;
            paramArray[13] = ActivePrinterMacGX;
            paramArray[14] = ManualDuplexPrint;
            paramArray[15] = PrintZoomColumn;
            paramArray[16] = PrintZoomRow;
            paramArray[17] = PrintZoomPaperWidth;
            paramArray[18] = PrintZoomPaperHeight;

            try
            {
                this.value.GetType().InvokeMember(
        "PrintOut2000",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Thirty-one slots, with MacroName at 0 and vargN at index N, so varg1 is at 1 and varg30
        /// at 30. All thirty extra slots are sent even when the caller omits arguments, because the
        /// array length is fixed.
        /// </summary>
        public object Run([In, MarshalAs(UnmanagedType.Struct)] string MacroName,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg1,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg2,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg3,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg4,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg5,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg6,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg7,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg8,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg9,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg10,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg11,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg12,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg13,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg14,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg15,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg16,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg17,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg18,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg19,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg20,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg21,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg22,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg23,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg24,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg25,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg26,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg27,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg28,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg29,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object varg30)
        {
            object[] paramArray = new object[31];
            paramArray[0] = MacroName;
            paramArray[1] = varg1;
            paramArray[2] = varg2;
            paramArray[3] = varg3;
            paramArray[4] = varg4;
            paramArray[5] = varg5;
            paramArray[6] = varg6;
            paramArray[7] = varg7;
            paramArray[8] = varg8;
            paramArray[9] = varg9;
            paramArray[10] = varg10;
            paramArray[11] = varg11;
            paramArray[12] = varg12;
            paramArray[13] = varg13;
            paramArray[14] = varg14;
            paramArray[15] = varg15;
            paramArray[16] = varg16;
            paramArray[17] = varg17;
            paramArray[18] = varg18;
            paramArray[19] = varg19;
            paramArray[20] = varg20;
            paramArray[21] = varg21;
            paramArray[22] = varg22;
            paramArray[23] = varg23;
            paramArray[24] = varg24;
            paramArray[25] = varg25;
            paramArray[26] = varg26;
            paramArray[27] = varg27;
            paramArray[28] = varg28;
            paramArray[29] = varg29;
            // The last slot, index 30. Adding a varg31 would need a larger array as well as
            // another assignment.
            paramArray[30] = varg30;

            try
            {
                object returnItem = this.value.GetType().InvokeMember(
        "Run",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);

                // The result is handed back untouched, so any cast or wrapping is up to the
                // caller.
                if (returnItem != null)
                    return returnItem;
                else
                    return null;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Uses the same nineteen optional parameters, in the same order, as PrintOut2000. Each
        /// value reaches the target slot matching its position and is not converted here.
        /// </summary>
        public void PrintOut([In, Optional, MarshalAs(UnmanagedType.Struct)] object Background,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Append,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Range,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutputFileName,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object From,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object To,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Item,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Copies,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Pages,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object PageType,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintToFile,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Collate,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileName,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object ActivePrinterMacGX,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object ManualDuplexPrint,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintZoomColumn,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintZoomRow,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintZoomPaperWidth,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintZoomPaperHeight)
        {
            // The first fifteen slots match PrintOutOld index for index, and the four zoom values
            // at 15 to 18 are the only additions.
            object[] paramArray = new object[19];
            paramArray[0] = Background;
            paramArray[1] = Append;
            paramArray[2] = Range;
            paramArray[3] = OutputFileName;
            paramArray[4] = From;
            paramArray[5] = To;
            paramArray[6] = Item;
            paramArray[7] = Copies;
            paramArray[8] = Pages;
            paramArray[9] = PageType;
            paramArray[10] = PrintToFile;
            paramArray[11] = Collate;
            paramArray[12] = FileName;
            paramArray[13] = ActivePrinterMacGX;
            paramArray[14] = ManualDuplexPrint;
            paramArray[15] = PrintZoomColumn;
            paramArray[16] = PrintZoomRow;
            paramArray[17] = PrintZoomPaperWidth;
            paramArray[18] = PrintZoomPaperHeight;

            try
            {
                this.value.GetType().InvokeMember(
        "PrintOut",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Sends no arguments, and the result must be a boxed Boolean for the unboxing cast to
        /// succeed.
        /// </summary>
        public bool Dummy2()
        {

            try
            {
                return (bool)this.value.GetType().InvokeMember(
        "Dummy2",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// A parameterless forward with no result kept.
        /// </summary>
        public void PutFocusInMailHeader()
        {

            try
            {
                this.value.GetType().InvokeMember(
        "PutFocusInMailHeader",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The file name goes in slot 0 unchanged, and nothing is returned.
        /// </summary>
        public void LoadMasterList([In, MarshalAs(UnmanagedType.Struct)] string FileName)
        {
            object[] paramArray = new object[1];
            paramArray[0] = FileName;

            try
            {
                this.value.GetType().InvokeMember(
        "LoadMasterList",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Four slots. The three Document wrappers are unwrapped to their underlying objects before
        /// packing, so the target receives raw objects rather than this library's wrappers, and
        /// FavorSource is boxed as a Boolean at 3.
        /// </summary>
        public void ThreeWayMerge([In, MarshalAs(UnmanagedType.Struct)] Document LocalDocument,
 [In, MarshalAs(UnmanagedType.Struct)] Document ServerDocument,
 [In, MarshalAs(UnmanagedType.Struct)] Document BaseDocument,
 [In, MarshalAs(UnmanagedType.Struct)] bool FavorSource)
        {
            object[] paramArray = new object[4];
            // Reading value on a null Document throws NullReferenceException here, before the try
            // block, so no call reaches the target.
            paramArray[0] = LocalDocument.value;
            paramArray[1] = ServerDocument.value;
            paramArray[2] = BaseDocument.value;
            paramArray[3] = FavorSource;

            try
            {
                this.value.GetType().InvokeMember(
        "ThreeWayMerge",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        public void Dummy4()
        {

            try
            {
                this.value.GetType().InvokeMember(
        "Dummy4",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Three optional slots in the order SaveChanges, OriginalFormat, RouteDocument. Each
        /// reaches the target exactly as the caller supplied it.
        /// </summary>
        public void Quit([In, Optional, MarshalAs(UnmanagedType.Struct)] object SaveChanges,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object OriginalFormat,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object RouteDocument)
        {
            object[] paramArray = new object[3];
            paramArray[0] = SaveChanges;
            paramArray[1] = OriginalFormat;
            paramArray[2] = RouteDocument;

            try
            {
                this.value.GetType().InvokeMember(
        "Quit",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// A parameterless forward with nothing returned.
        /// </summary>
        public void ScreenRefresh()
        {

            try
            {
                this.value.GetType().InvokeMember(
        "ScreenRefresh",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Fifteen slots matching the first fifteen of PrintOut. The zoom parameters are absent, so
        /// this array is four entries shorter.
        /// </summary>
        public void PrintOutOld([In, Optional, MarshalAs(UnmanagedType.Struct)] object Background,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Append,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Range,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutputFileName,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object From,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object To,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Item,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Copies,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Pages,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object PageType,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintToFile,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Collate,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileName,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object ActivePrinterMacGX,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object ManualDuplexPrint)
        {
            object[] paramArray = new object[15];
            paramArray[0] = Background;
            paramArray[1] = Append;
            paramArray[2] = Range;
            paramArray[3] = OutputFileName;
            paramArray[4] = From;
            paramArray[5] = To;
            paramArray[6] = Item;
            paramArray[7] = Copies;
            paramArray[8] = Pages;
            paramArray[9] = PageType;
            paramArray[10] = PrintToFile;
            paramArray[11] = Collate;
            paramArray[12] = FileName;
            paramArray[13] = ActivePrinterMacGX;
            paramArray[14] = ManualDuplexPrint;

            try
            {
                this.value.GetType().InvokeMember(
        "PrintOutOld",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The name goes in slot 0 as a string, and no result is read.
        /// </summary>
        public void LookupNameProperties([In, MarshalAs(UnmanagedType.Struct)] string Name)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Name;

            try
            {
                this.value.GetType().InvokeMember(
        "LookupNameProperties",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Substitutes one font name with another.
        /// </summary>
        /// <param name="UnavailableFont">The name of the substituted font.</param>
        /// <param name="SubstituteFont">The name of the font to use in place of the substitued font.</param>
        public void SubstituteFont([In, MarshalAs(UnmanagedType.Struct)] string UnavailableFont,
 [In, MarshalAs(UnmanagedType.Struct)] string SubstituteFont)
        {
            // UnavailableFont goes to slot 0 and SubstituteFont to slot 1. Reversing the
            // assignments would swap the two fonts' roles at the target.
            object[] paramArray = new object[2];
            paramArray[0] = UnavailableFont;
            paramArray[1] = SubstituteFont;

            try
            {
                this.value.GetType().InvokeMember(
        "SubstituteFont",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Times is optional and forwarded unchanged. The result must be a boxed Boolean.
        /// </summary>
        public bool Repeat([In, Optional, MarshalAs(UnmanagedType.Struct)] object Times)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Times;

            try
            {
                return (bool)this.value.GetType().InvokeMember(
        "Repeat",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Channel goes at 0 as a boxed int, and Command at 1.
        /// </summary>
        public void DDEExecute([In, MarshalAs(UnmanagedType.Struct)] int Channel,
 [In, MarshalAs(UnmanagedType.Struct)] string Command)
        {
            object[] paramArray = new object[2];
            paramArray[0] = Channel;
            paramArray[1] = Command;

            try
            {
                this.value.GetType().InvokeMember(
        "DDEExecute",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Returns the target's int, unboxed. The wrapper keeps no record of it, and any int passed
        /// as Channel to DDEExecute, DDEPoke, DDERequest or DDETerminate is forwarded unchecked, so
        /// pairing those calls with a value obtained here is up to the caller.
        /// </summary>
        public int DDEInitiate([In, MarshalAs(UnmanagedType.Struct)] string App,
 [In, MarshalAs(UnmanagedType.Struct)] string Topic)
        {
            object[] paramArray = new object[2];
            paramArray[0] = App;
            paramArray[1] = Topic;

            try
            {
                return (int)this.value.GetType().InvokeMember(
        "DDEInitiate",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Three slots in the order Channel, Item, Data. Both strings are forwarded as given,
        /// including null.
        /// </summary>
        public void DDEPoke([In, MarshalAs(UnmanagedType.Struct)] int Channel,
 [In, MarshalAs(UnmanagedType.Struct)] string Item,
 [In, MarshalAs(UnmanagedType.Struct)] string Data)
        {
            object[] paramArray = new object[3];
            paramArray[0] = Channel;
            paramArray[1] = Item;
            paramArray[2] = Data;

            try
            {
                this.value.GetType().InvokeMember(
        "DDEPoke",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Channel and Item go at 0 and 1. A string result is returned, or null if the target
        /// returns null.
        /// </summary>
        public string DDERequest([In, MarshalAs(UnmanagedType.Struct)] int Channel,
 [In, MarshalAs(UnmanagedType.Struct)] string Item)
        {
            object[] paramArray = new object[2];
            paramArray[0] = Channel;
            paramArray[1] = Item;

            try
            {
                object returnItem = this.value.GetType().InvokeMember(
        "DDERequest",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);

                if (returnItem != null)
                    return (string)returnItem;
                else
                    return null;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The channel number is the only argument, and it is not compared against any earlier
        /// DDEInitiate result.
        /// </summary>
        public void DDETerminate([In, MarshalAs(UnmanagedType.Struct)] int Channel)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Channel;

            try
            {
                this.value.GetType().InvokeMember(
        "DDETerminate",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// A parameterless forward. No local channel bookkeeping exists to clear.
        /// </summary>
        public void DDETerminateAll()
        {

            try
            {
                this.value.GetType().InvokeMember(
        "DDETerminateAll",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Arg1 is required and sent as its int value at slot 0. Arg2 to Arg4 are optional objects
        /// at slots 1 to 3 and are sent unconverted, so enum values passed there arrive as whatever
        /// boxed type the caller used.
        /// </summary>
        public int BuildKeyCode([In, MarshalAs(UnmanagedType.Struct)] WdKey Arg1,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg2,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg3,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg4)
        {
            object[] paramArray = new object[4];
            paramArray[0] = (int)Arg1;
            paramArray[1] = Arg2;
            paramArray[2] = Arg3;
            paramArray[3] = Arg4;

            try
            {
                return (int)this.value.GetType().InvokeMember(
        "BuildKeyCode",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// KeyCode goes at 0 as a boxed int, and the optional KeyCode2 at 1. A null result yields
        /// null.
        /// </summary>
        public string KeyString([In, MarshalAs(UnmanagedType.Struct)] int KeyCode,
 [In, Optional, MarshalAs(UnmanagedType.Struct)] object KeyCode2)
        {
            object[] paramArray = new object[2];
            paramArray[0] = KeyCode;
            paramArray[1] = KeyCode2;

            try
            {
                object returnItem = this.value.GetType().InvokeMember(
        "KeyString",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);

                if (returnItem != null)
                    return (string)returnItem;
                else
                    return null;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Four slots in the order Source, Destination, Name, Object. Name sits at index 2 here,
        /// whereas OrganizerDelete and OrganizerRename put it at 1, because Destination comes
        /// before it.
        /// </summary>
        public void OrganizerCopy([In, MarshalAs(UnmanagedType.Struct)] string Source,
 [In, MarshalAs(UnmanagedType.Struct)] string Destination,
 [In, MarshalAs(UnmanagedType.Struct)] string Name,
 [In, MarshalAs(UnmanagedType.Struct)] WdOrganizerObject Object)
        {
            object[] paramArray = new object[4];
            paramArray[0] = Source;
            paramArray[1] = Destination;
            paramArray[2] = Name;
            paramArray[3] = (int)Object;

            try
            {
                this.value.GetType().InvokeMember(
        "OrganizerCopy",
        BindingFlags.InvokeMethod,
        null,
        this.value,
        paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        #region Properties

        /// <summary>
        /// Read-only. The value is fetched with GetProperty and unboxed as Int32, so the target
        /// must return a boxed int.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    // GetProperty with a null argument array reads the property without an index
                    // argument.
                    return (int)this.value.GetType().InvokeMember(
                  "Creator",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned as the raw object without wrapping, because the declared type is object.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "Parent",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only string. Null is passed through and a non-string fails the cast.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "Name",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Each read wraps the raw collection in a new Documents instance, and nothing is cached
        /// between reads.
        /// </summary>
        public Documents Documents
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "Documents",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new Documents(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new Windows wrapper per read, or null when the target returns null.
        /// </summary>
        public Windows Windows
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "Windows",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new Windows(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A null result comes back as null rather than as a Document around null, so callers
        /// should test it before use.
        /// </summary>
        public Document ActiveDocument
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "ActiveDocument",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new Document(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the result in a new Window per read, following the same null rule as
        /// ActiveDocument.
        /// </summary>
        public Window ActiveWindow
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "ActiveWindow",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new Window(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Each read asks the target again and builds a fresh Selection wrapper, so a wrapper
        /// obtained earlier is not updated by later reads.
        /// </summary>
        public Selection Selection
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "Selection",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new Selection(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned raw as object, with no wrapper type applied.
        /// </summary>
        public object WordBasic
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "WordBasic",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new RecentFiles per read.
        /// </summary>
        public RecentFiles RecentFiles
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "RecentFiles",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new RecentFiles(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new Template on each read. Null passes through.
        /// </summary>
        public Template NormalTemplate
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "NormalTemplate",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new Template(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Word's System object. Its wrapper type is named SystemInfo, so that inside this namespace
        /// the bare name System still resolves to the System namespace.
        /// </summary>
        public SystemInfo System
        {
            // Requests the target member named System and wraps the result in SystemInfo, so the
            // C# wrapper type and the target member name differ here.
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "System",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new SystemInfo(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new AutoCorrect. AutoCorrectEmail further down uses the same wrapper type
        /// for a different target member.
        /// </summary>
        public AutoCorrect AutoCorrect
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "AutoCorrect",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new AutoCorrect(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// FontNames, LandscapeFontNames and PortraitFontNames share the FontNames wrapper and
        /// differ only in the member name requested from the target.
        /// </summary>
        public FontNames FontNames
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "FontNames",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new FontNames(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The same wrapper as FontNames, built from the LandscapeFontNames member instead.
        /// </summary>
        public FontNames LandscapeFontNames
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "LandscapeFontNames",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new FontNames(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The same wrapper again, built from the PortraitFontNames member.
        /// </summary>
        public FontNames PortraitFontNames
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "PortraitFontNames",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new FontNames(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new Languages per read.
        /// </summary>
        public Languages Languages
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "Languages",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new Languages(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Office interop interface instead of wrapped, so callers get the interop
        /// object directly. If the result does not implement that interface, the cast throws
        /// InvalidCastException outside the handler.
        /// </summary>
        public Microsoft.Office.Core.Assistant Assistant
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "Assistant",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (Microsoft.Office.Core.Assistant)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new Browser. Null passes through.
        /// </summary>
        public Browser Browser
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "Browser",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new Browser(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new FileConverters per read.
        /// </summary>
        public FileConverters FileConverters
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "FileConverters",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new FileConverters(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new MailingLabel per read.
        /// </summary>
        public MailingLabel MailingLabel
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "MailingLabel",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new MailingLabel(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new Dialogs per read.
        /// </summary>
        public Dialogs Dialogs
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "Dialogs",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new Dialogs(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new CaptionLabels per read.
        /// </summary>
        public CaptionLabels CaptionLabels
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "CaptionLabels",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new CaptionLabels(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new AutoCaptions per read.
        /// </summary>
        public AutoCaptions AutoCaptions
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "AutoCaptions",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new AutoCaptions(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new AddIns per read.
        /// </summary>
        public AddIns AddIns
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "AddIns",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new AddIns(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns or sets a Boolean value that represents the visibility of the application window.
        /// </summary>
        public bool Visible
        {
            // Unboxes the result as a Boolean, so a null or non-bool result throws outside the
            // handler.
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "Visible",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // Inside a setter the bare name value means the incoming argument, which is why the
            // wrapped object is always written as this.value. The bool is boxed into a one-element
            // array for SetProperty.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "Visible",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only string, with null passed through.
        /// </summary>
        public string Version
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "Version",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// No value is cached locally, so reading after writing makes a second call and reports
        /// whatever the target holds at that moment.
        /// </summary>
        public bool ScreenUpdating
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "ScreenUpdating",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // Sends the new bool in a one-element array, and nothing is read back to confirm the
            // change.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "ScreenUpdating",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A get and set pair with the same Boolean unboxing and boxing as Visible.
        /// </summary>
        public bool PrintPreview
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "PrintPreview",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "PrintPreview",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new Tasks per read.
        /// </summary>
        public Tasks Tasks
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "Tasks",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new Tasks(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter unboxes a bool, and the setter sends one as a single-element array.
        /// </summary>
        public bool DisplayStatusBar
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "DisplayStatusBar",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "DisplayStatusBar",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only: with no setter, assignment does not compile.
        /// </summary>
        public bool SpecialMode
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "SpecialMode",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only Int32 read fresh from the target on each access.
        /// </summary>
        public int UsableWidth
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember(
                  "UsableWidth",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The same Int32 unboxing as UsableWidth.
        /// </summary>
        public int UsableHeight
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember(
                  "UsableHeight",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only Boolean from the target.
        /// </summary>
        public bool MathCoprocessorAvailable
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "MathCoprocessorAvailable",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only Boolean, unboxed on each access.
        /// </summary>
        public bool MouseAvailable
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "MouseAvailable",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only string. A null result returns null.
        /// </summary>
        public string Build
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "Build",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only Boolean read at call time, so its value can differ between two reads.
        /// </summary>
        public bool CapsLock
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "CapsLock",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Same as CapsLock: a fresh read-only Boolean per access.
        /// </summary>
        public bool NumLock
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "NumLock",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter returns the string or null, and the setter forwards the new value.
        /// </summary>
        public string UserName
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "UserName",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // A null assignment is permitted by the string type and is sent to the target as null.
            // No local trimming or checking happens.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "UserName",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A string get and set pair with the same null handling as UserName.
        /// </summary>
        public string UserInitials
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "UserInitials",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "UserInitials",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A string get and set pair. The setter forwards the value without checks.
        /// </summary>
        public string UserAddress
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "UserAddress",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "UserAddress",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned raw as object.
        /// </summary>
        public object MacroContainer
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "MacroContainer",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A Boolean get and set pair, each side a separate call.
        /// </summary>
        public bool DisplayRecentFiles
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "DisplayRecentFiles",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "DisplayRecentFiles",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Office interop CommandBars interface. A result that does not implement it
        /// throws InvalidCastException.
        /// </summary>
        public Microsoft.Office.Core.CommandBars CommandBars
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "CommandBars",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (Microsoft.Office.Core.CommandBars)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Visual Basic interop VBE type rather than wrapped.
        /// </summary>
        public Microsoft.Vbe.Interop.VBE VBE
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "VBE",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (Microsoft.Vbe.Interop.VBE)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A string in both directions. The setter sends exactly the string supplied.
        /// </summary>
        public string DefaultSaveFormat
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "DefaultSaveFormat",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "DefaultSaveFormat",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new ListGalleries per read.
        /// </summary>
        public ListGalleries ListGalleries
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "ListGalleries",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new ListGalleries(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter returns the target's string or null, and the setter sends the assigned string
        /// unchanged.
        /// </summary>
        public string ActivePrinter
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "ActivePrinter",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "ActivePrinter",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new Templates per read.
        /// </summary>
        public Templates Templates
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "Templates",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new Templates(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned raw as object by the getter.
        /// </summary>
        public object CustomizationContext
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "CustomizationContext",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // Sends the assigned object as is. A wrapper from this library would be sent as the
            // wrapper itself, not its underlying object.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "CustomizationContext",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new KeyBindings per read.
        /// </summary>
        public KeyBindings KeyBindings
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "KeyBindings",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new KeyBindings(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A string get and set pair. Null passes through in both directions.
        /// </summary>
        public string Caption
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "Caption",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "Caption",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only string.
        /// </summary>
        public string Path
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "Path",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// True if the application window displays scroll bars.
        /// </summary>
        public bool DisplayScrollBars
        {
            // Unboxes a Boolean. The setter below sends one back.
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "DisplayScrollBars",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // Uses the same single-element array pattern as the other Boolean setters.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "DisplayScrollBars",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A string get and set pair forwarded without path validation.
        /// </summary>
        public string StartupPath
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "StartupPath",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "StartupPath",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only Int32 read fresh on each access.
        /// </summary>
        public int BackgroundSavingStatus
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember(
                  "BackgroundSavingStatus",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only Int32 like BackgroundSavingStatus.
        /// </summary>
        public int BackgroundPrintingStatus
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember(
                  "BackgroundPrintingStatus",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A separate get and set call for one coordinate. Setting Left and then Top makes two
        /// calls, whereas Move sends both values in one call.
        /// </summary>
        public int Left
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember(
                  "Left",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "Left",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Same as Left for the vertical coordinate, with each assignment being its own call.
        /// </summary>
        public int Top
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember(
                  "Top",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "Top",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Setting Width and then Height takes two calls, whereas Resize sends both at once.
        /// </summary>
        public int Width
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember(
                  "Width",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "Width",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// An Int32 get and set pair matching Width.
        /// </summary>
        public int Height
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember(
                  "Height",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "Height",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public WdWindowState WindowState
        {
            // Unboxes to int first and then converts to the enum, so the target may return a boxed
            // Int32. An int with no named member still converts without error.
            get
            {
                try
                {
                    return (WdWindowState)(int)this.value.GetType().InvokeMember(
                  "WindowState",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // Converts the enum to its int before sending, matching how enum arguments are packed
            // in the methods above.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "WindowState",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { (int)value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A Boolean get and set pair.
        /// </summary>
        public bool DisplayAutoCompleteTips
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "DisplayAutoCompleteTips",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "DisplayAutoCompleteTips",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new Options per read.
        /// </summary>
        public Options Options
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "Options",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new Options(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses the same two-step cast and int-valued setter as WindowState.
        /// </summary>
        public WdAlertLevel DisplayAlerts
        {
            get
            {
                try
                {
                    return (WdAlertLevel)(int)this.value.GetType().InvokeMember(
                  "DisplayAlerts",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "DisplayAlerts",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { (int)value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The C# property and the target member are both named CustomDictionaries, while the
        /// wrapper type is Dictionaries.
        /// </summary>
        public Dictionaries CustomDictionaries
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "CustomDictionaries",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new Dictionaries(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns the character to be used as a path separator as defined in language-specific versions of the operating system. In English language versions, the path separator is a backslash (\).
        /// </summary>
        public string PathSeparator
        {
            // A read-only string, with null passed through.
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "PathSeparator",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Set-only: reading StatusBar does not compile, because no getter is declared.
        /// </summary>
        public string StatusBar
        {

            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "StatusBar",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only Boolean.
        /// </summary>
        public bool MAPIAvailable
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "MAPIAvailable",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A Boolean get and set pair.
        /// </summary>
        public bool DisplayScreenTips
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "DisplayScreenTips",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "DisplayScreenTips",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The same int-based enum round trip as WindowState and DisplayAlerts.
        /// </summary>
        public WdEnableCancelKey EnableCancelKey
        {
            get
            {
                try
                {
                    return (WdEnableCancelKey)(int)this.value.GetType().InvokeMember(
                  "EnableCancelKey",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "EnableCancelKey",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { (int)value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only here: no setter is declared, so assignment does not compile.
        /// </summary>
        public bool UserControl
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "UserControl",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Office interop FileSearch interface. The result is not wrapped.
        /// </summary>
        public Microsoft.Office.Core.FileSearch FileSearch
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "FileSearch",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (Microsoft.Office.Core.FileSearch)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only, and unboxed to int before converting to the enum.
        /// </summary>
        public WdMailSystem MailSystem
        {
            get
            {
                try
                {
                    return (WdMailSystem)(int)this.value.GetType().InvokeMember(
                  "MailSystem",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A string get and set pair forwarded unchanged.
        /// </summary>
        public string DefaultTableSeparator
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "DefaultTableSeparator",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "DefaultTableSeparator",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A Boolean get and set pair, with each direction a separate call.
        /// </summary>
        public bool ShowVisualBasicEditor
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "ShowVisualBasicEditor",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "ShowVisualBasicEditor",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A string get and set pair. The setter sends the assigned text as is.
        /// </summary>
        public string BrowseExtraFileTypes
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "BrowseExtraFileTypes",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "BrowseExtraFileTypes",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The C# property name and the wrapper type name differ, and the string sent to the target
        /// is HangulHanjaDictionaries.
        /// </summary>
        public HangulHanjaConversionDictionaries HangulHanjaDictionaries
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "HangulHanjaDictionaries",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new HangulHanjaConversionDictionaries(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new MailMessage per read.
        /// </summary>
        public MailMessage MailMessage
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "MailMessage",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new MailMessage(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only Boolean.
        /// </summary>
        public bool FocusInMailHeader
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "FocusInMailHeader",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new EmailOptions per read.
        /// </summary>
        public EmailOptions EmailOptions
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "EmailOptions",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new EmailOptions(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A single cast from object that unboxes straight to the interop enum. The runtime accepts
        /// a boxed value of the enum's underlying integer type here as well as a boxed enum.
        /// </summary>
        public Microsoft.Office.Core.MsoLanguageID Language
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoLanguageID)this.value.GetType().InvokeMember(
                  "Language",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Office interop COMAddIns interface.
        /// </summary>
        public Microsoft.Office.Core.COMAddIns COMAddIns
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "COMAddIns",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (Microsoft.Office.Core.COMAddIns)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A Boolean get and set pair.
        /// </summary>
        public bool CheckLanguage
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "CheckLanguage",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "CheckLanguage",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Office interop LanguageSettings interface.
        /// </summary>
        public Microsoft.Office.Core.LanguageSettings LanguageSettings
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "LanguageSettings",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (Microsoft.Office.Core.LanguageSettings)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only Boolean.
        /// </summary>
        public bool Dummy1
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "Dummy1",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Office interop AnswerWizard interface.
        /// </summary>
        public Microsoft.Office.Core.AnswerWizard AnswerWizard
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "AnswerWizard",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (Microsoft.Office.Core.AnswerWizard)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Controls whether feature installation should be called by Automation operations.
        /// </summary>
        public Microsoft.Office.Core.MsoFeatureInstall FeatureInstall
        {
            // Unboxes directly to the interop enum, as Language does.
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoFeatureInstall)this.value.GetType().InvokeMember(
                  "FeatureInstall",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // Sends the enum boxed as its own interop type, whereas the setters for this library's
            // enums convert to int first.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "FeatureInstall",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter and setter follow the FeatureInstall pattern: a direct unbox on read, and the
        /// enum boxed as itself on write.
        /// </summary>
        public Microsoft.Office.Core.MsoAutomationSecurity AutomationSecurity
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoAutomationSecurity)this.value.GetType().InvokeMember(
                  "AutomationSecurity",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "AutomationSecurity",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A string get and set pair.
        /// </summary>
        public string EmailTemplate
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "EmailTemplate",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "EmailTemplate",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A Boolean get and set pair.
        /// </summary>
        public bool ShowWindowsInTaskbar
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "ShowWindowsInTaskbar",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "ShowWindowsInTaskbar",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The target member and C# property are named NewDocument, but the result is cast to the
        /// interop NewFile type.
        /// </summary>
        public Microsoft.Office.Core.NewFile NewDocument
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "NewDocument",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (Microsoft.Office.Core.NewFile)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A Boolean get and set pair.
        /// </summary>
        public bool ShowStartupDialog
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "ShowStartupDialog",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "ShowStartupDialog",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses the AutoCorrect wrapper, as the AutoCorrect property does, but reads a different
        /// target member.
        /// </summary>
        public AutoCorrect AutoCorrectEmail
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "AutoCorrectEmail",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new AutoCorrect(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new TaskPanes per read.
        /// </summary>
        public TaskPanes TaskPanes
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "TaskPanes",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new TaskPanes(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A Boolean get and set pair.
        /// </summary>
        public bool DefaultLegalBlackline
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "DefaultLegalBlackline",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "DefaultLegalBlackline",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new SmartTagRecognizers per read.
        /// </summary>
        public SmartTagRecognizers SmartTagRecognizers
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "SmartTagRecognizers",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new SmartTagRecognizers(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new SmartTagTypes per read.
        /// </summary>
        public SmartTagTypes SmartTagTypes
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "SmartTagTypes",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new SmartTagTypes(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new XMLNamespaces per read.
        /// </summary>
        public XMLNamespaces XMLNamespaces
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "XMLNamespaces",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new XMLNamespaces(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only Boolean.
        /// </summary>
        public bool ArbitraryXMLSupportAvailable
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "ArbitraryXMLSupportAvailable",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only string, with null passed through.
        /// </summary>
        public string BuildFull
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "BuildFull",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only string like BuildFull.
        /// </summary>
        public string BuildFeatureCrew
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "BuildFeatureCrew",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a Bibliography object that represents all the bibliography sources associated with another object.
        /// </summary>
        public Bibliography Bibliography
        {
            // Builds a new Bibliography wrapper on every read. Null passes through.
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "Bibliography",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new Bibliography(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A Boolean get and set pair.
        /// </summary>
        public bool ShowStylePreviews
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "ShowStylePreviews",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "ShowStylePreviews",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A Boolean get and set pair.
        /// </summary>
        public bool RestrictLinkedStyles
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "RestrictLinkedStyles",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "RestrictLinkedStyles",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new OMathAutoCorrect per read.
        /// </summary>
        public OMathAutoCorrect OMathAutoCorrect
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "OMathAutoCorrect",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new OMathAutoCorrect(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A Boolean get and set pair, each side one call.
        /// </summary>
        public bool DisplayDocumentInformationPanel
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "DisplayDocumentInformationPanel",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "DisplayDocumentInformationPanel",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Office interop IAssistance interface.
        /// </summary>
        public Microsoft.Office.Core.IAssistance Assistance
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "Assistance",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (Microsoft.Office.Core.IAssistance)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A Boolean get and set pair.
        /// </summary>
        public bool OpenAttachmentsInFullScreen
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "OpenAttachmentsInFullScreen",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "OpenAttachmentsInFullScreen",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only Int32.
        /// </summary>
        public int ActiveEncryptionSession
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember(
                  "ActiveEncryptionSession",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A Boolean get and set pair.
        /// </summary>
        public bool DontResetInsertionPointProperties
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "DontResetInsertionPointProperties",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "DontResetInsertionPointProperties",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Office interop SmartArtLayouts interface.
        /// </summary>
        public Microsoft.Office.Core.SmartArtLayouts SmartArtLayouts
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "SmartArtLayouts",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (Microsoft.Office.Core.SmartArtLayouts)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Office interop SmartArtQuickStyles interface.
        /// </summary>
        public Microsoft.Office.Core.SmartArtQuickStyles SmartArtQuickStyles
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "SmartArtQuickStyles",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (Microsoft.Office.Core.SmartArtQuickStyles)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Office interop SmartArtColors interface.
        /// </summary>
        public Microsoft.Office.Core.SmartArtColors SmartArtColors
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "SmartArtColors",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (Microsoft.Office.Core.SmartArtColors)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets the UndoRecord object, which has methods that undo record all actions in a procedure.
        /// </summary>
        public UndoRecord UndoRecord
        {
            // Builds a new UndoRecord wrapper on every read, so wrappers from separate reads are
            // distinct instances.
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "UndoRecord",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new UndoRecord(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Office interop PickerDialog interface.
        /// </summary>
        public Microsoft.Office.Core.PickerDialog PickerDialog
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "PickerDialog",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return (Microsoft.Office.Core.PickerDialog)returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new ProtectedViewWindows per read.
        /// </summary>
        public ProtectedViewWindows ProtectedViewWindows
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "ProtectedViewWindows",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new ProtectedViewWindows(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Null comes back as null, and otherwise the result is wrapped in a new
        /// ProtectedViewWindow.
        /// </summary>
        public ProtectedViewWindow ActiveProtectedViewWindow
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember(
                  "ActiveProtectedViewWindow",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);

                    if (returnItem != null)
                        return new ProtectedViewWindow(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-only Boolean.
        /// </summary>
        public bool IsSandboxed
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "IsSandboxed",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses the same pattern as FeatureInstall: a direct unbox to the interop enum on read.
        /// </summary>
        public Microsoft.Office.Core.MsoFileValidationMode FileValidation
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoFileValidationMode)this.value.GetType().InvokeMember(
                  "FileValidation",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // Boxes the interop enum as its own type for SetProperty and does not convert it to
            // int.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "FileValidation",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A Boolean get and set pair.
        /// </summary>
        public bool ChartDataPointTrack
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "ChartDataPointTrack",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "ChartDataPointTrack",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A Boolean get and set pair, the last property in the region.
        /// </summary>
        public bool ShowAnimation
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                  "ShowAnimation",
                  BindingFlags.GetProperty,
                  null,
                  this.value,
                  null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(
                  "ShowAnimation",
                  BindingFlags.SetProperty,
                  null,
                  this.value,
                  new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        #endregion

    }
}
