/*
 * Wraps a late-bound chart fill object so callers can apply solid, gradient, pattern, texture and
 * picture fills and read the current fill settings through typed members. Each member looks up a
 * member of the wrapped object by name with Type.InvokeMember at run time, so nothing is checked
 * against the target's real interface until the call runs. Methods pack their arguments into an
 * object array in parameter order. Getters turn the returned object into a result by unboxing it
 * to an enum or primitive, casting it to string, or wrapping it in another wrapper such as
 * ChartColorFormat or Application.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// The only state is the wrapped reference, so two instances built over the same object read
    /// and change the same underlying fill.
    /// </summary>
    public class ChartFillFormat
    {
        /// <summary>
        /// Every member dispatches to this object, so if it is null each call fails with a
        /// NullReferenceException from GetType before any dispatch happens.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the given object as is, with no null or type check, so a wrong object only shows
        /// up when a member is first invoked.
        /// </summary>
        public ChartFillFormat(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Hands out the raw wrapped object, and the Obsolete attribute makes every use of it
        /// produce a compiler warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }

        /// <summary>
        /// Passing null as the argument array invokes Solid with no arguments.
        /// </summary>
        public void Solid()
        {
            try
            {
                this.value.GetType().InvokeMember("Solid", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // InvokeMember wraps any exception thrown by the target in
                // TargetInvocationException, and rethrowing InnerException gives the caller the
                // target's own exception instead. Exceptions raised by the binding itself are not
                // caught here and pass through unchanged.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The path string is forwarded unchanged, and a null path is sent as a null argument.
        /// </summary>
        public void UserTextured([In, MarshalAs(UnmanagedType.Struct)] string TextureFile)
        {
            object[] paras = new object[] { TextureFile };
            try
            {
                this.value.GetType().InvokeMember("UserTextured", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paras);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// InvokeMember binds arguments by position, so the array order Style, Variant, Degree is
        /// the order the target receives them in. The enum and the number arguments are boxed as
        /// their own types.
        /// </summary>
        public void OneColorGradient([In, MarshalAs(UnmanagedType.Struct)] MsoGradientStyle Style, [In, MarshalAs(UnmanagedType.Struct)] int Variant, [In, MarshalAs(UnmanagedType.Struct)] float Degree)
        {
            object[] paras = new object[] { Style, Variant, Degree };
            try
            {
                this.value.GetType().InvokeMember("OneColorGradient", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paras);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Same unwrapping as in Solid, so the caller sees the exception the target raised.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Sends the single pattern value, boxed as MsoPatternType.
        /// </summary>
        public void Patterned([In, MarshalAs(UnmanagedType.Struct)] MsoPatternType Pattern)
        {
            object[] paras = new object[] { Pattern };
            try
            {
                this.value.GetType().InvokeMember("Patterned", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paras);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Arguments go by position in the order Style, Variant, PresetGradientType.
        /// </summary>
        public void PresetGradient([In, MarshalAs(UnmanagedType.Struct)] MsoGradientStyle Style, [In, MarshalAs(UnmanagedType.Struct)] int Variant, [In, MarshalAs(UnmanagedType.Struct)] MsoPresetGradientType PresetGradientType)
        {
            object[] paras = new object[] { Style, Variant, PresetGradientType };
            try
            {
                this.value.GetType().InvokeMember("PresetGradient", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paras);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Sends the single preset texture value, boxed as MsoPresetTexture.
        /// </summary>
        public void PresetTextured([In, MarshalAs(UnmanagedType.Struct)] MsoPresetTexture PresetTexture)
        {
            object[] paras = new object[] { PresetTexture };
            try
            {
                this.value.GetType().InvokeMember("PresetTextured", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paras);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Unlike OneColorGradient, only two arguments are sent, so no degree value reaches the
        /// target.
        /// </summary>
        public void TwoColorGradient([In, MarshalAs(UnmanagedType.Struct)] MsoGradientStyle Style, [In, MarshalAs(UnmanagedType.Struct)] int Variant)
        {
            object[] paras = new object[] { Style, Variant };
            try
            {
                this.value.GetType().InvokeMember("TwoColorGradient", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paras);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The array always holds four entries in this order, whatever the caller passed, so the
        /// target receives a value in every position.
        /// </summary>
        public void UserPicture([In, Optional, MarshalAs(UnmanagedType.Struct)] object PictureFile, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PictureFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PictureStackUnit, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PicturePlacement)
        {
            object[] paras = new object[] { PictureFile, PictureFormat, PictureStackUnit, PicturePlacement };
            try
            {
                this.value.GetType().InvokeMember("UserPicture", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paras);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// On each read, a non-null result is wrapped in a new ChartColorFormat, so two reads give
        /// two distinct wrapper instances. A null result is returned as null without wrapping.
        /// </summary>
        public ChartColorFormat BackColor
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("BackColor", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new ChartColorFormat(returnItem);
                    }
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Follows the same path as BackColor: a new ChartColorFormat for a non-null result,
        /// otherwise null.
        /// </summary>
        public ChartColorFormat ForeColor
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("ForeColor", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new ChartColorFormat(returnItem);
                    }
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxing succeeds only if the boxed value is exactly a float. A boxed double throws
        /// InvalidCastException, and a null result throws NullReferenceException.
        /// </summary>
        public float GradientDegree
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("GradientDegree", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (float)returnItem;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A non-null result is cast to string, which throws InvalidCastException for any other
        /// type. A null result is passed back as null.
        /// </summary>
        public string TextureName
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("TextureName", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return (string)returnItem;
                    }
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxes to int under the same exact-type rule as GradientDegree, so a null result throws
        /// instead of returning zero.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (int)returnItem;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns the parent as a plain object without wrapping it. The null check gives the same
        /// result as returning returnItem directly.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return returnItem;
                    }
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps a non-null result in a new Application instance on every read, and returns null
        /// otherwise.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new Application(returnItem);
                    }
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// When the target returns a boxed int, the cast unboxes it straight into this enum. For
        /// example, a returned 2 becomes the enum value 2 even if no named member has that value. A
        /// null result throws NullReferenceException.
        /// </summary>
        public MsoGradientColorType GradientColorType
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("GradientColorType", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (MsoGradientColorType)returnItem;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses the same unboxing rule as GradientColorType, with no check that the value is a
        /// named style.
        /// </summary>
        public MsoGradientStyle GradientStyle
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("GradientStyle", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (MsoGradientStyle)returnItem;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxes to int, so the result must be boxed as exactly int.
        /// </summary>
        public int GradientVariant
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("GradientVariant", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (int)returnItem;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses the same enum unboxing as GradientColorType.
        /// </summary>
        public MsoPatternType Pattern
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("Pattern", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (MsoPatternType)returnItem;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses the same enum unboxing as GradientColorType.
        /// </summary>
        public MsoPresetGradientType PresetGradientType
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("PresetGradientType", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (MsoPresetGradientType)returnItem;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses the same enum unboxing as GradientColorType.
        /// </summary>
        public MsoPresetTexture PresetTexture
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("PresetTexture", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (MsoPresetTexture)returnItem;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses the same enum unboxing as GradientColorType.
        /// </summary>
        public MsoTextureType TextureType
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("TextureType", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (MsoTextureType)returnItem;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses the same enum unboxing as GradientColorType, and tells which fill kind is currently
        /// applied to the target.
        /// </summary>
        public MsoFillType Type
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (MsoFillType)returnItem;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter unboxes the target's result to MsoTriState, and the setter writes a new state
        /// back through SetProperty.
        /// </summary>
        public MsoTriState Visible
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (MsoTriState)returnItem;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            // Inside this setter, value is the incoming MsoTriState while this.value is the
            // wrapped object. The new state is boxed into a one-element argument array.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
