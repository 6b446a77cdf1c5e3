/*
 * Exposes a late-bound shading object through typed properties. Each getter reads the target with
 * InvokeMember and GetProperty. The color-index, texture and color members arrive as boxed ints
 * and are cast to their enum types. Each setter converts the enum to int and writes it back with
 * SetProperty. Nothing is cached, so each access is a separate call, and any error inside the
 * target is rethrown as the inner exception.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Reflection;

#pragma warning disable 1591

    public  class Shading
    {
        /// <summary>
        /// Object every property reads from and writes to. It is not checked for null, so a null
        /// here makes every member throw NullReferenceException.
        /// </summary>
        internal object value;

        public Shading(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the reference held in value, so changes made through it are visible through this
        /// wrapper too. Uses are flagged by the Obsolete attribute.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return this.value; } }

        public Application Application
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember(
                        "Application", BindingFlags.GetProperty, null, this.value, null);
                    // Returns null for a null result; otherwise wraps the result in a new
                    // Application on every read.
                    return val == null ? null : new Application(val);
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
                    // Requires a boxed int result. A null result throws NullReferenceException
                    // instead of returning 0.
                    return (int)this.value.GetType().InvokeMember(
                        "Creator", BindingFlags.GetProperty, null, this.value, null);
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
                    object val = this.value.GetType().InvokeMember(
                        "Parent", BindingFlags.GetProperty, null, this.value, null);
                    // Both branches give val, so the parent is returned raw and unwrapped.
                    return val == null ? null : val;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdColorIndex ForegroundPatternColorIndex
        {
            get
            {
                try
                {
                    // The integer is unboxed and then cast without a range check. For example, a
                    // returned 2 becomes (WdColorIndex)2.
                    return (WdColorIndex)(int)this.value.GetType().InvokeMember(
                        "ForegroundPatternColorIndex", BindingFlags.GetProperty, null, this.value, null);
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
                    // The target receives the enum's integer value; a value no enum member names
                    // is sent just the same.
                    this.value.GetType().InvokeMember(
                        "ForegroundPatternColorIndex", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdColorIndex BackgroundPatternColorIndex
        {
            get
            {
                try
                {
                    // Same conversion as the foreground index. A result that is not a boxed int
                    // throws InvalidCastException.
                    return (WdColorIndex)(int)this.value.GetType().InvokeMember(
                        "BackgroundPatternColorIndex", BindingFlags.GetProperty, null, this.value, null);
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
                    // Converts to int before the set, so the target never sees a boxed
                    // WdColorIndex.
                    this.value.GetType().InvokeMember(
                        "BackgroundPatternColorIndex", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdTextureIndex Texture
        {
            get
            {
                try
                {
                    // Unboxes to int, then casts to WdTextureIndex. Any integer, named or not, is
                    // kept.
                    return (WdTextureIndex)(int)this.value.GetType().InvokeMember(
                        "Texture", BindingFlags.GetProperty, null, this.value, null);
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
                    // The target receives the underlying integer of the texture value.
                    this.value.GetType().InvokeMember(
                        "Texture", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdColor ForegroundPatternColor
        {
            get
            {
                try
                {
                    // Unlike the index members, this property reads a WdColor, but it is still
                    // carried as a boxed int and cast.
                    return (WdColor)(int)this.value.GetType().InvokeMember(
                        "ForegroundPatternColor", BindingFlags.GetProperty, null, this.value, null);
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
                    // Narrowed to int before sending, following the same rule as every enum setter
                    // in this class.
                    this.value.GetType().InvokeMember(
                        "ForegroundPatternColor", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdColor BackgroundPatternColor
        {
            get
            {
                try
                {
                    // Boxed int in, WdColor out. A null result throws NullReferenceException
                    // during unboxing.
                    return (WdColor)(int)this.value.GetType().InvokeMember(
                        "BackgroundPatternColor", BindingFlags.GetProperty, null, this.value, null);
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
                    // Sends the color as a plain integer through SetProperty.
                    this.value.GetType().InvokeMember(
                        "BackgroundPatternColor", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }

#pragma warning restore 1591
}
