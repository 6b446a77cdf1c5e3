/*
 * Forwards calls on a late-bound document object by member name through reflection, so the calling
 * code needs no compile-time reference to the object's own interop types. Each method copies its
 * arguments, in declared order, into an object array and hands that array to Type.InvokeMember
 * with BindingFlags.InvokeMethod on the wrapped instance. A failure raised inside the invoked
 * member arrives as a TargetInvocationException, and the method rethrows its inner exception so
 * callers see the target's own error. Results that stand for collections are wrapped in a new
 * ContentControls when not null, and scalar results are unboxed directly. The wrapped reference is
 * the only state, and no method depends on another having been called first.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
    public partial class Document {
        /// <summary>
        /// The single reference every method dispatches on. Its runtime type, obtained through
        /// GetType on each call, is what InvokeMember searches for the named member. Nothing checks
        /// it for null, so a wrapper built around null fails with a NullReferenceException at
        /// value.GetType() the first time any method runs, not at construction. It is internal, so
        /// other types in the same assembly can read or replace it directly.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the given reference as is, with no type check or validation. Any object is
        /// accepted, and a mismatch only shows up later when a forwarded member name cannot be
        /// resolved on it.
        /// </summary>
        public Document(object value) {
            this.value = value;
        }

        /// <summary>
        /// The Obsolete attribute makes every use of this property raise a compiler warning. The
        /// property returns the same reference held in value, so calls made on it directly skip the
        /// inner-exception unwrapping that the wrapper methods perform.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }
        /// <summary>
        /// The In and MarshalAs attributes only describe marshaling for this method's own
        /// signature. The forwarded call receives whatever the object array holds, here the
        /// FileName string as the only positional argument, null included.
        /// </summary>
        public void ApplyDocumentTheme([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string FileName) {
            object[] paramArray = new object[] {
                FileName};
            try {
                // A null binder selects the default binder, and BindingFlags.InvokeMethod asks for
                // a method call rather than a property or field access. Any return value from the
                // target is discarded.
                value.GetType().InvokeMember("ApplyDocumentTheme", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            } catch (System.Reflection.TargetInvocationException ex) {
                // Rethrowing InnerException surfaces the target's own exception type instead of
                // the reflection wrapper. Exceptions that InvokeMember raises itself, for example
                // when the name cannot be resolved, are not TargetInvocationException and pass
                // through without this catch.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The Node argument is forwarded positionally without any check, so a null node is passed
        /// through to the target as a null array element.
        /// </summary>
        public ContentControls SelectLinkedControls([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.CustomXMLNode Node) {
            object[] paramArray = new object[] {
                Node};
            try {
                // The raw result comes back as a plain object. Nothing here verifies that it is
                // the collection type ContentControls expects; the constructor simply receives it.
                object result = value.GetType().InvokeMember("SelectLinkedControls", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
                // A null result is returned as null rather than wrapped, so callers must test for
                // null before using the returned ContentControls. Each non-null result gets a
                // freshly built wrapper, so two calls never return the same wrapper instance.
                if ((result != null)) {
                    return new TorvoTor.PerfectIt.Interop.Word.ContentControls(result);
                } else {
                    return null;
                }
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Stream defaults to null when omitted in C#. That null is still placed in the array as an
        /// explicit first argument, not replaced by Type.Missing, so the target always receives
        /// exactly one argument.
        /// </summary>
        public ContentControls SelectUnlinkedControls([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.CustomXMLPart Stream = null) {
            object[] paramArray = new object[] {
                Stream};
            try {
                // Same dispatch as the linked variant; only the member name differs, and the
                // Stream value, possibly null, is the single positional argument.
                object result = value.GetType().InvokeMember("SelectUnlinkedControls", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
                // Null is passed back to the caller unwrapped; any other object becomes a new
                // ContentControls.
                if ((result != null)) {
                    return new TorvoTor.PerfectIt.Interop.Word.ContentControls(result);
                } else {
                    return null;
                }
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The Title string is forwarded unchanged. Matching rules such as case sensitivity are
        /// whatever the target applies, since no comparison happens here.
        /// </summary>
        public ContentControls SelectContentControlsByTitle([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string Title) {
            object[] paramArray = new object[] {
                Title};
            try {
                // The result is wrapped in ContentControls only when non-null, the same way as the
                // other Select methods.
                object result = value.GetType().InvokeMember("SelectContentControlsByTitle", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
                if ((result != null)) {
                    return new TorvoTor.PerfectIt.Interop.Word.ContentControls(result);
                } else {
                    return null;
                }
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Passes null as the argument array, which InvokeMember treats as a call with no
        /// arguments.
        /// </summary>
        public void FreezeLayout() {
            try {
                value.GetType().InvokeMember("FreezeLayout", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Nothing in this type records whether FreezeLayout ran first. Any pairing between the two
        /// calls is left to the caller and to the target object.
        /// </summary>
        public void UnfreezeLayout() {
            try {
                value.GetType().InvokeMember("UnfreezeLayout", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// A no-argument forward; any return value from the target is dropped.
        /// </summary>
        public void DowngradeDocument() {
            try {
                value.GetType().InvokeMember("DowngradeDocument", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Forwards to a member literally named Convert on the target. This has no relation to
        /// System.Convert.
        /// </summary>
        public void Convert() {
            try {
                value.GetType().InvokeMember("Convert", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The Tag string becomes the only positional argument. The null check below decides
        /// between returning null and returning a wrapper.
        /// </summary>
        public ContentControls SelectContentControlsByTag([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string Tag) {
            object[] paramArray = new object[] {
                Tag};
            try {
                // Same pattern as the title-based lookup, dispatched under a different member
                // name.
                object result = value.GetType().InvokeMember("SelectContentControlsByTag", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
                if ((result != null)) {
                    return new TorvoTor.PerfectIt.Interop.Word.ContentControls(result);
                } else {
                    return null;
                }
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No-argument forward. Failures inside the target surface as their own exception type
        /// through the catch.
        /// </summary>
        public void ConvertAutoHyphens() {
            try {
                value.GetType().InvokeMember("ConvertAutoHyphens", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Style is typed as object, so whatever the caller supplies, a name or another value,
        /// reaches the target unchanged with no conversion here.
        /// </summary>
        public void ApplyQuickStyleSet2([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Style) {
            object[] paramArray = new object[] {
                Style};
            try {
                value.GetType().InvokeMember("ApplyQuickStyleSet2", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// All seventeen parameters are object and marked Optional. Their values are forwarded
        /// strictly by position because no named-parameter list is given to InvokeMember. Whatever
        /// the caller passes in a slot, null included, is what the target sees in that slot.
        /// </summary>
        public void SaveAs2([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object FileName, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object FileFormat, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object LockComments, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Password, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object AddToRecentFiles, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object WritePassword, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ReadOnlyRecommended, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object EmbedTrueTypeFonts, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SaveNativePictureFormat, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SaveFormsData, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SaveAsAOCELetter, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Encoding, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object InsertLineBreaks, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object AllowSubstitutions, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object LineEnding, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object AddBiDiMarks, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object CompatibilityMode) {
            // The array order must match the target member's parameter order exactly. For example,
            // swapping Password and WritePassword here would deliver each value to the other
            // parameter with no error raised. CompatibilityMode is the seventeenth and last entry.
            object[] paramArray = new object[] {
                FileName,
                FileFormat,
                LockComments,
                Password,
                AddToRecentFiles,
                WritePassword,
                ReadOnlyRecommended,
                EmbedTrueTypeFonts,
                SaveNativePictureFormat,
                SaveFormsData,
                SaveAsAOCELetter,
                Encoding,
                InsertLineBreaks,
                AllowSubstitutions,
                LineEnding,
                AddBiDiMarks,
                CompatibilityMode};
            try {
                // The save outcome is not returned. Success is signaled only by the absence of an
                // exception.
                value.GetType().InvokeMember("SaveAs2", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The int Mode is boxed into the array and forwarded as the sole argument. No range check
        /// is made here, so out-of-range values are judged by the target.
        /// </summary>
        public void SetCompatibilityMode([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] int Mode) {
            object[] paramArray = new object[] {
                Mode};
            try {
                // A mode value the target rejects shows up as the inner exception thrown by the
                // catch below.
                value.GetType().InvokeMember("SetCompatibilityMode", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The cast to int unboxes the returned object. If the target returns null, the unboxing
        /// throws NullReferenceException; if it returns a boxed value of another type, it throws
        /// InvalidCastException. Both happen outside InvokeMember, so the catch below does not
        /// touch them and they reach the caller directly.
        /// </summary>
        public int ReturnToLastReadPosition() {
            try {
                // The unboxing cast and the call share one expression, so a cast failure and a
                // target failure are told apart only by exception type.
                return ((int)(value.GetType().InvokeMember("ReturnToLastReadPosition", System.Reflection.BindingFlags.InvokeMethod, null, value, null)));
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Takes the same seventeen positional arguments as SaveAs2, in the same order, but
        /// dispatches under a different member name.
        /// </summary>
        public void SaveCopyAs([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object FileName, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object FileFormat, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object LockComments, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Password, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object AddToRecentFiles, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object WritePassword, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ReadOnlyRecommended, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object EmbedTrueTypeFonts, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SaveNativePictureFormat, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SaveFormsData, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SaveAsAOCELetter, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Encoding, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object InsertLineBreaks, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object AllowSubstitutions, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object LineEnding, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object AddBiDiMarks, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object CompatibilityMode) {
            // Position matters exactly as in SaveAs2: element one is FileName and element
            // seventeen is CompatibilityMode.
            object[] paramArray = new object[] {
                FileName,
                FileFormat,
                LockComments,
                Password,
                AddToRecentFiles,
                WritePassword,
                ReadOnlyRecommended,
                EmbedTrueTypeFonts,
                SaveNativePictureFormat,
                SaveFormsData,
                SaveAsAOCELetter,
                Encoding,
                InsertLineBreaks,
                AllowSubstitutions,
                LineEnding,
                AddBiDiMarks,
                CompatibilityMode};
            try {
                // No result is read back; completion without an exception is the only success
                // signal.
                value.GetType().InvokeMember("SaveCopyAs", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Name is the one required argument. The other five are optional objects and are forwarded
        /// in the order listed, six positional arguments in total.
        /// </summary>
        public void Compare2002([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string Name, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object AuthorName, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object CompareTarget, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object DetectFormatChanges, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object IgnoreAllComparisonWarnings, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object AddToRecentFiles) {
            // Name occupies the first position, followed by AuthorName, CompareTarget,
            // DetectFormatChanges, IgnoreAllComparisonWarnings and AddToRecentFiles.
            object[] paramArray = new object[] {
                Name,
                AuthorName,
                CompareTarget,
                DetectFormatChanges,
                IgnoreAllComparisonWarnings,
                AddToRecentFiles};
            try {
                value.GetType().InvokeMember("Compare2002", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The returned object is unboxed to bool. A null or non-bool result throws from the cast
        /// itself rather than through the catch.
        /// </summary>
        public bool CanCheckin() {
            try {
                // Because the cast sits inside the try but is not a TargetInvocationException, a
                // cast failure escapes unchanged.
                return ((bool)(value.GetType().InvokeMember("CanCheckin", System.Reflection.BindingFlags.InvokeMethod, null, value, null)));
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// FileName is required and is followed by four optional objects, five positional arguments
        /// in all.
        /// </summary>
        public void Merge([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string FileName, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object MergeTarget, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object DetectFormatChanges, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object UseFormattingFrom, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object AddToRecentFiles) {
            // The order FileName, MergeTarget, DetectFormatChanges, UseFormattingFrom,
            // AddToRecentFiles is the binding order the target sees.
            object[] paramArray = new object[] {
                FileName,
                MergeTarget,
                DetectFormatChanges,
                UseFormattingFrom,
                AddToRecentFiles};
            try {
                value.GetType().InvokeMember("Merge", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// All four arguments are optional objects and are forwarded positionally: Recipients,
        /// Subject, ShowMessage, IncludeAttachment.
        /// </summary>
        public void SendForReview([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Recipients, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Subject, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ShowMessage, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object IncludeAttachment) {
            object[] paramArray = new object[] {
                Recipients,
                Subject,
                ShowMessage,
                IncludeAttachment};
            try {
                // Any result of the call is discarded; failures surface as the target's own
                // exception.
                value.GetType().InvokeMember("SendForReview", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The single optional ShowMessage value is forwarded as a one-element array, so even a
        /// null value is sent as an explicit argument.
        /// </summary>
        public void ReplyWithChanges([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ShowMessage) {
            object[] paramArray = new object[] {
                ShowMessage};
            try {
                value.GetType().InvokeMember("ReplyWithChanges", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No-argument forward with the usual inner-exception unwrapping.
        /// </summary>
        public void EndReview() {
            try {
                value.GetType().InvokeMember("EndReview", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The provider and algorithm strings and the int key length are required, while the
        /// file-properties value is optional. The int is boxed and the four values are forwarded in
        /// declared order.
        /// </summary>
        public void SetPasswordEncryptionOptions([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string PasswordEncryptionProvider, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string PasswordEncryptionAlgorithm, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] int PasswordEncryptionKeyLength, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object PasswordEncryptionFileProperties) {
            // Positions are provider, algorithm, key length, properties. Nothing here validates
            // the key length; the target decides whether the value is acceptable.
            object[] paramArray = new object[] {
                PasswordEncryptionProvider,
                PasswordEncryptionAlgorithm,
                PasswordEncryptionKeyLength,
                PasswordEncryptionFileProperties};
            try {
                value.GetType().InvokeMember("SetPasswordEncryptionOptions", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No-argument forward.
        /// </summary>
        public void RecheckSmartTags() {
            try {
                value.GetType().InvokeMember("RecheckSmartTags", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No-argument forward; nothing is returned to the caller.
        /// </summary>
        public void RemoveSmartTags() {
            try {
                value.GetType().InvokeMember("RemoveSmartTags", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Style is passed as given, and the bool SetInTemplate is boxed as the second positional
        /// argument.
        /// </summary>
        public void SetDefaultTableStyle([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Style, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] bool SetInTemplate) {
            object[] paramArray = new object[] {
                Style,
                SetInTemplate};
            try {
                // Both arguments reach the target in declared order: Style first, SetInTemplate
                // second.
                value.GetType().InvokeMember("SetDefaultTableStyle", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No-argument forward; the target decides what is affected.
        /// </summary>
        public void DeleteAllComments() {
            try {
                value.GetType().InvokeMember("DeleteAllComments", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No-argument forward, dispatched by name like the others.
        /// </summary>
        public void AcceptAllRevisionsShown() {
            try {
                value.GetType().InvokeMember("AcceptAllRevisionsShown", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Mirrors the accept variant except for the member name.
        /// </summary>
        public void RejectAllRevisionsShown() {
            try {
                value.GetType().InvokeMember("RejectAllRevisionsShown", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No-argument forward under a name distinct from DeleteAllComments, so the two reach
        /// different members on the target.
        /// </summary>
        public void DeleteAllCommentsShown() {
            try {
                value.GetType().InvokeMember("DeleteAllCommentsShown", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No-argument forward.
        /// </summary>
        public void ResetFormFields() {
            try {
                value.GetType().InvokeMember("ResetFormFields", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Takes sixteen optional arguments, the SaveAs2 list without CompatibilityMode. Each is
        /// forwarded positionally in the same order as there.
        /// </summary>
        public void SaveAs([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object FileName, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object FileFormat, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object LockComments, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Password, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object AddToRecentFiles, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object WritePassword, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ReadOnlyRecommended, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object EmbedTrueTypeFonts, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SaveNativePictureFormat, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SaveFormsData, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SaveAsAOCELetter, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Encoding, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object InsertLineBreaks, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object AllowSubstitutions, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object LineEnding, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object AddBiDiMarks) {
            // The last element is AddBiDiMarks. Adding CompatibilityMode here would send a
            // seventeenth argument to a member that may not accept it.
            object[] paramArray = new object[] {
                FileName,
                FileFormat,
                LockComments,
                Password,
                AddToRecentFiles,
                WritePassword,
                ReadOnlyRecommended,
                EmbedTrueTypeFonts,
                SaveNativePictureFormat,
                SaveFormsData,
                SaveAsAOCELetter,
                Encoding,
                InsertLineBreaks,
                AllowSubstitutions,
                LineEnding,
                AddBiDiMarks};
            try {
                // As with the other save methods, only exceptions report failure.
                value.GetType().InvokeMember("SaveAs", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No-argument forward and the last dispatch in this type, handled with the same unwrapping
        /// as the rest.
        /// </summary>
        public void CheckNewSmartTags() {
            try {
                value.GetType().InvokeMember("CheckNewSmartTags", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
    }
}
