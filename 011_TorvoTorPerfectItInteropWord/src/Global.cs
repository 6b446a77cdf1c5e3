using System;
namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Contains an object that represents a Microsoft Word 9.0 object library global functions.
    /// </summary>
    public class Global
    {
        /// <summary>
        /// The raw automation object that every member forwards to by name. It is internal so other
        /// wrappers in this assembly can reach the underlying object. Nothing here checks it for
        /// null, so a Global built from null fails on its first call, when GetType is called on
        /// null.
        /// </summary>
        internal object value;

        /// <summary>
        /// Create an instance of <see cref="Global"/> from an unwrapped object.
        /// This can be used to wrap an object of a different version of the interop library.
        /// </summary>
        /// <param name="value">An unwrapped <see cref="Global"/> object.</param>
        public Global(object value)
        {
            // No type check happens here. Any object is accepted, and a missing member only shows
            // up when a call is made by name, so one wrapper serves several object library
            // versions as long as they expose the same names.
            this.value = value;
        }
        /// <summary>
        /// Provides a reference for the designer to be able to design software extensions
        /// using the internal VSTO object model.
        /// </summary>
        /// <remarks>
        /// This property should not be used in your code.
        /// </remarks>
        [global::System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                // This hands out the same instance the wrapper forwards to, so changes made
                // through it are seen by this wrapper.
                return this.value;
            }
        }
        /// <summary>
        /// Repeats the last action, such as text entry or formatting.
        /// </summary>
        /// <param name="Times">The number of times to repeat the action.</param>
        /// <returns>Returns <c>true</c> if the repeat action was successful.</returns>
        public bool Repeat([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Times)
        {
            // Late binding matches the array positionally against the automation method's
            // parameter list, so the order of elements must stay as the method declares its
            // parameters.
            object[] paramsArray = new object[] {
                    Times};
            try
            {
                // The unboxing cast needs the returned object to be a boxed bool exactly. Any
                // other boxed type throws InvalidCastException instead of converting.
                return ((bool)(this.value.GetType().InvokeMember("Repeat", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray)));
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                // InvokeMember wraps every error raised by the word processor in
                // TargetInvocationException. Rethrowing the inner exception lets callers catch the
                // automation error itself. This pattern repeats in every member below.
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// <para>Sends a command or data to the specified application using a 
        /// dynamic data exchange (DDE) channel, which must be open.</para>
        /// </summary>
        /// <param name="Channel">Specifies the channel of the application to 
        /// which the DDE command is sent. Received from the 
        /// <see cref="DDEInitiate"/> method.</param>
        /// <param name="Command">The command to be executed by the receiving 
        /// application.</param>
        public void DDEExecute([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] int Channel, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] string Command)
        {
            // Channel comes before Command because the array is matched by position, not by name.
            object[] paramsArray = new object[] {
                    Channel,
                    Command};
            try
            {
                // The void return is discarded; the call is made only for its effect on the open
                // channel.
                this.value.GetType().InvokeMember("DDEExecute", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// <para>Establishes a dynamic data exchange (DDE) conversation with an 
        /// application.</para>
        /// <para>For examples of how to use the <see cref="DDEInitiate"/> 
        /// method, see <see cref="DDEPoke"/>, <see cref="DDERequest"/>, and 
        /// <see cref="DDETerminate"/>.</para>
        /// </summary>
        /// <param name="App">Specifies the name of the application (for
        /// example, <c>"EXCEL"</c>).</param>
        /// <param name="Topic">Specifies the document or other data filename to
        /// which the specified application applies (for example, 
        /// <c>"WK1.XLS"</c>).</param>
        /// <returns>Returns an integer that represents the channel
        /// number.</returns>
        public int DDEInitiate([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] string App, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] string Topic)
        {
            // App and Topic are passed as plain strings. The result is a channel number that the
            // later DDE calls take as their first argument.
            object[] paramsArray = new object[] {
                    App,
                    Topic};
            try
            {
                // The channel number comes back boxed and must be a boxed int for this unboxing
                // cast to succeed. Keep it for DDEPoke, DDERequest and DDETerminate.
                return ((int)(this.value.GetType().InvokeMember("DDEInitiate", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray)));
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// <para>Sends data to the specified application through an open 
        /// dynamic data exchange (DDE) channel.</para>
        /// <para>Open a channel by using <see cref="DDEInitiate"/>, 
        /// and send the data using <see cref="DDEPoke"/>.</para>
        /// </summary>
        /// <param name="Channel">Specifies the channel of the application that
        /// receives the DDE data. (Received from the <see cref="DDEInitiate"/>
        /// method.)</param>
        /// <param name="Item">Specifies the item in the application to which
        /// the data is sent.</param>
        /// <param name="Data">Specifies the value of the sent data.</param>
        public void DDEPoke([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] int Channel, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] string Item, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] string Data)
        {
            // The order Channel, Item, Data must match the automation signature, since only
            // position decides which value binds to which parameter.
            object[] paramsArray = new object[] {
                    Channel,
                    Item,
                    Data};
            try
            {
                this.value.GetType().InvokeMember("DDEPoke", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// <para>Sends a request for information to an application using a 
        /// dynamic data exchange (DDE) channel. The DDE channel must be open.</para>
        /// <para>Open a channel using 
        /// <see cref="DDEInitiate"/>, send the request with 
        /// <see cref="DDERequest"/>, and close the channel with 
        /// <see cref="DDETerminate"/>.</para>
        /// </summary>
        /// <param name="Channel">Specifies the channel of the application to
        /// which the request is sent.</param>
        /// <param name="Item">Specifies the information being requested.</param>
        /// <returns>Returns the requested information.</returns>
        public string DDERequest([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] int Channel, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] string Item)
        {
            // Channel first, then the item name, matched by position.
            object[] paramsArray = new object[] {
                    Channel,
                    Item};
            try
            {
                object returnItem = this.value.GetType().InvokeMember("DDERequest", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
                // A null result is passed through as null rather than cast. Casting null to string
                // would also give null, so both branches yield the same kind of value.
                if ((returnItem != null))
                {
                    return ((string)(returnItem));
                }
                else
                {
                    return null;
                }
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// <para>Closes the specified dynamic data exchange (DDE) channel.</para>
        /// <para>A channel opens using the <see cref="DDEInitiate"/> function,
        /// and is closed by the <see cref="DDETerminate"/> method.</para>
        /// <para>You can close all open DDE channels by using the 
        /// <see cref="DDETerminateAll"/> method.</para>
        /// </summary>
        /// <param name="Channel">Specifies which open channel to close.</param>
        public void DDETerminate([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] int Channel)
        {
            // The single channel number closes just that conversation; DDETerminateAll closes
            // every one.
            object[] paramsArray = new object[] {
                    Channel};
            try
            {
                this.value.GetType().InvokeMember("DDETerminate", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Closes all channels between Microsoft Word and any other applications
        /// currently connected through a dynamic data exchange (DDE) conversation.
        /// </summary>
        public void DDETerminateAll()
        {
            try
            {
                // A null argument array tells InvokeMember the method takes no arguments.
                this.value.GetType().InvokeMember("DDETerminateAll", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// <para>Returns an integer that represents a key code.</para>
        /// <para>The value of <paramref name="Arg1"/> can be any
        /// <see cref="WdKey"/> value.</para>
        /// </summary>
        /// <param name="Arg1">This parameter takes any <see cref="WdKey"/>
        /// value.</param>
        /// <param name="Arg2">This parameter takes any <see cref="WdKey"/>
        /// value.</param>
        /// <param name="Arg3">This parameter takes any <see cref="WdKey"/>
        /// value.</param>
        /// <param name="Arg4">This parameter takes any <see cref="WdKey"/>
        /// value.</param>
        /// <returns></returns>
        public int BuildKeyCode([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] WdKey Arg1, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Arg2, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Arg3, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Arg4)
        {
            // The WdKey value is cast to int because the automation side knows nothing of this
            // wrapper's enum type and expects a plain integer. Arg2 to Arg4 are already objects
            // and pass through unchanged. When omitted, each carries Type.Missing, which the
            // late-bound call treats as an omitted argument.
            object[] paramsArray = new object[] {
                    ((int)(Arg1)),
                    Arg2,
                    Arg3,
                    Arg4};
            try
            {
                // The key code comes back as a boxed int. A different boxed type would make this
                // cast throw.
                return ((int)(this.value.GetType().InvokeMember("BuildKeyCode", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray)));
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Returns the textual description of the specified key code or key
        /// binding.
        /// </summary>
        /// <param name="KeyCode">Integer representing the desired key code or
        /// key binding. If <paramref name="KeyCode2"/> is specified, this
        /// argument is the value of the first key in a two-key sequence.</param>
        /// <param name="KeyCode2">Integer representing the value of the second
        /// key in a two-key sequence.</param>
        /// <returns>Returns a <see cref="string"/> representation of the
        /// specified key or key sequence</returns>
        public string KeyString([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] int KeyCode, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object KeyCode2)
        {
            // KeyCode2 may be omitted. It then travels as Type.Missing and the call describes a
            // single key instead of a two-key sequence.
            object[] paramsArray = new object[] {
                    KeyCode,
                    KeyCode2};
            try
            {
                // A null from the automation side is returned as null, not as an empty string.
                object returnItem = this.value.GetType().InvokeMember("KeyString", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
                if ((returnItem != null))
                {
                    return ((string)(returnItem));
                }
                else
                {
                    return null;
                }
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Checks the spelling of the specified word.
        /// </summary>
        /// <param name="Word">The word to be checked.</param>
        /// <param name="CustomDictionary">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <param name="IgnoreUppercase">If <c>true</c>, words that contain
        /// all uppercase letters are ignored. Type: Variant</param>
        /// <param name="MainDictionary">Language of the built-in dictionary
        /// that the main dictionary uses. Type: Variant</param>
        /// <param name="CustomDictionary2">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <param name="CustomDictionary3">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <param name="CustomDictionary4">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <param name="CustomDictionary5">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <param name="CustomDictionary6">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <param name="CustomDictionary7">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <param name="CustomDictionary8">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <param name="CustomDictionary9">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <param name="CustomDictionary10">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <returns>Returns <c>true</c> if the specified word is spelled
        /// correctly; otherwise returns false.</returns>
        public bool CheckSpelling([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] string Word, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object IgnoreUppercase, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object MainDictionary, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary2, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary3, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary4, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary5, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary6, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary7, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary8, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary9, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary10)
        {
            // All thirteen values go by position, so a dictionary argument must stay in its slot
            // even when earlier ones are omitted. Omitted ones travel as Type.Missing.
            object[] paramsArray = new object[] {
                    Word,
                    CustomDictionary,
                    IgnoreUppercase,
                    MainDictionary,
                    CustomDictionary2,
                    CustomDictionary3,
                    CustomDictionary4,
                    CustomDictionary5,
                    CustomDictionary6,
                    CustomDictionary7,
                    CustomDictionary8,
                    CustomDictionary9,
                    CustomDictionary10};
            try
            {
                // Only a boxed bool unboxes here; any other result type throws
                // InvalidCastException.
                return ((bool)(this.value.GetType().InvokeMember("CheckSpelling", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray)));
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Returns a reference to the SpellingSuggestions collection.
        /// </summary>
        /// <param name="Word">The word to be checked.</param>
        /// <param name="CustomDictionary">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <param name="IgnoreUppercase">If <c>true</c>, words that contain
        /// all uppercase letters are ignored. Type: Variant</param>
        /// <param name="MainDictionary">Language of the built-in dictionary
        /// that the main dictionary uses. Type: Variant</param>
        /// <param name="SuggestionMode">Type: Variant</param>
        /// <param name="CustomDictionary2">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <param name="CustomDictionary3">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <param name="CustomDictionary4">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <param name="CustomDictionary5">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <param name="CustomDictionary6">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <param name="CustomDictionary7">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <param name="CustomDictionary8">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <param name="CustomDictionary9">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <param name="CustomDictionary10">Specifies a custom dictionary file
        /// name. Type: Variant</param>
        /// <returns></returns>
        public SpellingSuggestions GetSpellingSuggestions([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] string Word, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object IgnoreUppercase, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object MainDictionary, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SuggestionMode, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary2, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary3, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary4, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary5, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary6, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary7, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary8, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary9, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary10)
        {
            // SuggestionMode sits between MainDictionary and CustomDictionary2. This differs from
            // CheckSpelling, so the two arrays cannot share one layout.
            object[] paramsArray = new object[] {
                    Word,
                    CustomDictionary,
                    IgnoreUppercase,
                    MainDictionary,
                    SuggestionMode,
                    CustomDictionary2,
                    CustomDictionary3,
                    CustomDictionary4,
                    CustomDictionary5,
                    CustomDictionary6,
                    CustomDictionary7,
                    CustomDictionary8,
                    CustomDictionary9,
                    CustomDictionary10};
            try
            {
                // The collection comes back as a raw automation object and is wrapped only when it
                // is not null.
                object returnItem = this.value.GetType().InvokeMember("GetSpellingSuggestions", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
                if ((returnItem != null))
                {
                    // The wrapper holds the same underlying collection, so later calls through it
                    // read the live suggestions.
                    return new SpellingSuggestions(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Opens the Microsoft Word Help for the specified help type.
        /// </summary>
        /// <param name="HelpType">Specifies the type of Help to open.</param>
        public void Help([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object HelpType)
        {
            // HelpType is an object, not an optional parameter, so the caller must always supply
            // it.
            object[] paramsArray = new object[] {
                    HelpType};
            try
            {
                this.value.GetType().InvokeMember("Help", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// <para>Returns a reference to a <see cref="Window"/> object.</para>
        /// <para>The <see cref="NewWindow"/> method creates a new window with
        /// the same view mode as the active window. If you want to create a
        /// new window for a particular document, activate or create that
        /// document before running this method. If you create a new window
        /// for an invisible document, Microsoft Word returns an error.</para>
        /// </summary>
        /// <returns></returns>
        public Window NewWindow()
        {
            try
            {
                // There are no arguments. The new window takes its document from whichever one is
                // active when this runs, so the order of activation calls before it matters.
                object returnItem = this.value.GetType().InvokeMember("NewWindow", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if ((returnItem != null))
                {
                    // Each call builds a new wrapper. Two wrappers over the same window are
                    // separate .NET objects.
                    return new Window(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Removes nonprinting characters from the specified string.
        /// </summary>
        /// <param name="String">The string from which the nonprinting
        /// characters are removed.</param>
        /// <returns>Returns the cleaned <see cref="string"/>.</returns>
        public string CleanString([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] string String)
        {
            // The parameter named String is passed by position like any other argument.
            object[] paramsArray = new object[] {
                    String};
            try
            {
                // A null result is kept as null, not turned into an empty string.
                object returnItem = this.value.GetType().InvokeMember("CleanString", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
                if ((returnItem != null))
                {
                    return ((string)(returnItem));
                }
                else
                {
                    return null;
                }
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Changes the directory that Microsoft Word searches when it
        /// attempts to locate a file.
        /// </summary>
        /// <param name="Path">The new directory to search.</param>
        public void ChangeFileOpenDirectory([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] string Path)
        {
            // Path is sent as given; the word processor does the checking.
            object[] paramsArray = new object[] {
                    Path};
            try
            {
                // This changes state for the whole session, not for one document.
                this.value.GetType().InvokeMember("ChangeFileOpenDirectory", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Converts the specified number of inches to a number of points.
        /// </summary>
        /// <param name="Inches">A 32-bit floating-point value that represents
        /// the number of inches to be converted.</param>
        /// <returns>Returns a 32-bit value that represents the equivalent
        /// number of points.</returns>
        public float InchesToPoints([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Inches)
        {
            // With the standard 72 points per inch, 1.5 inches gives 108 points.
            object[] paramsArray = new object[] {
                    Inches};
            try
            {
                // The result must come back as a boxed float (single). A boxed double would make
                // this unboxing cast throw.
                return ((float)(this.value.GetType().InvokeMember("InchesToPoints", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray)));
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Converts the specified number of centimeters to a number of points.
        /// </summary>
        /// <param name="Centimeters">A 32-bit floating-point value that
        /// represents the number of centimeters to be converted.</param>
        /// <returns>Returns a 32-bit value that represents the equivalent
        /// number of points.</returns>
        public float CentimetersToPoints([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Centimeters)
        {
            // With 2.54 centimeters per inch and 72 points per inch, 1 centimeter is about 28.35
            // points, so 2 centimeters gives about 56.69.
            object[] paramsArray = new object[] {
                    Centimeters};
            try
            {
                // Only a boxed float unboxes here.
                return ((float)(this.value.GetType().InvokeMember("CentimetersToPoints", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray)));
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Converts the specified number of millimeters to a number of points.
        /// </summary>
        /// <param name="Millimeters">A 32-bit floating-point value that
        /// represents the number of millimeters to be converted.</param>
        /// <returns>Returns a 32-bit value that represents the equivalent
        /// number of points.</returns>
        public float MillimetersToPoints([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Millimeters)
        {
            // One millimeter is about 2.835 points (72 / 25.4), so 10 millimeters gives about
            // 28.35.
            object[] paramsArray = new object[] {
                    Millimeters};
            try
            {
                // Only a boxed float unboxes here.
                return ((float)(this.value.GetType().InvokeMember("MillimetersToPoints", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray)));
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Converts the specified number of picas to a number of points.
        /// </summary>
        /// <param name="Picas">A 32-bit floating-point value that
        /// represents the number of picas to be converted.</param>
        /// <returns>Returns a 32-bit value that represents the equivalent
        /// number of points.</returns>
        public float PicasToPoints([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Picas)
        {
            // One pica is 12 points, so 3 picas gives 36 points.
            object[] paramsArray = new object[] {
                    Picas};
            try
            {
                // Only a boxed float unboxes here.
                return ((float)(this.value.GetType().InvokeMember("PicasToPoints", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray)));
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Converts the specified number of lines to a number of points.
        /// </summary>
        /// <param name="Lines">A 32-bit floating-point value that
        /// represents the number of lines to be converted.</param>
        /// <returns>Returns a 32-bit value that represents the equivalent
        /// number of points.</returns>
        /// <remarks>
        /// Typically, 12 points equal 1 line; however, the size of a line
        /// depends on the font and spacing used in a document.
        /// </remarks>
        public float LinesToPoints([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Lines)
        {
            // Using the ratio in the remarks above, 2 lines gives 24 points.
            object[] paramsArray = new object[] {
                    Lines};
            try
            {
                // Only a boxed float unboxes here.
                return ((float)(this.value.GetType().InvokeMember("LinesToPoints", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray)));
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Converts the specified number of points to a number of inches.
        /// </summary>
        /// <param name="Points">A 32-bit floating-point value that
        /// represents the number of points to be converted.</param>
        /// <returns>Returns a 32-bit value that represents the equivalent
        /// number of inches.</returns>
        public float PointsToInches([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Points)
        {
            // This is the inverse of InchesToPoints: 144 points gives 2 inches.
            object[] paramsArray = new object[] {
                    Points};
            try
            {
                // Only a boxed float unboxes here.
                return ((float)(this.value.GetType().InvokeMember("PointsToInches", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray)));
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Converts the specified number of points to a number of centimeters.
        /// </summary>
        /// <param name="Points">A 32-bit floating-point value that
        /// represents the number of points to be converted.</param>
        /// <returns>Returns a 32-bit value that represents the equivalent
        /// number of centimeters.</returns>
        public float PointsToCentimeters([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Points)
        {
            // 72 points gives 2.54 centimeters.
            object[] paramsArray = new object[] {
                    Points};
            try
            {
                // Only a boxed float unboxes here.
                return ((float)(this.value.GetType().InvokeMember("PointsToCentimeters", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray)));
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Converts the specified number of points to a number of millimeters.
        /// </summary>
        /// <param name="Points">A 32-bit floating-point value that
        /// represents the number of points to be converted.</param>
        /// <returns>Returns a 32-bit value that represents the equivalent
        /// number of millimeters.</returns>
        public float PointsToMillimeters([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Points)
        {
            // 72 points gives 25.4 millimeters.
            object[] paramsArray = new object[] {
                    Points};
            try
            {
                // Only a boxed float unboxes here.
                return ((float)(this.value.GetType().InvokeMember("PointsToMillimeters", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray)));
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Converts the specified number of points to a number of picas.
        /// </summary>
        /// <param name="Points">A 32-bit floating-point value that
        /// represents the number of points to be converted.</param>
        /// <returns>Returns a 32-bit value that represents the equivalent
        /// number of picas.</returns>
        public float PointsToPicas([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Points)
        {
            // 36 points gives 3 picas.
            object[] paramsArray = new object[] {
                    Points};
            try
            {
                // Only a boxed float unboxes here.
                return ((float)(this.value.GetType().InvokeMember("PointsToPicas", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray)));
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Converts the specified number of points to a number of lines.
        /// </summary>
        /// <param name="Points">A 32-bit floating-point value that
        /// represents the number of points to be converted.</param>
        /// <returns>Returns a 32-bit value that represents the equivalent
        /// number of lines.</returns>
        /// <remarks>
        /// <para>Typically, 12 points equal 1 line; however, the size of a
        /// line depends on the font and spacing used in a document.</para>
        /// <para>To convert points to any unit of measure used elsewhere in
        /// the Microsoft Word object model, use the
        /// <see cref="CentimetersToPoints"/>, <see cref="InchesToPoints"/>,
        /// <see cref="LinesToPoints"/>, <see cref="MillimetersToPoints"/>, or
        /// <see cref="PicasToPoints"/> methods.</para>
        /// </remarks>
        public float PointsToLines([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Points)
        {
            // Using the ratio in the remarks above, 36 points gives 3 lines.
            object[] paramsArray = new object[] {
                    Points};
            try
            {
                // Only a boxed float unboxes here.
                return ((float)(this.value.GetType().InvokeMember("PointsToLines", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray)));
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Converts the specified number of points to a number of pixels.
        /// </summary>
        /// <param name="Points">A 32-bit floating-point value that
        /// represents the number of points to be converted.</param>
        /// <param name="fVertical">True to convert a vertical dimension (the
        /// height of a picture).</param>
        /// <returns>Returns a 32-bit value that represents the equivalent
        /// number of pixels.</returns>
        public float PointsToPixels([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Points, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object fVertical)
        {
            // fVertical may be omitted. It then travels as Type.Missing and the word processor
            // applies its own default direction. The pixel count depends on the screen resolution,
            // so it is not a fixed ratio.
            object[] paramsArray = new object[] {
                    Points,
                    fVertical};
            try
            {
                // Only a boxed float unboxes here.
                return ((float)(this.value.GetType().InvokeMember("PointsToPixels", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray)));
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Converts the specified number of pixels to a number of points.
        /// </summary>
        /// <param name="Pixels">A 32-bit floating-point value that
        /// represents the number of pixels to be converted.</param>
        /// <param name="fVertical">True to convert a vertical dimension (the
        /// height of a picture)</param>
        /// <returns>Returns a 32-bit value that represents the equivalent
        /// number of points.</returns>
        public float PixelsToPoints([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Pixels, [global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object fVertical)
        {
            // Same layout as PointsToPixels: the pixel count first, then the optional direction
            // flag.
            object[] paramsArray = new object[] {
                    Pixels,
                    fVertical};
            try
            {
                // Only a boxed float unboxes here.
                return ((float)(this.value.GetType().InvokeMember("PixelsToPoints", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray)));
            }
            catch (global::System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
        /// <summary>
        /// Returns the instance of the Microsoft Word program.
        /// </summary>
        /// <returns></returns>
        public Application Application
        {
            get
            {
                try
                {
                    object returnItem;
                    // Property reads use GetProperty with no arguments. Using InvokeMethod here
                    // would ask for a method call instead.
                    returnItem = this.value.GetType().InvokeMember("Application", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        // The returned object is wrapped in a new Application wrapper on each
                        // read, so reference comparison between reads is not meaningful.
                        return new Application(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns an <see cref="int"/> that identifies the application in
        /// which the object was created.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    // The creator code comes back as a boxed int and is unboxed as one.
                    return ((int)(this.value.GetType().InvokeMember("Creator", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns an object that represents the immediate parent of the
        /// specified object.
        /// </summary>
        /// <returns></returns>
        public object Parent
        {
            get
            {
                try
                {
                    object returnItem;
                    // Parent is returned raw and unwrapped, because its type depends on the object
                    // and no single wrapper fits.
                    returnItem = this.value.GetType().InvokeMember("Parent", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return returnItem;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns the name of the application as a <see cref="string"/> value.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    object returnItem;
                    // A null name is passed through as null.
                    returnItem = this.value.GetType().InvokeMember("Name", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return ((string)(returnItem));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="Documents"/> collection that groups 
        /// all the open <see cref="Document"/> objects.
        /// </summary>
        /// <returns></returns>
        public Documents Documents
        {
            get
            {
                try
                {
                    object returnItem;
                    // Each read asks the word processor again, so the collection reflects
                    // documents opened or closed since the last read.
                    returnItem = this.value.GetType().InvokeMember("Documents", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        // Null is checked first so callers get null rather than a wrapper whose
                        // every call would fail.
                        return new Documents(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="Windows"/> collection that groups
        /// all the open document window objects.
        /// </summary>
        /// <returns></returns>
        public Windows Windows
        {
            get
            {
                try
                {
                    object returnItem;
                    // Each read goes back to the word processor, so the collection matches the
                    // windows open at the time of the call.
                    returnItem = this.value.GetType().InvokeMember("Windows", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new Windows(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// <para>Returns a <see cref="Document"/> object that represents the 
        /// active document.</para>
        /// <para>If the underlying object returns nothing, this property returns <c>null</c>.</para>
        /// </summary>
        /// <returns></returns>
        public Document ActiveDocument
        {
            get
            {
                try
                {
                    object returnItem;
                    // When no document is open, the automation side may return nothing or raise an
                    // error. Nothing maps to null here, and an error surfaces as the rethrown
                    // inner exception.
                    returnItem = this.value.GetType().InvokeMember("ActiveDocument", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new Document(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="Window"/> object that represents the
        /// active window (the window with the focus). (Read-only)
        /// </summary>
        /// <returns></returns>
        public Window ActiveWindow
        {
            get
            {
                try
                {
                    object returnItem;
                    // Each read returns whichever window has focus at that moment. Keep the
                    // wrapper if later calls must act on the same window.
                    returnItem = this.value.GetType().InvokeMember("ActiveWindow", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new Window(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="Selection"/> object that can represent
        /// either a selection or an insertion point.
        /// </summary>
        /// <returns></returns>
        public Selection Selection
        {
            get
            {
                try
                {
                    object returnItem;
                    // The selection follows the active window, so a wrapper read here keeps
                    // pointing at the object that was returned, not at later selections.
                    returnItem = this.value.GetType().InvokeMember("Selection", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new Selection(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// <para>Returns a reference to the WordBasic object, which exposes
        /// the properties and methods needed to provide compatibility with
        /// version 6.0 of Microsoft WordBasic.</para>
        /// <para>Because this object is used only for backward compatibility
        /// with Microsoft WordBasic, subsequent versions of Microsoft Word
        /// may not support this object.</para>
        /// </summary>
        /// <returns></returns>
        public object WordBasic
        {
            get
            {
                try
                {
                    object returnItem;
                    // WordBasic is returned raw, because no wrapper type exists for it here.
                    returnItem = this.value.GetType().InvokeMember("WordBasic", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return returnItem;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns or sets a <see cref="bool"/> value that determines whether
        /// the active document is displayed in Print Preview.
        /// <para>Use the <see cref="PrintPreview"/> property to change the view to 
        /// Print Preview or to return from Print Preview to the previous view.</para>
        /// </summary>
        public bool PrintPreview
        {
            get
            {
                try
                {
                    // Only a boxed bool unboxes here.
                    return ((bool)(this.value.GetType().InvokeMember("PrintPreview", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
            set
            {
                try
                {
                    // The value keyword here is the setter's bool argument, not the field of the
                    // same name, which is reached through this.value. Property sets pass a
                    // one-element array.
                    this.value.GetType().InvokeMember("PrintPreview", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="RecentFiles"/> object that represents a list
        /// of recently used files, which you can open directly from the 
        /// <b>File</b> menu in Microsoft Word.
        /// </summary>
        /// <returns></returns>
        public RecentFiles RecentFiles
        {
            get
            {
                try
                {
                    object returnItem;
                    // The recent-files list is read fresh on each call.
                    returnItem = this.value.GetType().InvokeMember("RecentFiles", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new RecentFiles(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="Template"/> object that represents the Normal
        /// template (Normal.dot) attached to the current Microsoft Word session.
        /// </summary>
        /// <returns></returns>
        public Template NormalTemplate
        {
            get
            {
                try
                {
                    object returnItem;
                    // The template wrapper is created around whatever template object the session
                    // reports.
                    returnItem = this.value.GetType().InvokeMember("NormalTemplate", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new Template(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="System"/> object that represents the Microsoft
        /// Word system object.
        /// </summary>
        /// <returns></returns>
        public SystemInfo System
        {
            get
            {
                try
                {
                    object returnItem;
                    // Inside this class, the plain name System resolves to this property and its
                    // type, not to the System namespace. That is why every framework type in the
                    // file is written with the global:: prefix. Removing that prefix would break
                    // compilation.
                    returnItem = this.value.GetType().InvokeMember("System", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        // This builds the word processor's own System wrapper, not anything from
                        // the .NET System namespace.
                        return new SystemInfo(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="AutoCorrect"/> object that represents the
        /// AutoCorrect features of the application.
        /// </summary>
        /// <returns></returns>
        public AutoCorrect AutoCorrect
        {
            get
            {
                try
                {
                    object returnItem;
                    // This is the general AutoCorrect object; AutoCorrectEmail below returns a
                    // separate one wrapped in the same type.
                    returnItem = this.value.GetType().InvokeMember("AutoCorrect", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new AutoCorrect(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="FontNames"/> collection that contains the
        /// names of all the available fonts.
        /// </summary>
        /// <returns></returns>
        public FontNames FontNames
        {
            get
            {
                try
                {
                    object returnItem;
                    // All three font properties wrap their results in the same FontNames type, but
                    // each reads a different member.
                    returnItem = this.value.GetType().InvokeMember("FontNames", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new FontNames(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a reference to the FontNames collection that contains the 
        /// names of the fonts currently available for landscape printing on 
        /// the current printer.
        /// </summary>
        /// <returns></returns>
        public FontNames LandscapeFontNames
        {
            get
            {
                try
                {
                    object returnItem;
                    // The list depends on the current printer, so it may change between reads if
                    // the printer changes.
                    returnItem = this.value.GetType().InvokeMember("LandscapeFontNames", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new FontNames(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a reference to the FontNames collection that contains the 
        /// names of the fonts currently available for portrait printing on 
        /// the current printer.
        /// </summary>
        /// <returns></returns>
        public FontNames PortraitFontNames
        {
            get
            {
                try
                {
                    object returnItem;
                    // The list depends on the current printer, as with LandscapeFontNames.
                    returnItem = this.value.GetType().InvokeMember("PortraitFontNames", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new FontNames(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="Languages"/> collection that contains the 
        /// supported languages available for use in the current version
        /// of Microsoft Word.
        /// </summary>
        /// <returns></returns>
        public Languages Languages
        {
            get
            {
                try
                {
                    object returnItem;
                    // Read fresh on each call.
                    returnItem = this.value.GetType().InvokeMember("Languages", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new Languages(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// <para>Returns an object that represents the Office Assistant. (Read-only)</para>
        /// <para><note>The <see cref="Assistant"/> object is shared across 
        /// all applications in the Microsoft Office suite.</note></para>
        /// </summary>
        /// <returns></returns>
        public Microsoft.Office.Core.Assistant Assistant
        {
            get
            {
                try
                {
                    object returnItem;
                    // Unlike the Word wrappers, Office Core objects are cast directly to the
                    // interop interface. This ties this property to the Office Core interop
                    // assembly, and the cast throws if the object does not support that interface.
                    returnItem = this.value.GetType().InvokeMember("Assistant", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        // The cast goes through the COM type system, so it depends on the returned
                        // object answering for this interface.
                        return ((Microsoft.Office.Core.Assistant)(returnItem));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// <para>Returns a <see cref="FileConverters"/> collection that represents the list 
        /// of file converters used to open files in the current instance of
        /// Microsoft Word.</para>
        /// <para>Use the <see cref="FileConverter.CanOpen"/> property
        /// to determine whether a converter can be used to open a file. Use 
        /// the <see cref="FileConverter.MenuText"/> property to access the text displayed in the 
        /// <b>File Type </b>list in the Open dialog box of Microsoft Word.</para>
        /// </summary>
        /// <returns></returns>
        public FileConverters FileConverters
        {
            get
            {
                try
                {
                    object returnItem;
                    // Read fresh on each call.
                    returnItem = this.value.GetType().InvokeMember("FileConverters", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new FileConverters(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns the <see cref="Dialogs"/> collection, which represents
        /// all Microsoft Word dialog boxes (or built-in dialog boxes).
        /// </summary>
        /// <returns></returns>
        public Dialogs Dialogs
        {
            get
            {
                try
                {
                    object returnItem;
                    // Read fresh on each call.
                    returnItem = this.value.GetType().InvokeMember("Dialogs", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new Dialogs(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="CaptionLabels"/> collection that represents
        /// the available caption types in the current document or template.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// You must use this property to access the <see cref="CaptionLabels"/> 
        /// collection; you can't create a <see cref="CaptionLabels"/> collection 
        /// by using the <c>Dim</c> statement.
        /// </remarks>
        public CaptionLabels CaptionLabels
        {
            get
            {
                try
                {
                    object returnItem;
                    // Read fresh on each call.
                    returnItem = this.value.GetType().InvokeMember("CaptionLabels", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new CaptionLabels(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns an <see cref="AutoCaptions"/> object that represents the
        /// AutoCaption features of the application.
        /// </summary>
        /// <returns></returns>
        public AutoCaptions AutoCaptions
        {
            get
            {
                try
                {
                    object returnItem;
                    // Read fresh on each call.
                    returnItem = this.value.GetType().InvokeMember("AutoCaptions", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new AutoCaptions(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="AddIns"/> collection that represents all of the 
        /// available add-ins.
        /// </summary>
        /// <returns></returns>
        public AddIns AddIns
        {
            get
            {
                try
                {
                    object returnItem;
                    // Read fresh on each call.
                    returnItem = this.value.GetType().InvokeMember("AddIns", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new AddIns(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="Tasks"/> collection that represents all the
        /// top-level tasks associated with the application.
        /// </summary>
        /// <returns></returns>
        public Tasks Tasks
        {
            get
            {
                try
                {
                    object returnItem;
                    // Read fresh on each call.
                    returnItem = this.value.GetType().InvokeMember("Tasks", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new Tasks(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns the object that contains the running macro code.
        /// </summary>
        /// <returns></returns>
        public object MacroContainer
        {
            get
            {
                try
                {
                    object returnItem;
                    // This is returned raw, because the container may be a document or a template
                    // and no single wrapper fits.
                    returnItem = this.value.GetType().InvokeMember("MacroContainer", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return returnItem;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="Microsoft.Office.Core.CommandBars"/> object that represents the 
        /// command bars in the application.
        /// </summary>
        /// <returns></returns>
        public Microsoft.Office.Core.CommandBars CommandBars
        {
            get
            {
                try
                {
                    object returnItem;
                    // This is a direct interop cast, as with Assistant, and it depends on the
                    // Office Core interop assembly.
                    returnItem = this.value.GetType().InvokeMember("CommandBars", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return ((Microsoft.Office.Core.CommandBars)(returnItem));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// <para>Returns an object that represents the entry point to the extensibility model.</para>
        /// </summary>
        /// <returns></returns>
        public Microsoft.Vbe.Interop.VBE VBE
        {
            get
            {
                try
                {
                    object returnItem;
                    // This uses the Microsoft.Vbe.Interop interface directly. Reading it may be
                    // refused by the word processor's trust settings, which then surfaces as the
                    // rethrown inner exception.
                    returnItem = this.value.GetType().InvokeMember("VBE", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        // The cast throws InvalidCastException if the object does not support the
                        // VBE interface.
                        return ((Microsoft.Vbe.Interop.VBE)(returnItem));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="ListGalleries"/> object that represents the numbering styles.
        /// </summary>
        /// <returns></returns>
        public ListGalleries ListGalleries
        {
            get
            {
                try
                {
                    object returnItem;
                    // Read fresh on each call.
                    returnItem = this.value.GetType().InvokeMember("ListGalleries", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new ListGalleries(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns or sets a <see cref="string"/> that represents the active printer.
        /// </summary>
        public string ActivePrinter
        {
            get
            {
                try
                {
                    object returnItem;
                    // A null printer name is passed through as null.
                    returnItem = this.value.GetType().InvokeMember("ActivePrinter", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return ((string)(returnItem));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
            set
            {
                try
                {
                    // The string is passed as it stands. The word processor decides whether it
                    // names a usable printer and raises an error if not.
                    this.value.GetType().InvokeMember("ActivePrinter", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="Templates"/> collection that represents the loaded templates.
        /// </summary>
        /// <returns></returns>
        public Templates Templates
        {
            get
            {
                try
                {
                    object returnItem;
                    // Read fresh on each call.
                    returnItem = this.value.GetType().InvokeMember("Templates", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new Templates(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns or sets the customization context, which determines
        /// where Microsoft Word saves shortcut key settings and command bar
        /// changes.
        /// </summary>
        public object CustomizationContext
        {
            get
            {
                try
                {
                    object returnItem;
                    // This is returned raw, because the context can be a template or a document.
                    returnItem = this.value.GetType().InvokeMember("CustomizationContext", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return returnItem;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
            set
            {
                try
                {
                    // The object passed in must be one the word processor accepts as a context. It
                    // is forwarded without any check.
                    this.value.GetType().InvokeMember("CustomizationContext", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="KeyBindings"/> object that represents the 
        /// Microsoft Word key binding object.
        /// </summary>
        /// <returns></returns>
        public KeyBindings KeyBindings
        {
            get
            {
                try
                {
                    object returnItem;
                    // Key bindings apply to the current CustomizationContext, so set that first if
                    // the order matters.
                    returnItem = this.value.GetType().InvokeMember("KeyBindings", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new KeyBindings(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns an <see cref="Options"/> object.
        /// </summary>
        /// <returns></returns>
        public Options Options
        {
            get
            {
                try
                {
                    object returnItem;
                    // Read fresh on each call.
                    returnItem = this.value.GetType().InvokeMember("Options", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new Options(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="Dictionaries"/> collection that represents the spelling dictionaries.
        /// </summary>
        /// <returns></returns>
        public Dictionaries CustomDictionaries
        {
            get
            {
                try
                {
                    object returnItem;
                    // This reads the member named CustomDictionaries but wraps it as Dictionaries;
                    // the property name and the type name differ on purpose.
                    returnItem = this.value.GetType().InvokeMember("CustomDictionaries", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new Dictionaries(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Sets the text that appears in the status bar.
        /// </summary>
        public string StatusBar
        {
            set
            {
                try
                {
                    // The property has no getter, so the status text can only be written. Reading
                    // it requires a getter calling GetProperty.
                    this.value.GetType().InvokeMember("StatusBar", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns or sets a <see cref="bool"/> value that indicates whether the Visual Basic Editor is visible.
        /// </summary>
        public bool ShowVisualBasicEditor
        {
            get
            {
                try
                {
                    // Only a boxed bool unboxes here.
                    return ((bool)(this.value.GetType().InvokeMember("ShowVisualBasicEditor", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
            set
            {
                try
                {
                    // This forwards the bool setter argument. It touches the VBE window and may be
                    // refused under the trust settings.
                    this.value.GetType().InvokeMember("ShowVisualBasicEditor", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="HangulHanjaConversionDictionaries"/> object.
        /// </summary>
        /// <returns></returns>
        public HangulHanjaConversionDictionaries HangulHanjaDictionaries
        {
            get
            {
                try
                {
                    object returnItem;
                    // This reads HangulHanjaDictionaries and wraps the result in the differently
                    // named conversion type.
                    returnItem = this.value.GetType().InvokeMember("HangulHanjaDictionaries", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new HangulHanjaConversionDictionaries(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="Microsoft.Office.Core.LanguageSettings"/> collection that represents the 
        /// active language settings for Microsoft Word.
        /// </summary>
        public Microsoft.Office.Core.LanguageSettings LanguageSettings
        {
            get
            {
                try
                {
                    object returnItem;
                    // This is a direct Office Core interop cast, like Assistant.
                    returnItem = this.value.GetType().InvokeMember("LanguageSettings", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return ((Microsoft.Office.Core.LanguageSettings)(returnItem));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns an object that represents the Answer Wizard. (Read-only)
        /// </summary>
        /// <returns></returns>
        public Microsoft.Office.Core.AnswerWizard AnswerWizard
        {
            get
            {
                try
                {
                    object returnItem;
                    // This is a direct Office Core interop cast. It throws if the object does not
                    // support the interface.
                    returnItem = this.value.GetType().InvokeMember("AnswerWizard", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return ((Microsoft.Office.Core.AnswerWizard)(returnItem));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns an <see cref="AutoCorrect"/> object that applies to Internet mail and newsgroup addresses
        /// and URLs.
        /// </summary>
        /// <returns></returns>
        public AutoCorrect AutoCorrectEmail
        {
            get
            {
                try
                {
                    object returnItem;
                    // This returns the same AutoCorrect wrapper type as the AutoCorrect property
                    // but reads a different member.
                    returnItem = this.value.GetType().InvokeMember("AutoCorrectEmail", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new AutoCorrect(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a collection of all open <see cref="ProtectedViewWindow"/> objects
        /// </summary>
        /// <returns></returns>
        public ProtectedViewWindows ProtectedViewWindows
        {
            get
            {
                try
                {
                    object returnItem;
                    // Documents open in protected view appear here, not in the Windows collection.
                    returnItem = this.value.GetType().InvokeMember("ProtectedViewWindows", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new ProtectedViewWindows(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns the active <see cref="ProtectedViewWindow"/> object.
        /// </summary>
        public ProtectedViewWindow ActiveProtectedViewWindow
        {
            get
            {
                try
                {
                    object returnItem;
                    // Null is returned when no protected view window is active.
                    returnItem = this.value.GetType().InvokeMember("ActiveProtectedViewWindow", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null))
                    {
                        return new ProtectedViewWindow(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns <c>true</c> if the Word application is running as a 
        /// sandboxed application.
        /// </summary>
        public bool IsSandboxed
        {
            get
            {
                try
                {
                    // Only a boxed bool unboxes here. Older object libraries without this member
                    // raise an error, which surfaces as the rethrown inner exception.
                    return ((bool)(this.value.GetType().InvokeMember("IsSandboxed", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException targetInvocationException)
                {
                    throw targetInvocationException.InnerException;
                }
            }
        }
    }
}
