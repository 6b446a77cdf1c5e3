/*
 * Drives an untyped index collection object through reflection, forwarding methods that create
 * indexes (Add, AddOld), mark entries (MarkEntry, MarkAllEntries, AutoMarkEntries) and read or set
 * the collection's Format. Range arguments arrive as Range wrappers and are unwrapped to their
 * internal value before the call. The optional object parameters are placed, in declared order,
 * into a positional argument array, because InvokeMember binds arguments by position. Returned
 * objects are wrapped as Index, Field or Application. Exceptions from the wrapped object are
 * rethrown without their reflection wrapper.
 */
namespace TorvoTor.PerfectIt.Interop.Word

{
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;

    /// <summary>
    /// A wrapper for the Microsoft.Office.Interop.Word.Indexes type
    /// </summary>
    public class Indexes :
        System.Collections.Generic.IEnumerable<Index>
               
    {
        /// <summary>
        /// The untyped index collection. The getters below read it as value, but the setter must
        /// name it this.value.
        /// </summary>
        internal object value = null;

        public System.Collections.Generic.IEnumerator<Index> GetEnumerator()
        {
            // Obtains the wrapped object's own enumerator and gives it to IndexEnumerator. A
            // failure inside the call surfaces as TargetInvocationException because there is no
            // try here.
            return new IndexEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember(
                "GetEnumerator",
                BindingFlags.InvokeMethod,
                null,
                value,
                null));
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// No null check is made, so a null value first fails when a member is called.
        /// </summary>
        public Indexes(object value)
        {
            this.value = value;
        }
        
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return this.value; } }

        /// <summary>
        /// When a caller omits one of the [Optional] object parameters, C# supplies Type.Missing.
        /// That marker is passed along so the wrapped object can apply its own default for that
        /// position.
        /// </summary>
        public Index AddOld([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Range Range, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object HeadingSeparator, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RightAlignPageNumbers, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object NumberOfColumns, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object AccentedLetters)
        { 
            // The array is built before the try, so a null Range throws NullReferenceException
            // here, before any call is made. Position matters: AddOld(r) gives { r.value, Missing,
            // Missing, Missing, Missing, Missing }, six entries in this exact order.
            object[] args = new object[] { Range.value, HeadingSeparator, RightAlignPageNumbers, Type, NumberOfColumns, AccentedLetters };
            try
            {
                object result = value.GetType().InvokeMember(
                    "AddOld",
                    BindingFlags.InvokeMethod,
                    null,
                    value,
                    args);
                if (result != null)
                {
                    // The new index is wrapped only when one was returned. Otherwise AddOld
                    // returns null.
                    return new Index(result);
                }
                return null;
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the wrapped object's own exception, so callers can catch it by type.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// MarkEntry takes nine positional arguments: the unwrapped range followed by eight
        /// optional ones. The result is wrapped as a Field, not an Index.
        /// </summary>
        public Field MarkEntry([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Range Range, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Entry, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object EntryAutoText, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CrossReference, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CrossReferenceAutoText, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object BookmarkName, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Bold, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Italic, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Reading)
        { 
            // As in AddOld, a null Range fails here, outside the try. Omitted arguments stay as
            // Type.Missing in their slots, so MarkEntry(r, "x") yields { r.value, "x", Missing,
            // Missing, Missing, Missing, Missing, Missing, Missing }.
            object[] args = new object[] { Range.value, Entry, EntryAutoText, CrossReference, CrossReferenceAutoText, BookmarkName, Bold, Italic, Reading };
            try
            {
                object result = value.GetType().InvokeMember(
                    "MarkEntry",
                    BindingFlags.InvokeMethod,
                    null,
                    value,
                    args);
                if (result != null)
                {
                    // A non-null result becomes a Field wrapper, and a null result is returned as
                    // null.
                    return new Field(result);
                }
                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Takes the same leading arguments as MarkEntry but without Reading, so its array has
        /// eight entries. Nothing is returned.
        /// </summary>
        public void MarkAllEntries([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Range Range, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Entry, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object EntryAutoText, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CrossReference, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CrossReferenceAutoText, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object BookmarkName, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Bold, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Italic)
        {
            // Entries are ordered to match the wrapped MarkAllEntries parameters. Reordering them
            // would silently pass values into the wrong positions.
            object[] args = new object[] { Range.value, Entry, EntryAutoText, CrossReference, CrossReferenceAutoText, BookmarkName, Bold, Italic };
            try
            {
                value.GetType().InvokeMember(
                    "MarkAllEntries",
                    BindingFlags.InvokeMethod,
                    null,
                    value,
                    args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The file name is forwarded as the single argument. Nothing here checks that the file
        /// exists, so any such failure comes from the wrapped call.
        /// </summary>
        public void AutoMarkEntries([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string ConcordanceFileName)
        {
            try
            {
                // Only TargetInvocationException is unwrapped. Other reflection errors, such as a
                // member not found on the wrapped object, propagate unchanged.
                value.GetType().InvokeMember(
                    "AutoMarkEntries",
                    BindingFlags.InvokeMethod,
                    null,
                    value,
                    new object[] { ConcordanceFileName });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Add extends AddOld's argument list with SortBy and IndexLanguage, giving eight
        /// positional arguments.
        /// </summary>
        public Index Add([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Range Range, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object HeadingSeparator, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RightAlignPageNumbers, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object NumberOfColumns, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object AccentedLetters, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SortBy, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IndexLanguage)
        { 
            // Add(r) yields { r.value } followed by seven Type.Missing entries. A null Range
            // throws NullReferenceException here, before the try.
            object[] args = new object[] { Range.value, HeadingSeparator, RightAlignPageNumbers, Type, NumberOfColumns, AccentedLetters, SortBy, IndexLanguage };
            try
            {
                object result = value.GetType().InvokeMember(
                    "Add",
                    BindingFlags.InvokeMethod,
                    null,
                    value,
                    args);
                if (result != null)
                {
                    // A non-null result is wrapped in an Index. A null result comes back as null.
                    return new Index(result);
                }
                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public Application Application
        { 
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember(
                        "Application",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    if (result != null)
                    {
                        // The Application wrapper is created only when the wrapped object returns
                        // one.
                        return new Application(result);
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public int Creator
        { 
            get
            {
                try
                {
                    // Unboxes Creator directly. A boxed value of another numeric type throws
                    // InvalidCastException.
                    return (int)value.GetType().InvokeMember(
                        "Creator",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public object Parent
        { 
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember(
                        "Parent",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    if (result != null)
                    {
                        // Parent comes back untyped because no wrapper is applied.
                        return result;
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public int Count
        { 
            get
            {
                try
                {
                    // Count is queried on each access, so it tracks indexes added through Add or
                    // AddOld.
                    return (int)value.GetType().InvokeMember(
                        "Count",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The enum travels as a plain int in both directions, so the wrapped object never sees the
        /// .NET enum type.
        /// </summary>
        public WdIndexFormat Format
        { 
            get
            {
                try
                {
                    // Unboxes an int and then converts it. A boxed 2 becomes (WdIndexFormat)2
                    // whether or not that value is named in the enum, because C# enum casts do not
                    // validate.
                    return (WdIndexFormat)(int)value.GetType().InvokeMember(
                        "Format",
                        BindingFlags.GetProperty,
                        null,
                        this.value,
                        null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Inside a setter, value is the assigned enum, so the wrapped object must be
                    // named this.value. The enum is cast to int so the call receives a boxed int.
                    this.value.GetType().InvokeMember(
                        "Format",
                        BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Index this[int i]
        { 
            get
            {
                try
                {
                    // i is passed unchanged to Item, and whatever comes back is wrapped as an
                    // Index without a null check.
                    return new Index(value.GetType().InvokeMember(
                        "Item",
                        BindingFlags.InvokeMethod,
                        null,
                        this.value,
                        new object[] { i }));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
