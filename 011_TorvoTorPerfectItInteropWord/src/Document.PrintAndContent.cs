/*
 * Forwards calls on a Word document object to the object held in this.value, resolving each member
 * by its string name at run time through reflection's InvokeMember. Methods pack their arguments
 * into an object array in the target's parameter order and use InvokeMethod. Getters use
 * GetProperty, and setters use SetProperty with a one-element array. Getters that return document
 * parts build a fresh wrapper around each non-null result and pass null through, while string,
 * int, bool and enum results are cast directly. Every member catches TargetInvocationException and
 * rethrows its inner exception, so callers see the error raised by the document object itself.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>A class containing methods and properties for managing Word documents.</summary>
    /// <remarks>MSDN documentation: <see href="http://msdn.microsoft.com/en-us/library/microsoft.office.interop.word.document.aspx" /></remarks>
    public partial class Document
    {
        /// <summary>Applies a theme to the specified document.</summary>
        /// <returns>
        /// This method does not return a value.
        /// </returns>
        public void ApplyTheme([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.String Name)
        {
            // InvokeMember takes arguments positionally, so the theme name is the only element of
            // this array. The string is passed on unchanged, null included, and no validation
            // happens on this side; an unknown theme name can only fail inside the document
            // object.
            object[] parameters = new object[] { Name };
            // Only TargetInvocationException is caught, which InvokeMember raises when the invoked
            // member itself throws. Binding failures, such as a member name the target does not
            // have, are a different exception type and reach the caller unchanged.
            try
            {
                // The target member is found by this string, not by the C# method name, so
                // renaming ApplyTheme changes nothing on the called side. A misspelled string
                // still compiles and fails only when the call runs. Whatever the invocation
                // returns is discarded because the method is void.
                this.value.GetType().InvokeMember("ApplyTheme", System.Reflection.BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch(System.Reflection.TargetInvocationException exception)
            {
                // Rethrowing the inner exception lets calling code catch the document object's own
                // error type rather than the reflection wrapper. The same unwrap appears in every
                // method, getter and setter that follows, so error handling written against one
                // member carries over to the rest.
                throw exception.InnerException;
            }
        }
        /// <summary>Removes the active theme from the specified document.</summary>
        /// <returns>
        /// This method does not return a value.
        /// </returns>
        public void RemoveTheme()
        {
            // The try block has the same shape as ApplyTheme's, but no argument array is built
            // first because the member takes no parameters.
            try
            {
                // A null argument array tells InvokeMember to call the member with no arguments.
                // Putting any element in an array here would make it look for a member that
                // accepts that argument instead.
                this.value.GetType().InvokeMember("RemoveTheme", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch(System.Reflection.TargetInvocationException exception)
            {
                // A failure inside the theme removal surfaces here as the document object's own
                // exception, not as TargetInvocationException.
                throw exception.InnerException;
            }
        }
        /// <summary>Displays a preview of the specified document as it would look if saved as a Web page.</summary>
        /// <returns>
        /// This method does not return a value.
        /// </returns>
        public void WebPagePreview()
        {
            // The call shape is the same as RemoveTheme: no arguments and nothing returned. The
            // wrapper keeps no state of its own, so calling it twice simply makes two calls on the
            // document object.
            try
            {
                // The wrapper's work ends when InvokeMember returns. Nothing here waits for or
                // tracks what the document object does after that.
                this.value.GetType().InvokeMember("WebPagePreview", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch(System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        /// <summary>Reopens the specified document using the specified encoding.</summary>
        /// <returns>
        /// This method does not return a value.
        /// </returns>
        public void ReloadAs([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]Microsoft.Office.Core.MsoEncoding Encoding)
        {
            // Encoding is an MsoEncoding enum value. Boxing it places the enum value itself in the
            // argument array, not its name as a string. No check is made that the value matches
            // one of the enum's named constants before it is sent.
            object[] parameters = new object[] { Encoding };
            try
            {
                // The member name must match the target's spelling exactly as written here. The
                // single argument goes in the first and only position.
                this.value.GetType().InvokeMember("ReloadAs", System.Reflection.BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch(System.Reflection.TargetInvocationException exception)
            {
                // A rejected encoding or a failed reload reaches the caller as the document
                // object's own exception, unwrapped here.
                throw exception.InnerException;
            }
        }
        /// <summary>Prints the specified document.</summary>
        /// <returns>
        /// This method does not return a value.
        /// </returns>
        public void PrintOut2000([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object Background, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object Append, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object Range, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object OutputFileName, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object From, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object To, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object Item, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object Copies, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object Pages, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object PageType, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object PrintToFile, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object Collate, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object ActivePrinterMacGX, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object ManualDuplexPrint, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object PrintZoomColumn, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object PrintZoomRow, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object PrintZoomPaperWidth, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object PrintZoomPaperHeight)
        {
            // All 18 values go into the array in exactly this order because InvokeMember binds
            // them by position. For example, From and To sit at indices 4 and 5 and Copies at
            // index 7, so swapping two entries would send each value to the wrong parameter with
            // no compile-time error. None of the values is checked or converted here.
            object[] parameters = new object[] { Background, Append, Range, OutputFileName, From, To, Item, Copies, Pages, PageType, PrintToFile, Collate, ActivePrinterMacGX, ManualDuplexPrint, PrintZoomColumn, PrintZoomRow, PrintZoomPaperWidth, PrintZoomPaperHeight };
            // Errors raised while printing are unwrapped the same way as in the other methods, so
            // a caller handles them without knowing reflection was involved.
            try
            {
                // This calls a member named PrintOut2000, which is separate from the PrintOut call
                // further down even though both send the same 18-value array. The name chosen by
                // the caller decides which member of the underlying object runs.
                this.value.GetType().InvokeMember("PrintOut2000", System.Reflection.BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch(System.Reflection.TargetInvocationException exception)
            {
                // The unwrapped exception comes from the PrintOut2000 member itself; argument
                // errors for any of the 18 positions all arrive through this one rethrow.
                throw exception.InnerException;
            }
        }
        /// <returns>
        /// This method does not return a value.
        /// </returns>
        public void sblt([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.String s)
        {
            // s is passed unchanged as the only argument, null included.
            object[] parameters = new object[] { s };
            try
            {
                // The call is made under the member name sblt exactly as written, with no return
                // value read back.
                this.value.GetType().InvokeMember("sblt", System.Reflection.BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch(System.Reflection.TargetInvocationException exception)
            {
                // Any error raised by the target member comes back through the same unwrap as in
                // the other methods.
                throw exception.InnerException;
            }
        }
        /// <summary>Converts Vietnamese text from a multiple-byte code page to Unicode.</summary>
        /// <returns>
        /// This method does not return a value.
        /// </returns>
        public void ConvertVietDoc([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Int32 CodePageOrigin)
        {
            // CodePageOrigin is boxed as an Int32. No range or validity check is made here, so an
            // unsupported code page number shows up only as an exception from the document object,
            // rethrown below.
            object[] parameters = new object[] { CodePageOrigin };
            try
            {
                // The code page is the only argument and sits at position 0. No result is read
                // back.
                this.value.GetType().InvokeMember("ConvertVietDoc", System.Reflection.BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch(System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        /// <summary>Prints all or part of the specified document.</summary>
        /// <returns>
        /// This method does not return a value.
        /// </returns>
        public void PrintOut([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object Background, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object Append, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object Range, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object OutputFileName, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object From, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object To, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object Item, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object Copies, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object Pages, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object PageType, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object PrintToFile, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object Collate, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object ActivePrinterMacGX, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object ManualDuplexPrint, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object PrintZoomColumn, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object PrintZoomRow, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object PrintZoomPaperWidth, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()][System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object PrintZoomPaperHeight)
        {
            // Inside this method the name Range refers to the object parameter, not to the Range
            // wrapper class that Content returns, because C# finds the parameter first. The array
            // order matches PrintOut2000 and must match the target member's parameter order.
            object[] parameters = new object[] { Background, Append, Range, OutputFileName, From, To, Item, Copies, Pages, PageType, PrintToFile, Collate, ActivePrinterMacGX, ManualDuplexPrint, PrintZoomColumn, PrintZoomRow, PrintZoomPaperWidth, PrintZoomPaperHeight };
            try
            {
                // Only the member name differs from PrintOut2000. The array is passed as built, so
                // each position carries exactly the value the caller supplied for it.
                this.value.GetType().InvokeMember("PrintOut", System.Reflection.BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch(System.Reflection.TargetInvocationException exception)
            {
                // Print failures surface here in the document object's own exception type.
                throw exception.InnerException;
            }
        }
        /// <summary>Returns a String value indicating the name of the specified object. Read-only String.</summary>
        /// <returns>
        /// Returns a String
        /// </returns>
        public System.String Name
        {
            // Name is read-only because no setter exists, so assigning it is a compile error for
            // callers.
            get
            {
                try
                {
                    // GetProperty reads the property by name, and the result comes back as a plain
                    // object that may be null.
                    object result = this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    // A null result is returned as null. Checking first keeps the cast below from
                    // being applied to null.
                    if (result != null)
                    {
                        // This is a cast, not a conversion: a non-null result that is not a string
                        // throws InvalidCastException instead of being turned into text.
                        return (string)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <summary>Returns an Application object that represents the Microsoft Word application. Read-only Application object.</summary>
        /// <returns>
        /// Returns a Application
        /// </returns>
        public Application Application
        {
            // Each read of Application runs a new InvokeMember call; nothing is cached between
            // reads.
            get
            {
                try
                {
                    // The raw application object is fetched by name and only wrapped after the
                    // null check.
                    object result = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        // A new Application wrapper is created on every read, so two reads of this
                        // property return two distinct wrapper instances that are never
                        // reference-equal. Keep the returned wrapper instead of rereading the
                        // property in a loop.
                        return new Application(result);
                    }
                    // When the document returns null, no wrapper is built, so callers must handle
                    // a null Application.
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <summary>Returns a 32-bit integer that indicates the application in which the object was created. Read-only Long.</summary>
        /// <returns>
        /// Returns a Long
        /// </returns>
        public System.Int32 Creator
        {
            get
            {
                try
                {
                    // The boxed result is unboxed directly to int. This succeeds only when it is
                    // exactly an Int32: a null result throws NullReferenceException, and any other
                    // boxed numeric type throws InvalidCastException rather than being converted.
                    return (int)this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <returns>
        /// Returns a Object
        /// </returns>
        public System.Object Parent
        {
            get
            {
                try
                {
                    // Unlike most getters here, Parent applies no wrapper type to its result.
                    object result = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        // Both branches return result unchanged, so the raw object, or null,
                        // reaches the caller as it came back. Callers must cast it or call into it
                        // themselves.
                        return result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a DocumentProperties
        /// </returns>
        public System.Object BuiltInDocumentProperties
        {
            get
            {
                try
                {
                    // As with Parent, the properties object is returned raw with no wrapper class
                    // around it. Callers receive whatever object the document hands back.
                    object result = this.value.GetType().InvokeMember("BuiltInDocumentProperties", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        // The null check does not change the outcome, since both paths return
                        // result as is.
                        return result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a DocumentProperties
        /// </returns>
        public System.Object CustomDocumentProperties
        {
            get
            {
                try
                {
                    // Same raw pass-through as BuiltInDocumentProperties, fetched under its own
                    // member name.
                    object result = this.value.GetType().InvokeMember("CustomDocumentProperties", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <returns>
        /// Returns a String
        /// </returns>
        public System.String Path
        {
            get
            {
                try
                {
                    // Path follows the same null-or-cast rule as Name: null comes back as null,
                    // and any non-string result throws InvalidCastException.
                    object result = this.value.GetType().InvokeMember("Path", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (string)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Bookmarks
        /// </returns>
        public Bookmarks Bookmarks
        {
            get
            {
                try
                {
                    // Each read of Bookmarks makes a fresh reflection call. Code that uses the
                    // collection repeatedly should keep the returned wrapper.
                    object result = this.value.GetType().InvokeMember("Bookmarks", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        // The wrapper is built only around a non-null result; a new Bookmarks
                        // instance is made per read.
                        return new Bookmarks(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Tables
        /// </returns>
        public Tables Tables
        {
            get
            {
                try
                {
                    // Tables, like the other collection getters below, returns null when the
                    // document returns null, and otherwise returns a new wrapper.
                    object result = this.value.GetType().InvokeMember("Tables", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Tables(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Footnotes
        /// </returns>
        public Footnotes Footnotes
        {
            get
            {
                try
                {
                    // Footnotes is fetched under the name "Footnotes" and then wrapped. The string
                    // and the wrapper type have to be kept in step if either is changed.
                    object result = this.value.GetType().InvokeMember("Footnotes", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Footnotes(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Endnotes
        /// </returns>
        public Endnotes Endnotes
        {
            get
            {
                try
                {
                    // Endnotes follows the same fetch, null-check and wrap sequence as Footnotes.
                    object result = this.value.GetType().InvokeMember("Endnotes", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Endnotes(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Comments
        /// </returns>
        public Comments Comments
        {
            get
            {
                try
                {
                    // A new Comments wrapper is built per read around the returned object.
                    object result = this.value.GetType().InvokeMember("Comments", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Comments(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <summary>Returns a WdDocumentType constant that indicates the document type. Read-only.</summary>
        /// <returns>
        /// Returns a WdDocumentType
        /// </returns>
        public WdDocumentType Type
        {
            get
            {
                try
                {
                    // The boxed result is first unboxed to int and then converted to
                    // WdDocumentType. For example, a boxed 2 becomes (WdDocumentType)2. The enum
                    // conversion does no range check, so a value with no named constant still
                    // comes back without error, but a non-Int32 box throws InvalidCastException.
                    return (WdDocumentType)(int)this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <returns>
        /// Returns a Boolean
        /// </returns>
        public System.Boolean AutoHyphenation
        {
            get
            {
                try
                {
                    // The result is unboxed straight to bool, so a null or non-Boolean result
                    // throws instead of defaulting to false.
                    return (bool)this.value.GetType().InvokeMember("AutoHyphenation", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            // The setter sends the new value straight to the document. The wrapper keeps no copy,
            // so the next read asks the document again.
            set
            {
                try
                {
                    // Here bare value is the setter's argument, while this.value is the wrapped
                    // document object. SetProperty with a one-element array assigns that argument
                    // to the named property.
                    this.value.GetType().InvokeMember("AutoHyphenation", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value } );
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <returns>
        /// Returns a Boolean
        /// </returns>
        public System.Boolean HyphenateCaps
        {
            get
            {
                try
                {
                    // Same bool unboxing rule as AutoHyphenation: only an exact Boolean result
                    // succeeds.
                    return (bool)this.value.GetType().InvokeMember("HyphenateCaps", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    // The new setting is boxed into a single-element array. SetProperty needs the
                    // value inside an array even though there is only one.
                    this.value.GetType().InvokeMember("HyphenateCaps", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value } );
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <returns>
        /// Returns a Long
        /// </returns>
        public System.Int32 HyphenationZone
        {
            get
            {
                try
                {
                    // Unboxed to int with the same exact-type rule as Creator.
                    return (int)this.value.GetType().InvokeMember("HyphenationZone", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    // No range check is done before sending, so a value the document object
                    // rejects fails there and is rethrown as its own exception.
                    this.value.GetType().InvokeMember("HyphenationZone", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value } );
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <returns>
        /// Returns a Long
        /// </returns>
        public System.Int32 ConsecutiveHyphensLimit
        {
            get
            {
                try
                {
                    // The limit is read back as an exact Int32 unbox. A null result throws rather
                    // than giving 0.
                    return (int)this.value.GetType().InvokeMember("ConsecutiveHyphensLimit", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    // For example, assigning 3 sends new object[] { 3 }. Any bounds on the limit
                    // are enforced only by the document object, not here.
                    this.value.GetType().InvokeMember("ConsecutiveHyphensLimit", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value } );
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Sections
        /// </returns>
        public Sections Sections
        {
            get
            {
                try
                {
                    // Sections is fetched and wrapped per read, with null passed through
                    // unwrapped.
                    object result = this.value.GetType().InvokeMember("Sections", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Sections(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Paragraphs
        /// </returns>
        public Paragraphs Paragraphs
        {
            get
            {
                try
                {
                    // Paragraphs, Words, Sentences and Characters below all use this shape: each
                    // read makes a new call and returns a new wrapper, or null.
                    object result = this.value.GetType().InvokeMember("Paragraphs", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Paragraphs(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Words
        /// </returns>
        public Words Words
        {
            get
            {
                try
                {
                    // A new Words wrapper is built each time the property is read.
                    object result = this.value.GetType().InvokeMember("Words", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Words(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Sentences
        /// </returns>
        public Sentences Sentences
        {
            get
            {
                try
                {
                    // Sentences is fetched by name and wrapped once it passes the null check.
                    object result = this.value.GetType().InvokeMember("Sentences", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Sentences(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Characters
        /// </returns>
        public Characters Characters
        {
            get
            {
                try
                {
                    // Characters wraps the returned collection and passes a null result through as
                    // null.
                    object result = this.value.GetType().InvokeMember("Characters", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Characters(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Fields
        /// </returns>
        public Fields Fields
        {
            get
            {
                try
                {
                    // Fields is wrapped in a new Fields instance per read.
                    object result = this.value.GetType().InvokeMember("Fields", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Fields(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a FormFields
        /// </returns>
        public FormFields FormFields
        {
            get
            {
                try
                {
                    // FormFields is fetched under its own member name and wrapped the same way as
                    // Fields.
                    object result = this.value.GetType().InvokeMember("FormFields", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new FormFields(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Styles
        /// </returns>
        public Styles Styles
        {
            get
            {
                try
                {
                    // Styles is fetched and wrapped per read.
                    object result = this.value.GetType().InvokeMember("Styles", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Styles(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Frames
        /// </returns>
        public Frames Frames
        {
            get
            {
                try
                {
                    // Frames is wrapped only when non-null.
                    object result = this.value.GetType().InvokeMember("Frames", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Frames(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a TablesOfFigures
        /// </returns>
        public TablesOfFigures TablesOfFigures
        {
            get
            {
                try
                {
                    // Each read returns a fresh TablesOfFigures wrapper.
                    object result = this.value.GetType().InvokeMember("TablesOfFigures", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new TablesOfFigures(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Variables
        /// </returns>
        public Variables Variables
        {
            get
            {
                try
                {
                    // Variables is wrapped per read, with null passed through unwrapped.
                    object result = this.value.GetType().InvokeMember("Variables", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Variables(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a MailMerge
        /// </returns>
        public MailMerge MailMerge
        {
            get
            {
                try
                {
                    // MailMerge is a single object rather than a collection, but it is wrapped the
                    // same way.
                    object result = this.value.GetType().InvokeMember("MailMerge", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new MailMerge(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Envelope
        /// </returns>
        public Envelope Envelope
        {
            get
            {
                try
                {
                    // Envelope is wrapped per read with the same null rule.
                    object result = this.value.GetType().InvokeMember("Envelope", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Envelope(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <returns>
        /// Returns a String
        /// </returns>
        public System.String FullName
        {
            get
            {
                try
                {
                    // FullName follows the same null-or-cast rule as Name and Path.
                    object result = this.value.GetType().InvokeMember("FullName", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return (string)result;
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Revisions
        /// </returns>
        public Revisions Revisions
        {
            get
            {
                try
                {
                    // Revisions is wrapped per read.
                    object result = this.value.GetType().InvokeMember("Revisions", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Revisions(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a TablesOfContents
        /// </returns>
        public TablesOfContents TablesOfContents
        {
            get
            {
                try
                {
                    // TablesOfContents is wrapped per read.
                    object result = this.value.GetType().InvokeMember("TablesOfContents", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new TablesOfContents(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a TablesOfAuthorities
        /// </returns>
        public TablesOfAuthorities TablesOfAuthorities
        {
            get
            {
                try
                {
                    // TablesOfAuthorities is wrapped per read.
                    object result = this.value.GetType().InvokeMember("TablesOfAuthorities", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new TablesOfAuthorities(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <returns>
        /// Returns a PageSetup
        /// </returns>
        public PageSetup PageSetup
        {
            get
            {
                try
                {
                    // The getter wraps the result like the other part getters, but unlike them
                    // this property also has a setter.
                    object result = this.value.GetType().InvokeMember("PageSetup", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new PageSetup(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    // The setter passes the PageSetup wrapper's own value field, not the wrapper,
                    // so the document receives the underlying object. A null PageSetup throws
                    // NullReferenceException at value.value before any call is made.
                    this.value.GetType().InvokeMember("PageSetup", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value } );
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Windows
        /// </returns>
        public Windows Windows
        {
            get
            {
                try
                {
                    // Windows is wrapped per read, with null passed through unwrapped.
                    object result = this.value.GetType().InvokeMember("Windows", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Windows(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <returns>
        /// Returns a Boolean
        /// </returns>
        public System.Boolean HasRoutingSlip
        {
            get
            {
                try
                {
                    // Read as an exact Boolean unbox. A null or non-Boolean result throws.
                    return (bool)this.value.GetType().InvokeMember("HasRoutingSlip", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    // The boolean is sent as the single element of the SetProperty argument array;
                    // any rejection comes back unwrapped.
                    this.value.GetType().InvokeMember("HasRoutingSlip", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value } );
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a RoutingSlip
        /// </returns>
        public RoutingSlip RoutingSlip
        {
            get
            {
                try
                {
                    // RoutingSlip is wrapped only when the document returns a non-null object, so
                    // callers must handle null.
                    object result = this.value.GetType().InvokeMember("RoutingSlip", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new RoutingSlip(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <returns>
        /// Returns a Boolean
        /// </returns>
        public System.Boolean Routed
        {
            get
            {
                try
                {
                    // Routed has only a getter. Its value comes from the document on each read,
                    // using the exact-Boolean unbox.
                    return (bool)this.value.GetType().InvokeMember("Routed", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a TablesOfAuthoritiesCategories
        /// </returns>
        public TablesOfAuthoritiesCategories TablesOfAuthoritiesCategories
        {
            get
            {
                try
                {
                    // The categories collection is wrapped per read, with null passed through.
                    object result = this.value.GetType().InvokeMember("TablesOfAuthoritiesCategories", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new TablesOfAuthoritiesCategories(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Indexes
        /// </returns>
        public Indexes Indexes
        {
            get
            {
                try
                {
                    // Indexes is wrapped in a new instance per read.
                    object result = this.value.GetType().InvokeMember("Indexes", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        return new Indexes(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <returns>
        /// Returns a Boolean
        /// </returns>
        public System.Boolean Saved
        {
            get
            {
                try
                {
                    // Saved is not cached. Each read asks the document and unboxes an exact
                    // Boolean.
                    return (bool)this.value.GetType().InvokeMember("Saved", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    // The assigned bool is passed straight through. The wrapper keeps no flag of
                    // its own, so a later read reflects whatever the document then reports.
                    this.value.GetType().InvokeMember("Saved", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value } );
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Range
        /// </returns>
        public Range Content
        {
            get
            {
                try
                {
                    // Content is fetched by name as a single object and then wrapped in the Range
                    // class; the PrintOut parameter of the same name does not affect it.
                    object result = this.value.GetType().InvokeMember("Content", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        // A new Range wrapper is created per read, so code that edits the content
                        // repeatedly should keep one instance rather than reread this property.
                        return new Range(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        /// <value>Required Object in - cannot be NULL</value>
        /// <returns>
        /// Returns a Window
        /// </returns>
        public Window ActiveWindow
        {
            get
            {
                try
                {
                    // ActiveWindow is read fresh on every access.
                    object result = this.value.GetType().InvokeMember("ActiveWindow", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                    {
                        // A new Window is built only around a non-null result. When the document
                        // reports no active window, null is returned.
                        return new Window(result);
                    }
                    return null;
                }
                catch(System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
    }
}
