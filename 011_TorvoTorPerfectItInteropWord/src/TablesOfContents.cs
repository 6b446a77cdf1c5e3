/*
 * Wraps a late-bound Word tables-of-contents collection, exposing three ways to create a table
 * (AddOld, Add2000 and Add), entry marking, a count, a format and indexed or enumerated access.
 * Each member builds a positional argument array, calls the named member on the stored object
 * through reflection InvokeMember, and wraps any non-null object result as TableOfContents or
 * Field. The three creation methods share the same first nine arguments; Add2000 appends two more,
 * and Add appends one more after those. Errors from the invoked member arrive as
 * TargetInvocationException and are replaced by their inner exception in every reflective call
 * except GetEnumerator.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Computer generated API-wrapper for Word type TablesOfContents
    /// </summary>
    public class TablesOfContents : IEnumerable<TableOfContents> {
        /// <summary>
        /// The late-bound collection object that every member here forwards to. Because it is
        /// internal, other wrappers can read it when they need to pass this collection as an
        /// argument.
        /// </summary>
        internal object value;

        #region IEnumerable<TableOfContents> methods

        /// <summary>
        /// Returns an enumerator that allows iteration through the collection
        /// </summary>
        /// <returns>An enumerator that can be used to iterate through the collection</returns>
        public IEnumerator<TableOfContents> GetEnumerator() {
            // Requests the wrapped object's enumerator by name, casts it to IEnumerator and wraps
            // it so that foreach yields TableOfContents items. This path has no catch block, so
            // errors reach the caller still wrapped in TargetInvocationException.
            return new global::TorvoTor.PerfectIt.Interop.Word.TableOfContentsEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        /// <summary>
        /// Returns an enumerator that allows iteration through the collection
        /// </summary>
        /// <returns>An enumerator that can be used to iterate through the collection</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Standard C# constructor, which wraps the corresponding COM API-object.
        /// </summary>
        /// <param name="value">A COM object of type TablesOfContents</param>
        public TablesOfContents(object value) {
            // No validation is done here. A null argument produces a wrapper whose first
            // reflective call throws NullReferenceException.
            this.value = value;
        }

        /// <summary>
        /// Returns the underlying Primary Interop Assembly-object, which can be cast to the corresponding type.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                // Returns the stored reference itself, so anything done through it affects the
                // same object this wrapper calls.
                return value;
            }
        }
        /// <summary>
        /// Wrapper for method AddOld
        /// </summary>
        public TableOfContents AddOld([In, MarshalAs(UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.Range Range, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UseHeadingStyles, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UpperHeadingLevel, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LowerHeadingLevel, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UseFields, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TableID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RightAlignPageNumbers, [In, Optional, MarshalAs(UnmanagedType.Struct)] object IncludePageNumbers, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddedStyles) {
            // Nine slots matching the nine parameters in order. InvokeMember binds by position, so
            // a swapped index sends a value to the wrong parameter without any compile-time error.
            object[] paramsArray = new object[9];
            // Range must be non-null, or this line throws NullReferenceException before anything
            // is invoked. The remaining optional values pass through untouched.
            paramsArray[0] = Range.value;
            paramsArray[1] = UseHeadingStyles;
            paramsArray[2] = UpperHeadingLevel;
            paramsArray[3] = LowerHeadingLevel;
            paramsArray[4] = UseFields;
            paramsArray[5] = TableID;
            paramsArray[6] = RightAlignPageNumbers;
            paramsArray[7] = IncludePageNumbers;
            paramsArray[8] = AddedStyles;
            try {
                // AddOld is invoked by name at run time, so the name string and argument count
                // must match what the wrapped object exposes.
                object returnItem = value.GetType().InvokeMember("AddOld", BindingFlags.InvokeMethod, null, value, paramsArray);
                if (returnItem != null) {
                    return new global::TorvoTor.PerfectIt.Interop.Word.TableOfContents(returnItem);
                }
                else {
                    // A null result stays null instead of becoming an empty wrapper, so callers
                    // must check for null.
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException) {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Wrapper for method MarkEntry
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Field MarkEntry([In, MarshalAs(UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.Range Range, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Entry, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EntryAutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TableID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Level) {
            // Five slots: the unwrapped Range at index 0, then Entry, EntryAutoText, TableID and
            // Level in the order MarkEntry expects.
            object[] paramsArray = new object[5];
            paramsArray[0] = Range.value;
            paramsArray[1] = Entry;
            paramsArray[2] = EntryAutoText;
            paramsArray[3] = TableID;
            paramsArray[4] = Level;
            try {
                object returnItem = value.GetType().InvokeMember("MarkEntry", BindingFlags.InvokeMethod, null, value, paramsArray);
                if (returnItem != null) {
                    // Unlike the creation methods, this wraps the result as a Field rather than a
                    // TableOfContents.
                    return new global::TorvoTor.PerfectIt.Interop.Word.Field(returnItem);
                }
                else {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException) {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Wrapper for method Add2000
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.TableOfContents Add2000([In, MarshalAs(UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.Range Range, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UseHeadingStyles, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UpperHeadingLevel, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LowerHeadingLevel, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UseFields, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TableID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RightAlignPageNumbers, [In, Optional, MarshalAs(UnmanagedType.Struct)] object IncludePageNumbers, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddedStyles, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UseHyperlinks, [In, Optional, MarshalAs(UnmanagedType.Struct)] object HidePageNumbersInWeb) {
            // Eleven slots: the same first nine as AddOld, followed by UseHyperlinks at index 9
            // and HidePageNumbersInWeb at index 10.
            object[] paramsArray = new object[11];
            paramsArray[0] = Range.value;
            paramsArray[1] = UseHeadingStyles;
            paramsArray[2] = UpperHeadingLevel;
            paramsArray[3] = LowerHeadingLevel;
            paramsArray[4] = UseFields;
            paramsArray[5] = TableID;
            paramsArray[6] = RightAlignPageNumbers;
            paramsArray[7] = IncludePageNumbers;
            paramsArray[8] = AddedStyles;
            paramsArray[9] = UseHyperlinks;
            paramsArray[10] = HidePageNumbersInWeb;
            try {
                // The member name here is Add2000, not Add. The two differ in argument count, so
                // each array must be sized for its own member.
                object returnItem = value.GetType().InvokeMember("Add2000", BindingFlags.InvokeMethod, null, value, paramsArray);
                if (returnItem != null) {
                    return new global::TorvoTor.PerfectIt.Interop.Word.TableOfContents(returnItem);
                }
                else {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException) {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Wrapper for method Add
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.TableOfContents Add([In, MarshalAs(UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.Range Range, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UseHeadingStyles, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UpperHeadingLevel, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LowerHeadingLevel, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UseFields, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TableID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RightAlignPageNumbers, [In, Optional, MarshalAs(UnmanagedType.Struct)] object IncludePageNumbers, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddedStyles, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UseHyperlinks, [In, Optional, MarshalAs(UnmanagedType.Struct)] object HidePageNumbersInWeb, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UseOutlineLevels) {
            // Twelve slots: the Add2000 layout plus UseOutlineLevels at index 11. Removing the
            // last slot would shift nothing but would drop that argument from the call.
            object[] paramsArray = new object[12];
            paramsArray[0] = Range.value;
            paramsArray[1] = UseHeadingStyles;
            paramsArray[2] = UpperHeadingLevel;
            paramsArray[3] = LowerHeadingLevel;
            paramsArray[4] = UseFields;
            paramsArray[5] = TableID;
            paramsArray[6] = RightAlignPageNumbers;
            paramsArray[7] = IncludePageNumbers;
            paramsArray[8] = AddedStyles;
            paramsArray[9] = UseHyperlinks;
            paramsArray[10] = HidePageNumbersInWeb;
            // This final slot is the only difference from Add2000's argument array.
            paramsArray[11] = UseOutlineLevels;
            try {
                // A failure inside Add surfaces from this call wrapped in
                // TargetInvocationException; the handler below rethrows the inner exception so
                // callers see the original error type.
                object returnItem = value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, value, paramsArray);
                if (returnItem != null) {
                    return new global::TorvoTor.PerfectIt.Interop.Word.TableOfContents(returnItem);
                }
                else {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException) {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Wrapper for property Application
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Application Application {
            get {
                try {
                    // Makes a new reflection call on every read and returns a new Application
                    // wrapper each time, or null if the property returns null.
                    object returnItem = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    if (returnItem != null) {
                        return new global::TorvoTor.PerfectIt.Interop.Word.Application(returnItem);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException targetInvocationException) {
                    throw targetInvocationException.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapper for property Creator
        /// </summary>
        public int Creator {
            get {
                try {
                    // Direct unboxing to int: a null return throws NullReferenceException and a
                    // non-int return throws InvalidCastException, and neither is caught by the
                    // TargetInvocationException handler.
                    return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException targetInvocationException) {
                    throw targetInvocationException.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapper for property Parent
        /// </summary>
        public object Parent {
            get {
                try {
                    // The object is handed back unwrapped because no specific wrapper type is
                    // chosen for Parent. The null check does not change the result, since both
                    // branches return returnItem's value.
                    object returnItem = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    if (returnItem != null) {
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException targetInvocationException) {
                    throw targetInvocationException.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapper for property Count
        /// </summary>
        public int Count {
            get {
                try {
                    // Read afresh on each access rather than cached, so calling it in a loop
                    // condition costs one reflection call per iteration.
                    return (int)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException targetInvocationException) {
                    throw targetInvocationException.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapper for property Format
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.WdTocFormat Format {
            get {
                try {
                    // A two-step cast: the result is unboxed to int, then converted to
                    // WdTocFormat. The conversion does not check range, so an unknown number
                    // passes through as an unnamed enum value.
                    return (TorvoTor.PerfectIt.Interop.Word.WdTocFormat)(int)value.GetType().InvokeMember("Format", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException targetInvocationException) {
                    throw targetInvocationException.InnerException;
                }
            }
            set {
                try {
                    // Here value means the incoming WdTocFormat, so the wrapped object is
                    // addressed as this.value. The enum is converted to int before it is sent.
                    this.value.GetType().InvokeMember("Format", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException targetInvocationException) {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        public TableOfContents this[int i] {
            get {
                 try {
                    // The index is passed to Item unchanged, so the numbering base and
                    // out-of-range behaviour are whatever the wrapped collection applies. The
                    // result is wrapped without a null check, unlike the creation methods.
                    return new global::TorvoTor.PerfectIt.Interop.Word.TableOfContents(value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, value, new object[] { i } ));
                 }
                 catch (System.Reflection.TargetInvocationException targetInvocationException) {
                    throw targetInvocationException.InnerException;
                 }
            }
        }

    }
}
