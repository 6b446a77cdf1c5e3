/*
 * Wraps a late-bound 3-D formatting object behind typed methods and properties that forward each
 * call by name with Type.InvokeMember on the object's runtime type. Methods pack their one
 * argument into an object array before the call, getters unbox the result to float, int or an
 * Office enum, and the two color getters wrap the returned object in a new ColorFormat. Three
 * preset values are read-only here and can be changed only through their matching Set methods, so
 * callers write with the method and read back through the property. All state lives in the wrapped
 * object; the wrapper stores nothing else and caches no results.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class ThreeDFormat
    {
        /// <summary>
        /// The sole state of the wrapper and the target of every call. Because each setter's
        /// argument is also named value, accessors reach this field only as this.value.
        /// </summary>
        internal object value;

        /// <summary>
        /// Accepts any object, including null; no member name is checked until a member of this
        /// class is first called.
        /// </summary>
        public ThreeDFormat(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the wrapped object itself, so callers can reach members with no typed
        /// counterpart in this class; the attribute flags each use at compile time.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return value; }
        }

        /// <summary>
        /// Boxes the float into a one-element array and invokes the method of the same name; for
        /// Increment = 15f the call receives new object[] { 15f }. The In and MarshalAs attributes
        /// describe the parameter to interop callers of this method, while the InvokeMember call
        /// itself just receives the boxed value.
        /// </summary>
        public void IncrementRotationX([In, MarshalAs(UnmanagedType.Struct)] float Increment)
        {
            Object[] args = new Object[] { Increment };

            try
            {
                this.value.GetType().InvokeMember("IncrementRotationX", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Unwraps the exception raised inside the invoked member. Failures from
                // InvokeMember itself, such as a misspelled member name, are not
                // TargetInvocationException and pass through unchanged.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Forwards the increment unchanged, with no range check, so negative or very large amounts
        /// reach the wrapped object as given, and any rejection comes back as its exception.
        /// </summary>
        public void IncrementRotationY([In, MarshalAs(UnmanagedType.Struct)] float Increment)
        {
            Object[] args = new Object[] { Increment };

            try
            {
                this.value.GetType().InvokeMember("IncrementRotationY", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Passes null as the argument array, which InvokeMember treats as no arguments, so the
        /// call binds to a parameterless member.
        /// </summary>
        public void ResetRotation()
        {
            try
            {
                this.value.GetType().InvokeMember("ResetRotation", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// This is the only way this class offers to change the value that PresetThreeDFormat
        /// reports, because that property has no setter. The enum is boxed as it is, not converted
        /// to int the way TextFrame.AutoSize is.
        /// </summary>
        public void SetThreeDFormat([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoPresetThreeDFormat PresetThreeDFormat)
        {
            Object[] args = new Object[] { PresetThreeDFormat };

            try
            {
                this.value.GetType().InvokeMember("SetThreeDFormat", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The write path for PresetExtrusionDirection, which is get-only here; the Office enum
        /// value is boxed in a one-element array.
        /// </summary>
        public void SetExtrusionDirection([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoPresetExtrusionDirection PresetExtrusionDirection)
        {
            Object[] args = new Object[] { PresetExtrusionDirection };

            try
            {
                this.value.GetType().InvokeMember("SetExtrusionDirection", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The write path for the get-only PresetCamera property further down.
        /// </summary>
        public void SetPresetCamera([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoPresetCamera PresetCamera)
        {
            Object[] args = new Object[] { PresetCamera };

            try
            {
                this.value.GetType().InvokeMember("SetPresetCamera", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// RotationZ's setter assigns the property directly, while this method forwards a change
        /// amount to a method call, so the two are separate calls on the wrapped object.
        /// </summary>
        public void IncrementRotationZ([In, MarshalAs(UnmanagedType.Struct)] float Increment)
        {
            Object[] args = new Object[] { Increment };

            try
            {
                this.value.GetType().InvokeMember("IncrementRotationZ", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No property in this class reads a horizontal rotation back, so a caller that needs the
        /// resulting value must go through VSTOObject.
        /// </summary>
        public void IncrementRotationHorizontal([In, MarshalAs(UnmanagedType.Struct)] float Increment)
        {
            Object[] args = new Object[] { Increment };

            try
            {
                this.value.GetType().InvokeMember("IncrementRotationHorizontal", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// No vertical-rotation property exists in this class either, so this method only writes;
        /// reading the effect needs VSTOObject.
        /// </summary>
        public void IncrementRotationVertical([In, MarshalAs(UnmanagedType.Struct)] float Increment)
        {
            Object[] args = new Object[] { Increment };

            try
            {
                this.value.GetType().InvokeMember("IncrementRotationVertical", BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Returns the Application result untyped and unwrapped; a null passes through as null.
        /// </summary>
        public object Application
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);

                    if (result != null)
                    {
                        return result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxes to int, so if the result is boxed as any other type, InvalidCastException
        /// escapes, because the catch handles only TargetInvocationException.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Untyped like Application, so callers get no compile-time hint of what kind of object
        /// owns this format.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);

                    if (result != null)
                    {
                        return result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter and the setter each make their own late-bound call, so reading Depth right
        /// after setting it is a second round trip, not a cached value.
        /// </summary>
        public float Depth
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("Depth", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            // Setting Depth = 12.5f sends new object[] { 12.5f } to the SetProperty call.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Depth", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Each read returns a new ColorFormat, and a null result gives null rather than a wrapper
        /// whose every call would throw NullReferenceException. There is no setter, so the color is
        /// reachable only through the returned wrapper.
        /// </summary>
        public ColorFormat ExtrusionColor
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("ExtrusionColor", BindingFlags.GetProperty, null, this.value, null);

                    if (result != null)
                    {
                        return new ColorFormat(result);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxing straight to the Office enum works when the wrapped property returns that enum
        /// or a boxed value of its underlying integer type.
        /// </summary>
        public Microsoft.Office.Core.MsoExtrusionColorType ExtrusionColorType
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoExtrusionColorType)this.value.GetType().InvokeMember("ExtrusionColorType", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ExtrusionColorType", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The setter forwards whatever enum value it receives, with no check that it is a defined
        /// member.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState Perspective
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("Perspective", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Perspective", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Get-only here; to change it, call SetExtrusionDirection.
        /// </summary>
        public Microsoft.Office.Core.MsoPresetExtrusionDirection PresetExtrusionDirection
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoPresetExtrusionDirection)this.value.GetType().InvokeMember("PresetExtrusionDirection", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unlike the extrusion and 3-D presets, this preset has a setter, so it is assigned
        /// directly rather than through a Set method.
        /// </summary>
        public Microsoft.Office.Core.MsoPresetLightingDirection PresetLightingDirection
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoPresetLightingDirection)this.value.GetType().InvokeMember("PresetLightingDirection", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("PresetLightingDirection", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The property name in the string literal is resolved only at run time, so it must match
        /// the wrapped member exactly; renaming this C# property leaves it unchanged.
        /// </summary>
        public Microsoft.Office.Core.MsoPresetLightingSoftness PresetLightingSoftness
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoPresetLightingSoftness)this.value.GetType().InvokeMember("PresetLightingSoftness", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("PresetLightingSoftness", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A writable preset assigned through the property itself; each get and set is an
        /// independent late-bound call.
        /// </summary>
        public Microsoft.Office.Core.MsoPresetMaterial PresetMaterial
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoPresetMaterial)this.value.GetType().InvokeMember("PresetMaterial", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("PresetMaterial", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Get-only; SetThreeDFormat is the matching write path.
        /// </summary>
        public Microsoft.Office.Core.MsoPresetThreeDFormat PresetThreeDFormat
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoPresetThreeDFormat)this.value.GetType().InvokeMember("PresetThreeDFormat", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The setter assigns this rotation through a property call, while IncrementRotationX
        /// forwards a change amount through a method call; both act on the same wrapped object.
        /// </summary>
        public float RotationX
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("RotationX", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("RotationX", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float RotationY
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("RotationY", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("RotationY", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Reading and then writing this value makes two separate calls, and the wrapper keeps
        /// nothing between them.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState Visible
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("Visible", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses a different enum type from PresetLightingDirection and PresetLightingSoftness, and
        /// each of the three is its own name string and late-bound property.
        /// </summary>
        public Microsoft.Office.Core.MsoLightRigType PresetLighting
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoLightRigType)this.value.GetType().InvokeMember("PresetLighting", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("PresetLighting", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Reads and writes the wrapped member named Z as a float, with the same exact-unboxing
        /// rule as the other float getters.
        /// </summary>
        public float Z
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("Z", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Z", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The top bevel is split into three independent properties (type, inset and depth), each a
        /// separate late-bound call; setting all three makes three calls, and nothing here applies
        /// them together.
        /// </summary>
        public Microsoft.Office.Core.MsoBevelType BevelTopType
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoBevelType)this.value.GetType().InvokeMember("BevelTopType", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("BevelTopType", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float BevelTopInset
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("BevelTopInset", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("BevelTopInset", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float BevelTopDepth
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("BevelTopDepth", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("BevelTopDepth", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Mirrors the three top-bevel properties for the bottom bevel, with Top replaced by Bottom
        /// in each name string.
        /// </summary>
        public Microsoft.Office.Core.MsoBevelType BevelBottomType
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoBevelType)this.value.GetType().InvokeMember("BevelBottomType", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("BevelBottomType", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float BevelBottomInset
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("BevelBottomInset", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("BevelBottomInset", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float BevelBottomDepth
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("BevelBottomDepth", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("BevelBottomDepth", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Get-only; SetPresetCamera is the write path.
        /// </summary>
        public Microsoft.Office.Core.MsoPresetCamera PresetCamera
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoPresetCamera)this.value.GetType().InvokeMember("PresetCamera", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The direct-assignment counterpart to IncrementRotationZ.
        /// </summary>
        public float RotationZ
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("RotationZ", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("RotationZ", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// This wrapper applies no range check, so a width the wrapped object rejects comes back
        /// from the setter as the unwrapped inner exception.
        /// </summary>
        public float ContourWidth
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("ContourWidth", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ContourWidth", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same null handling as ExtrusionColor: a null from the wrapped object gives null, and any
        /// other result gives a new ColorFormat.
        /// </summary>
        public ColorFormat ContourColor
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("ContourColor", BindingFlags.GetProperty, null, this.value, null);

                    if (result != null)
                    {
                        return new ColorFormat(result);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Setting FieldOfView = 45f passes new object[] { 45f } to SetProperty.
        /// </summary>
        public float FieldOfView
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("FieldOfView", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("FieldOfView", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The tri-state value is forwarded unchanged in both directions.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState ProjectText
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("ProjectText", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ProjectText", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// As with the other float properties, the getter throws InvalidCastException if the
        /// wrapped object returns any boxed type other than float.
        /// </summary>
        public float LightAngle
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("LightAngle", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("LightAngle", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
