/*
 * Exposes the properties of a wrapped object as typed C# properties by reading and writing them by
 * name at run time through Type.InvokeMember. Nothing is cached: each access goes to the wrapped
 * object, and a TargetInvocationException is unwrapped so callers see the target's own exception.
 * The width is unboxed as float, the shading flag as bool, and the two enums are exchanged as ints
 * in both directions, while Application is wrapped in a new Application and Parent is passed
 * through raw.
 */
using System;
using Microsoft.Vbe.Interop;
using Microsoft.Office.Core;
using System.Diagnostics.CodeAnalysis;

using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    ///	HorizontalLineFormat class
    /// </summary>
    public class HorizontalLineFormat
    {
        /// <summary>
        /// This field is set once by the constructor with no check. A null value makes every member
        /// throw NullReferenceException at GetType(), outside the catch blocks.
        /// </summary>
        internal object value;

        public HorizontalLineFormat(object value)
        {
            this.value = value;
        }

        /// <summary>
        ///	Gets the underlying VSTO object. DO NOT USE!
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }

        #region Properties

        public Application Application
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (null == val)
                        return null;
                    // Each read creates a new Application wrapper, so references from separate
                    // reads are distinct objects.
                    return new Application(val);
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
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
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
                    object val = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (null == val)
                        return null;
                    return val;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }


        public float PercentWidth
        {
            get
            {
                try
                {
                    // Unboxing to float requires the boxed value to be exactly a Single. A boxed
                    // double such as 50.0 would throw InvalidCastException, which the catch does
                    // not intercept.
                    return (float)this.value.GetType().InvokeMember("PercentWidth", BindingFlags.GetProperty, null, this.value, null);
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
                    // The float is boxed as is, and no range check is made here; any value the
                    // target rejects surfaces as the target's own exception.
                    this.value.GetType().InvokeMember("PercentWidth", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }


        public bool NoShade
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("NoShade", BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("NoShade", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }


        public WdHorizontalLineAlignment Alignment
        {
            get
            {
                try
                {
                    // The result is unboxed as int and then converted to the enum, so an integer
                    // without a named member still comes back as an enum value. For example, a
                    // returned 1 becomes (WdHorizontalLineAlignment)1.
                    return (WdHorizontalLineAlignment)(int)this.value.GetType().InvokeMember("Alignment", BindingFlags.GetProperty, null, this.value, null);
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
                    // The value is converted to int before boxing, matching the getter, so the
                    // target always receives a plain integer.
                    this.value.GetType().InvokeMember("Alignment", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }


        public WdHorizontalLineWidthType WidthType
        {
            get
            {
                try
                {
                    // Uses the same int-then-enum conversion as Alignment; the setter below
                    // likewise passes (int)value.
                    return (WdHorizontalLineWidthType)(int)this.value.GetType().InvokeMember("WidthType", BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("WidthType", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        #endregion

    }
}
