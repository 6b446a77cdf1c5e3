/*
 * Wraps a single object and forwards each call to it by name, using reflection's InvokeMember at
 * run time instead of a compile-time interface. Methods pack their arguments into an object array
 * in the target's parameter order and use InvokeMethod; properties use GetProperty and, where
 * present, SetProperty. A result is handled in one of four ways: it is wrapped in a new instance
 * of a sibling type from this namespace, cast straight to a Microsoft.Office.Core or Vbe interop
 * type, unboxed when it is a value type, or returned as a plain object. Enums declared in this
 * namespace cross the boundary as int, while Office core enums are passed through as they are. An
 * exception thrown inside the target arrives wrapped in TargetInvocationException and is rethrown
 * as its inner exception, and the wrapped reference is the only state the class keeps.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Apart from the constructor and VSTOObject, every member looks up a target member by a string
    /// literal at call time. Renaming a C# member here leaves the behaviour unchanged, while
    /// editing a literal changes which target member runs.
    /// </summary>
    public class PresentationClass
    {
        /// <summary>
        /// The target of every forwarded call. It is internal, so other types in this assembly can
        /// reach the raw object without VSTOObject. In the property setters below, the this.
        /// qualifier is what separates this field from the setter's implicit value parameter, which
        /// carries the assigned value.
        /// </summary>
        internal object value;
        
        /// <summary>
        /// Stores the reference exactly as given, with no check. A null is only noticed at the
        /// first forwarded call, when this.value.GetType() throws NullReferenceException, and the
        /// TargetInvocationException handlers do not catch that.
        /// </summary>
        public PresentationClass(object value)
        {
            this.value = value;
        }


        /// <summary>
        /// Returns the raw wrapped object and skips the name-based forwarding. Every use site
        /// compiles with a warning, and a caller that depends on it works against the target's own
        /// type rather than this wrapper.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        {
            get
            {
                return value;
            }
        }

        /// <summary>
        /// The In and MarshalAs(UnmanagedType.Struct) attributes on the parameters describe VARIANT
        /// marshalling for native callers only. When managed code calls this method, the two
        /// strings are simply boxed into the argument array.
        /// </summary>
        public void MergeWithBaseline([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string withPresentation, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string baselinePresentation)
        {
            // Arguments are positional: withPresentation goes first and baselinePresentation
            // second. Swapping the array entries swaps what the target receives, even when C# call
            // sites pass the arguments by name.
            object[] paramArray = new object[] { withPresentation, baselinePresentation };
            // The try covers only the reflection call. An exception thrown inside the invoked
            // member comes back wrapped in TargetInvocationException. A failure to find the member
            // at all on a managed target, such as MissingMethodException, is not wrapped and
            // passes through unchanged.
            try
            {
                // The member is looked up again through value.GetType() on every call, and this
                // class caches nothing. The call's return value is discarded because the wrapper
                // method is void.
                this.value.GetType().InvokeMember("MergeWithBaseline", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Rethrows the exception the target itself raised, so callers catch its real type
                // instead of the reflection wrapper. This unwrap pattern repeats in every
                // forwarded member below.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No arguments are sent. Passing null as the argument array makes reflection call the
        /// target with an empty argument list.
        /// </summary>
        public void AcceptAll()
        {
            try
            {
                // Forwards under the name AcceptAll. Nothing from the call is returned or
                // inspected.
                this.value.GetType().InvokeMember("AcceptAll", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Shaped like AcceptAll with no arguments. Only the member name literal differs, so the
        /// two can diverge only through that string.
        /// </summary>
        public void RejectAll()
        {
            try
            {
                // Forwards under the name RejectAll with an empty argument list.
                this.value.GetType().InvokeMember("RejectAll", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// A void call with no arguments. Whatever the target does happens synchronously inside
        /// InvokeMember, and this wrapper returns when that call returns.
        /// </summary>
        public void EnsureAllMediaUpgraded()
        {
            try
            {
                this.value.GetType().InvokeMember("EnsureAllMediaUpgraded", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Sends one string. A null FileName is boxed as null and reaches the target unchanged,
        /// because nothing here checks it.
        /// </summary>
        public void Convert2([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string FileName)
        {
            // A one-element array, so the target's member must accept one positional argument.
            object[] paramArray = new object[] { FileName };
            try
            {
                this.value.GetType().InvokeMember("Convert2", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// All six values are always sent, because C# fills optional parameters in at the call
        /// site. For example, CreateVideo("a.mp4") sends ("a.mp4", true, 5, 720, 30, 85), so the
        /// target never sees an argument as omitted.
        /// </summary>
        public void CreateVideo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string FileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] bool UseTimingsAndNarrations = true, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int DefaultSlideDuration = 5, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int VertResolution = 720, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int FramesPerSecond = 30, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Quality = 85)
        {
            // The order FileName, UseTimingsAndNarrations, DefaultSlideDuration, VertResolution,
            // FramesPerSecond, Quality must match the target's parameter list. The ints are boxed
            // as int and the flag as bool.
            object[] paramArray = new object[] { FileName, UseTimingsAndNarrations, DefaultSlideDuration, VertResolution, FramesPerSecond, Quality };
            try
            {
                this.value.GetType().InvokeMember("CreateVideo", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Sends two strings, FileName first and Variant second. It is a separate target member
        /// from ApplyTemplate, chosen only by the name literal.
        /// </summary>
        public void ApplyTemplate2([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string FileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Variant)
        {
            object[] paramArray = new object[] { FileName, Variant };
            try
            {
                this.value.GetType().InvokeMember("ApplyTemplate2", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The MsoTriState value is boxed as the Office core enum itself. It is not converted to
        /// int, unlike this namespace's own enums such as the PpRemoveDocInfoType parameter of
        /// RemoveDocumentInformation.
        /// </summary>
        public void MakeIntoTemplate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState IsDesignTemplate)
        {
            object[] paramArray = new object[] { IsDesignTemplate };
            try
            {
                this.value.GetType().InvokeMember("MakeIntoTemplate", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Forwards under the name sblt with the single string s. This class does not interpret the
        /// argument.
        /// </summary>
        public void sblt([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string s)
        {
            object[] paramArray = new object[] { s };
            try
            {
                this.value.GetType().InvokeMember("sblt", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Inside this method the parameter Path hides the Path property declared further down, so
        /// Path here is the caller's string and not the target's Path value.
        /// </summary>
        public void Merge([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Path)
        {
            object[] paramArray = new object[] { Path };
            try
            {
                // One positional argument. A null Path is sent as a boxed null with no check.
                this.value.GetType().InvokeMember("Merge", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The result is unboxed straight to bool. A null result throws NullReferenceException, and
        /// a boxed value of another type throws InvalidCastException. Neither is a
        /// TargetInvocationException, so both reach the caller directly.
        /// </summary>
        public bool CanCheckIn()
        {
            try
            {
                return (bool)this.value.GetType().InvokeMember("CanCheckIn", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// ShowMessage defaults to true, and that value is always sent explicitly.
        /// ReplyWithChanges() therefore sends (true).
        /// </summary>
        public void ReplyWithChanges([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] bool ShowMessage = true)
        {
            object[] paramArray = new object[] { ShowMessage };
            try
            {
                this.value.GetType().InvokeMember("ReplyWithChanges", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No arguments. The target's review state is not tracked or checked here.
        /// </summary>
        public void EndReview()
        {
            try
            {
                this.value.GetType().InvokeMember("EndReview", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Like every optional parameter in this class, the default FileName is sent explicitly, so
        /// AddBaseline() still passes one string argument rather than none.
        /// </summary>
        public void AddBaseline([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string FileName = "")
        {
            object[] paramArray = new object[] { FileName };
            try
            {
                this.value.GetType().InvokeMember("AddBaseline", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No arguments, and nothing is returned. Like AddBaseline, it affects only the target.
        /// </summary>
        public void RemoveBaseline()
        {
            try
            {
                this.value.GetType().InvokeMember("RemoveBaseline", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Sends four values in the order provider, algorithm, key length, file-properties flag.
        /// The matching PasswordEncryption properties further down are read-only, so within this
        /// class this method is the only way to change them.
        /// </summary>
        public void SetPasswordEncryptionOptions([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string PasswordEncryptionProvider, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string PasswordEncryptionAlgorithm, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int PasswordEncryptionKeyLength, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] bool PasswordEncryptionFileProperties)
        {
            // The key length is boxed as int and the flag as bool. The array order must match the
            // target's parameter order exactly.
            object[] paramArray = new object[] { PasswordEncryptionProvider, PasswordEncryptionAlgorithm, PasswordEncryptionKeyLength, PasswordEncryptionFileProperties };
            try
            {
                this.value.GetType().InvokeMember("SetPasswordEncryptionOptions", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// All three arguments have defaults and are always sent. For example,
        /// SendFaxOverInternet() sends ("", "", false).
        /// </summary>
        public void SendFaxOverInternet([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Recipients = "", [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Subject = "", [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] bool ShowMessage = false)
        {
            object[] paramArray = new object[] { Recipients, Subject, ShowMessage };
            try
            {
                this.value.GetType().InvokeMember("SendFaxOverInternet", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Sends four values in the order Index, AfterSlide, sectionTitle, newSectionIndex. Inside
        /// this method the string parameter sectionTitle hides the sectionTitle method of this
        /// class.
        /// </summary>
        public void NewSectionAfter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] bool AfterSlide, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string sectionTitle, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int newSectionIndex)
        {
            // The array is not read after the call. Anything the target might write back into its
            // slots does not reach the caller, so newSectionIndex is only an input here.
            object[] paramArray = new object[] { Index, AfterSlide, sectionTitle, newSectionIndex };
            try
            {
                this.value.GetType().InvokeMember("NewSectionAfter", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Sends one boxed int. The range of valid indexes is left to the target, which reports an
        /// out-of-range index through the usual unwrap.
        /// </summary>
        public void DeleteSection([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Index)
        {
            object[] paramArray = new object[] { Index };
            try
            {
                this.value.GetType().InvokeMember("DeleteSection", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No arguments. HasSections and SectionCount, further down, can be read afterwards to see
        /// the target's state.
        /// </summary>
        public void DisableSections()
        {
            try
            {
                this.value.GetType().InvokeMember("DisableSections", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Called as a target method with one argument, not read as a property. It shares its name
        /// with NewSectionAfter's sectionTitle parameter, but the two are unrelated.
        /// </summary>
        public string sectionTitle([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Index)
        {
            object[] paramArray = new object[] { Index };
            try
            {
                object returnVal = this.value.GetType().InvokeMember("sectionTitle", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
                // A null result stays null. A non-null result that is not a string throws
                // InvalidCastException outside the catch.
                return returnVal == null ? null : (string)returnVal;
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The parameter type is this namespace's PpRemoveDocInfoType, not an Office core enum.
        /// </summary>
        public void RemoveDocumentInformation([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Interop.PowerPoint.PpRemoveDocInfoType Type)
        {
            // Converted to int, so the target receives a plain integer with the enum's numeric
            // value rather than this wrapper's own enum type.
            object[] paramArray = new object[] { (int)Type };
            try
            {
                this.value.GetType().InvokeMember("RemoveDocumentInformation", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The result is not wrapped. It is cast straight to the Microsoft.Office.Core interop
        /// type, so the returned object must implement that type or an InvalidCastException escapes
        /// uncaught.
        /// </summary>
        public Microsoft.Office.Core.WorkflowTasks GetWorkflowTasks()
        {
            try
            {
                // Invoked with no arguments. The target's result is captured so it can be checked
                // for null before the cast.
                object returnVal = this.value.GetType().InvokeMember("GetWorkflowTasks", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                return returnVal == null ? null : (Microsoft.Office.Core.WorkflowTasks)returnVal;
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Handled the same way as GetWorkflowTasks: a null passes through, and any other result
        /// must be castable to Microsoft.Office.Core.WorkflowTemplates.
        /// </summary>
        public Microsoft.Office.Core.WorkflowTemplates GetWorkflowTemplates()
        {
            try
            {
                object returnVal = this.value.GetType().InvokeMember("GetWorkflowTemplates", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                return returnVal == null ? null : (Microsoft.Office.Core.WorkflowTemplates)returnVal;
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No arguments and no result. Any failure reaches the caller as the target's own
        /// exception.
        /// </summary>
        public void LockServerFile()
        {
            try
            {
                this.value.GetType().InvokeMember("LockServerFile", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// One string argument, themeName, forwarded unchecked. Its format is up to the target.
        /// </summary>
        public void ApplyTheme([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string themeName)
        {
            object[] paramArray = new object[] { themeName };
            try
            {
                this.value.GetType().InvokeMember("ApplyTheme", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// SlideLibraryUrl is required and both flags default to false. For example,
        /// PublishSlides(url) sends (url, false, false).
        /// </summary>
        public void PublishSlides([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string SlideLibraryUrl, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] bool Overwrite = false, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] bool UseSlideOrder = false)
        {
            object[] paramArray = new object[] { SlideLibraryUrl, Overwrite, UseSlideOrder };
            try
            {
                this.value.GetType().InvokeMember("PublishSlides", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Forwards to a target member named Convert with no arguments. It is distinct from
        /// Convert2, which takes a file name.
        /// </summary>
        public void Convert()
        {
            try
            {
                this.value.GetType().InvokeMember("Convert", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// A non-null result is wrapped in a new Master on each call. Two calls therefore return
        /// two distinct wrapper instances, and comparing them by reference says nothing about the
        /// target objects.
        /// </summary>
        public Interop.PowerPoint.Master AddTitleMaster()
        {
            try
            {
                object returnVal = this.value.GetType().InvokeMember("AddTitleMaster", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                // The null check makes callers see null rather than a Master around a null
                // reference that would only fail later, at its first forwarded call.
                return returnVal == null ? null : new Interop.PowerPoint.Master(returnVal);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Sends one FileName string. ApplyTemplate2 is the separate two-argument form.
        /// </summary>
        public void ApplyTemplate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string FileName)
        {
            object[] paramArray = new object[] { FileName };
            try
            {
                this.value.GetType().InvokeMember("ApplyTemplate", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Creates a DocumentWindow wrapper around whatever object the target returns. Each call
        /// builds a fresh wrapper.
        /// </summary>
        public Interop.PowerPoint.DocumentWindow NewWindow()
        {
            try
            {
                object returnVal = this.value.GetType().InvokeMember("NewWindow", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                return returnVal == null ? null : new Interop.PowerPoint.DocumentWindow(returnVal);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Seven values are always sent, in the order Address, SubAddress, NewWindow, AddHistory,
        /// ExtraInfo, Method, HeaderInfo. For example, FollowHyperlink(a) sends (a, "", false,
        /// true, "", (MsoExtraInfoMethod)0, "").
        /// </summary>
        public void FollowHyperlink([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Address, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string SubAddress = "", [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] bool NewWindow = false, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] bool AddHistory = true, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string ExtraInfo = "", [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoExtraInfoMethod Method = 0, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string HeaderInfo = "")
        {
            // Method is boxed as the Office core enum, not as int. Inside this method the bool
            // parameter NewWindow hides the NewWindow method of this class.
            object[] paramArray = new object[] { Address, SubAddress, NewWindow, AddHistory, ExtraInfo, Method, HeaderInfo };
            try
            {
                this.value.GetType().InvokeMember("FollowHyperlink", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No arguments and no result. It is forwarded under the exact literal AddToFavorites.
        /// </summary>
        public void AddToFavorites()
        {
            try
            {
                this.value.GetType().InvokeMember("AddToFavorites", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Forwards to a target member with this exact name and no arguments, using the same unwrap
        /// as the other methods.
        /// </summary>
        public void Unused()
        {
            try
            {
                this.value.GetType().InvokeMember("Unused", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Five values are always sent. For example, PrintOut() sends (-1, -1, "", 0,
        /// (MsoTriState)(-99)), with the Collate default being the integer cast written in the
        /// signature and passed on unchanged.
        /// </summary>
        public void PrintOut([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int From = -1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int To = -1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string PrintToFile = "", [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Copies = 0, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState Collate = ((Microsoft.Office.Core.MsoTriState)(-99)))
        {
            // The order From, To, PrintToFile, Copies, Collate is positional. Collate is boxed as
            // the Office core enum.
            object[] paramArray = new object[] { From, To, PrintToFile, Copies, Collate };
            try
            {
                this.value.GetType().InvokeMember("PrintOut", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No arguments. Saved, further down, reads the target's own flag, and this class keeps no
        /// record of saves.
        /// </summary>
        public void Save()
        {
            try
            {
                this.value.GetType().InvokeMember("Save", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Path and FilterName are required, and both scale values default to 0. For example,
        /// Export(p, f) sends (p, f, 0, 0), and inside this method Path hides the Path property.
        /// </summary>
        public void Export([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Path, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string FilterName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int ScaleWidth = 0, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int ScaleHeight = 0)
        {
            object[] paramArray = new object[] { Path, FilterName, ScaleWidth, ScaleHeight };
            try
            {
                this.value.GetType().InvokeMember("Export", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// After Close, this wrapper still holds the same reference and does not track a closed
        /// state. Any later call is forwarded exactly as before, and the target decides how to
        /// respond.
        /// </summary>
        public void Close()
        {
            try
            {
                this.value.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// One string argument. A null Text is sent as a boxed null.
        /// </summary>
        public void SetUndoText([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Text)
        {
            object[] paramArray = new object[] { Text };
            try
            {
                this.value.GetType().InvokeMember("SetUndoText", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No arguments. Any error the target raises for a link reaches the caller as the target's
        /// own exception.
        /// </summary>
        public void UpdateLinks()
        {
            try
            {
                this.value.GetType().InvokeMember("UpdateLinks", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No arguments and no result, forwarded under the name WebPagePreview.
        /// </summary>
        public void WebPagePreview()
        {
            try
            {
                this.value.GetType().InvokeMember("WebPagePreview", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The MsoEncoding value is boxed as the Office core enum and is not converted to int.
        /// </summary>
        public void ReloadAs([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoEncoding cp)
        {
            object[] paramArray = new object[] { cp };
            try
            {
                this.value.GetType().InvokeMember("ReloadAs", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Invoked by name on the wrapped object. Both branches of the conditional yield returnVal,
        /// so the caller gets the raw result, or null, without wrapping or casting.
        /// </summary>
        public object GetLifetimeService()
        {
            try
            {
                object returnVal = this.value.GetType().InvokeMember("GetLifetimeService", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                return returnVal == null ? null : returnVal;
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Same shape as GetLifetimeService: the raw result goes back to the caller, with null
        /// passed through.
        /// </summary>
        public object InitializeLifetimeService()
        {
            try
            {
                object returnVal = this.value.GetType().InvokeMember("InitializeLifetimeService", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                return returnVal == null ? null : returnVal;
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Properties read through GetProperty with a null index array. A non-null result is
        /// wrapped in a new Application each time the property is read.
        /// </summary>
        public Interop.PowerPoint.Application Application
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.Application(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The result is returned untyped because its type is not fixed here. Callers have to test
        /// or cast it themselves.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new Master on each read. A null from the target comes back as null, not as
        /// an empty wrapper.
        /// </summary>
        public Interop.PowerPoint.Master SlideMaster
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("SlideMaster", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.Master(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The same Master wrapping as SlideMaster. Reading it when the target has no such master
        /// yields whatever the target returns or throws, passed on through the unwrap.
        /// </summary>
        public Interop.PowerPoint.Master TitleMaster
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("TitleMaster", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.Master(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed straight to the Office core MsoTriState. This succeeds when the boxed value is
        /// that enum or an integer of the same underlying type, and anything else throws
        /// InvalidCastException uncaught.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState HasTitleMaster
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("HasTitleMaster", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A null stays null, and a non-string result throws InvalidCastException.
        /// </summary>
        public string TemplateName
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("TemplateName", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (string)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new Master on each read, the same way as SlideMaster and TitleMaster.
        /// </summary>
        public Interop.PowerPoint.Master NotesMaster
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("NotesMaster", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.Master(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A third kind of master reached through the same Master wrapper type. The string literal
        /// alone picks which one the target returns.
        /// </summary>
        public Interop.PowerPoint.Master HandoutMaster
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("HandoutMaster", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.Master(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new Slides instance on every read. A loop that reads Slides repeatedly
        /// creates a new wrapper and performs a new lookup each time.
        /// </summary>
        public Interop.PowerPoint.Slides Slides
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("Slides", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.Slides(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the target's PageSetup object. Changes made through the wrapper go to the target
        /// object, not to a copy held here.
        /// </summary>
        public Interop.PowerPoint.PageSetup PageSetup
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("PageSetup", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.PageSetup(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new ColorSchemes wrapper, or null when the target returns null.
        /// </summary>
        public Interop.PowerPoint.ColorSchemes ColorSchemes
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("ColorSchemes", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.ColorSchemes(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new ExtraColors wrapper, or null when the target returns null.
        /// </summary>
        public Interop.PowerPoint.ExtraColors ExtraColors
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("ExtraColors", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.ExtraColors(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new SlideShowSettings wrapper, built fresh on each read.
        /// </summary>
        public Interop.PowerPoint.SlideShowSettings SlideShowSettings
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("SlideShowSettings", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.SlideShowSettings(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new Fonts wrapper, or null when the target returns null.
        /// </summary>
        public Interop.PowerPoint.Fonts Fonts
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("Fonts", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.Fonts(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The C# property and the target member are both named Windows, while the wrapper type is
        /// DocumentWindows. NewWindow returns a single DocumentWindow instead.
        /// </summary>
        public Interop.PowerPoint.DocumentWindows Windows
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("Windows", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.DocumentWindows(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new Tags wrapper, built fresh on each read.
        /// </summary>
        public Interop.PowerPoint.Tags Tags
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("Tags", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.Tags(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new Shape wrapper, or null when the target returns null.
        /// </summary>
        public Interop.PowerPoint.Shape DefaultShape
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("DefaultShape", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.Shape(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned as a plain object with no wrapper or cast, so callers have to reach its members
        /// through their own late binding.
        /// </summary>
        public object BuiltInDocumentProperties
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("BuiltInDocumentProperties", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned untyped like BuiltInDocumentProperties. Null passes through.
        /// </summary>
        public object CustomDocumentProperties
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("CustomDocumentProperties", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast straight to the Vbe interop VBProject type rather than wrapped. If access fails
        /// inside the target, the caller sees the target's own exception through the unwrap.
        /// </summary>
        public Microsoft.Vbe.Interop.VBProject VBProject
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("VBProject", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (Microsoft.Vbe.Interop.VBProject)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only here, with no setter. The value is unboxed to MsoTriState.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState ReadOnly
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("ReadOnly", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A string read. Null is preserved and a non-string result throws InvalidCastException.
        /// </summary>
        public string FullName
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("FullName", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (string)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only, with the same string handling as FullName.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (string)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only. It is hidden by the Path parameter inside Merge and Export, so those methods
        /// cannot refer to it by its bare name.
        /// </summary>
        public string Path
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("Path", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (string)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Readable and writable. Both directions use the Office core MsoTriState as is, with no
        /// int conversion.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState Saved
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("Saved", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Here value is the setter's assigned MsoTriState and this.value is the
                    // wrapped object. The setter boxes the assigned value into a one-element
                    // array.
                    this.value.GetType().InvokeMember("Saved", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// This namespace's own enum, converted through int in both directions.
        /// </summary>
        public Interop.PowerPoint.PpDirection LayoutDirection
        {
            get
            {
                try
                {
                    // The result is unboxed as int first and then converted, so the wrapper
                    // returns its own PpDirection type. For example, a boxed 2 comes back as
                    // (PpDirection)2, and a boxed value that is not an int throws
                    // InvalidCastException.
                    return (Interop.PowerPoint.PpDirection)(int)this.value.GetType().InvokeMember("LayoutDirection", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sent as a plain int, so the target never receives this namespace's enum
                    // type.
                    this.value.GetType().InvokeMember("LayoutDirection", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new PrintOptions wrapper, or null when the target returns null.
        /// </summary>
        public Interop.PowerPoint.PrintOptions PrintOptions
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("PrintOptions", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.PrintOptions(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned as a raw object with no wrapping. A null result stays null.
        /// </summary>
        public object Container
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("Container", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read and written as MsoTriState with no conversion, like Saved.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState DisplayComments
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("DisplayComments", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DisplayComments", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses the same int round trip as LayoutDirection, because the type belongs to this
        /// namespace.
        /// </summary>
        public Interop.PowerPoint.PpFarEastLineBreakLevel FarEastLineBreakLevel
        {
            get
            {
                try
                {
                    // Unboxed to int, then converted to PpFarEastLineBreakLevel.
                    return (Interop.PowerPoint.PpFarEastLineBreakLevel)(int)this.value.GetType().InvokeMember("FarEastLineBreakLevel", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The setter sends the enum's numeric value as an int.
                    this.value.GetType().InvokeMember("FarEastLineBreakLevel", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A string property with a setter. A null assigned here is sent to the target as null,
        /// with no check.
        /// </summary>
        public string NoLineBreakBefore
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("NoLineBreakBefore", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (string)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the assigned string unchanged, in a one-element array.
                    this.value.GetType().InvokeMember("NoLineBreakBefore", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same handling as NoLineBreakBefore, under its own name literal.
        /// </summary>
        public string NoLineBreakAfter
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("NoLineBreakAfter", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (string)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("NoLineBreakAfter", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new SlideShowWindow wrapper, or null, which a caller can test before using it.
        /// </summary>
        public Interop.PowerPoint.SlideShowWindow SlideShowWindow
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("SlideShowWindow", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.SlideShowWindow(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// An Office core enum, so it is unboxed and sent as is, with no int step.
        /// </summary>
        public Microsoft.Office.Core.MsoFarEastLineBreakLanguageID FarEastLineBreakLanguage
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoFarEastLineBreakLanguageID)this.value.GetType().InvokeMember("FarEastLineBreakLanguage", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("FarEastLineBreakLanguage", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// An Office core enum, passed through both ways without conversion, like
        /// FarEastLineBreakLanguage.
        /// </summary>
        public Microsoft.Office.Core.MsoLanguageID DefaultLanguageID
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoLanguageID)this.value.GetType().InvokeMember("DefaultLanguageID", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DefaultLanguageID", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast straight to Microsoft.Office.Core.CommandBars rather than wrapped.
        /// </summary>
        public Microsoft.Office.Core.CommandBars CommandBars
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("CommandBars", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (Microsoft.Office.Core.CommandBars)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new PublishObjects wrapper on every read.
        /// </summary>
        public Interop.PowerPoint.PublishObjects PublishObjects
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("PublishObjects", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.PublishObjects(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new WebOptions wrapper on every read.
        /// </summary>
        public Interop.PowerPoint.WebOptions WebOptions
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("WebOptions", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.WebOptions(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Office core HTMLProject type. A result of the wrong type throws
        /// InvalidCastException outside the catch.
        /// </summary>
        public Microsoft.Office.Core.HTMLProject HTMLProject
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("HTMLProject", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (Microsoft.Office.Core.HTMLProject)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read and written as MsoTriState, with the usual one-element argument array on set.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState EnvelopeVisible
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("EnvelopeVisible", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("EnvelopeVisible", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only, with no setter. The result is unboxed to MsoTriState.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState VBASigned
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("VBASigned", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Readable and writable as MsoTriState. GridDistance is the related numeric setting.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState SnapToGrid
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("SnapToGrid", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("SnapToGrid", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A float read. Unboxing needs a boxed float exactly, so a boxed double or int from the
        /// target throws InvalidCastException.
        /// </summary>
        public float GridDistance
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("GridDistance", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The assigned float is boxed as a float and sent unchanged.
                    this.value.GetType().InvokeMember("GridDistance", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new Designs wrapper, or null when the target returns null.
        /// </summary>
        public Interop.PowerPoint.Designs Designs
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("Designs", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.Designs(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast straight to Microsoft.Office.Core.SignatureSet. The property name Signatures
        /// differs from the type name.
        /// </summary>
        public Microsoft.Office.Core.SignatureSet Signatures
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("Signatures", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (Microsoft.Office.Core.SignatureSet)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Readable and writable as MsoTriState.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState RemovePersonalInformation
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("RemovePersonalInformation", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("RemovePersonalInformation", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only. The result is converted from int to this namespace's PpRevisionInfo, like
        /// LayoutDirection.
        /// </summary>
        public Interop.PowerPoint.PpRevisionInfo HasRevisionInfo
        {
            get
            {
                try
                {
                    return (Interop.PowerPoint.PpRevisionInfo)(int)this.value.GetType().InvokeMember("HasRevisionInfo", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only. It can be changed only through SetPasswordEncryptionOptions, which sends this
        /// value as that method's first argument.
        /// </summary>
        public string PasswordEncryptionProvider
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("PasswordEncryptionProvider", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (string)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only, and set as the second argument of SetPasswordEncryptionOptions.
        /// </summary>
        public string PasswordEncryptionAlgorithm
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("PasswordEncryptionAlgorithm", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (string)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed straight to int. A null result throws NullReferenceException.
        /// </summary>
        public int PasswordEncryptionKeyLength
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("PasswordEncryptionKeyLength", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed to bool. This is the fourth value that SetPasswordEncryptionOptions sends.
        /// </summary>
        public bool PasswordEncryptionFileProperties
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("PasswordEncryptionFileProperties", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Both directions go straight to the target, and this class keeps no copy of the string.
        /// </summary>
        public string Password
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("Password", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (string)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the assigned string, including null, as the single argument.
                    this.value.GetType().InvokeMember("Password", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The same pattern as Password, under the literal WritePassword.
        /// </summary>
        public string WritePassword
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("WritePassword", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (string)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("WritePassword", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to Microsoft.Office.Core.Permission. Null passes through.
        /// </summary>
        public Microsoft.Office.Core.Permission Permission
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("Permission", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (Microsoft.Office.Core.Permission)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Office core SharedWorkspace type rather than wrapped.
        /// </summary>
        public Microsoft.Office.Core.SharedWorkspace SharedWorkspace
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("SharedWorkspace", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (Microsoft.Office.Core.SharedWorkspace)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Office core Sync type. A result that does not implement it throws
        /// InvalidCastException uncaught.
        /// </summary>
        public Microsoft.Office.Core.Sync Sync
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("Sync", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (Microsoft.Office.Core.Sync)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Office core DocumentLibraryVersions type.
        /// </summary>
        public Microsoft.Office.Core.DocumentLibraryVersions DocumentLibraryVersions
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("DocumentLibraryVersions", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (Microsoft.Office.Core.DocumentLibraryVersions)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The property is named ContentTypeProperties while the cast type is MetaProperties, and
        /// only the literal decides what the target reads.
        /// </summary>
        public Microsoft.Office.Core.MetaProperties ContentTypeProperties
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("ContentTypeProperties", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (Microsoft.Office.Core.MetaProperties)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// An int unbox. Together with sectionTitle and DeleteSection, it lets callers walk the
        /// sections one call at a time, and each call is a separate lookup.
        /// </summary>
        public int SectionCount
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("SectionCount", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A bool unbox. This class does not check it before DeleteSection or sectionTitle are
        /// forwarded.
        /// </summary>
        public bool HasSections
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("HasSections", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Office core ServerPolicy type.
        /// </summary>
        public Microsoft.Office.Core.ServerPolicy ServerPolicy
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("ServerPolicy", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (Microsoft.Office.Core.ServerPolicy)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Office core DocumentInspectors type.
        /// </summary>
        public Microsoft.Office.Core.DocumentInspectors DocumentInspectors
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("DocumentInspectors", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (Microsoft.Office.Core.DocumentInspectors)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A bool read, separate from the VBProject property above. Reading it does not touch
        /// VBProject.
        /// </summary>
        public bool HasVBProject
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("HasVBProject", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Office core CustomXMLParts type.
        /// </summary>
        public Microsoft.Office.Core.CustomXMLParts CustomXMLParts
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("CustomXMLParts", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (Microsoft.Office.Core.CustomXMLParts)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Readable and writable as a plain bool, not MsoTriState.
        /// </summary>
        public bool Final
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("Final", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the assigned bool, boxed, as the single argument.
                    this.value.GetType().InvokeMember("Final", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new CustomerData wrapper on every read.
        /// </summary>
        public Interop.PowerPoint.CustomerData CustomerData
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("CustomerData", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.CustomerData(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new Research wrapper, or null when the target returns null.
        /// </summary>
        public Interop.PowerPoint.Research Research
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("Research", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.Research(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Readable and writable, unlike the read-only PasswordEncryptionProvider. The two reach
        /// different target members.
        /// </summary>
        public string EncryptionProvider
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("EncryptionProvider", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : (string)returnVal;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("EncryptionProvider", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new SectionProperties wrapper on every read.
        /// </summary>
        public Interop.PowerPoint.SectionProperties SectionProperties
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("SectionProperties", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.SectionProperties(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new Coauthoring wrapper, or null when the target returns null.
        /// </summary>
        public Interop.PowerPoint.Coauthoring Coauthoring
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("Coauthoring", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.Coauthoring(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only bool. MergeWithBaseline and Merge are the methods here that may change what
        /// the target reports.
        /// </summary>
        public bool InMergeMode
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("InMergeMode", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new Broadcast wrapper, or null when the target returns null.
        /// </summary>
        public Interop.PowerPoint.Broadcast Broadcast
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("Broadcast", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.Broadcast(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A plain bool, whereas HasTitleMaster returns MsoTriState. Each result is unboxed to its
        /// own declared type.
        /// </summary>
        public bool HasNotesMaster
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("HasNotesMaster", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A plain bool unbox, like HasNotesMaster.
        /// </summary>
        public bool HasHandoutMaster
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("HasHandoutMaster", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only. The result is unboxed as int and converted to this namespace's
        /// PpMediaTaskStatus, so it can be polled after CreateVideo with one lookup per read.
        /// </summary>
        public Interop.PowerPoint.PpMediaTaskStatus CreateVideoStatus
        {
            get
            {
                try
                {
                    return (Interop.PowerPoint.PpMediaTaskStatus)(int)this.value.GetType().InvokeMember("CreateVideoStatus", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Readable and writable as bool.
        /// </summary>
        public bool ChartDataPointTrack
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("ChartDataPointTrack", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ChartDataPointTrack", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new Guides wrapper on every read, with null passed through.
        /// </summary>
        public Interop.PowerPoint.Guides Guides
        {
            get
            {
                try
                {
                    object returnVal = this.value.GetType().InvokeMember("Guides", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return returnVal == null ? null : new Interop.PowerPoint.Guides(returnVal);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
