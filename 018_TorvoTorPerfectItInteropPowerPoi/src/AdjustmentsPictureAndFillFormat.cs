/*
 * Wraps three late-bound formatting objects (adjustments, picture format and fill format) in typed
 * classes that forward each member to the wrapped object by name through reflection. Each class
 * keeps the object passed to its constructor in the internal field value. Every getter, setter and
 * method calls value.GetType().InvokeMember with the member's name and either null or a boxed
 * argument array. It then unboxes or casts the result to the declared type, using the Office Core
 * enums for enumerated values. An error raised inside the invoked member arrives as
 * TargetInvocationException and is rethrown as its inner exception. FillFormat's color properties
 * hand out new ColorFormat wrappers on read and unwrap them again on write.
 */
using Microsoft.Office.Core;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Exposes Application, Creator, Parent and Count of the wrapped object. This class has no
    /// indexer and no methods, so individual entries are not reachable through it.
    /// </summary>
    public class Adjustments
    {
        #region Members
        #region Prviate

        /// <summary>
        /// The late-bound object every member forwards to. It is typed object so no compile-time
        /// interface is needed. It is internal so other wrappers in the assembly can unwrap it, the
        /// same way FillFormat's color setters read ColorFormat.value.
        /// </summary>
        internal object value;
        #endregion
        #endregion

        #region Internal Constructor

        /// <summary>
        /// Stores the argument without checking it. A null is accepted here and fails only at the
        /// first member access, where this.value.GetType() throws NullReferenceException; the catch
        /// clauses do not intercept that.
        /// </summary>
        public Adjustments(object value)
        {
            this.value = value;
        }
        #endregion

        #region VSTO Object
        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }
        #endregion

        #region Methods
        #endregion

        #region Properties
        /// <summary>
        /// Returns the result as a plain object, not wrapped in any class from this namespace. Both
        /// branches of the null check yield the same value, so a null from the call reaches the
        /// caller as null.
        /// </summary>
        public object Application
        {
            get
            {
                // The catch below unwraps only TargetInvocationException, which reflection uses to
                // carry an error thrown by the invoked member, so callers see that error itself.
                // Other exceptions thrown by InvokeMember propagate unchanged.
                try
                {
                    // GetProperty with a null argument array reads the named property. The name is
                    // only a string resolved at run time, so a misspelt name still compiles and
                    // fails when the property is first read.
                    var result = this.value.GetType().InvokeMember("Application", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return result;
                    else
                        return null;
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Unboxes the result directly to int. A null result throws NullReferenceException, and a
        /// boxed value of another type, such as a boxed short, throws InvalidCastException, because
        /// unboxing requires the exact type.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Like Application, returns the parent as a raw object rather than a wrapper, so callers
        /// must cast or wrap it themselves.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    var result = this.value.GetType().InvokeMember("Parent", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return result;
                    else
                        return null;
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Reads the number of entries the wrapped object reports, unboxed to int with the same
        /// exact-type rule as Creator.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Count", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        #endregion
    }

    /// <summary>
    /// Adds picture members to the common ones. Two increment methods each send a single float
    /// delta. Brightness, contrast, the four crop edges, color type and transparency settings are
    /// read-write, and the Crop sub-object is read-only.
    /// </summary>
    public class PictureFormat
    {
        #region Members
        #region Prviate

        /// <summary>
        /// Same role as Adjustments.value: the wrapped object, set here only by the constructor.
        /// </summary>
        internal object value;
        #endregion
        #endregion

        #region Internal Constructor

        /// <summary>
        /// Accepts any object, including null; nothing is validated until a member is used.
        /// </summary>
        public PictureFormat(object value)
        {
            this.value = value;
        }
        #endregion

        #region VSTO Object
        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }
        #endregion

        #region Methods
        /// <summary>
        /// Sends the delta to the wrapped object and keeps no copy of Brightness, so a later
        /// Brightness read asks the object again and reflects the change.
        /// </summary>
        public void IncrementBrightness([MarshalAs(UnmanagedType.Struct), In] float Increment)
        {
            // Arguments are bound by position because no parameter names are passed to
            // InvokeMember, so the array order must match the target method's parameter order.
            Object[] paramsArray_ = new Object[]{
				Increment
			};
            try
            {
                this.value.GetType().InvokeMember("IncrementBrightness", BindingFlags.Default | BindingFlags.InvokeMethod, null, this.value, paramsArray_);
            }
            catch (TargetInvocationException ex_) { throw ex_.InnerException; }
        }
        /// <summary>
        /// Same shape as IncrementBrightness. The delta is forwarded unchanged, and any limit on
        /// the resulting contrast is applied by the wrapped object, not here.
        /// </summary>
        public void IncrementContrast([MarshalAs(UnmanagedType.Struct), In] float Increment)
        {
            Object[] paramsArray_ = new Object[]{
				Increment
			};
            try
            {
                this.value.GetType().InvokeMember("IncrementContrast", BindingFlags.Default | BindingFlags.InvokeMethod, null, this.value, paramsArray_);
            }
            catch (TargetInvocationException ex_) { throw ex_.InnerException; }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Same pattern as Adjustments.Application: the raw result is returned, null included.
        /// </summary>
        public object Application
        {
            get
            {
                try
                {
                    var result = this.value.GetType().InvokeMember("Application", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return result;
                    else
                        return null;
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Unboxes to int; a null or differently typed result throws rather than converting.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Returns the raw parent object, not a wrapper.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    var result = this.value.GetType().InvokeMember("Parent", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return result;
                    else
                        return null;
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// The getter unboxes to float, so a boxed double from the call would throw
        /// InvalidCastException instead of narrowing.
        /// </summary>
        public float Brightness
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("Brightness", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            // Inside a setter the contextual keyword value is the incoming float and hides the
            // field, which is why the wrapped object is written as this.value. The float is boxed
            // into a one-element array for SetProperty.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Brightness", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// The cast succeeds when the call returns the boxed enum or a boxed value of the enum's
        /// underlying integer type, because unboxing to an enum accepts either. An integer that
        /// matches no named member still converts and comes back as an unnamed enum value.
        /// </summary>
        public MsoPictureColorType ColorType
        {
            get
            {
                try
                {
                    return (MsoPictureColorType)this.value.GetType().InvokeMember("ColorType", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            // The enum is boxed as the enum type itself, not converted to an integer, before
            // SetProperty receives it.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ColorType", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Read-write float that follows the Brightness pattern: unboxed on read, boxed on write.
        /// </summary>
        public float Contrast
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("Contrast", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Contrast", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Each crop edge is a separate property, and nothing is cached. Writing CropBottom sends
        /// one SetProperty call and leaves the other three edges to the wrapped object.
        /// </summary>
        public float CropBottom
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("CropBottom", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            // Forwards the new float unchanged; no range check happens in the wrapper.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("CropBottom", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Left edge, same pattern as CropBottom.
        /// </summary>
        public float CropLeft
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("CropLeft", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("CropLeft", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Right edge, same pattern as CropBottom.
        /// </summary>
        public float CropRight
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("CropRight", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("CropRight", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Top edge, same pattern as CropBottom.
        /// </summary>
        public float CropTop
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("CropTop", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("CropTop", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Exchanged as a plain int with no color conversion. For example, writing 255 boxes 255
        /// and passes it on, and the getter unboxes whatever int comes back.
        /// </summary>
        public int TransparencyColor
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("TransparencyColor", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            // The incoming int is boxed as is; no masking or splitting into channels happens here.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("TransparencyColor", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// The getter casts to MsoTriState, so any integer the call returns converts, even one
        /// outside the named states.
        /// </summary>
        public MsoTriState TransparentBackground
        {
            get
            {
                try
                {
                    return (MsoTriState)this.value.GetType().InvokeMember("TransparentBackground", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            // Sends the chosen MsoTriState value boxed as that enum.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("TransparentBackground", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Returns null when the call returns null. A non-null result is cast to Crop rather than
        /// wrapped with new as BackColor does, so it succeeds only when the returned object
        /// converts to the type Crop names in this scope.
        /// </summary>
        public Crop Crop
        {
            get
            {
                try
                {
                    var result = this.value.GetType().InvokeMember("Crop", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return (Crop)result;
                    else
                        return null;
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        #endregion
    }

    /// <summary>
    /// Forwards fill settings. Methods select the fill kind (solid, background, pattern, gradients,
    /// textures, pictures). Read-only properties describe the current fill, and read-write
    /// properties cover transparency, visibility, gradient angle and texture layout. Sub-objects
    /// give colors, gradient stops and picture effects.
    /// </summary>
    public class FillFormat
    {
        #region Members
        #region Prviate

        /// <summary>
        /// Wrapped object for every FillFormat member; ColorFormat wrappers are built from values
        /// it returns.
        /// </summary>
        internal object value;
        #endregion
        #endregion

        #region Internal Constructor

        /// <summary>
        /// Stores the argument without a null check, like the other constructors here.
        /// </summary>
        public FillFormat(object value)
        {
            this.value = value;
        }
        #endregion

        #region VSTO Object
        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }
        #endregion

        #region Methods
        /// <summary>
        /// Passes null as the argument array, which InvokeMember treats as a call with no
        /// arguments.
        /// </summary>
        public void Background()
        {
            try
            {
                this.value.GetType().InvokeMember("Background", BindingFlags.Default | BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex_) { throw ex_.InnerException; }
        }
        /// <summary>
        /// Boxes style, variant and degree in that order for positional binding. Variant is
        /// forwarded as a raw int and Degree as a float, neither range checked here.
        /// </summary>
        public void OneColorGradient([MarshalAs(UnmanagedType.Struct), In] MsoGradientStyle Style, [MarshalAs(UnmanagedType.Struct), In] int Variant, [MarshalAs(UnmanagedType.Struct), In] float Degree)
        {
            Object[] paramsArray_ = new Object[]{
				Style,
				Variant,
				Degree
			};
            try
            {
                this.value.GetType().InvokeMember("OneColorGradient", BindingFlags.Default | BindingFlags.InvokeMethod, null, this.value, paramsArray_);
            }
            catch (TargetInvocationException ex_) { throw ex_.InnerException; }
        }
        /// <summary>
        /// Forwards a single MsoPatternType boxed as the enum.
        /// </summary>
        public void Patterned([MarshalAs(UnmanagedType.Struct), In] MsoPatternType Pattern)
        {
            Object[] paramsArray_ = new Object[]{
				Pattern
			};
            try
            {
                this.value.GetType().InvokeMember("Patterned", BindingFlags.Default | BindingFlags.InvokeMethod, null, this.value, paramsArray_);
            }
            catch (TargetInvocationException ex_) { throw ex_.InnerException; }
        }
        /// <summary>
        /// Sends three positional arguments: style, then the int variant, then the preset type.
        /// Swapping the last two would bind them to the wrong parameters.
        /// </summary>
        public void PresetGradient([MarshalAs(UnmanagedType.Struct), In] MsoGradientStyle Style, [MarshalAs(UnmanagedType.Struct), In] int Variant, [MarshalAs(UnmanagedType.Struct), In] MsoPresetGradientType PresetGradientType)
        {
            Object[] paramsArray_ = new Object[]{
				Style,
				Variant,
				PresetGradientType
			};
            try
            {
                this.value.GetType().InvokeMember("PresetGradient", BindingFlags.Default | BindingFlags.InvokeMethod, null, this.value, paramsArray_);
            }
            catch (TargetInvocationException ex_) { throw ex_.InnerException; }
        }
        /// <summary>
        /// Forwards one MsoPresetTexture value; no other texture state is touched by the wrapper.
        /// </summary>
        public void PresetTextured([MarshalAs(UnmanagedType.Struct), In] MsoPresetTexture PresetTexture)
        {
            Object[] paramsArray_ = new Object[]{
				PresetTexture
			};
            try
            {
                this.value.GetType().InvokeMember("PresetTextured", BindingFlags.Default | BindingFlags.InvokeMethod, null, this.value, paramsArray_);
            }
            catch (TargetInvocationException ex_) { throw ex_.InnerException; }
        }
        /// <summary>
        /// No arguments, so null is passed as the argument array, as in Background.
        /// </summary>
        public void Solid()
        {
            try
            {
                this.value.GetType().InvokeMember("Solid", BindingFlags.Default | BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex_) { throw ex_.InnerException; }
        }
        /// <summary>
        /// Sends only style and variant; unlike OneColorGradient, no degree is passed.
        /// </summary>
        public void TwoColorGradient([MarshalAs(UnmanagedType.Struct), In] MsoGradientStyle Style, [MarshalAs(UnmanagedType.Struct), In] int Variant)
        {
            Object[] paramsArray_ = new Object[]{
				Style,
				Variant
			};
            try
            {
                this.value.GetType().InvokeMember("TwoColorGradient", BindingFlags.Default | BindingFlags.InvokeMethod, null, this.value, paramsArray_);
            }
            catch (TargetInvocationException ex_) { throw ex_.InnerException; }
        }
        /// <summary>
        /// The path string is passed as is, with no existence check. A bad path surfaces as the
        /// wrapped object's error, rethrown by the catch, and a null string travels as a null array
        /// element.
        /// </summary>
        public void UserPicture([MarshalAs(UnmanagedType.Struct), In] string PictureFile)
        {
            Object[] paramsArray_ = new Object[]{
				PictureFile
			};
            try
            {
                this.value.GetType().InvokeMember("UserPicture", BindingFlags.Default | BindingFlags.InvokeMethod, null, this.value, paramsArray_);
            }
            catch (TargetInvocationException ex_) { throw ex_.InnerException; }
        }
        /// <summary>
        /// Same handling as UserPicture: the texture path is forwarded unchecked.
        /// </summary>
        public void UserTextured([MarshalAs(UnmanagedType.Struct), In] string TextureFile)
        {
            Object[] paramsArray_ = new Object[]{
				TextureFile
			};
            try
            {
                this.value.GetType().InvokeMember("UserTextured", BindingFlags.Default | BindingFlags.InvokeMethod, null, this.value, paramsArray_);
            }
            catch (TargetInvocationException ex_) { throw ex_.InnerException; }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns the raw application object; both branches of the null check return the same
        /// thing.
        /// </summary>
        public object Application
        {
            get
            {
                try
                {
                    var result = this.value.GetType().InvokeMember("Application", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return result;
                    else
                        return null;
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Unboxes to int and throws on a null or differently typed result.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Raw parent object, not wrapped.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    var result = this.value.GetType().InvokeMember("Parent", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return result;
                    else
                        return null;
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Builds a new ColorFormat around a non-null result on every read. Two reads therefore
        /// give two distinct wrapper instances, and comparing them by reference yields false.
        /// </summary>
        public ColorFormat BackColor
        {
            get
            {
                try
                {
                    var result = this.value.GetType().InvokeMember("BackColor", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return new ColorFormat(result);
                    else
                        return null;
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            // Here value is the incoming ColorFormat and value.value is its internal wrapped
            // object, so SetProperty receives the raw object, not the wrapper. Passing null throws
            // NullReferenceException on that member access, which the catch does not handle.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("BackColor", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value.value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Same pattern as BackColor: a fresh ColorFormat per read, null passed through.
        /// </summary>
        public ColorFormat ForeColor
        {
            get
            {
                try
                {
                    var result = this.value.GetType().InvokeMember("ForeColor", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return new ColorFormat(result);
                    else
                        return null;
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            // Unwraps the incoming ColorFormat to its raw object before writing, exactly as the
            // BackColor setter does.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ForeColor", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value.value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Read-only here; the enum cast accepts a boxed enum or its underlying integer.
        /// </summary>
        public MsoGradientColorType GradientColorType
        {
            get
            {
                try
                {
                    return (MsoGradientColorType)this.value.GetType().InvokeMember("GradientColorType", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Read-only float in this wrapper, while GradientAngle below has a setter.
        /// </summary>
        public float GradientDegree
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("GradientDegree", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Read-only MsoGradientStyle, the same enum type the gradient methods accept as Style.
        /// </summary>
        public MsoGradientStyle GradientStyle
        {
            get
            {
                try
                {
                    return (MsoGradientStyle)this.value.GetType().InvokeMember("GradientStyle", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Returns the variant as a raw int, the same type the gradient methods send.
        /// </summary>
        public int GradientVariant
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("GradientVariant", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Read-only here; the pattern is sent to the wrapped object through Patterned.
        /// </summary>
        public MsoPatternType Pattern
        {
            get
            {
                try
                {
                    return (MsoPatternType)this.value.GetType().InvokeMember("Pattern", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Read-only MsoPresetGradientType, the type PresetGradient takes as its third argument.
        /// </summary>
        public MsoPresetGradientType PresetGradientType
        {
            get
            {
                try
                {
                    return (MsoPresetGradientType)this.value.GetType().InvokeMember("PresetGradientType", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Read-only MsoPresetTexture, the type PresetTextured takes.
        /// </summary>
        public MsoPresetTexture PresetTexture
        {
            get
            {
                try
                {
                    return (MsoPresetTexture)this.value.GetType().InvokeMember("PresetTexture", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Casts a non-null result to string, so a result of another type throws
        /// InvalidCastException. A null result is returned as null.
        /// </summary>
        public string TextureName
        {
            get
            {
                try
                {
                    var result = this.value.GetType().InvokeMember("TextureName", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return (string)result;
                    else
                        return null;
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Read-only enum; the getter has no null handling, so a null result throws on unboxing.
        /// </summary>
        public MsoTextureType TextureType
        {
            get
            {
                try
                {
                    return (MsoTextureType)this.value.GetType().InvokeMember("TextureType", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Read-write float, unboxed on read and boxed on write with no range check in between.
        /// </summary>
        public float Transparency
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("Transparency", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Transparency", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Read-only here, with no setter; the enum cast follows the same rule as the other enum
        /// getters.
        /// </summary>
        public MsoFillType Type
        {
            get
            {
                try
                {
                    return (MsoFillType)this.value.GetType().InvokeMember("Type", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Read-write MsoTriState; the setter boxes the enum value and forwards it.
        /// </summary>
        public MsoTriState Visible
        {
            get
            {
                try
                {
                    return (MsoTriState)this.value.GetType().InvokeMember("Visible", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Visible", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Cast, not wrapped, like PictureFormat.Crop. A null result returns null, and any other
        /// result must convert to the type GradientStops names in this scope.
        /// </summary>
        public GradientStops GradientStops
        {
            get
            {
                try
                {
                    var result = this.value.GetType().InvokeMember("GradientStops", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return (GradientStops)result;
                    else
                        return null;
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Horizontal texture offset, read and written as a float with no conversion.
        /// </summary>
        public float TextureOffsetX
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("TextureOffsetX", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("TextureOffsetX", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Vertical counterpart of TextureOffsetX, same pattern.
        /// </summary>
        public float TextureOffsetY
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("TextureOffsetY", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("TextureOffsetY", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Read-write MsoTextureAlignment, boxed as the enum when written.
        /// </summary>
        public MsoTextureAlignment TextureAlignment
        {
            get
            {
                try
                {
                    return (MsoTextureAlignment)this.value.GetType().InvokeMember("TextureAlignment", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("TextureAlignment", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Horizontal texture scale forwarded as a float; any limits are left to the wrapped
        /// object.
        /// </summary>
        public float TextureHorizontalScale
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("TextureHorizontalScale", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("TextureHorizontalScale", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Vertical counterpart of TextureHorizontalScale.
        /// </summary>
        public float TextureVerticalScale
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("TextureVerticalScale", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("TextureVerticalScale", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Read-write MsoTriState controlling texture tiling, forwarded unchanged in both
        /// directions.
        /// </summary>
        public MsoTriState TextureTile
        {
            get
            {
                try
                {
                    return (MsoTriState)this.value.GetType().InvokeMember("TextureTile", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("TextureTile", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Read-write MsoTriState, forwarded unchanged; the wrapper adds no logic.
        /// </summary>
        public MsoTriState RotateWithObject
        {
            get
            {
                try
                {
                    return (MsoTriState)this.value.GetType().InvokeMember("RotateWithObject", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("RotateWithObject", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Cast like GradientStops rather than wrapped. It returns null for a null result and
        /// throws InvalidCastException if the object does not convert.
        /// </summary>
        public PictureEffects PictureEffects
        {
            get
            {
                try
                {
                    var result = this.value.GetType().InvokeMember("PictureEffects", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return (PictureEffects)result;
                    else
                        return null;
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        /// <summary>
        /// Read-write float, unlike GradientDegree which has no setter here. The getter unboxes to
        /// float and the setter boxes the incoming float.
        /// </summary>
        public float GradientAngle
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("GradientAngle", BindingFlags.Default | BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("GradientAngle", BindingFlags.Default | BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex_) { throw ex_.InnerException; }
            }
        }
        #endregion
    }
}
