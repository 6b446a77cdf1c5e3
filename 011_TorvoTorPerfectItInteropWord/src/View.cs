/*
 * Wraps a late-bound object and exposes its methods and properties as typed C# members. Each
 * method, and each property other than VSTOObject, takes the runtime type of the stored object and
 * calls InvokeMember with the member name as a string and the matching BindingFlags. Results are
 * unboxed to bool, int or float, cast from int to an enum, wrapped in another wrapper class such
 * as Application or Zoom, or returned raw. Arguments and setter values go in an object array, and
 * enums are converted to int first. If the called member throws, reflection wraps the error in
 * TargetInvocationException, and each member rethrows its inner exception; the one wrapped
 * reference is the only state, so calls need no fixed order.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;

#pragma warning disable 1570,1573,1584,1591,1587

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>View object.</summary>
    public class View
    {
        /// <summary>
        /// The late-bound object that every call below targets. It is internal, so code elsewhere
        /// in the same assembly can reach it directly. Nothing in this class reassigns it after the
        /// constructor. Inside property setters the bare name value means the setter argument, not
        /// this field, which is why the field is always written as this.value.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the given reference unchanged, with no null or type check. A null argument is
        /// accepted here and fails only on the first member call, when this.value.GetType() throws
        /// NullReferenceException, which the TargetInvocationException handlers do not catch.
        /// </summary>
        public View(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// The second Obsolete argument is false, so code that uses this property gets a compiler
        /// warning rather than an error and still builds.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
        public object VSTOObject
        {
            // Returns the exact reference held in the field, with no wrapper around it. Callers
            // can use it to reach members this class does not expose, but calls made through it
            // skip the exception unwrapping that the members here apply.
            get { return value; }
        }

        /// <summary>
        /// Takes no arguments and returns nothing. The null args array given to InvokeMember makes
        /// reflection call the member with an empty argument list.
        /// </summary>
        public void ForceLowresUpdate()
        {
            try
            {
                // The name string is matched only at run time, so a misspelling here still
                // compiles and fails only when the call is made.
                this.value.GetType().InvokeMember("ForceLowresUpdate", BindingFlags.InvokeMethod, null, this.value, null );
            }
            catch (TargetInvocationException ex)
            {
                // When the invoked member throws, reflection reports it as
                // TargetInvocationException and puts the real error in InnerException. Rethrowing
                // that inner object lets callers catch the underlying exception type directly.
                // Exceptions of any other type, such as errors raised by reflection itself, are
                // not caught and pass through unchanged.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Range has type object and carries Optional with no default value, so a C# caller that
        /// leaves it out passes Type.Missing. InvokeMember forwards that marker, and late binding
        /// treats it as an omitted argument rather than as a value.
        /// </summary>
        public void CollapseOutline([In, Optional, MarshalAs(UnmanagedType.Struct)] [SuppressMessage("Microsoft.Naming", "CA1719", Justification="Matches Microsoft API")] object Range)
        {
            // Arguments go into the array in the callee's parameter order. With one slot, index 0
            // holds Range, which may be a real object, null or the Missing marker.
            object[] Parameters = new Object[1];
            Parameters[0] = Range;
            try
            {
                // InvokeMethod with a one-element array calls the member with exactly one
                // positional argument. Any value the call returns is discarded, because this
                // method is void.
                this.value.GetType().InvokeMember("CollapseOutline", BindingFlags.InvokeMethod, null, this.value, Parameters);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Follows the same steps as CollapseOutline: a one-element argument array holds the
        /// possibly omitted Range, and the member is called by name.
        /// </summary>
        public void ExpandOutline([In, Optional, MarshalAs(UnmanagedType.Struct)] [SuppressMessage("Microsoft.Naming", "CA1719", Justification="Matches Microsoft API")] object Range)
        {
            object[] Parameters = new Object[1];
            Parameters[0] = Range;
            try
            {
                // Only the name string differs from the collapse call above. Swapping the two
                // strings would still compile and would quietly invoke the opposite member, so
                // keep each string in step with its method name.
                this.value.GetType().InvokeMember("ExpandOutline", BindingFlags.InvokeMethod, null, this.value, Parameters);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// A call with no arguments. Like every method in this class it is void, so whatever the
        /// late-bound member returns is dropped.
        /// </summary>
        public void ShowAllHeadings()
        {
            try
            {
                this.value.GetType().InvokeMember("ShowAllHeadings", BindingFlags.InvokeMethod, null, this.value, null );
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Level is a plain int and not Optional, so callers must always supply it. No range check
        /// happens here: any value, such as 0 or -1, is boxed and sent as it is. The callee decides
        /// whether to reject it, and its error reaches the caller through the unwrapping below.
        /// </summary>
        public void ShowHeading([In, MarshalAs(UnmanagedType.Struct)] [SuppressMessage("Microsoft.Naming", "CA1719", Justification="Matches Microsoft API")] int Level)
        {
            object[] Parameters = new Object[1];
            // Storing the int in an object slot boxes it as Int32, and that boxed integer is what
            // the late-bound call receives.
            Parameters[0] = Level;
            try
            {
                this.value.GetType().InvokeMember("ShowHeading", BindingFlags.InvokeMethod, null, this.value, Parameters);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// A call with no arguments that uses the same invoke-and-unwrap pattern. The wrapper keeps
        /// no position of its own, so each call depends only on the current state of the wrapped
        /// object.
        /// </summary>
        public void PreviousHeaderFooter()
        {
            try
            {
                this.value.GetType().InvokeMember("PreviousHeaderFooter", BindingFlags.InvokeMethod, null, this.value, null );
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The counterpart of PreviousHeaderFooter. The two differ only in the name string passed
        /// to InvokeMember.
        /// </summary>
        public void NextHeaderFooter()
        {
            try
            {
                this.value.GetType().InvokeMember("NextHeaderFooter", BindingFlags.InvokeMethod, null, this.value, null );
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Acts on all headings at once and takes no arguments, whereas ExpandOutline takes an
        /// optional Range.
        /// </summary>
        public void ExpandAllHeadings()
        {
            try
            {
                this.value.GetType().InvokeMember("ExpandAllHeadings", BindingFlags.InvokeMethod, null, this.value, null );
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The mirror of ExpandAllHeadings. Only the name string differs, so a mismatch between the
        /// method name and the string would pass the compiler unnoticed.
        /// </summary>
        public void CollapseAllHeadings()
        {
            try
            {
                this.value.GetType().InvokeMember("CollapseAllHeadings", BindingFlags.InvokeMethod, null, this.value, null );
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Another call with no arguments. Nothing is cached in this class, so the call changes
        /// later property reads only through changes the wrapped object makes itself.
        /// </summary>
        public void ForceOffscreenUpdate()
        {
            try
            {
                this.value.GetType().InvokeMember("ForceOffscreenUpdate", BindingFlags.InvokeMethod, null, this.value, null );
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Read-only: there is no setter, so assigning this property is a compile error.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    // GetProperty with a null args array reads the property with no index
                    // arguments.
                    object result = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null );
                    // A null result comes back as null instead of as an Application that wraps
                    // null, so callers can test it for null. Otherwise a new wrapper is built on
                    // every read, since nothing stores it.
                    if( result != null )
                    {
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
                    // The (int) unbox needs the result to be a boxed Int32 exactly. A boxed Int16
                    // or Int64 would throw InvalidCastException, and a null result would throw
                    // NullReferenceException; neither is caught here.
                    return (int) this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null );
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
                    // This result is not wrapped, unlike Application: callers get the raw
                    // late-bound object, or null, and must make any further calls on it
                    // themselves.
                    object result = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null );
                    if( result != null )
                    {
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

        public WdViewType Type
        {
            get
            {
                try
                {
                    // The getter unboxes to int first and then casts to the enum. Enum casts do
                    // not validate, so if the call returns the boxed int 3, the property yields
                    // (WdViewType)3 whether or not WdViewType names that value.
                    return (WdViewType) ((int) this.value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, this.value, null ));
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
                    // Here value is the setter's implicit parameter, not the field, which is why
                    // the target is written this.value. The enum is cast to int before boxing, so
                    // the callee receives a plain integer rather than a boxed managed enum.
                    this.value.GetType().InvokeMember("Type", BindingFlags.SetProperty, null, this.value, new Object[ ] { (int)value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool FullScreen
        {
            get
            {
                try
                {
                    // The (bool) unbox needs the call to return a boxed Boolean. The getter and
                    // setter use the same name string, so if one changes the other must change
                    // with it.
                    return (bool) this.value.GetType().InvokeMember("FullScreen", BindingFlags.GetProperty, null, this.value, null );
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
                    // The bool argument is boxed into a one-element array. With SetProperty,
                    // InvokeMember assigns that value to the property instead of calling a method.
                    this.value.GetType().InvokeMember("FullScreen", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool Draft
        {
            get
            {
                try
                {
                    // Same get-and-set pattern as FullScreen. Each read and each write is a
                    // separate late-bound call, so setting the value and reading it back makes two
                    // reflection calls.
                    return (bool) this.value.GetType().InvokeMember("Draft", BindingFlags.GetProperty, null, this.value, null );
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
                    // The setter passes the new value through whether or not it equals the current
                    // one, so assigning the same value still makes the call.
                    this.value.GetType().InvokeMember("Draft", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowAll
        {
            get
            {
                try
                {
                    // Nothing is stored locally, so the wrapper does not remember a value set
                    // here. A later read returns whatever the wrapped object reports at that
                    // moment.
                    return (bool) this.value.GetType().InvokeMember("ShowAll", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowAll", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowFieldCodes
        {
            get
            {
                try
                {
                    return (bool) this.value.GetType().InvokeMember("ShowFieldCodes", BindingFlags.GetProperty, null, this.value, null );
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
                    // A setter can report failure only by throwing. If the wrapped object refuses
                    // the assignment, the caller sees the unwrapped inner exception, not a quiet
                    // no-op.
                    this.value.GetType().InvokeMember("ShowFieldCodes", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool MailMergeDataView
        {
            get
            {
                try
                {
                    // A boolean read and written by name. True and false pass through with no
                    // conversion beyond boxing and unboxing.
                    return (bool) this.value.GetType().InvokeMember("MailMergeDataView", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("MailMergeDataView", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool Magnifier
        {
            get
            {
                try
                {
                    // The getter and setter each have their own try block, so an error on either
                    // path is unwrapped in the same way.
                    return (bool) this.value.GetType().InvokeMember("Magnifier", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("Magnifier", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowFirstLineOnly
        {
            get
            {
                try
                {
                    // A toggle such as v.ShowFirstLineOnly = !v.ShowFirstLineOnly makes two
                    // late-bound calls: one read through GetProperty and one write through
                    // SetProperty.
                    return (bool) this.value.GetType().InvokeMember("ShowFirstLineOnly", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowFirstLineOnly", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowFormat
        {
            get
            {
                try
                {
                    // If the call returns null instead of a Boolean, the unbox throws
                    // NullReferenceException, which reaches the caller unwrapped because it is not
                    // a TargetInvocationException.
                    return (bool) this.value.GetType().InvokeMember("ShowFormat", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowFormat", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only. It wraps the returned object in a new Zoom on each read and gives back null
        /// rather than a wrapper around null.
        /// </summary>
        public Zoom Zoom
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Zoom", BindingFlags.GetProperty, null, this.value, null );
                    if( result != null )
                    {
                        // Every read builds a fresh Zoom, so two reads return different wrapper
                        // instances even when both come from the same underlying call target.
                        return new Zoom(result);
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowObjectAnchors
        {
            get
            {
                try
                {
                    // Plain boolean pass-through with the same name-string lookup as the other
                    // flags.
                    return (bool) this.value.GetType().InvokeMember("ShowObjectAnchors", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowObjectAnchors", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowTextBoundaries
        {
            get
            {
                try
                {
                    // Same boolean pattern. A renamed property here needs only its C# name
                    // changed; the string must keep the name the wrapped object expects.
                    return (bool) this.value.GetType().InvokeMember("ShowTextBoundaries", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowTextBoundaries", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowHighlight
        {
            get
            {
                try
                {
                    // The getter's cast is an unbox, not a conversion, so a returned boxed int
                    // such as 1 would throw InvalidCastException rather than become true.
                    return (bool) this.value.GetType().InvokeMember("ShowHighlight", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowHighlight", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowDrawings
        {
            get
            {
                try
                {
                    // Boolean flag forwarded without validation in either direction.
                    return (bool) this.value.GetType().InvokeMember("ShowDrawings", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowDrawings", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowTabs
        {
            get
            {
                try
                {
                    // Nothing in this class links this flag to ShowAll or to the other Show flags.
                    // Any interplay between them is handled by the wrapped object, not here.
                    return (bool) this.value.GetType().InvokeMember("ShowTabs", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowTabs", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowSpaces
        {
            get
            {
                try
                {
                    // Same pattern as ShowTabs: one late-bound call per access, with no cached
                    // value.
                    return (bool) this.value.GetType().InvokeMember("ShowSpaces", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowSpaces", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowParagraphs
        {
            get
            {
                try
                {
                    // Reading this flag never changes it; only the setter sends SetProperty.
                    return (bool) this.value.GetType().InvokeMember("ShowParagraphs", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowParagraphs", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowHyphens
        {
            get
            {
                try
                {
                    // Boolean flag with the standard unwrap-on-TargetInvocationException handling
                    // on both accessors.
                    return (bool) this.value.GetType().InvokeMember("ShowHyphens", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowHyphens", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowHiddenText
        {
            get
            {
                try
                {
                    // Same boolean pattern. A setter value of false is sent as a boxed false and
                    // is not treated as an omitted argument.
                    return (bool) this.value.GetType().InvokeMember("ShowHiddenText", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowHiddenText", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool WrapToWindow
        {
            get
            {
                try
                {
                    // Read and write go through the same name string; keep the two in step when
                    // editing.
                    return (bool) this.value.GetType().InvokeMember("WrapToWindow", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("WrapToWindow", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowPicturePlaceHolders
        {
            get
            {
                try
                {
                    // Boolean flag. Any exception type other than TargetInvocationException
                    // escapes both accessors unchanged.
                    return (bool) this.value.GetType().InvokeMember("ShowPicturePlaceHolders", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowPicturePlaceHolders", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowBookmarks
        {
            get
            {
                try
                {
                    // Same get-and-set boolean pattern as the flags above.
                    return (bool) this.value.GetType().InvokeMember("ShowBookmarks", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowBookmarks", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdFieldShading FieldShading
        {
            get
            {
                try
                {
                    // Uses the same int-then-enum cast as Type, so an unnamed integer from the
                    // call still becomes a WdFieldShading value without an error.
                    return (WdFieldShading) ((int) this.value.GetType().InvokeMember("FieldShading", BindingFlags.GetProperty, null, this.value, null ));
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
                    // The enum is converted to its underlying int before it is sent, so the callee
                    // sees only the number.
                    this.value.GetType().InvokeMember("FieldShading", BindingFlags.SetProperty, null, this.value, new Object[ ] { (int)value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowAnimation
        {
            get
            {
                try
                {
                    // Boolean flag with independent getter and setter calls.
                    return (bool) this.value.GetType().InvokeMember("ShowAnimation", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowAnimation", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool TableGridlines
        {
            get
            {
                try
                {
                    // Same boolean pattern. Nothing here checks the value against other view
                    // settings before it is sent.
                    return (bool) this.value.GetType().InvokeMember("TableGridlines", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("TableGridlines", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A plain int in both directions, not an enum, so callers pass and receive the raw number.
        /// The setter applies no clamping, so a value like -5 reaches the callee unchanged.
        /// </summary>
        public int EnlargeFontsLessThan
        {
            get
            {
                try
                {
                    // The returned object must be a boxed Int32; any other numeric box throws
                    // InvalidCastException here.
                    return (int) this.value.GetType().InvokeMember("EnlargeFontsLessThan", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("EnlargeFontsLessThan", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowMainTextLayer
        {
            get
            {
                try
                {
                    // Boolean flag following the standard pattern.
                    return (bool) this.value.GetType().InvokeMember("ShowMainTextLayer", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowMainTextLayer", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdSeekView SeekView
        {
            get
            {
                try
                {
                    // Int-then-enum cast as in Type. For example, a returned boxed int 0 becomes
                    // (WdSeekView)0.
                    return (WdSeekView) ((int) this.value.GetType().InvokeMember("SeekView", BindingFlags.GetProperty, null, this.value, null ));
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
                    // Converts to int before boxing, like the other enum setters.
                    this.value.GetType().InvokeMember("SeekView", BindingFlags.SetProperty, null, this.value, new Object[ ] { (int)value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdSpecialPane SplitSpecial
        {
            get
            {
                try
                {
                    // The property is named SplitSpecial but uses the WdSpecialPane enum. Only the
                    // string SplitSpecial is used in the late-bound call.
                    return (WdSpecialPane) ((int) this.value.GetType().InvokeMember("SplitSpecial", BindingFlags.GetProperty, null, this.value, null ));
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
                    this.value.GetType().InvokeMember("SplitSpecial", BindingFlags.SetProperty, null, this.value, new Object[ ] { (int)value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Typed as a raw int in both accessors, with no enum or bool mapping applied by the
        /// wrapper.
        /// </summary>
        public int BrowseToWindow
        {
            get
            {
                try
                {
                    return (int) this.value.GetType().InvokeMember("BrowseToWindow", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("BrowseToWindow", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowOptionalBreaks
        {
            get
            {
                try
                {
                    // Boolean flag with the same read and write calls.
                    return (bool) this.value.GetType().InvokeMember("ShowOptionalBreaks", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowOptionalBreaks", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool DisplayPageBoundaries
        {
            get
            {
                try
                {
                    // Same boolean pattern; each access makes its own reflection call.
                    return (bool) this.value.GetType().InvokeMember("DisplayPageBoundaries", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("DisplayPageBoundaries", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool DisplaySmartTags
        {
            get
            {
                try
                {
                    // Boolean pass-through, unvalidated in both directions.
                    return (bool) this.value.GetType().InvokeMember("DisplaySmartTags", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("DisplaySmartTags", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowRevisionsAndComments
        {
            get
            {
                try
                {
                    // Nothing in this class ties this flag to ShowComments or
                    // ShowInsertionsAndDeletions. Each is read and written on its own.
                    return (bool) this.value.GetType().InvokeMember("ShowRevisionsAndComments", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowRevisionsAndComments", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowComments
        {
            get
            {
                try
                {
                    // Same boolean pattern as ShowRevisionsAndComments.
                    return (bool) this.value.GetType().InvokeMember("ShowComments", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowComments", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowInsertionsAndDeletions
        {
            get
            {
                try
                {
                    // Boolean flag. A failed write surfaces as the unwrapped inner exception.
                    return (bool) this.value.GetType().InvokeMember("ShowInsertionsAndDeletions", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowInsertionsAndDeletions", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowFormatChanges
        {
            get
            {
                try
                {
                    // Same boolean get-and-set pattern.
                    return (bool) this.value.GetType().InvokeMember("ShowFormatChanges", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowFormatChanges", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdRevisionsView RevisionsView
        {
            get
            {
                try
                {
                    // Int-then-enum cast; out-of-range integers pass through as unnamed
                    // WdRevisionsView values.
                    return (WdRevisionsView) ((int) this.value.GetType().InvokeMember("RevisionsView", BindingFlags.GetProperty, null, this.value, null ));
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
                    this.value.GetType().InvokeMember("RevisionsView", BindingFlags.SetProperty, null, this.value, new Object[ ] { (int)value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdRevisionsMode RevisionsMode
        {
            get
            {
                try
                {
                    // Same int-then-enum conversion as RevisionsView, applied to WdRevisionsMode;
                    // MarkupMode below reuses this enum type.
                    return (WdRevisionsMode) ((int) this.value.GetType().InvokeMember("RevisionsMode", BindingFlags.GetProperty, null, this.value, null ));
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
                    this.value.GetType().InvokeMember("RevisionsMode", BindingFlags.SetProperty, null, this.value, new Object[ ] { (int)value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The only float property here. The getter unboxes to Single, so a result boxed as Double,
        /// for example 2.5 as a double, throws InvalidCastException instead of being narrowed.
        /// </summary>
        public float RevisionsBalloonWidth
        {
            get
            {
                try
                {
                    return (float) this.value.GetType().InvokeMember("RevisionsBalloonWidth", BindingFlags.GetProperty, null, this.value, null );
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
                    // The float is boxed as Single. A caller value such as 2.5f goes out as
                    // exactly that box, with no unit conversion or range check.
                    this.value.GetType().InvokeMember("RevisionsBalloonWidth", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdRevisionsBalloonWidthType RevisionsBalloonWidthType
        {
            get
            {
                try
                {
                    // Int-then-enum cast; how this type setting affects RevisionsBalloonWidth is
                    // decided by the wrapped object, not by this class.
                    return (WdRevisionsBalloonWidthType) ((int) this.value.GetType().InvokeMember("RevisionsBalloonWidthType", BindingFlags.GetProperty, null, this.value, null ));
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
                    this.value.GetType().InvokeMember("RevisionsBalloonWidthType", BindingFlags.SetProperty, null, this.value, new Object[ ] { (int)value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdRevisionsBalloonMargin RevisionsBalloonSide
        {
            get
            {
                try
                {
                    // The C# name is RevisionsBalloonSide but the enum type is
                    // WdRevisionsBalloonMargin; the late-bound call uses only the property name
                    // string.
                    return (WdRevisionsBalloonMargin) ((int) this.value.GetType().InvokeMember("RevisionsBalloonSide", BindingFlags.GetProperty, null, this.value, null ));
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
                    // Standard enum setter: cast to int, box, then SetProperty.
                    this.value.GetType().InvokeMember("RevisionsBalloonSide", BindingFlags.SetProperty, null, this.value, new Object[ ] { (int)value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only wrapper property. It returns null for a null result and otherwise a new
        /// Reviewers around the returned object.
        /// </summary>
        public Reviewers Reviewers
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Reviewers", BindingFlags.GetProperty, null, this.value, null );
                    if( result != null )
                    {
                        // Nothing stores the wrapper, so each read allocates a new Reviewers
                        // instance.
                        return new Reviewers(result);
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool RevisionsBalloonShowConnectingLines
        {
            get
            {
                try
                {
                    // Boolean flag with the standard pattern.
                    return (bool) this.value.GetType().InvokeMember("RevisionsBalloonShowConnectingLines", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("RevisionsBalloonShowConnectingLines", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ReadingLayout
        {
            get
            {
                try
                {
                    // Boolean flag. Setting it makes one late-bound call and changes nothing else
                    // in this wrapper.
                    return (bool) this.value.GetType().InvokeMember("ReadingLayout", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ReadingLayout", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Typed as int rather than bool, so callers work with the raw integer the call returns and
        /// the wrapper maps nothing to true or false.
        /// </summary>
        public int ShowXMLMarkup
        {
            get
            {
                try
                {
                    return (int) this.value.GetType().InvokeMember("ShowXMLMarkup", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowXMLMarkup", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same raw-int handling as ShowXMLMarkup; any integer set here is sent unchecked.
        /// </summary>
        public int ShadeEditableRanges
        {
            get
            {
                try
                {
                    return (int) this.value.GetType().InvokeMember("ShadeEditableRanges", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShadeEditableRanges", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowInkAnnotations
        {
            get
            {
                try
                {
                    // Boolean flag with the same invoke-and-unwrap pattern on both accessors.
                    return (bool) this.value.GetType().InvokeMember("ShowInkAnnotations", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowInkAnnotations", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool DisplayBackgrounds
        {
            get
            {
                try
                {
                    // Same boolean pattern; no local state changes.
                    return (bool) this.value.GetType().InvokeMember("DisplayBackgrounds", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("DisplayBackgrounds", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ReadingLayoutActualView
        {
            get
            {
                try
                {
                    // Nothing in this class links this flag to ReadingLayout; each is forwarded on
                    // its own.
                    return (bool) this.value.GetType().InvokeMember("ReadingLayoutActualView", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ReadingLayoutActualView", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ReadingLayoutAllowMultiplePages
        {
            get
            {
                try
                {
                    // Boolean flag following the same pattern as ReadingLayoutActualView.
                    return (bool) this.value.GetType().InvokeMember("ReadingLayoutAllowMultiplePages", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ReadingLayoutAllowMultiplePages", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ReadingLayoutAllowEditing
        {
            get
            {
                try
                {
                    // Boolean flag; a rejected write is reported only through the rethrown inner
                    // exception.
                    return (bool) this.value.GetType().InvokeMember("ReadingLayoutAllowEditing", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ReadingLayoutAllowEditing", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The enum type is WdReadingLayoutMargin while the property name says TruncateMargins; the
        /// conversion is the usual int cast in each direction.
        /// </summary>
        public WdReadingLayoutMargin ReadingLayoutTruncateMargins
        {
            get
            {
                try
                {
                    return (WdReadingLayoutMargin) ((int) this.value.GetType().InvokeMember("ReadingLayoutTruncateMargins", BindingFlags.GetProperty, null, this.value, null ));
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
                    this.value.GetType().InvokeMember("ReadingLayoutTruncateMargins", BindingFlags.SetProperty, null, this.value, new Object[ ] { (int)value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowMarkupAreaHighlight
        {
            get
            {
                try
                {
                    // Boolean flag with standard read and write calls.
                    return (bool) this.value.GetType().InvokeMember("ShowMarkupAreaHighlight", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowMarkupAreaHighlight", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool Panning
        {
            get
            {
                try
                {
                    // Same boolean pattern; each access is one reflection call.
                    return (bool) this.value.GetType().InvokeMember("Panning", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("Panning", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowCropMarks
        {
            get
            {
                try
                {
                    // Boolean flag; the null-result and non-Boolean-result cases throw from the
                    // unbox, as in the other flags.
                    return (bool) this.value.GetType().InvokeMember("ShowCropMarks", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowCropMarks", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Shares the WdRevisionsMode enum with RevisionsMode but reads and writes a different
        /// member name, so the two properties are separate late-bound calls.
        /// </summary>
        public WdRevisionsMode MarkupMode
        {
            get
            {
                try
                {
                    return (WdRevisionsMode) ((int) this.value.GetType().InvokeMember("MarkupMode", BindingFlags.GetProperty, null, this.value, null ));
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
                    // Enum sent as int, exactly as in the RevisionsMode setter.
                    this.value.GetType().InvokeMember("MarkupMode", BindingFlags.SetProperty, null, this.value, new Object[ ] { (int)value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ConflictMode
        {
            get
            {
                try
                {
                    // Boolean flag with the standard pattern.
                    return (bool) this.value.GetType().InvokeMember("ConflictMode", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ConflictMode", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowOtherAuthors
        {
            get
            {
                try
                {
                    // Same boolean get-and-set pattern.
                    return (bool) this.value.GetType().InvokeMember("ShowOtherAuthors", BindingFlags.GetProperty, null, this.value, null );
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
                    this.value.GetType().InvokeMember("ShowOtherAuthors", BindingFlags.SetProperty, null, this.value, new Object[ ] { value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only wrapper property. It returns null for a null result and otherwise a new
        /// RevisionsFilter on each read.
        /// </summary>
        public RevisionsFilter RevisionsFilter
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("RevisionsFilter", BindingFlags.GetProperty, null, this.value, null );
                    if( result != null )
                    {
                        return new RevisionsFilter(result);
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdPageColor PageColor
        {
            get
            {
                try
                {
                    // Int-then-enum cast. An integer that WdPageColor does not name still comes
                    // back as a WdPageColor value without an error.
                    return (WdPageColor) ((int) this.value.GetType().InvokeMember("PageColor", BindingFlags.GetProperty, null, this.value, null ));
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
                    // Cast to int before boxing so the callee receives a plain integer.
                    this.value.GetType().InvokeMember("PageColor", BindingFlags.SetProperty, null, this.value, new Object[ ] { (int)value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdColumnWidth ColumnWidth
        {
            get
            {
                try
                {
                    // Same int-then-enum conversion as PageColor, applied to WdColumnWidth.
                    return (WdColumnWidth) ((int) this.value.GetType().InvokeMember("ColumnWidth", BindingFlags.GetProperty, null, this.value, null ));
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
                    // The last enum setter, built like the others: cast to int, box into a
                    // one-element array, then SetProperty.
                    this.value.GetType().InvokeMember("ColumnWidth", BindingFlags.SetProperty, null, this.value, new Object[ ] { (int)value } );
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
