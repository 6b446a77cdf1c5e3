/*
 * Wraps a late-bound Word tables-of-authorities collection so callers get typed methods,
 * properties, an indexer and enumeration without compile-time binding. Every member calls the
 * named member on the stored object through reflection InvokeMember, passing arguments as a
 * positional object array. Wrapper arguments such as Range are unwrapped to their own stored
 * object first, and returned objects are wrapped in the matching wrapper type unless they are
 * null. Errors raised inside the invoked member arrive as TargetInvocationException, which every
 * reflective call except GetEnumerator catches and replaces by rethrowing its inner exception.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Computer generated API-wrapper for Word type TablesOfAuthorities
    /// </summary>
    public class TablesOfAuthorities : IEnumerable<TableOfAuthorities> {
        /// <summary>
        /// The late-bound object that every member calls into. It is internal so that other
        /// wrappers can unwrap it when passing it on, as Add does by reading Range.value.
        /// </summary>
        internal object value;

        #region IEnumerable<TableOfAuthorities> methods

        /// <summary>
        /// Returns an enumerator that allows iteration through the collection
        /// </summary>
        /// <returns>An enumerator that can be used to iterate through the collection</returns>
        public IEnumerator<TableOfAuthorities> GetEnumerator() {
            // Asks the wrapped object for its own enumerator and hands it to
            // TableOfAuthoritiesEnumerator, which yields typed items. There is no try/catch here,
            // so an error from the invoked member reaches the caller as TargetInvocationException,
            // and a result that is not an IEnumerator fails the cast with InvalidCastException.
            return new global::TorvoTor.PerfectIt.Interop.Word.TableOfAuthoritiesEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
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
        /// <param name="value">A COM object of type TablesOfAuthorities</param>
        public TablesOfAuthorities(object value) {
            // Stored without a null check. A null value is accepted here and fails only later,
            // with NullReferenceException at value.GetType() in whichever member runs first.
            this.value = value;
        }

        /// <summary>
        /// Returns the underlying Primary Interop Assembly-object, which can be cast to the corresponding type.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }
        /// <summary>
        /// Wrapper for method Add
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.TableOfAuthorities Add([In, MarshalAs(UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.Range Range, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Category, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Bookmark, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Passim, [In, Optional, MarshalAs(UnmanagedType.Struct)] object KeepEntryFormatting, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Separator, [In, Optional, MarshalAs(UnmanagedType.Struct)] object IncludeSequenceName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EntrySeparator, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PageRangeSeparator, [In, Optional, MarshalAs(UnmanagedType.Struct)] object IncludeCategoryHeader, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PageNumberSeparator) {
            // The array length and slot order must match the parameter order of the invoked Add,
            // because InvokeMember binds arguments by position. Adding a parameter means resizing
            // the array and shifting every later index.
            object[] paramsArray = new object[11];
            // Range is required: a null Range throws NullReferenceException here, before any call
            // is made. The optional arguments below are forwarded exactly as the caller supplied
            // them.
            paramsArray[0] = Range.value;
            paramsArray[1] = Category;
            paramsArray[2] = Bookmark;
            paramsArray[3] = Passim;
            paramsArray[4] = KeepEntryFormatting;
            paramsArray[5] = Separator;
            paramsArray[6] = IncludeSequenceName;
            paramsArray[7] = EntrySeparator;
            paramsArray[8] = PageRangeSeparator;
            paramsArray[9] = IncludeCategoryHeader;
            paramsArray[10] = PageNumberSeparator;
            try {
                // The member name is resolved only at run time, so a misspelled name or a wrong
                // argument count shows up as an exception from this call.
                object returnItem = value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, value, paramsArray);
                // A null result is returned as null rather than wrapped, so callers must check it
                // before using the new table.
                if (returnItem != null) {
                    return new global::TorvoTor.PerfectIt.Interop.Word.TableOfAuthorities(returnItem);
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
        /// Wrapper for method NextCitation
        /// </summary>
        public void NextCitation([In, MarshalAs(UnmanagedType.Struct)] string ShortCitation) {
            object[] paramsArray = new object[1];
            paramsArray[0] = ShortCitation;
            try {
                value.GetType().InvokeMember("NextCitation", BindingFlags.InvokeMethod, null, value, paramsArray);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException) {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Wrapper for method MarkCitation
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Field MarkCitation([In, MarshalAs(UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.Range Range, [In, MarshalAs(UnmanagedType.Struct)] string ShortCitation, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LongCitation, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LongCitationAutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Category) {
            // Same positional rule as Add: the unwrapped Range comes first, then the short
            // citation, then three optional values in the order MarkCitation expects.
            object[] paramsArray = new object[5];
            paramsArray[0] = Range.value;
            paramsArray[1] = ShortCitation;
            paramsArray[2] = LongCitation;
            paramsArray[3] = LongCitationAutoText;
            paramsArray[4] = Category;
            try {
                object returnItem = value.GetType().InvokeMember("MarkCitation", BindingFlags.InvokeMethod, null, value, paramsArray);
                if (returnItem != null) {
                    // The result is wrapped as a Field, not as a table of authorities, although
                    // the call pattern is the same as in Add.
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
        /// Wrapper for method MarkAllCitations
        /// </summary>
        public void MarkAllCitations([In, MarshalAs(UnmanagedType.Struct)] string ShortCitation, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LongCitation, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LongCitationAutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Category) {
            // There is no Range slot here, so the short citation sits at index 0 and each optional
            // value is one index lower than in MarkCitation.
            object[] paramsArray = new object[4];
            paramsArray[0] = ShortCitation;
            paramsArray[1] = LongCitation;
            paramsArray[2] = LongCitationAutoText;
            paramsArray[3] = Category;
            try {
                value.GetType().InvokeMember("MarkAllCitations", BindingFlags.InvokeMethod, null, value, paramsArray);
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
                    // Each read makes a new reflection call and returns a new Application wrapper.
                    // Two reads therefore give two distinct wrapper instances.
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
                    // The result is unboxed directly to int. A null return throws
                    // NullReferenceException and a non-int return throws InvalidCastException;
                    // neither is caught by the handler below.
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
                    // Parent is returned as the raw late-bound object, not wrapped. Both branches
                    // return the same value, null included.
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
                    // Not cached here: each access makes a new reflection call on the wrapped
                    // object.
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
        public TorvoTor.PerfectIt.Interop.Word.WdToaFormat Format {
            get {
                try {
                    // The result is unboxed to int and then cast to WdToaFormat. The enum cast
                    // does no range check, so an int with no named member comes back as that bare
                    // number.
                    return (TorvoTor.PerfectIt.Interop.Word.WdToaFormat)(int)value.GetType().InvokeMember("Format", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException targetInvocationException) {
                    throw targetInvocationException.InnerException;
                }
            }
            set {
                try {
                    // Inside the setter, value is the incoming WdToaFormat, so the wrapped object
                    // has to be reached as this.value. The enum is sent as its int value.
                    this.value.GetType().InvokeMember("Format", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException targetInvocationException) {
                    throw targetInvocationException.InnerException;
                }
            }
        }
        public TableOfAuthorities this[int i] {
            get {
                 try {
                    // The index is forwarded unchanged as the Item argument, so the wrapped
                    // collection's own numbering and range checks apply. Unlike Add, the result is
                    // wrapped even when it is null.
                    return new global::TorvoTor.PerfectIt.Interop.Word.TableOfAuthorities(value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, value, new object[] { i } ));
                 }
                 catch (System.Reflection.TargetInvocationException targetInvocationException) {
                    throw targetInvocationException.InnerException;
                 }
            }
        }

    }
}
