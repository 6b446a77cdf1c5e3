/*
 * Wraps an untyped object and exposes its three-dimensional formatting members as typed C# methods
 * and properties, forwarding each call by member name through reflection's InvokeMember on the
 * object's runtime type. The constructor stores the object once and every member uses it; nothing
 * is cached, so each read or write reaches the object afresh. Methods pass their arguments in an
 * object array, getters unbox the result to the declared type, and the getters typed Application
 * or ColorFormat wrap the result in a new wrapper. Every forwarding member catches
 * TargetInvocationException and rethrows its inner exception, so callers see the exception raised
 * by the target member itself.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ThreeDFormat
    {
        /// <summary>
        /// The object every member forwards to. Each member starts with value.GetType(), so if this
        /// is null every call throws NullReferenceException; that is not a
        /// TargetInvocationException, so it passes the catch blocks untouched.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the reference as given, with no null or type check, so a mismatched object only
        /// shows up when a member is first used and its name cannot be bound at run time.
        /// </summary>
        public ThreeDFormat(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the same reference the constructor received, so callers can reach members this
        /// wrapper does not cover; calls made through it do not get the exception unwrapping used
        /// here.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return value; }
        }

        #region 3DFormat Methods

        /// <summary>
        /// Sends the increment in a one-element argument array: IncrementRotationX(15f) passes {
        /// 15f } as a boxed float to the member named IncrementRotationX. The wrapper keeps no copy
        /// of any rotation, so read RotationX afterwards instead of tracking increments locally.
        /// </summary>
        public void IncrementRotationX([MarshalAs(UnmanagedType.Struct), In] float Increment)
        {
            // The array order must match the target member's parameter order; with a single
            // parameter, the only requirement is that the boxed float fits it.
            object[] paramArray = new object[] { Increment};
            // Only the reflection wrapper exception is caught; any other exception that
            // InvokeMember raises itself reaches the caller unchanged.
            try
            {
                value.GetType().InvokeMember("IncrementRotationX", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Rethrows the inner exception so the caller gets the target member's own
                // exception type rather than TargetInvocationException.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Same path as IncrementRotationX, but aimed at the member named IncrementRotationY; an
        /// increment of 0f still makes the call, because no argument is checked here.
        /// </summary>
        public void IncrementRotationY([MarshalAs(UnmanagedType.Struct), In] float Increment)
        {
            object[] paramArray = new object[] { Increment};
            try
            {
                value.GetType().InvokeMember("IncrementRotationY", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Passes null instead of an argument array, which tells InvokeMember that the target
        /// member is called with no arguments.
        /// </summary>
        public void ResetRotation()
        {
            try
            {
                value.GetType().InvokeMember("ResetRotation", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// PresetExtrusionDirection below has only a getter, so within this wrapper this method is
        /// the way to change that setting; the enum is boxed as its own enum type in the argument
        /// array.
        /// </summary>
        public void SetExtrusionDirection([MarshalAs(UnmanagedType.Struct), In] Microsoft.Office.Core.MsoPresetExtrusionDirection PresetExtrusionDirection)
        {
            object[] paramArray = new object[] { PresetExtrusionDirection};
            try
            {
                value.GetType().InvokeMember("SetExtrusionDirection", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Paired with the read-only PresetThreeDFormat property: write through this method, then
        /// read the property to see what the target reports.
        /// </summary>
        public void SetThreeDFormat([MarshalAs(UnmanagedType.Struct), In] Microsoft.Office.Core.MsoPresetThreeDFormat PresetThreeDFormat)
        {
            object[] paramArray = new object[] { PresetThreeDFormat};
            try
            {
                value.GetType().InvokeMember("SetThreeDFormat", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Paired with the read-only PresetCamera property in the same way as SetThreeDFormat; the
        /// wrapper does not validate the enum value before forwarding it.
        /// </summary>
        public void SetPresetCamera([MarshalAs(UnmanagedType.Struct), In] Microsoft.Office.Core.MsoPresetCamera PresetCamera)
        {
            object[] paramArray = new object[] { PresetCamera};
            try
            {
                value.GetType().InvokeMember("SetPresetCamera", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// No sign or range check happens here, so an increment of -30f is forwarded as { -30f }
        /// unchanged; RotationZ is the matching read-write property.
        /// </summary>
        public void IncrementRotationZ([MarshalAs(UnmanagedType.Struct), In] float Increment)
        {
            object[] paramArray = new object[] { Increment};
            try
            {
                value.GetType().InvokeMember("IncrementRotationZ", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Forwards to the member named IncrementRotationHorizontal with the same single-float
        /// array pattern as the other increment methods.
        /// </summary>
        public void IncrementRotationHorizontal([MarshalAs(UnmanagedType.Struct), In] float Increment)
        {
            object[] paramArray = new object[] { Increment};
            try
            {
                value.GetType().InvokeMember("IncrementRotationHorizontal", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Last of the increment methods; like the others, it returns nothing, so any resulting
        /// state has to be read back through a property.
        /// </summary>
        public void IncrementRotationVertical([MarshalAs(UnmanagedType.Struct), In] float Increment)
        {
            object[] paramArray = new object[] { Increment};
            try
            {
                value.GetType().InvokeMember("IncrementRotationVertical", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        #endregion

        #region 3DFormat Properties

        /// <summary>
        /// Creates a new Application wrapper on every read, so two reads give distinct wrapper
        /// instances and reference equality between them is false even when both wrap the same
        /// object.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Application Application
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A null result is returned as null instead of being wrapped, so callers must
                    // check it before use.
                    if(obj == null) return null;
                    return new TorvoTor.PerfectIt.Interop.Word.Application(obj);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxes the result directly to int, which succeeds only if the target returns a boxed
        /// int; any other boxed type throws InvalidCastException, which the catch below does not
        /// handle.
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
        /// Unlike Application, the result is returned untyped and unwrapped; null and non-null
        /// results both pass through unchanged, so the caller must test and cast it.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if(obj == null) return null;
                    return obj;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter unboxes to float, so a boxed double from the target would throw
        /// InvalidCastException instead of being converted.
        /// </summary>
        public float Depth
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("Depth", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    // Inside a setter, value is the incoming argument, so the field must be
                    // written as this.value; without that qualifier InvokeMember would run against
                    // the boxed float itself. Setting Depth = 12.5f sends { 12.5f } through
                    // SetProperty.
                    this.value.GetType().InvokeMember("Depth", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only here, and each read wraps the returned object in a new ColorFormat; a null
        /// result stays null, as with Application.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.ColorFormat ExtrusionColor
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("ExtrusionColor", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if(obj == null) return null;
                    return new TorvoTor.PerfectIt.Interop.Word.ColorFormat(obj);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The enum cast also accepts a boxed value of the enum's underlying integer type, which C#
        /// unboxing allows for enums; any other boxed type throws InvalidCastException.
        /// </summary>
        public Microsoft.Office.Core.MsoExtrusionColorType ExtrusionColorType
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoExtrusionColorType)value.GetType().InvokeMember("ExtrusionColorType", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    // The enum is boxed as its enum type in the argument array, so the target
                    // receives the typed value and not a plain integer.
                    this.value.GetType().InvokeMember("ExtrusionColorType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Typed as MsoTriState rather than bool, so callers compare against its members instead of
        /// true and false.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState Perspective
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("Perspective", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("Perspective", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only; write it through SetExtrusionDirection, then read this property to see the
        /// value the target reports.
        /// </summary>
        public Microsoft.Office.Core.MsoPresetExtrusionDirection PresetExtrusionDirection
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoPresetExtrusionDirection)value.GetType().InvokeMember("PresetExtrusionDirection", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Unlike the extrusion direction, camera and 3D format presets, the lighting presets are
        /// read-write properties that are set directly.
        /// </summary>
        public Microsoft.Office.Core.MsoPresetLightingDirection PresetLightingDirection
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoPresetLightingDirection)value.GetType().InvokeMember("PresetLightingDirection", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("PresetLightingDirection", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Same get and set pattern as PresetLightingDirection, with the result unboxed to
        /// MsoPresetLightingSoftness.
        /// </summary>
        public Microsoft.Office.Core.MsoPresetLightingSoftness PresetLightingSoftness
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoPresetLightingSoftness)value.GetType().InvokeMember("PresetLightingSoftness", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("PresetLightingSoftness", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-write enum property; the setter boxes the enum into a one-element array for
        /// SetProperty.
        /// </summary>
        public Microsoft.Office.Core.MsoPresetMaterial PresetMaterial
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoPresetMaterial)value.GetType().InvokeMember("PresetMaterial", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("PresetMaterial", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only counterpart of SetThreeDFormat; there is no setter, so assigning it does not
        /// compile.
        /// </summary>
        public Microsoft.Office.Core.MsoPresetThreeDFormat PresetThreeDFormat
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoPresetThreeDFormat)value.GetType().InvokeMember("PresetThreeDFormat", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The setter forwards through SetProperty, whereas IncrementRotationX invokes a method
        /// with a delta; neither is range-checked here. For example, RotationX = 45f sends { 45f }
        /// to the member named RotationX.
        /// </summary>
        public float RotationX
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("RotationX", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("RotationX", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Same pattern as RotationX; IncrementRotationY is the method form that sends a delta
        /// instead of a value.
        /// </summary>
        public float RotationY
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("RotationY", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("RotationY", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Another MsoTriState property, read and written in the same way as Perspective.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState Visible
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Typed as MsoLightRigType, unlike the preset lighting direction and softness properties,
        /// so its values come from a different enum.
        /// </summary>
        public Microsoft.Office.Core.MsoLightRigType PresetLighting
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoLightRigType)value.GetType().InvokeMember("PresetLighting", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("PresetLighting", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Float property named Z; its getter has the same exact-float unboxing requirement as
        /// Depth.
        /// </summary>
        public float Z
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("Z", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("Z", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The top and bottom bevel members mirror each other as type, inset and depth, each
        /// forwarding to the member of the same name.
        /// </summary>
        public Microsoft.Office.Core.MsoBevelType BevelTopType
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoBevelType)value.GetType().InvokeMember("BevelTopType", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("BevelTopType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Float inset for the top bevel, read and written with the boxed-float pattern.
        /// </summary>
        public float BevelTopInset
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("BevelTopInset", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("BevelTopInset", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Float depth for the top bevel; an assigned value is forwarded without any range check.
        /// </summary>
        public float BevelTopDepth
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("BevelTopDepth", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("BevelTopDepth", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Bottom counterpart of BevelTopType, unboxed to the same MsoBevelType enum.
        /// </summary>
        public Microsoft.Office.Core.MsoBevelType BevelBottomType
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoBevelType)value.GetType().InvokeMember("BevelBottomType", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("BevelBottomType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Bottom counterpart of BevelTopInset.
        /// </summary>
        public float BevelBottomInset
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("BevelBottomInset", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("BevelBottomInset", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Bottom counterpart of BevelTopDepth.
        /// </summary>
        public float BevelBottomDepth
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("BevelBottomDepth", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("BevelBottomDepth", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only; SetPresetCamera is the paired way to change it through this wrapper.
        /// </summary>
        public Microsoft.Office.Core.MsoPresetCamera PresetCamera
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoPresetCamera)value.GetType().InvokeMember("PresetCamera", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-write rotation; IncrementRotationZ is the paired method that sends a delta instead.
        /// </summary>
        public float RotationZ
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("RotationZ", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("RotationZ", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Float width sent and read with the same boxing and unboxing rules as the other float
        /// properties.
        /// </summary>
        public float ContourWidth
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("ContourWidth", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("ContourWidth", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A second ColorFormat-typed read with no setter; each read wraps the result in a fresh
        /// ColorFormat, and null stays null.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.ColorFormat ContourColor
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("ContourColor", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if(obj == null) return null;
                    return new TorvoTor.PerfectIt.Interop.Word.ColorFormat(obj);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Float property with the same exact-float unboxing rule on read.
        /// </summary>
        public float FieldOfView
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("FieldOfView", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("FieldOfView", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// MsoTriState property handled like Perspective and Visible.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState ProjectText
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("ProjectText", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("ProjectText", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Float property; like every forwarding member here, both accessors go to the target on
        /// each call, so a value read back reflects whatever the target holds at that moment.
        /// </summary>
        public float LightAngle
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("LightAngle", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("LightAngle", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        #endregion
    }
}
