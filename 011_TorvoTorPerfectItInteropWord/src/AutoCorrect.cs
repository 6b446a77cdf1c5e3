/*
 * Wraps a late-bound Word AutoCorrect object, held as a plain object, and exposes its settings and
 * exception lists as typed members. Each member looks up a property by its string name on the
 * runtime type of the wrapped object through Type.InvokeMember, so a wrong or absent name fails
 * only when that member is used. Bool and Int32 results are unboxed directly, while the
 * application and the list results are wrapped in further classes built the same way. Each member
 * catches TargetInvocationException and rethrows its inner exception, so callers see the error
 * raised by the wrapped object itself.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Keeps no state beyond the wrapped object and caches nothing, so every read goes back to that
    /// object and a change made elsewhere shows on the next read.
    /// </summary>
    public class AutoCorrect
    {
        /// <summary>
        /// Accepts any object without checking it; a null is stored as given, and every later
        /// member then throws NullReferenceException when it calls GetType on the field.
        /// </summary>
        public AutoCorrect(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Internal so other wrappers in this assembly can reach the raw object, as
        /// AutoCorrectEntry.Apply does when it passes Range.value as an argument. Because it is
        /// named value, setters below must write this.value to tell it apart from their own
        /// implicit value parameter.
        /// </summary>
        internal object value;

        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            // Returns the wrapped object unchanged, for callers that need a member this class does
            // not expose.
            get { return value; }
        }

        #region _Application
        /// <summary>
        /// Returns an Application object that represents the application.
        /// </summary>
        public Application Application
        {
            get
            {
                // The shape used by every member: one by-name call through reflection, then
                // translation of TargetInvocationException.
                try
                {
                    // GetProperty with a null binder and no arguments reads the property named
                    // Application from whatever type the wrapped object has at run time.
                    var val = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    // A null result is passed on as null instead of as an Application wrapping
                    // null, so callers can test the result directly.
                    if (val != null)
                    { return new Application(val); }
                    return null;
                }
                catch(TargetInvocationException ex)
                {
                    // Reflection wraps an exception thrown inside the invoked member in
                    // TargetInvocationException; rethrowing the inner one gives callers the
                    // original exception type. Exceptions raised by the lookup itself, rather than
                    // by the member, are not of that type and pass through untouched.
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region _Application
        /// <summary>
        /// Returns a 32-bit integer that indicates the application in which the object was created.
        /// </summary>
        public Int32 Creator
        {
            get
            {
                try
                {
                    // The result is unboxed straight to Int32, so it must come back as a boxed
                    // Int32: a null throws NullReferenceException, and any other numeric type,
                    // such as a boxed Int16, throws InvalidCastException rather than being
                    // converted.
                    return (Int32)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region _Application
        /// <summary>
        /// Returns a Variant whose value indicates the container of the specified object.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    // Returned as the raw object without a wrapper, because this class does not
                    // fix the container's type; a null result stays null.
                    var val = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (val != null)
                    { return val; }
                    return null;
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// True if capital letters at the beginning of days of the week are corrected when AutoCorrect runs.
        /// </summary>
        public bool CorrectDays
        {
            get
            {
                try
                {
                    // Inside a getter, value names the field, so the wrapped object is both the
                    // source of GetType and the target. The bool cast unboxes, so a null or
                    // non-bool result throws instead of becoming false.
                    return (bool)value.GetType().InvokeMember("CorrectDays", BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Here value is the new bool, so the target must be this.value; without the
                    // this, the lookup would run on System.Boolean and fail. The bool is boxed
                    // into a one-element argument array, the form SetProperty takes for a plain
                    // property assignment.
                    this.value.GetType().InvokeMember("CorrectDays", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException ex)
                {
                    // As in the getter, callers receive the exception thrown by the wrapped object
                    // when it rejects the new value.
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// True if the first two capital letters at the beginning of words are automatically corrected when AutoCorrect runs.
        /// </summary>
        public bool CorrectInitialCaps
        {
            get
            {
                try
                {
                    // Setting this property and then reading it back makes two separate calls, and
                    // the read shows whatever the wrapped object holds at that moment.
                    return (bool)value.GetType().InvokeMember("CorrectInitialCaps", BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Same setter shape as CorrectDays: this.value is the target, and the implicit
                    // value parameter is the only argument.
                    this.value.GetType().InvokeMember("CorrectInitialCaps", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// True if the first letter of sentences is automatically capitalized when AutoCorrect runs.
        /// </summary>
        public bool CorrectSentenceCaps
        {
            get
            {
                try
                {
                    return (bool)value.GetType().InvokeMember("CorrectSentenceCaps", BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // No check is made before the call; whether a value is accepted is decided
                    // entirely by the wrapped object.
                    this.value.GetType().InvokeMember("CorrectSentenceCaps", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// True if Word automatically replaces text as you type.
        /// </summary>
        public bool ReplaceText
        {
            get
            {
                try
                {
                    // A property named ReplaceText must exist on the runtime type; if it does not,
                    // the failure is not a TargetInvocationException and is not unwrapped by the
                    // catch below.
                    return (bool)value.GetType().InvokeMember("ReplaceText", BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ReplaceText", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// Returns an AutoCorrectEntries object that represents the entries in the AutoCorrect Replace list. Read-only.
        /// </summary>
        public AutoCorrectEntries Entries
        {
            get
            {
                try
                {
                    // The returned list object is wrapped, and a new AutoCorrectEntries is built
                    // on every read, so two reads give two distinct wrapper instances and
                    // comparing them by reference gives false.
                    var val = value.GetType().InvokeMember("Entries", BindingFlags.GetProperty, null, value, null);
                    if (val != null)
                    { return new AutoCorrectEntries(val); }
                    return null;
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// Returns a FirstLetterExceptions object that represents the abbreviations and acronyms that precede sentence-ending characters but don't signal the end of a sentence. Read-only.
        /// </summary>
        public FirstLetterExceptions FirstLetterExceptions
        {
            get
            {
                try
                {
                    // Same wrap-or-null shape as Entries; no setter is defined, so this class
                    // offers no way to replace the list itself.
                    var val = value.GetType().InvokeMember("FirstLetterExceptions", BindingFlags.GetProperty, null, value, null);
                    if (val != null)
                    { return new FirstLetterExceptions(val); }
                    return null;
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// True if new sentence exceptions are automatically added to the list of sentence exceptions when AutoCorrect runs.
        /// </summary>
        public bool FirstLetterAutoAdd
        {
            get
            {
                try
                {
                    // This flag and the FirstLetterExceptions list above are separate calls here;
                    // this class does not link them, and any effect of one on the other happens
                    // inside the wrapped object.
                    return (bool)value.GetType().InvokeMember("FirstLetterAutoAdd", BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("FirstLetterAutoAdd", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// Returns a TwoInitialCapsExceptions object that represents the words excluded from two-initial-caps correction. Read-only.
        /// </summary>
        public TwoInitialCapsExceptions TwoInitialCapsExceptions
        {
            get
            {
                try
                {
                    // Null from the wrapped object comes back as null, so callers must check
                    // before using the returned wrapper.
                    var val = value.GetType().InvokeMember("TwoInitialCapsExceptions", BindingFlags.GetProperty, null, value, null);
                    if (val != null)
                    { return new TwoInitialCapsExceptions(val); }
                    return null;
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// True if words are automatically added to the TwoInitialCapsExceptions collection when AutoCorrect runs.
        /// </summary>
        public bool TwoInitialCapsAutoAdd
        {
            get
            {
                try
                {
                    // Like the other bool getters here, this neither defaults nor caches; it
                    // unboxes whatever comes back on each call.
                    return (bool)value.GetType().InvokeMember("TwoInitialCapsAutoAdd", BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The setter returns nothing and does not read the property back, so
                    // confirming a change takes a separate read.
                    this.value.GetType().InvokeMember("TwoInitialCapsAutoAdd", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// True if capital case corrections are enabled.
        /// </summary>
        public bool CorrectCapsLock
        {
            get
            {
                try
                {
                    // The string passed to InvokeMember, not the C# property name, decides what is
                    // read; renaming the property leaves the call unchanged, while changing the
                    // string changes its target.
                    return (bool)value.GetType().InvokeMember("CorrectCapsLock", BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Assigning the value it already has still makes a full call to the wrapped
                    // object, since no comparison is done first.
                    this.value.GetType().InvokeMember("CorrectCapsLock", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// True if AutoCorrect corrects spacing between Hangul and alphabetic characters.
        /// </summary>
        public bool CorrectHangulAndAlphabet
        {
            get
            {
                try
                {
                    // A getter and setter pair touches the wrapped object twice; nothing here
                    // makes a read followed by a write atomic.
                    return (bool)value.GetType().InvokeMember("CorrectHangulAndAlphabet", BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The boxed bool is the only argument; SetProperty with an array of one
                    // element assigns it to the named property.
                    this.value.GetType().InvokeMember("CorrectHangulAndAlphabet", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// Returns a HangulAndAlphabetExceptions object that represents the Hangul and alphabet AutoCorrect exceptions list. Read-only.
        /// </summary>
        public HangulAndAlphabetExceptions HangulAndAlphabetExceptions
        {
            get
            {
                try
                {
                    // Each list getter builds its own wrapper type around the returned object;
                    // here null again maps to null rather than to an empty wrapper.
                    var val = value.GetType().InvokeMember("HangulAndAlphabetExceptions", BindingFlags.GetProperty, null, value, null);
                    if (val != null)
                    { return new HangulAndAlphabetExceptions(val); }
                    return null;
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// True if Word automatically adds the set of autocorrect exceptions to the list when a false positive is detected.
        /// </summary>
        public bool HangulAndAlphabetAutoAdd
        {
            get
            {
                try
                {
                    // Read by the string name HangulAndAlphabetAutoAdd, which stays separate from
                    // the HangulAndAlphabetExceptions list returned above.
                    return (bool)value.GetType().InvokeMember("HangulAndAlphabetAutoAdd", BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Like the other setters, this uses this.value as the target, since the bare
                    // name value is the new bool.
                    this.value.GetType().InvokeMember("HangulAndAlphabetAutoAdd", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// True if spelling autocorrect is enabled.
        /// </summary>
        public bool ReplaceTextFromSpellingChecker
        {
            get
            {
                try
                {
                    // Unboxed as bool, so the wrapped object must return a boxed Boolean for this
                    // read to succeed.
                    return (bool)value.GetType().InvokeMember("ReplaceTextFromSpellingChecker", BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Any error raised while the wrapped object stores the value arrives here as
                    // the inner exception and is rethrown.
                    this.value.GetType().InvokeMember("ReplaceTextFromSpellingChecker", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// True if Word automatically adds the set of autocorrect exceptions to the list when a false positive is detected.
        /// </summary>
        public bool OtherCorrectionsAutoAdd
        {
            get
            {
                try
                {
                    // Read by its own name, OtherCorrectionsAutoAdd, as a separate call from
                    // HangulAndAlphabetAutoAdd, whatever their summaries say.
                    return (bool)value.GetType().InvokeMember("OtherCorrectionsAutoAdd", BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("OtherCorrectionsAutoAdd", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// Returns an OtherCorrectionsExceptions object that represents the set of autocorrect exceptions. Read-only.
        /// </summary>
        public OtherCorrectionsExceptions OtherCorrectionsExceptions
        {
            get
            {
                try
                {
                    // Returns a new OtherCorrectionsExceptions on each read, or null when the
                    // wrapped object returns null.
                    var val = value.GetType().InvokeMember("OtherCorrectionsExceptions", BindingFlags.GetProperty, null, value, null);
                    if (val != null)
                    { return new OtherCorrectionsExceptions(val); }
                    return null;
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// True if AutoCorrect corrects text typed with the wrong keyboard setting.
        /// </summary>
        public bool CorrectKeyboardSetting
        {
            get
            {
                try
                {
                    // Like the other reads, this throws NullReferenceException if the constructor
                    // was given null, since GetType is called on the field.
                    return (bool)value.GetType().InvokeMember("CorrectKeyboardSetting", BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The new setting goes straight to the wrapped object; this class keeps no
                    // copy of it.
                    this.value.GetType().InvokeMember("CorrectKeyboardSetting", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// True if autocorrect will correct leading characters in cells when typing in tables.
        /// </summary>
        public bool CorrectTableCells
        {
            get
            {
                try
                {
                    // Unboxing fails with an exception rather than returning false if the call
                    // yields anything other than a boxed bool.
                    return (bool)value.GetType().InvokeMember("CorrectTableCells", BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Same assignment pattern as the other bool setters: a by-name SetProperty
                    // with the value as the only argument.
                    this.value.GetType().InvokeMember("CorrectTableCells", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// True if the AutoCorrect Options button is displayed.
        /// </summary>
        public bool DisplayAutoCorrectOptions
        {
            get
            {
                try
                {
                    // Read on each call, with no default returned on failure; errors from the
                    // wrapped object surface through the catch below.
                    return (bool)value.GetType().InvokeMember("DisplayAutoCorrectOptions", BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Reflection is used on every call, so each assignment repeats the name lookup
                    // on the runtime type.
                    this.value.GetType().InvokeMember("DisplayAutoCorrectOptions", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException ex)
                {
                    // Like every catch in this class, this rethrows only the inner exception, so
                    // callers handle the wrapped object's own error.
                    throw ex.InnerException;
                }
            }
        }
        #endregion
    }
}
