/*
 * Wraps one untyped object and exposes presentation methods and properties that each forward to a
 * member of the same name on it through Type.InvokeMember. Every member follows the same path: it
 * stores its arguments in an object array in declaration order, dispatches by name, unwraps a
 * TargetInvocationException into its inner exception, and converts any result. An object result is
 * either wrapped in a new instance of another class from this namespace, cast to a
 * Microsoft.Office.Core or VBE interop type, or returned as it is. The only state is the wrapped
 * object, which the constructor sets and every member reads.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Declares no base class or interface. Its public surface is only the forwarding members
    /// below, together with the obsolete VSTOObject escape hatch.
    /// </summary>
    public class Presentation
    {
        /// <summary>
        /// The target of every late-bound call in this class. Each member calls GetType() on it
        /// again at the time of the call, so it must be non-null before any member runs. With null,
        /// the call fails with a NullReferenceException before anything is dispatched. Because the
        /// field is internal, other code in the same assembly can read or replace it directly.
        /// </summary>
        internal Object value;
        /// <summary>
        /// Stores the given object without checking or converting it and makes no call to it. A
        /// null argument is accepted here and fails only later, on the first member access.
        /// </summary>
        public Presentation(Object value)
        {
            this.value = value;
        }
        
        /// <summary>
        /// Returns the wrapped object itself rather than a copy, so a caller can reach members that
        /// this class does not forward. The Obsolete attribute makes every use of it raise a
        /// compiler warning that carries the given message.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public Object VSTOObject { get { return this.value; } }
        
        
        /// <summary>
        /// Invokes a parameterless method named AcceptAll on the target. The empty array tells
        /// InvokeMember that there are no arguments. Binding is by name, so a misspelt or absent
        /// member surfaces only at run time, never at compile time.
        /// </summary>
        public void AcceptAll()
        {
            try
            {
                // A null binder selects the default binder, and the wrapped object is passed again
                // as the instance to call on. Outside a property setter, the bare name value
                // refers to the field, so it is the same object whose type was taken. The method's
                // return value is discarded.
                this.value.GetType().InvokeMember("AcceptAll", BindingFlags.InvokeMethod, null,
value, new object[] {});
            }
            catch (TargetInvocationException exception)
            {
                // Reflection wraps any exception thrown by the invoked member in a
                // TargetInvocationException. Rethrowing InnerException gives callers the target's
                // own exception type. Exceptions that InvokeMember raises itself, such as a failed
                // member lookup, are not wrapped, so they pass through this catch untouched.
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Uses the same no-argument dispatch as AcceptAll, naming RejectAll instead. The method
        /// adds no checks or state of its own, so the outcome depends entirely on the target.
        /// </summary>
        public void RejectAll()
        {
            try
            {
                this.value.GetType().InvokeMember("RejectAll", BindingFlags.InvokeMethod, null,
value, new object[] {});
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Forwards to EnsureAllMediaUpgraded with no arguments. InvokeMember is synchronous, so
        /// the caller's thread waits until the target method returns.
        /// </summary>
        public void EnsureAllMediaUpgraded()
        {
            try
            {
                this.value.GetType().InvokeMember("EnsureAllMediaUpgraded", BindingFlags.InvokeMethod, null,
value, new object[] {});
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Passes FileName as the single positional argument. The MarshalAs attribute on the
        /// parameter plays no part in building the array here. The string is simply stored in slot
        /// zero, and a null FileName is forwarded as a null element without any check.
        /// </summary>
        public void Convert2([In, MarshalAs(UnmanagedType.Struct)] String FileName)
        {
            // Arguments are matched by position, so the array length and slot order must mirror
            // the target method's parameter list. Adding a parameter means growing the array and
            // filling the new slot in the matching position.
            object[] args = new object[1];
            args[0] = FileName;
            try
            {
                this.value.GetType().InvokeMember("Convert2", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// All six values are always sent, because C# fills in omitted optional arguments at the
        /// call site. The target therefore receives the defaults written here whenever the caller
        /// leaves them out. For example, CreateVideo("a") sends "a", true, 5, 720, 30 and 85.
        /// </summary>
        public void CreateVideo([In, MarshalAs(UnmanagedType.Struct)] String FileName, [In, MarshalAs(UnmanagedType.Struct)] Boolean UseTimingsAndNarrations = true, [In, MarshalAs(UnmanagedType.Struct)] Int32 DefaultSlideDuration = 5, [In, MarshalAs(UnmanagedType.Struct)] Int32 VertResolution = 720, [In, MarshalAs(UnmanagedType.Struct)] Int32 FramesPerSecond = 30, [In, MarshalAs(UnmanagedType.Struct)] Int32 Quality = 85)
        {
            // The slot order is file name, timings flag, slide duration, vertical resolution,
            // frame rate, then quality. Swapping two of the Int32 slots would still bind, since
            // their types match, but would hand the target the wrong numbers.
            object[] args = new object[6];
            args[0] = FileName;
            args[1] = UseTimingsAndNarrations;
            args[2] = DefaultSlideDuration;
            args[3] = VertResolution;
            args[4] = FramesPerSecond;
            args[5] = Quality;
            try
            {
                this.value.GetType().InvokeMember("CreateVideo", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Sends both strings in order, with the file name first. Either may be null and is
        /// forwarded as it is.
        /// </summary>
        public void ApplyTemplate2([In, MarshalAs(UnmanagedType.Struct)] String FileName, [In, MarshalAs(UnmanagedType.Struct)] String Variant)
        {
            object[] args = new object[2];
            args[0] = FileName;
            args[1] = Variant;
            try
            {
                this.value.GetType().InvokeMember("ApplyTemplate2", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Calls AddTitleMaster and converts its result. A non-null object is wrapped in a new
        /// Master, and a null result comes back as null rather than as a Master built around
        /// nothing.
        /// </summary>
        public Master AddTitleMaster()
        {
            try
            {
                Object result = this.value.GetType().InvokeMember("AddTitleMaster", BindingFlags.InvokeMethod, null,
value, new object[] {});
                // Because of this test, callers detect an absent result by checking the returned
                // reference itself for null. The same test appears in every member below that
                // wraps its result.
                if (result != null)
                {
                    return new Master(result);
                }
                else { return null; }
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Single-argument form of template application. ApplyTemplate2 above sends a Variant
        /// string as a second positional argument after the file name.
        /// </summary>
        public void ApplyTemplate([In, MarshalAs(UnmanagedType.Struct)] String FileName)
        {
            object[] args = new object[1];
            args[0] = FileName;
            try
            {
                this.value.GetType().InvokeMember("ApplyTemplate", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Returns a new DocumentWindow around whatever NewWindow yields, or null. Each successful
        /// call produces a distinct wrapper instance.
        /// </summary>
        public DocumentWindow NewWindow()
        {
            try
            {
                Object result = this.value.GetType().InvokeMember("NewWindow", BindingFlags.InvokeMethod, null,
value, new object[] {});
                if (result != null)
                {
                    return new DocumentWindow(result);
                }
                else { return null; }
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Seven positional arguments are always sent. Any the caller omits arrive as the defaults
        /// written here: empty strings for SubAddress, ExtraInfo and HeaderInfo, false for
        /// NewWindow, true for AddHistory and msoMethodGet for Method. Only Address is required.
        /// </summary>
        public void FollowHyperlink([In, MarshalAs(UnmanagedType.Struct)] String Address, [In, MarshalAs(UnmanagedType.Struct)] String SubAddress = "", [In, MarshalAs(UnmanagedType.Struct)] Boolean NewWindow = false, [In, MarshalAs(UnmanagedType.Struct)] Boolean AddHistory = true, [In, MarshalAs(UnmanagedType.Struct)] String ExtraInfo = "", [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoExtraInfoMethod Method = Microsoft.Office.Core.MsoExtraInfoMethod.msoMethodGet, [In, MarshalAs(UnmanagedType.Struct)] String HeaderInfo = "")
        {
            object[] args = new object[7];
            args[0] = Address;
            args[1] = SubAddress;
            args[2] = NewWindow;
            args[3] = AddHistory;
            args[4] = ExtraInfo;
            // Method goes into the array as a boxed MsoExtraInfoMethod enum.
            // RemoveDocumentInformation further down, by contrast, converts its argument of this
            // namespace's PpRemoveDocInfoType to int first.
            args[5] = Method;
            args[6] = HeaderInfo;
            try
            {
                this.value.GetType().InvokeMember("FollowHyperlink", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// No-argument forward to AddToFavorites. No result is read.
        /// </summary>
        public void AddToFavorites()
        {
            try
            {
                this.value.GetType().InvokeMember("AddToFavorites", BindingFlags.InvokeMethod, null,
value, new object[] {});
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Forwards to a target member literally named Unused, with no arguments. It uses the same
        /// dispatch and unwrapping as the other void methods.
        /// </summary>
        public void Unused()
        {
            try
            {
                this.value.GetType().InvokeMember("Unused", BindingFlags.InvokeMethod, null,
value, new object[] {});
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Five positional arguments are always sent. When the caller omits them, the target
        /// receives the defaults written here: -1 for From and To, an empty PrintToFile, 0 Copies
        /// and the cast Collate value. This method neither interprets nor validates any of them.
        /// </summary>
        public void PrintOut([In, MarshalAs(UnmanagedType.Struct)] Int32 From = -1, [In, MarshalAs(UnmanagedType.Struct)] Int32 To = -1, [In, MarshalAs(UnmanagedType.Struct)] String PrintToFile = "", [In, MarshalAs(UnmanagedType.Struct)] Int32 Copies = 0, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState Collate = (Microsoft.Office.Core.MsoTriState)(-99))
        {
            object[] args = new object[5];
            args[0] = From;
            args[1] = To;
            args[2] = PrintToFile;
            args[3] = Copies;
            // Collate travels as a boxed MsoTriState enum value, not as an int.
            args[4] = Collate;
            try
            {
                this.value.GetType().InvokeMember("PrintOut", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Forwards to Save with no arguments. It does not read or change the Saved property
        /// defined further down; any effect on that comes from the target.
        /// </summary>
        public void Save()
        {
            try
            {
                this.value.GetType().InvokeMember("Save", BindingFlags.InvokeMethod, null,
value, new object[] {});
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Path and FilterName have no defaults and must be supplied. ScaleWidth and ScaleHeight
        /// default to 0 and are sent as Int32 values in the third and fourth slots.
        /// </summary>
        public void Export([In, MarshalAs(UnmanagedType.Struct)] String Path, [In, MarshalAs(UnmanagedType.Struct)] String FilterName, [In, MarshalAs(UnmanagedType.Struct)] Int32 ScaleWidth = 0, [In, MarshalAs(UnmanagedType.Struct)] Int32 ScaleHeight = 0)
        {
            object[] args = new object[4];
            args[0] = Path;
            args[1] = FilterName;
            args[2] = ScaleWidth;
            args[3] = ScaleHeight;
            try
            {
                this.value.GetType().InvokeMember("Export", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Forwards to Close. This object keeps its reference to the target afterwards, so later
        /// calls still dispatch to it, and whatever happens then depends on the target.
        /// </summary>
        public void Close()
        {
            try
            {
                this.value.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null,
value, new object[] {});
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Sends the single Text string unchanged, including null.
        /// </summary>
        public void SetUndoText([In, MarshalAs(UnmanagedType.Struct)] String Text)
        {
            object[] args = new object[1];
            args[0] = Text;
            try
            {
                this.value.GetType().InvokeMember("SetUndoText", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// No-argument forward to UpdateLinks.
        /// </summary>
        public void UpdateLinks()
        {
            try
            {
                this.value.GetType().InvokeMember("UpdateLinks", BindingFlags.InvokeMethod, null,
value, new object[] {});
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// No-argument forward to WebPagePreview. As with every member here, the call blocks until
        /// the target returns.
        /// </summary>
        public void WebPagePreview()
        {
            try
            {
                this.value.GetType().InvokeMember("WebPagePreview", BindingFlags.InvokeMethod, null,
value, new object[] {});
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// The MsoEncoding argument is stored as a boxed enum, without the int conversion this
        /// class applies to its own Pp enums.
        /// </summary>
        public void ReloadAs([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoEncoding cp)
        {
            object[] args = new object[1];
            args[0] = cp;
            try
            {
                this.value.GetType().InvokeMember("ReloadAs", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// IsDesignTemplate is required and is sent as a boxed MsoTriState.
        /// </summary>
        public void MakeIntoTemplate([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState IsDesignTemplate)
        {
            object[] args = new object[1];
            args[0] = IsDesignTemplate;
            try
            {
                this.value.GetType().InvokeMember("MakeIntoTemplate", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Forwards the string s to a target member named sblt, matched by that exact name.
        /// </summary>
        public void sblt([In, MarshalAs(UnmanagedType.Struct)] String s)
        {
            object[] args = new object[1];
            args[0] = s;
            try
            {
                this.value.GetType().InvokeMember("sblt", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Sends Path as the only argument to Merge. MergeWithBaseline further down takes two paths
        /// instead.
        /// </summary>
        public void Merge([In, MarshalAs(UnmanagedType.Struct)] String Path)
        {
            object[] args = new object[1];
            args[0] = Path;
            try
            {
                this.value.GetType().InvokeMember("Merge", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Returns the result of the target's CanCheckIn method as a Boolean.
        /// </summary>
        public Boolean CanCheckIn()
        {
            try
            {
                // The cast is an unboxing conversion, so the target must return a boxed Boolean. A
                // null or any other type raises an exception here that the catch below does not
                // handle, because it unwraps only TargetInvocationException.
                return (Boolean)this.value.GetType().InvokeMember("CanCheckIn", BindingFlags.InvokeMethod, null,
value, new object[] {});
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// ShowMessage defaults to true and is always sent, so an omitted argument still reaches
        /// the target as true.
        /// </summary>
        public void ReplyWithChanges([In, MarshalAs(UnmanagedType.Struct)] Boolean ShowMessage = true)
        {
            object[] args = new object[1];
            args[0] = ShowMessage;
            try
            {
                this.value.GetType().InvokeMember("ReplyWithChanges", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// No-argument forward to EndReview.
        /// </summary>
        public void EndReview()
        {
            try
            {
                this.value.GetType().InvokeMember("EndReview", BindingFlags.InvokeMethod, null,
value, new object[] {});
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// FileName defaults to an empty string. That string is sent as a real argument rather than
        /// the slot being left out.
        /// </summary>
        public void AddBaseline([In, MarshalAs(UnmanagedType.Struct)] String FileName = "")
        {
            object[] args = new object[1];
            args[0] = FileName;
            try
            {
                this.value.GetType().InvokeMember("AddBaseline", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// No-argument forward to RemoveBaseline. This class stores nothing between AddBaseline and
        /// this call; any link between them lives in the target.
        /// </summary>
        public void RemoveBaseline()
        {
            try
            {
                this.value.GetType().InvokeMember("RemoveBaseline", BindingFlags.InvokeMethod, null,
value, new object[] {});
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// All four arguments are required and sent in order: provider, algorithm, key length as
        /// Int32, then the file-properties flag. Four getters further down share these names, but
        /// the class declares no setters for them, so this method is the only writer it offers.
        /// </summary>
        public void SetPasswordEncryptionOptions([In, MarshalAs(UnmanagedType.Struct)] String PasswordEncryptionProvider, [In, MarshalAs(UnmanagedType.Struct)] String PasswordEncryptionAlgorithm, [In, MarshalAs(UnmanagedType.Struct)] Int32 PasswordEncryptionKeyLength, [In, MarshalAs(UnmanagedType.Struct)] Boolean PasswordEncryptionFileProperties)
        {
            object[] args = new object[4];
            args[0] = PasswordEncryptionProvider;
            args[1] = PasswordEncryptionAlgorithm;
            args[2] = PasswordEncryptionKeyLength;
            args[3] = PasswordEncryptionFileProperties;
            try
            {
                this.value.GetType().InvokeMember("SetPasswordEncryptionOptions", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Three optional arguments, defaulting to two empty strings and false, are always sent in
        /// that order.
        /// </summary>
        public void SendFaxOverInternet([In, MarshalAs(UnmanagedType.Struct)] String Recipients = "", [In, MarshalAs(UnmanagedType.Struct)] String Subject = "", [In, MarshalAs(UnmanagedType.Struct)] Boolean ShowMessage = false)
        {
            object[] args = new object[3];
            args[0] = Recipients;
            args[1] = Subject;
            args[2] = ShowMessage;
            try
            {
                this.value.GetType().InvokeMember("SendFaxOverInternet", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Index and newSectionIndex are both Int32, so they would bind in either order. The array
        /// keeps Index first and newSectionIndex last to match the parameter list.
        /// </summary>
        public void NewSectionAfter([In, MarshalAs(UnmanagedType.Struct)] Int32 Index, [In, MarshalAs(UnmanagedType.Struct)] Boolean AfterSlide, [In, MarshalAs(UnmanagedType.Struct)] String sectionTitle, [In, MarshalAs(UnmanagedType.Struct)] Int32 newSectionIndex)
        {
            object[] args = new object[4];
            args[0] = Index;
            args[1] = AfterSlide;
            args[2] = sectionTitle;
            args[3] = newSectionIndex;
            try
            {
                this.value.GetType().InvokeMember("NewSectionAfter", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Sends the Int32 Index unchanged. No range check is made here, so an out-of-range index
        /// is left to the target, and its exception is unwrapped by the catch.
        /// </summary>
        public void DeleteSection([In, MarshalAs(UnmanagedType.Struct)] Int32 Index)
        {
            object[] args = new object[1];
            args[0] = Index;
            try
            {
                this.value.GetType().InvokeMember("DeleteSection", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// No-argument forward to DisableSections.
        /// </summary>
        public void DisableSections()
        {
            try
            {
                this.value.GetType().InvokeMember("DisableSections", BindingFlags.InvokeMethod, null,
value, new object[] {});
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Unlike the properties below, this is invoked as a method that takes an Index argument. A
        /// non-null result is cast to String, and a null result comes back as null.
        /// </summary>
        public String sectionTitle([In, MarshalAs(UnmanagedType.Struct)] Int32 Index)
        {
            object[] args = new object[1];
            args[0] = Index;
            try
            {
                Object result = this.value.GetType().InvokeMember("sectionTitle", BindingFlags.InvokeMethod, null,
value, args);
                if (result != null)
                {
                    // If the result is not a string, this cast throws an InvalidCastException,
                    // which the catch does not intercept.
                    return (String)result;
                }
                else { return null; }
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        public void RemoveDocumentInformation([In, MarshalAs(UnmanagedType.Struct)] PpRemoveDocInfoType Type)
        {
            object[] args = new object[1];
            // The PpRemoveDocInfoType value is converted to int before it is stored. The target
            // therefore receives a boxed Int32 rather than a boxed enum declared in this
            // namespace.
            args[0] = (int)Type;
            try
            {
                this.value.GetType().InvokeMember("RemoveDocumentInformation", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// The result is not wrapped but cast straight to the Office Core WorkflowTasks type. The
        /// returned object must implement that type or the cast throws; null is passed through as
        /// null.
        /// </summary>
        public Microsoft.Office.Core.WorkflowTasks GetWorkflowTasks()
        {
            try
            {
                Object result = this.value.GetType().InvokeMember("GetWorkflowTasks", BindingFlags.InvokeMethod, null,
value, new object[] {});
                if (result != null)
                {
                    return (Microsoft.Office.Core.WorkflowTasks)result;
                }
                else { return null; }
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Same shape as GetWorkflowTasks, with a direct cast to WorkflowTemplates.
        /// </summary>
        public Microsoft.Office.Core.WorkflowTemplates GetWorkflowTemplates()
        {
            try
            {
                Object result = this.value.GetType().InvokeMember("GetWorkflowTemplates", BindingFlags.InvokeMethod, null,
value, new object[] {});
                if (result != null)
                {
                    return (Microsoft.Office.Core.WorkflowTemplates)result;
                }
                else { return null; }
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// No-argument forward to LockServerFile.
        /// </summary>
        public void LockServerFile()
        {
            try
            {
                this.value.GetType().InvokeMember("LockServerFile", BindingFlags.InvokeMethod, null,
value, new object[] {});
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Sends themeName as the only argument.
        /// </summary>
        public void ApplyTheme([In, MarshalAs(UnmanagedType.Struct)] String themeName)
        {
            object[] args = new object[1];
            args[0] = themeName;
            try
            {
                this.value.GetType().InvokeMember("ApplyTheme", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// SlideLibraryUrl is required. Overwrite and UseSlideOrder default to false and are always
        /// sent, in that order.
        /// </summary>
        public void PublishSlides([In, MarshalAs(UnmanagedType.Struct)] String SlideLibraryUrl, [In, MarshalAs(UnmanagedType.Struct)] Boolean Overwrite = false, [In, MarshalAs(UnmanagedType.Struct)] Boolean UseSlideOrder = false)
        {
            object[] args = new object[3];
            args[0] = SlideLibraryUrl;
            args[1] = Overwrite;
            args[2] = UseSlideOrder;
            try
            {
                this.value.GetType().InvokeMember("PublishSlides", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Parameterless Convert. Convert2 above is the separate method that takes a file name.
        /// </summary>
        public void Convert()
        {
            try
            {
                this.value.GetType().InvokeMember("Convert", BindingFlags.InvokeMethod, null,
value, new object[] {});
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Two required strings, sent as withPresentation and then baselinePresentation.
        /// </summary>
        public void MergeWithBaseline([In, MarshalAs(UnmanagedType.Struct)] String withPresentation, [In, MarshalAs(UnmanagedType.Struct)] String baselinePresentation)
        {
            object[] args = new object[2];
            args[0] = withPresentation;
            args[1] = baselinePresentation;
            try
            {
                this.value.GetType().InvokeMember("MergeWithBaseline", BindingFlags.InvokeMethod, null,
value, args);
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Properties use BindingFlags.GetProperty instead of InvokeMethod, with an empty argument
        /// array. Each read makes a fresh call and returns a new Application wrapper, so two reads
        /// yield two distinct objects and a reference comparison between them is false.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new Application(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns the raw result with no wrapping or cast. Both branches yield result, so a null
        /// from the target is returned as null.
        /// </summary>
        public Object Parent
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the SlideMaster result in a new Master, or returns null.
        /// </summary>
        public Master SlideMaster
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("SlideMaster", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new Master(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Same Master wrapping as SlideMaster, reading the TitleMaster property instead.
        /// </summary>
        public Master TitleMaster
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("TitleMaster", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new Master(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Only a getter is declared, so this class offers no way to assign the value.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState HasTitleMaster
        {
            get
            {
                try
                {
                    // The result is unboxed directly to MsoTriState. A null or a value of an
                    // unrelated type makes the unboxing throw outside the catch.
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("HasTitleMaster", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns the string, or null when the target returns null. A result that is not a string
        /// throws on the cast.
        /// </summary>
        public String TemplateName
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("TemplateName", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (String)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Reads NotesMaster and wraps the result in a new Master, using the same class as
        /// SlideMaster and TitleMaster.
        /// </summary>
        public Master NotesMaster
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("NotesMaster", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new Master(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Reads HandoutMaster and wraps the result in a new Master, or returns null.
        /// </summary>
        public Master HandoutMaster
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("HandoutMaster", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new Master(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Each read calls the target and wraps the returned object in a new Slides instance.
        /// Reading the property inside a loop therefore costs one reflective call and one
        /// allocation per read.
        /// </summary>
        public Slides Slides
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("Slides", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new Slides(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the PageSetup result, or returns null. The property is read-only here.
        /// </summary>
        public PageSetup PageSetup
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("PageSetup", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new PageSetup(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the ColorSchemes result in a new ColorSchemes instance, or returns null.
        /// </summary>
        public ColorSchemes ColorSchemes
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("ColorSchemes", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new ColorSchemes(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the ExtraColors result, or returns null.
        /// </summary>
        public ExtraColors ExtraColors
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("ExtraColors", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new ExtraColors(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the SlideShowSettings result in a new instance on each read.
        /// </summary>
        public SlideShowSettings SlideShowSettings
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("SlideShowSettings", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new SlideShowSettings(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the Fonts result, or returns null.
        /// </summary>
        public Fonts Fonts
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("Fonts", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new Fonts(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Reads the target's Windows property and returns it wrapped as DocumentWindows. The type
        /// name differs from the property name.
        /// </summary>
        public DocumentWindows Windows
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("Windows", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new DocumentWindows(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the Tags result in a new Tags instance, or returns null.
        /// </summary>
        public Tags Tags
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("Tags", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new Tags(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the DefaultShape result in a new Shape, or returns null.
        /// </summary>
        public Shape DefaultShape
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("DefaultShape", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new Shape(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned as a plain Object with no wrapping or cast. Callers reach its members only by
        /// casting it or through their own late binding.
        /// </summary>
        public Object BuiltInDocumentProperties
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("BuiltInDocumentProperties", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Same raw pass-through as BuiltInDocumentProperties, for the CustomDocumentProperties
        /// property.
        /// </summary>
        public Object CustomDocumentProperties
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("CustomDocumentProperties", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to the VBE interop VBProject type instead of being wrapped. The returned
        /// object must implement that type, and the interop assembly must be loadable when this
        /// getter runs.
        /// </summary>
        public Microsoft.Vbe.Interop.VBProject VBProject
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("VBProject", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (Microsoft.Vbe.Interop.VBProject)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Getter only, unboxed to MsoTriState in the same way as HasTitleMaster.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState ReadOnly
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("ReadOnly", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns the FullName string or null. Like Name and Path below, it makes a new call on
        /// every read.
        /// </summary>
        public String FullName
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("FullName", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (String)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns the Name string or null.
        /// </summary>
        public String Name
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (String)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns the Path string or null. The property shares its name with parameters of some
        /// methods above but is a separate read on the target.
        /// </summary>
        public String Path
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("Path", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (String)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-write property. The getter unboxes an MsoTriState, and the setter forwards the new
        /// value with SetProperty.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState Saved
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("Saved", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    // Inside a setter the bare name value is the incoming argument, so the target
                    // has to be written as this.value. Dropping the this. would make the call
                    // dispatch on the MsoTriState argument itself instead of the wrapped object.
                    this.value.GetType().InvokeMember("Saved", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// PpDirection passes through int in both directions: the getter unboxes the result as
        /// Int32 and then casts it to the enum, and the setter sends (int)value.
        /// </summary>
        public PpDirection LayoutDirection
        {
            get
            {
                try
                {
                    // The (int) unboxing needs an Int32-compatible boxed value. A null, or a boxed
                    // Int16 or Int64, throws an InvalidCastException or a NullReferenceException
                    // here, uncaught.
                    return (PpDirection)(int)this.value.GetType().InvokeMember("LayoutDirection", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    // The enum is converted to int before boxing, so the target receives an Int32.
                    this.value.GetType().InvokeMember("LayoutDirection", BindingFlags.SetProperty, null, this.value, new Object[] { (int)value });
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the PrintOptions result in a new instance, or returns null.
        /// </summary>
        public PrintOptions PrintOptions
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("PrintOptions", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new PrintOptions(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns the raw Container result with no wrapping or cast.
        /// </summary>
        public Object Container
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("Container", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Both accessors carry MsoTriState as a boxed enum with no int conversion, unlike
        /// LayoutDirection.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState DisplayComments
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("DisplayComments", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DisplayComments", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Same int round trip as LayoutDirection, applied to PpFarEastLineBreakLevel in both the
        /// getter and the setter.
        /// </summary>
        public PpFarEastLineBreakLevel FarEastLineBreakLevel
        {
            get
            {
                try
                {
                    return (PpFarEastLineBreakLevel)(int)this.value.GetType().InvokeMember("FarEastLineBreakLevel", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("FarEastLineBreakLevel", BindingFlags.SetProperty, null, this.value, new Object[] { (int)value });
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Both accessors carry a string. The setter forwards null unchanged, and the getter maps a
        /// null result to null.
        /// </summary>
        public String NoLineBreakBefore
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("NoLineBreakBefore", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (String)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("NoLineBreakBefore", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Same string getter and setter shape as NoLineBreakBefore, naming NoLineBreakAfter.
        /// </summary>
        public String NoLineBreakAfter
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("NoLineBreakAfter", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (String)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("NoLineBreakAfter", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in a new SlideShowWindow when non-null; otherwise null is returned.
        /// </summary>
        public SlideShowWindow SlideShowWindow
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("SlideShowWindow", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new SlideShowWindow(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Read and written as a boxed MsoFarEastLineBreakLanguageID, with no int conversion in
        /// either direction.
        /// </summary>
        public Microsoft.Office.Core.MsoFarEastLineBreakLanguageID FarEastLineBreakLanguage
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoFarEastLineBreakLanguageID)this.value.GetType().InvokeMember("FarEastLineBreakLanguage", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("FarEastLineBreakLanguage", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Read and written as a boxed MsoLanguageID. The setter sends the enum value exactly as
        /// given.
        /// </summary>
        public Microsoft.Office.Core.MsoLanguageID DefaultLanguageID
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoLanguageID)this.value.GetType().InvokeMember("DefaultLanguageID", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DefaultLanguageID", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast straight to the Office Core CommandBars type rather than wrapped. Null is returned
        /// as null.
        /// </summary>
        public Microsoft.Office.Core.CommandBars CommandBars
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("CommandBars", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.CommandBars)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the PublishObjects result, or returns null.
        /// </summary>
        public PublishObjects PublishObjects
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("PublishObjects", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new PublishObjects(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the WebOptions result, or returns null.
        /// </summary>
        public WebOptions WebOptions
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("WebOptions", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new WebOptions(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to the Office Core HTMLProject type, with null passed through.
        /// </summary>
        public Microsoft.Office.Core.HTMLProject HTMLProject
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("HTMLProject", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.HTMLProject)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-write MsoTriState, boxed as the enum in the setter.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState EnvelopeVisible
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("EnvelopeVisible", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("EnvelopeVisible", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Getter only, so this class offers no way to assign the value.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState VBASigned
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("VBASigned", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-write MsoTriState with the same accessor pair as DisplayComments.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState SnapToGrid
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("SnapToGrid", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("SnapToGrid", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// GridDistance is a float: the getter unboxes the result to float, and the setter boxes
        /// the float argument.
        /// </summary>
        public float GridDistance
        {
            get
            {
                try
                {
                    // Unboxing to float succeeds only for a boxed Single. A boxed Double or a null
                    // from the target throws here, and the catch does not handle it.
                    return (float)this.value.GetType().InvokeMember("GridDistance", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    // The argument is sent as a boxed Single.
                    this.value.GetType().InvokeMember("GridDistance", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the Designs result in a new Designs instance, or returns null.
        /// </summary>
        public Designs Designs
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("Designs", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new Designs(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to the Office Core SignatureSet type, with null passed through.
        /// </summary>
        public Microsoft.Office.Core.SignatureSet Signatures
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("Signatures", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.SignatureSet)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-write MsoTriState, forwarded as a boxed enum.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState RemovePersonalInformation
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("RemovePersonalInformation", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("RemovePersonalInformation", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Getter only. The result is unboxed as Int32 and then cast to PpRevisionInfo, as with the
        /// other Pp enums here.
        /// </summary>
        public PpRevisionInfo HasRevisionInfo
        {
            get
            {
                try
                {
                    return (PpRevisionInfo)(int)this.value.GetType().InvokeMember("HasRevisionInfo", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// The first of four getters whose names match the parameters of
        /// SetPasswordEncryptionOptions. None of the four has a setter in this class.
        /// </summary>
        public String PasswordEncryptionProvider
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("PasswordEncryptionProvider", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (String)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns the algorithm string or null, with no setter.
        /// </summary>
        public String PasswordEncryptionAlgorithm
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("PasswordEncryptionAlgorithm", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (String)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// The (int) unboxing requires a boxed Int32 from the target; null throws rather than
        /// yielding zero.
        /// </summary>
        public int PasswordEncryptionKeyLength
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("PasswordEncryptionKeyLength", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed to Boolean, so a null result throws instead of reading as false.
        /// </summary>
        public Boolean PasswordEncryptionFileProperties
        {
            get
            {
                try
                {
                    return (Boolean)this.value.GetType().InvokeMember("PasswordEncryptionFileProperties", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Both accessors carry a string. The setter sends its argument, null included, to the
        /// target's Password property.
        /// </summary>
        public String Password
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("Password", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (String)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Password", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Same string getter and setter shape as Password, naming WritePassword.
        /// </summary>
        public String WritePassword
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("WritePassword", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (String)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("WritePassword", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to the Office Core Permission type, with null passed through.
        /// </summary>
        public Microsoft.Office.Core.Permission Permission
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("Permission", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.Permission)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to the Office Core SharedWorkspace type, with null passed through.
        /// </summary>
        public Microsoft.Office.Core.SharedWorkspace SharedWorkspace
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("SharedWorkspace", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.SharedWorkspace)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to the Office Core Sync type, with null passed through.
        /// </summary>
        public Microsoft.Office.Core.Sync Sync
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("Sync", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.Sync)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to DocumentLibraryVersions, or returns null.
        /// </summary>
        public Microsoft.Office.Core.DocumentLibraryVersions DocumentLibraryVersions
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("DocumentLibraryVersions", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.DocumentLibraryVersions)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Reads ContentTypeProperties and casts it to the Office Core MetaProperties type. The
        /// property name and the type name differ.
        /// </summary>
        public Microsoft.Office.Core.MetaProperties ContentTypeProperties
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("ContentTypeProperties", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.MetaProperties)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed to Int32, so a null result throws instead of reading as zero.
        /// </summary>
        public Int32 SectionCount
        {
            get
            {
                try
                {
                    return (Int32)this.value.GetType().InvokeMember("SectionCount", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Boolean getter whose result is unboxed with no null handling.
        /// </summary>
        public Boolean HasSections
        {
            get
            {
                try
                {
                    return (Boolean)this.value.GetType().InvokeMember("HasSections", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to the Office Core ServerPolicy type, with null passed through.
        /// </summary>
        public Microsoft.Office.Core.ServerPolicy ServerPolicy
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("ServerPolicy", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.ServerPolicy)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to DocumentInspectors, or returns null.
        /// </summary>
        public Microsoft.Office.Core.DocumentInspectors DocumentInspectors
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("DocumentInspectors", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.DocumentInspectors)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Boolean getter, unboxed the same way as HasSections.
        /// </summary>
        public Boolean HasVBProject
        {
            get
            {
                try
                {
                    return (Boolean)this.value.GetType().InvokeMember("HasVBProject", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to CustomXMLParts, or returns null.
        /// </summary>
        public Microsoft.Office.Core.CustomXMLParts CustomXMLParts
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("CustomXMLParts", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (Microsoft.Office.Core.CustomXMLParts)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-write Boolean. The getter unboxes the result, and the setter sends the bool through
        /// this.value.
        /// </summary>
        public Boolean Final
        {
            get
            {
                try
                {
                    return (Boolean)this.value.GetType().InvokeMember("Final", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Final", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the CustomerData result, or returns null.
        /// </summary>
        public CustomerData CustomerData
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("CustomerData", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new CustomerData(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the Research result, or returns null.
        /// </summary>
        public Research Research
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("Research", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new Research(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-write string, unlike PasswordEncryptionProvider above, which has only a getter.
        /// </summary>
        public String EncryptionProvider
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("EncryptionProvider", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return (String)result;
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("EncryptionProvider", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the SectionProperties result, or returns null.
        /// </summary>
        public SectionProperties SectionProperties
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("SectionProperties", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new SectionProperties(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the Coauthoring result in a new instance, or returns null.
        /// </summary>
        public Coauthoring Coauthoring
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("Coauthoring", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new Coauthoring(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Boolean getter with no setter.
        /// </summary>
        public Boolean InMergeMode
        {
            get
            {
                try
                {
                    return (Boolean)this.value.GetType().InvokeMember("InMergeMode", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the Broadcast result, or returns null.
        /// </summary>
        public Broadcast Broadcast
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("Broadcast", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new Broadcast(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Boolean getter, unboxed directly.
        /// </summary>
        public Boolean HasNotesMaster
        {
            get
            {
                try
                {
                    return (Boolean)this.value.GetType().InvokeMember("HasNotesMaster", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Boolean getter, unboxed directly.
        /// </summary>
        public Boolean HasHandoutMaster
        {
            get
            {
                try
                {
                    return (Boolean)this.value.GetType().InvokeMember("HasHandoutMaster", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Getter only, unboxed through int into PpMediaTaskStatus. This class keeps no link
        /// between it and CreateVideo; each is an independent call on the target.
        /// </summary>
        public PpMediaTaskStatus CreateVideoStatus
        {
            get
            {
                try
                {
                    return (PpMediaTaskStatus)(int)this.value.GetType().InvokeMember("CreateVideoStatus", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-write Boolean, with the setter writing through this.value.
        /// </summary>
        public Boolean ChartDataPointTrack
        {
            get
            {
                try
                {
                    return (Boolean)this.value.GetType().InvokeMember("ChartDataPointTrack", BindingFlags.GetProperty, null,
value, new object[] {});
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ChartDataPointTrack", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the Guides result in a new Guides instance, or returns null.
        /// </summary>
        public Guides Guides
        {
            get
            {
                try
                {
                    Object result = this.value.GetType().InvokeMember("Guides", BindingFlags.GetProperty, null,
value, new object[] {});
                    if (result != null)
                    {
                        return new Guides(result);
                    }
                    else { return null; }
                }
                catch (TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
    }
}
