/*
 * Wraps an endnote-options object and reads and writes its Application, Creator, Parent, Location,
 * NumberStyle, StartingNumber and NumberingRule members by name through reflection's InvokeMember,
 * so no compile-time type for the wrapped object is needed. Each accessor looks the member up
 * again on every call and keeps no cached state. A TargetInvocationException is unwrapped so
 * callers see the exception raised by the member itself. Enum-typed properties cross to the
 * wrapped object as plain integers in both directions.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class EndnoteOptions
    {
        internal object value;

        /// <summary>
        /// Stores the object as given, with no null or type check; a null here makes every property
        /// throw NullReferenceException at value.GetType().
        /// </summary>
        public EndnoteOptions(object value)
        {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;

        public Application Application
        {
            get
            {
                try
                {
                    var returnValue = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    // A new Application wrapper is built on each read, so two reads give distinct
                    // instances; a null result stays null instead of being wrapped.
                    return returnValue != null ? new Application(returnValue) : null;
                }
                catch (TargetInvocationException ex)
                {
                    // Only reflection's wrapper exception is caught, and its inner exception is
                    // rethrown so callers get the member's own error; errors raised by reflection
                    // itself, or by a failed cast after the call, propagate unchanged.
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
                    // The result is unboxed as int, so a null or non-integer return throws an
                    // exception that this catch does not handle.
                    return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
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
                    var returnValue = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    // Parent is handed back as the raw object, not wrapped like Application, so
                    // callers must work with it late-bound themselves.
                    return returnValue != null ? returnValue : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdEndnoteLocation Location
        {
            get
            {
                try
                {
                    // Unboxed as int and then converted, so any integer becomes a
                    // WdEndnoteLocation even when no named member matches it.
                    return (WdEndnoteLocation)(int)value.GetType().InvokeMember("Location", BindingFlags.GetProperty, null, value, null);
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
                    // The enum is cast to int so the late-bound member receives a plain integer
                    // rather than this library's enum type.
                    this.value.GetType().InvokeMember("Location", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdNoteNumberStyle NumberStyle
        {
            get
            {
                try
                {
                    return (WdNoteNumberStyle)(int)value.GetType().InvokeMember("NumberStyle", BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("NumberStyle", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public int StartingNumber
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("StartingNumber", BindingFlags.GetProperty, null, value, null);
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
                    // Passed as given with no range check here; whether the number is accepted is
                    // up to the wrapped member, whose error surfaces unwrapped.
                    this.value.GetType().InvokeMember("StartingNumber", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdNumberingRule NumberingRule
        {
            get
            {
                try
                {
                    // Same int-then-enum conversion as Location, and the setter below likewise
                    // sends the raw integer.
                    return (WdNumberingRule)(int)value.GetType().InvokeMember("NumberingRule", BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("NumberingRule", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
