/*
 * Wraps late-bound Word and Office objects in thin typed classes so callers get named members
 * instead of raw COM objects. Each class keeps the raw object in an internal field set by its
 * constructor. Every other member forwards by name through Type.InvokeMember, either reading a
 * property, writing one or calling a method. Object results are rewrapped in the matching wrapper
 * class, with null mapped to null, and plain values are unboxed to the declared type. A
 * TargetInvocationException raised by the call is unwrapped, so callers see the underlying
 * exception rather than the reflection wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Typed view over a building-block collection object; it only forwards calls and holds no
    /// state beyond the wrapped reference.
    /// </summary>
    public class BuildingBlockEntries
    {
        /// <summary>
        /// Internal so that other wrappers in the assembly can hand the raw object back to the COM
        /// side, the way Add below reads Range.value.
        /// </summary>
        internal object value;
        /// <summary>
        /// The reference is stored without a check. A null argument fails only at the first member
        /// call, when value.GetType() throws NullReferenceException.
        /// </summary>
        public BuildingBlockEntries(object value) { this.value = value; }
        /// <summary>
        /// Exposes the raw wrapped object for code that needs members this class does not forward.
        /// Any use compiles with an obsolete warning but still returns the same reference.
        /// </summary>
        [ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }
        /// <summary>
        /// Index is typed object and passed through unchanged, so the value reaches the COM Item
        /// method exactly as given. OMathBreaks.Item instead accepts only an int.
        /// </summary>
        public BuildingBlock Item([In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object Index)
        {
            // InvokeMember binds arguments by position, so the array order must match the
            // parameter order of the late-bound Item method.
            object[] paramsArray = new object[] { Index };
            try
            {
                // The member is resolved by name at run time. A misspelled or missing member
                // therefore fails only when this line runs, never at compile time.
                object result = value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
                // A null from the COM side yields a null wrapper rather than a wrapper around
                // null, so callers must check the result before using it.
                return result != null ? new BuildingBlock(result) : null;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // The inner exception is rethrown so that callers catch the error raised by the
                // Word object itself instead of System.Reflection.TargetInvocationException.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Forwards six positional arguments to the collection's Add method and wraps the new
        /// entry. Enum arguments are sent as integers and the Range wrapper is unwrapped to its raw
        /// object.
        /// </summary>
        public BuildingBlock Add([In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] string Name, [In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] WdBuildingBlockTypes Type, [In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] string Category, [In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] Range Range, [Optional] [In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object Description, [In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] WdDocPartInsertOptions InsertOptions)
        {
            // Range.value is read while the array is built, which is outside the try block. A null
            // Range therefore throws NullReferenceException before any COM call is made. Casting
            // to int sends a plain boxed integer, so an enum member with underlying value 3
            // arrives as the int 3.
            object[] paramsArray = new object[] { Name, (int)Type, Category, Range.value, Description, (int)InsertOptions };
            try
            {
                object result = value.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
                // Each successful call creates a fresh BuildingBlock wrapper. Two wrappers around
                // the same entry are distinct instances, so comparing them by reference is false.
                return result != null ? new BuildingBlock(result) : null;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Reads the Application property and wraps it. Like every wrapper getter here, it builds a
        /// new Application instance on each read.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result != null ? new Application(result) : null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The (int) cast is an unboxing, so the returned object must be a boxed Int32. A null
        /// result throws NullReferenceException, and a boxed value of another numeric type throws
        /// InvalidCastException.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Parent is returned as the raw object without a wrapper, so callers must cast or wrap it
        /// themselves. The conditional yields the same reference in both branches.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result != null ? result : null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed the same way as Creator. The value is whatever the COM collection reports at the
        /// moment of the call and is never cached here.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }

    /// <summary>
    /// Typed view over a collection of math break objects. It uses the same forwarding pattern, and
    /// its Item and Add return OMathBreak wrappers.
    /// </summary>
    public class OMathBreaks
    {
        internal object value;
        public OMathBreaks(object value) { this.value = value; }
        [ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }
        /// <summary>
        /// The int index is boxed into the argument array, so the COM method always receives an
        /// integer, unlike BuildingBlockEntries.Item, which forwards any object.
        /// </summary>
        public OMathBreak Item([In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] int Index)
        {
            object[] paramsArray = new object[] { Index };
            try
            {
                object result = value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
                return result != null ? new OMathBreak(result) : null;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The single argument is the raw object behind the Range wrapper. The new break comes back
        /// wrapped, or as null if the COM call returns null.
        /// </summary>
        public OMathBreak Add([In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] Range Range)
        {
            // A null Range throws NullReferenceException here, before the try block, so that error
            // is never routed through the inner-exception unwrapping below.
            object[] paramsArray = new object[] { Range.value };
            try
            {
                object result = value.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
                return result != null ? new OMathBreak(result) : null;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Same forwarding as the other Application getters. The wrapper is rebuilt on every read.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result != null ? new Application(result) : null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public int Creator
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned unwrapped, as in every Parent getter in this file.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result != null ? result : null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Requires a boxed Int32 from the COM side, as with Creator.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }

    /// <summary>
    /// Typed view over a single math break. It offers deletion, its range and a readable and
    /// writable AlignAt value.
    /// </summary>
    public class OMathBreak
    {
        internal object value;
        public OMathBreak(object value) { this.value = value; }
        [ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }
        /// <summary>
        /// Passing null as the argument array calls Delete with no arguments, and any return value
        /// is discarded. This wrapper keeps its reference afterwards, and nothing here marks it as
        /// deleted.
        /// </summary>
        public void Delete()
        {
            try
            {
                value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Errors raised by Delete reach the caller as the original exception type.
                throw e.InnerException;
            }
        }

        public Application Application
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result != null ? new Application(result) : null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public int Creator
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result != null ? result : null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Each read wraps the returned object in a new Range instance, so repeated reads give
        /// distinct wrappers. A null result gives null.
        /// </summary>
        public Range Range
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result != null ? new Range(result) : null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter unboxes to int and the setter sends the int boxed, so both directions use the
        /// same integer representation.
        /// </summary>
        public int AlignAt
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("AlignAt", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // Inside a setter the keyword value is the incoming int and hides the field. The
            // wrapped object is therefore reached as this.value.
            set
            {
                try
                {
                    // Boxes the new value so it can sit in the one-element argument list that
                    // SetProperty expects.
                    object paramsArray = value;
                    // SetProperty with a single-element array assigns that element to the named
                    // property. For example, setting AlignAt to 2 sends new object[] { 2 }.
                    this.value.GetType().InvokeMember("AlignAt", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { paramsArray });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }

    /// <summary>
    /// Typed view over a research settings object. It has two forwarded methods, the common
    /// Application, Creator and Parent getters, and a writable string property.
    /// </summary>
    public class Research
    {
        internal object value;
        public Research(object value) { this.value = value; }
        [ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }
        /// <summary>
        /// Both language enums are cast to int, so the COM method receives two plain integers. The
        /// result is returned as the raw object without any wrapping.
        /// </summary>
        public object SetLanguagePair([In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] WdLanguageID LanguageFrom, [In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] WdLanguageID LanguageTo)
        {
            // Order matters: the source language goes first and the target language second, and
            // InvokeMember passes them by position.
            object[] paramsArray = new object[] { (int)LanguageFrom, (int)LanguageTo };
            try
            {
                object result = value.GetType().InvokeMember("SetLanguagePair", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
                // The conditional returns the same reference either way, so null from the COM side
                // reaches the caller as null.
                return result != null ? result : null;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The service identifier string is forwarded unchanged, including when it is null.
        /// </summary>
        public bool IsResearchService([In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] string ServiceID)
        {
            object[] paramsArray = new object[] { ServiceID };
            try
            {
                // The result is unboxed with (bool), so it must be a boxed Boolean. A null result
                // throws NullReferenceException instead of returning false.
                return (bool)value.GetType().InvokeMember("IsResearchService", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public Application Application
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result != null ? new Application(result) : null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public int Creator
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result != null ? result : null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter accepts a null result and returns it as a null string. The setter forwards
        /// whatever string is assigned.
        /// </summary>
        public string FavoriteService
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("FavoriteService", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // (string) is a reference conversion, so a non-string result throws
                    // InvalidCastException while null passes through as null.
                    return result != null ? (string)result : null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // As in other setters, value here is the incoming string, and the wrapped object is
            // reached as this.value.
            set
            {
                try
                {
                    // A null string is placed in the argument array as null and forwarded to the
                    // COM property unchanged.
                    object paramsArray = value;
                    this.value.GetType().InvokeMember("FavoriteService", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { paramsArray });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }

    /// <summary>
    /// Typed view over a soft-edge format object, with a readable and writable edge type and radius
    /// plus the common getters.
    /// </summary>
    public class SoftEdgeFormat
    {
        internal object value;
        public SoftEdgeFormat(object value) { this.value = value; }
        [ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }
        /// <summary>
        /// The getter unboxes straight to MsoSoftEdgeType. The runtime allows unboxing a boxed int
        /// to an int-based enum, so an integer from COM converts without a separate cast.
        /// </summary>
        public Microsoft.Office.Core.MsoSoftEdgeType Type
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoSoftEdgeType)value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // The setter sends the boxed enum itself rather than an int cast, unlike the method
            // arguments elsewhere in this file, which are cast to int before the call.
            set
            {
                try
                {
                    object paramsArray = value;
                    this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { paramsArray });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxing to float needs a boxed Single. A boxed Double or Int32 from the COM side throws
        /// InvalidCastException.
        /// </summary>
        public float Radius
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("Radius", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // The float is boxed as Single and forwarded unchanged, with no range check
                    // applied here.
                    object paramsArray = value;
                    this.value.GetType().InvokeMember("Radius", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { paramsArray });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Same Application forwarding as the other classes.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result != null ? new Application(result) : null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public int Creator
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    // Parent is left unwrapped here as well.
                    object result = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result != null ? result : null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }

    /// <summary>
    /// Typed view over a glow format object: a radius and transparency that can be read and
    /// written, a nested color format, and the common getters.
    /// </summary>
    public class GlowFormat
    {
        internal object value;
        public GlowFormat(object value) { this.value = value; }
        [ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }
        /// <summary>
        /// Read and written as Single values with no clamping or validation on this side.
        /// </summary>
        public float Radius
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("Radius", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    object paramsArray = value;
                    this.value.GetType().InvokeMember("Radius", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { paramsArray });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the nested color object in a new ColorFormat each time. Changes made through that
        /// wrapper act on the COM object it wraps.
        /// </summary>
        public ColorFormat Color
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Color", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A null color object yields null instead of an empty ColorFormat.
                    return result != null ? new ColorFormat(result) : null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Application Application
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result != null ? new Application(result) : null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public int Creator
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result != null ? result : null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Same float unboxing rule as Radius. The getter throws InvalidCastException if the COM
        /// side returns any type other than Single.
        /// </summary>
        public float Transparency
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("Transparency", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // Boxes the float for SetProperty. The value is not checked or converted
                    // before it is sent.
                    object paramsArray = value;
                    this.value.GetType().InvokeMember("Transparency", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { paramsArray });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }

    /// <summary>
    /// Typed view over a reflection format object. It holds an enum preset type and four float
    /// settings that can be read and written, all forwarded by name.
    /// </summary>
    public class ReflectionFormat
    {
        internal object value;
        public ReflectionFormat(object value) { this.value = value; }
        [ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }
        /// <summary>
        /// Unboxes to MsoReflectionType in the same way SoftEdgeFormat.Type unboxes to its own
        /// enum.
        /// </summary>
        public Microsoft.Office.Core.MsoReflectionType Type
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoReflectionType)value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    object paramsArray = value;
                    // Sends the boxed enum as is. The COM side receives the enum box, not an int
                    // cast.
                    this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { paramsArray });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Application Application
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result != null ? new Application(result) : null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public int Creator
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result != null ? result : null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Each float property in this class follows the same pattern: the getter unboxes a Single
        /// and the setter boxes one into a one-element argument list.
        /// </summary>
        public float Transparency
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("Transparency", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    object paramsArray = value;
                    this.value.GetType().InvokeMember("Transparency", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { paramsArray });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Size is forwarded without local bounds. Whatever range the COM object allows is enforced
        /// only by that object.
        /// </summary>
        public float Size
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("Size", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    object paramsArray = value;
                    this.value.GetType().InvokeMember("Size", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { paramsArray });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Offset uses the same float round trip as Size and Transparency.
        /// </summary>
        public float Offset
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("Offset", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    object paramsArray = value;
                    this.value.GetType().InvokeMember("Offset", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { paramsArray });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Blur is the last float setting. Its errors surface as the COM object's own exception
        /// through the catch blocks.
        /// </summary>
        public float Blur
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("Blur", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    object paramsArray = value;
                    this.value.GetType().InvokeMember("Blur", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { paramsArray });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }

    /// <summary>
    /// Typed view over a chart data object. It exposes three argument-less methods, the raw
    /// workbook object and a linked flag.
    /// </summary>
    public class ChartData
    {
        internal object value;
        public ChartData(object value) { this.value = value; }
        [ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }
        /// <summary>
        /// Calls Activate with no arguments and discards any return value.
        /// </summary>
        public void Activate()
        {
            try
            {
                value.GetType().InvokeMember("Activate", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Forwarded with no arguments. After it runs, IsLinked reports whatever the COM object now
        /// holds, since nothing is cached here.
        /// </summary>
        public void BreakLink()
        {
            try
            {
                value.GetType().InvokeMember("BreakLink", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Another argument-less forward. Exceptions from the COM call are rethrown as their inner
        /// exception.
        /// </summary>
        public void ActivateChartDataWindow()
        {
            try
            {
                value.GetType().InvokeMember("ActivateChartDataWindow", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The workbook is returned as a raw object with no wrapper class. Callers cast it to
        /// whatever type they need.
        /// </summary>
        public object Workbook
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Workbook", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result != null ? result : null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed with (bool) on every read. A null result throws NullReferenceException rather
        /// than returning false.
        /// </summary>
        public bool IsLinked
        {
            get
            {
                try
                {
                    return (bool)value.GetType().InvokeMember("IsLinked", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
