/*
 * Wraps an untyped text-column collection object and forwards each member to it by name through
 * reflection. Besides enumeration and indexed access, it can add a column, set the column count,
 * and read or write collection-wide layout values: EvenlySpaced and LineBetween as ints, Width and
 * Spacing as floats, and FlowDirection as an enum sent as int. Getters unbox what comes back and
 * setters box the assigned value. Exceptions from the wrapped object are rethrown without
 * TargetInvocationException, except from GetEnumerator.
 */
namespace TorvoTor.PerfectIt.Interop.Word

{
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;

    /// <summary>
    /// A wrapper for the Microsoft.Office.Interop.Word.TextColumns type
    /// </summary>
    public class TextColumns :
        System.Collections.Generic.IEnumerable<TextColumn>
               
    {
        /// <summary>
        /// The column collection object. The setters below refer to it as this.value because their
        /// own value keyword shadows this field.
        /// </summary>
        internal object value = null;

        public System.Collections.Generic.IEnumerator<TextColumn> GetEnumerator()
        {
            // The wrapped object's enumerator is cast to IEnumerator and passed to
            // TextColumnEnumerator. There is no try, so failures keep their reflection wrapper.
            return new TextColumnEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember(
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
        /// Stores the reference unchecked, so a null value fails on first use.
        /// </summary>
        public TextColumns(object value)
        {
            this.value = value;
        }
        
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return this.value; } }

        /// <summary>
        /// All three parameters are optional objects. Any that are omitted arrive as Type.Missing
        /// and are forwarded in position, so Add() sends { Missing, Missing, Missing }.
        /// </summary>
        public TextColumn Add([In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Width, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Spacing, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object EvenlySpaced)
        { 
            try
            {
                object result = value.GetType().InvokeMember(
                    "Add",
                    BindingFlags.InvokeMethod,
                    null,
                    value,
                    new object[] { Width, Spacing, EvenlySpaced });            if (result != null)
                {
                    // The new column is wrapped only when one was returned. Otherwise Add returns
                    // null.
                    return new TextColumn(result);
                }
                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The int is boxed as the single argument. Any limits on the column count are enforced by
        /// the wrapped SetCount, not here.
        /// </summary>
        public void SetCount([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int NumColumns)
        {
            try
            {
                value.GetType().InvokeMember(
                    "SetCount",
                    BindingFlags.InvokeMethod,
                    null,
                    value,
                    new object[] { NumColumns });
            }
            catch (TargetInvocationException ex)
            {
                // Surfaces the wrapped SetCount's own exception, for example one for a rejected
                // count.
                throw ex.InnerException;
            }
        }

        public int Count
        { 
            get
            {
                try
                {
                    // Read live on each access, so it reflects SetCount and Add calls made since.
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
                        // Wrapped only when the result is non-null.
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
                    // Creator must be a boxed int, or the unboxing cast throws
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
                        // Parent is returned untyped, so callers must cast or wrap it themselves.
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

        /// <summary>
        /// Exposed as an int rather than a bool, so callers see the wrapped object's raw integer.
        /// The getter unboxes it, and any other boxed type fails the cast.
        /// </summary>
        public int EvenlySpaced
        { 
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember(
                        "EvenlySpaced",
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
                    // Here value is the assigned int and this.value is the wrapped object, so both
                    // names are needed. The int is boxed as the single argument.
                    this.value.GetType().InvokeMember(
                        "EvenlySpaced",
                        BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public int LineBetween
        { 
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember(
                        "LineBetween",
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
                    // The int is forwarded as given. Any check on allowed values is left to the
                    // wrapped object.
                    this.value.GetType().InvokeMember(
                        "LineBetween",
                        BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float Width
        { 
            get
            {
                try
                {
                    // Unboxes to float. If the wrapped object returned a boxed double instead,
                    // this cast would throw InvalidCastException rather than convert.
                    return (float)value.GetType().InvokeMember(
                        "Width",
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
                    // The float is boxed as float. Any unit conversion or range check happens on
                    // the wrapped side.
                    this.value.GetType().InvokeMember(
                        "Width",
                        BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float Spacing
        { 
            get
            {
                try
                {
                    // The same float unboxing rule as Width applies: only a boxed float succeeds.
                    return (float)value.GetType().InvokeMember(
                        "Spacing",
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
                    // Sends the assigned spacing as a boxed float.
                    this.value.GetType().InvokeMember(
                        "Spacing",
                        BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdFlowDirection FlowDirection
        { 
            get
            {
                try
                {
                    // Unboxes an int and converts it to the enum without validation, so an unnamed
                    // value such as 7 still becomes (WdFlowDirection)7.
                    return (WdFlowDirection)(int)value.GetType().InvokeMember(
                        "FlowDirection",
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
                    // The enum is cast to int so that the wrapped object receives a plain integer,
                    // matching what the getter expects to read back.
                    this.value.GetType().InvokeMember(
                        "FlowDirection",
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

        public TextColumn this[int i]
        { 
            get
            {
                try
                {
                    // Forwards i unchanged to Item and wraps whatever is returned in a TextColumn,
                    // null included.
                    return new TextColumn(value.GetType().InvokeMember(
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
