/*
 * Forwards calls on a Word document object, held in the field value, to that object by late
 * binding. Each method packs its arguments into an object array in the target's positional order.
 * It then calls the member of the same name through Type.InvokeMember and unwraps reflection's
 * TargetInvocationException, so callers see the callee's own exception. Enum arguments are sent as
 * Int32, and object results are either wrapped in this library's XMLNode, XMLNodes or Range types
 * or cast to Office core types, with null passed through unchanged. Apart from value, no state is
 * shared, and the code needs no particular order of calls.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;

    public partial class Document
    {
        /// <summary>
        /// Every parameter here is an Optional object, so callers may pass any subset. An omitted
        /// one arrives as Type.Missing, which C# supplies for Optional object parameters without a
        /// default, and it is forwarded without checks.
        /// </summary>
        public void SendFaxOverInternet([In, Optional, MarshalAs(UnmanagedType.Struct)] object Recipients, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Subject, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ShowMessage)
        {
            // The array's order is the binding order: InvokeMember is given no parameter names, so
            // Recipients, Subject and ShowMessage must stay in exactly this sequence to line up
            // with the target's positions.
            var parameters = new object[] { Recipients, Subject, ShowMessage };
            try
            {
                // The member is looked up by the wrapper's own name through nameof, so renaming
                // this method changes the name looked up at run time and the call would no longer
                // find its target.
                value.GetType().InvokeMember(nameof(SendFaxOverInternet), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Reflection wraps whatever the invoked member throws in
                // TargetInvocationException. Rethrowing the inner exception lets callers catch the
                // same exception type a direct call would raise.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Both parameters are typed, so unlike the Optional object ones they always carry a
        /// concrete value. DataOnly defaults to true, and that default is compiled into each call
        /// site that leaves it out.
        /// </summary>
        public void TransformDocument([In, MarshalAs(UnmanagedType.Struct)] string Path, [In, MarshalAs(UnmanagedType.Struct)] bool DataOnly = true)
        {
            var parameters = new object[] { Path, DataOnly };
            try
            {
                value.GetType().InvokeMember(nameof(TransformDocument), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void Protect([In, MarshalAs(UnmanagedType.Struct)] WdProtectionType Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object NoReset, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UseIRM, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EnforceStyleLock)
        {
            // The WdProtectionType value is cast to Int32 so the late-bound target receives the
            // enum's plain number rather than a managed enum instance. The four optional slots
            // follow unchanged.
            var parameters = new object[] { (Int32)Type, NoReset, Password, UseIRM, EnforceStyleLock };
            try
            {
                value.GetType().InvokeMember(nameof(Protect), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// EditorID is the only slot. When a caller omits it, the Type.Missing marker is forwarded,
        /// not null, and the target applies its own default.
        /// </summary>
        public void SelectAllEditableRanges([In, Optional, MarshalAs(UnmanagedType.Struct)] object EditorID)
        {
            var parameters = new object[] { EditorID };
            try
            {
                value.GetType().InvokeMember(nameof(SelectAllEditableRanges), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Same shape as SelectAllEditableRanges, with one optional EditorID passed through
        /// untouched. Only the member name sent to the target differs.
        /// </summary>
        public void DeleteAllEditableRanges([In, Optional, MarshalAs(UnmanagedType.Struct)] object EditorID)
        {
            var parameters = new object[] { EditorID };
            try
            {
                value.GetType().InvokeMember(nameof(DeleteAllEditableRanges), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void DeleteAllInkAnnotations()
        {
            try
            {
                // Passing null instead of an argument array makes InvokeMember call the member
                // with no arguments. Every parameterless wrapper in this class uses the same form.
                value.GetType().InvokeMember(nameof(DeleteAllInkAnnotations), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void AddDocumentWorkspaceHeader([In, MarshalAs(UnmanagedType.Struct)] bool RichFormat, [In, MarshalAs(UnmanagedType.Struct)] string Url, [In, MarshalAs(UnmanagedType.Struct)] string Title, [In, MarshalAs(UnmanagedType.Struct)] string Description, [In, MarshalAs(UnmanagedType.Struct)] string ID)
        {
            // RichFormat is a bool and the other four are strings, all required, so the array
            // always has five concrete entries in the order RichFormat, Url, Title, Description,
            // ID.
            var parameters = new object[] { RichFormat, Url, Title, Description, ID };
            try
            {
                value.GetType().InvokeMember(nameof(AddDocumentWorkspaceHeader), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void RemoveDocumentWorkspaceHeader([In, MarshalAs(UnmanagedType.Struct)] string ID)
        {
            // A one-element array carrying the ID string; a null ID is forwarded as null with no
            // check here.
            var parameters = new object[] { ID };
            try
            {
                value.GetType().InvokeMember(nameof(RemoveDocumentWorkspaceHeader), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void Compare([In, MarshalAs(UnmanagedType.Struct)] string Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AuthorName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CompareTarget, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DetectFormatChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] object IgnoreAllComparisonWarnings, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddToRecentFiles, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RemovePersonalInformation, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RemoveDateAndTime)
        {
            // Name is the only typed value. The seven optional slots follow in fixed order, so for
            // example Compare(name, AuthorName: "x") still builds eight entries, with Name first,
            // "x" second and Type.Missing in the remaining six.
            var parameters = new object[] { Name, AuthorName, CompareTarget, DetectFormatChanges, IgnoreAllComparisonWarnings, AddToRecentFiles, RemovePersonalInformation, RemoveDateAndTime };
            try
            {
                value.GetType().InvokeMember(nameof(Compare), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void RemoveLockedStyles()
        {
            try
            {
                // Parameterless call with nothing returned; any failure surfaces only through the
                // catch below.
                value.GetType().InvokeMember(nameof(RemoveLockedStyles), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public XMLNode SelectSingleNode([In, MarshalAs(UnmanagedType.Struct)] string XPath, [In, MarshalAs(UnmanagedType.Struct)] string PrefixMapping = "", [In, MarshalAs(UnmanagedType.Struct)] bool FastSearchSkippingTextNodes = true)
        {
            // PrefixMapping and FastSearchSkippingTextNodes have compile-time defaults, so all
            // three slots are always filled with real values before the call.
            var parameters = new object[] { XPath, PrefixMapping, FastSearchSkippingTextNodes };
            try
            {
                var result = value.GetType().InvokeMember(nameof(SelectSingleNode), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
                // A non-null result is wrapped in XMLNode around the raw object so callers keep
                // working through this library's late-bound types. A null result is returned as
                // null rather than as a wrapper around nothing.
                return result != null ? new XMLNode(result) : null;
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public XMLNodes SelectNodes([In, MarshalAs(UnmanagedType.Struct)] string XPath, [In, MarshalAs(UnmanagedType.Struct)] string PrefixMapping = "", [In, MarshalAs(UnmanagedType.Struct)] bool FastSearchSkippingTextNodes = true)
        {
            var parameters = new object[] { XPath, PrefixMapping, FastSearchSkippingTextNodes };
            try
            {
                var result = value.GetType().InvokeMember(nameof(SelectNodes), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
                // The same null rule as SelectSingleNode applies, but the raw result is wrapped in
                // XMLNodes rather than XMLNode.
                return result != null ? new XMLNodes(result) : null;
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void Dummy1()
        {
            try
            {
                // Invoked by the wrapper's name with no arguments and no result read back.
                value.GetType().InvokeMember(nameof(Dummy1), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void RemoveDocumentInformation([In, MarshalAs(UnmanagedType.Struct)] WdRemoveDocInfoType RemoveDocInfoType)
        {
            // The WdRemoveDocInfoType enum is cast to Int32 so the target receives its numeric
            // value, the same treatment Protect gives its enum.
            var parameters = new object[] { (Int32)RemoveDocInfoType };
            try
            {
                value.GetType().InvokeMember(nameof(RemoveDocumentInformation), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void Dummy2()
        {
            try
            {
                // Same parameterless pattern as Dummy1, differing only in the name passed to
                // InvokeMember.
                value.GetType().InvokeMember(nameof(Dummy2), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void Dummy3()
        {
            try
            {
                value.GetType().InvokeMember(nameof(Dummy3), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void LockServerFile()
        {
            try
            {
                // No arguments and no result; the outcome is seen only as success or the rethrown
                // inner exception.
                value.GetType().InvokeMember(nameof(LockServerFile), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public Microsoft.Office.Core.WorkflowTasks GetWorkflowTasks()
        {
            try
            {
                var result = value.GetType().InvokeMember(nameof(GetWorkflowTasks), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                // Unlike the Range and XMLNode results, the raw object is cast straight to the
                // Office core type, with no wrapper created. A non-null object that does not
                // support that type makes the cast throw InvalidCastException.
                return result != null ? (Microsoft.Office.Core.WorkflowTasks)result : null;
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public Microsoft.Office.Core.WorkflowTemplates GetWorkflowTemplates()
        {
            try
            {
                var result = value.GetType().InvokeMember(nameof(GetWorkflowTemplates), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                // Same direct cast as GetWorkflowTasks, to WorkflowTemplates, with null passed
                // through.
                return result != null ? (Microsoft.Office.Core.WorkflowTemplates)result : null;
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void Dummy4()
        {
            try
            {
                // Parameterless, like the other Dummy members, with only the name sent to the
                // target.
                value.GetType().InvokeMember(nameof(Dummy4), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void AddMeetingWorkspaceHeader([In, MarshalAs(UnmanagedType.Struct)] bool SkipIfAbsent, [In, MarshalAs(UnmanagedType.Struct)] string Url, [In, MarshalAs(UnmanagedType.Struct)] string Title, [In, MarshalAs(UnmanagedType.Struct)] string Description, [In, MarshalAs(UnmanagedType.Struct)] string ID)
        {
            // Mirrors AddDocumentWorkspaceHeader's five-slot layout, but the first slot is
            // SkipIfAbsent. The order must stay SkipIfAbsent, Url, Title, Description, ID for the
            // positional binding to match.
            var parameters = new object[] { SkipIfAbsent, Url, Title, Description, ID };
            try
            {
                value.GetType().InvokeMember(nameof(AddMeetingWorkspaceHeader), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void SaveAsQuickStyleSet([In, MarshalAs(UnmanagedType.Struct)] string FileName)
        {
            // FileName is passed as given, with no path check or normalisation in this wrapper.
            var parameters = new object[] { FileName };
            try
            {
                value.GetType().InvokeMember(nameof(SaveAsQuickStyleSet), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void ApplyQuickStyleSet([In, MarshalAs(UnmanagedType.Struct)] string Name)
        {
            // The Name string is forwarded unchanged as the only argument.
            var parameters = new object[] { Name };
            try
            {
                value.GetType().InvokeMember(nameof(ApplyQuickStyleSet), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void Close([In, Optional, MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] object OriginalFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RouteDocument)
        {
            // All three slots are optional objects. Close(SaveChanges: x) sends x first and
            // Type.Missing for OriginalFormat and RouteDocument.
            var parameters = new object[] { SaveChanges, OriginalFormat, RouteDocument };
            try
            {
                value.GetType().InvokeMember(nameof(Close), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void SaveAs2000([In, Optional, MarshalAs(UnmanagedType.Struct)] object FileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LockComments, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddToRecentFiles, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WritePassword, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EmbedTrueTypeFonts, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SaveNativePictureFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SaveFormsData, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SaveAsAOCELetter)
        {
            // Eleven optional slots go in fixed positional order. A caller setting only Password
            // by name still produces an eleven-entry array, with Password fourth and Type.Missing
            // everywhere else.
            var parameters = new object[] { FileName, FileFormat, LockComments, Password, AddToRecentFiles, WritePassword, ReadOnlyRecommended, EmbedTrueTypeFonts, SaveNativePictureFormat, SaveFormsData, SaveAsAOCELetter };
            try
            {
                value.GetType().InvokeMember(nameof(SaveAs2000), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void Repaginate()
        {
            try
            {
                // Parameterless forwarding; no result is read back.
                value.GetType().InvokeMember(nameof(Repaginate), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void FitToPages()
        {
            try
            {
                // Like Repaginate, the call sends no arguments and reads no return value.
                value.GetType().InvokeMember(nameof(FitToPages), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void ManualHyphenation()
        {
            try
            {
                // Forwards the name alone; nothing is passed or returned.
                value.GetType().InvokeMember(nameof(ManualHyphenation), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void Select()
        {
            try
            {
                // Calls the target's member of this name with no arguments; nothing is returned to
                // the caller.
                value.GetType().InvokeMember(nameof(Select), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void DataForm()
        {
            try
            {
                // Parameterless call whose only visible outcome is success or the rethrown inner
                // exception.
                value.GetType().InvokeMember(nameof(DataForm), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void Route()
        {
            try
            {
                // No arguments and no result, in the same form as the wrappers above.
                value.GetType().InvokeMember(nameof(Route), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void Save()
        {
            try
            {
                // Only the member name is sent; any error from the target reaches the caller as
                // its own exception type through the catch below.
                value.GetType().InvokeMember(nameof(Save), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void PrintOutOld([In, Optional, MarshalAs(UnmanagedType.Struct)] object Background, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Append, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Range, [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutputFileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object From, [In, Optional, MarshalAs(UnmanagedType.Struct)] object To, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Item, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Copies, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Pages, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PageType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintToFile, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Collate, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ActivePrinterMacGX, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ManualDuplexPrint)
        {
            // Fourteen optional slots, with Copies eighth. PrintOutOld(Copies: 2) therefore builds
            // a fourteen-entry array holding a boxed 2 at index 7 and Type.Missing in the other
            // thirteen.
            var parameters = new object[] { Background, Append, Range, OutputFileName, From, To, Item, Copies, Pages, PageType, PrintToFile, Collate, ActivePrinterMacGX, ManualDuplexPrint };
            try
            {
                value.GetType().InvokeMember(nameof(PrintOutOld), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void SendMail()
        {
            try
            {
                // Parameterless forward with no return value read.
                value.GetType().InvokeMember(nameof(SendMail), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public Range Range([In, Optional, MarshalAs(UnmanagedType.Struct)] object Start, [In, Optional, MarshalAs(UnmanagedType.Struct)] object End)
        {
            // Start and End are untyped, so Range(0, 10) sends two boxed Int32 values and the
            // target decides how to read them; omitted bounds go as Type.Missing.
            var parameters = new object[] { Start, End };
            try
            {
                var result = value.GetType().InvokeMember(nameof(Range), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
                // The returned object is wrapped in this library's Range type, while a null result
                // stays null.
                return result != null ? new Range(result) : null;
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void RunAutoMacro([In, MarshalAs(UnmanagedType.Struct)] WdAutoMacros Which)
        {
            // The WdAutoMacros value goes over as its Int32 number, matching how the other enum
            // parameters here are sent.
            var parameters = new object[] { (Int32)Which };
            try
            {
                value.GetType().InvokeMember(nameof(RunAutoMacro), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void Activate()
        {
            try
            {
                // No arguments are passed and nothing is returned.
                value.GetType().InvokeMember(nameof(Activate), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void PrintPreview()
        {
            try
            {
                // Same parameterless pattern; only the member name differs.
                value.GetType().InvokeMember(nameof(PrintPreview), System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public Range GoTo([In, Optional, MarshalAs(UnmanagedType.Struct)] object What, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Which, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Count, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Name)
        {
            // The four optional slots go in the order What, Which, Count, Name. Callers that name
            // only Name still leave Type.Missing in the first three positions.
            var parameters = new object[] { What, Which, Count, Name };
            try
            {
                var result = value.GetType().InvokeMember(nameof(GoTo), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
                // The result is wrapped the same way as in Range: a new Range around a non-null
                // object, or null.
                return result != null ? new Range(result) : null;
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public bool Undo([In, Optional, MarshalAs(UnmanagedType.Struct)] object Times)
        {
            var parameters = new object[] { Times };
            try
            {
                // The result is unboxed straight to bool with no null check, so the target must
                // return a boxed bool. A null result throws NullReferenceException and any other
                // type throws InvalidCastException, and neither is caught here because only
                // TargetInvocationException is handled.
                return (bool)value.GetType().InvokeMember(nameof(Undo), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public bool Redo([In, Optional, MarshalAs(UnmanagedType.Struct)] object Times)
        {
            var parameters = new object[] { Times };
            try
            {
                // The same unboxing rule as Undo applies: Times is optional, and the bool result
                // must come back non-null.
                return (bool)value.GetType().InvokeMember(nameof(Redo), System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }
}
