/*
 * Wraps a late-bound text frame object behind typed C# members, each of which calls the member of
 * the same name on the object's runtime type through Type.InvokeMember and then casts or wraps
 * what comes back. The single field holds that object and is the only state, and nothing is
 * cached, so every property read or write is a fresh call into the wrapped object. Getters for
 * nested objects return new TextRange or Ruler wrappers, while plain values are unboxed straight
 * to float, int or an enum. Every call unwraps TargetInvocationException, so callers see the
 * exception the wrapped member raised.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class TextFrame
    {
        /// <summary>
        /// The object every member calls into; it is internal so other wrappers in this assembly
        /// can reach it. The constructor does not check it, so a null here first shows up as a
        /// NullReferenceException from GetType(), which the catch blocks do not intercept.
        /// </summary>
        internal object value;

        /// <summary>
        /// Accepts any object without checking its type, so a member name the object lacks is only
        /// found at call time, as an exception from InvokeMember.
        /// </summary>
        public TextFrame(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the very object held in the field, so code outside the assembly can reach
        /// members that have no typed property here; the Obsolete attribute makes each use raise a
        /// compiler warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return value; }
        }

        /// <summary>
        /// Passes null as the argument array, which InvokeMember treats as a call with no
        /// arguments; there is no result to check, so failure is known only through the rethrown
        /// exception.
        /// </summary>
        public void DeleteText()
        {
            try
            {
                // The member name is a string resolved only at run time, so renaming this C#
                // method leaves the call unchanged, while a typo in the string compiles and fails
                // only when called.
                this.value.GetType().InvokeMember("DeleteText", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // InvokeMember wraps anything thrown inside the invoked member in
                // TargetInvocationException, and rethrowing InnerException hands callers the
                // original exception type. Exceptions that InvokeMember raises itself, such as for
                // a missing member, are of other types and propagate unchanged.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Returns the raw result typed as object, with no wrapper; a null from the wrapped object
        /// reaches the caller as null, so callers must cast or late-bind on the result themselves.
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
        /// The cast is an unboxing, so it succeeds only when the wrapped property returns a boxed
        /// int; any other boxed type throws InvalidCastException, which the catch does not handle.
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
        /// Like Application, this returns an untyped object, so the signature does not tell callers
        /// what kind of object owns the frame.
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
        /// The getter needs a boxed float exactly; a boxed double would throw InvalidCastException
        /// rather than being converted.
        /// </summary>
        public float MarginBottom
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("MarginBottom", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            // Inside a setter the bare word value is the incoming float, which hides the field, so
            // the wrapped object is reached only as this.value. For example, MarginBottom = 7.2f
            // sends new object[] { 7.2f } as the single argument.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("MarginBottom", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float MarginLeft
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("MarginLeft", BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("MarginLeft", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float MarginRight
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("MarginRight", BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("MarginRight", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float MarginTop
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("MarginTop", BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("MarginTop", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxing straight to the Office enum works when the boxed result is that enum or its
        /// underlying integer type. The setter passes the enum boxed as it is, unlike AutoSize
        /// below.
        /// </summary>
        public Microsoft.Office.Core.MsoTextOrientation Orientation
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTextOrientation)this.value.GetType().InvokeMember("Orientation", BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("Orientation", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only here, and the result is a tri-state enum rather than a bool, so callers must
        /// compare it against a specific enum member.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState HasText
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("HasText", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Each read builds a new TextRange around the returned object, so two reads give two
        /// distinct wrapper instances that are never reference-equal. A null result returns null
        /// rather than a wrapper around null, whose members would all throw.
        /// </summary>
        public TextRange TextRange
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("TextRange", BindingFlags.GetProperty, null, this.value, null);

                    if (result != null)
                    {
                        return new TextRange(result);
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
        /// A null result comes back as null, not as an empty Ruler, so callers must test for null
        /// before using the result.
        /// </summary>
        public Ruler Ruler
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Ruler", BindingFlags.GetProperty, null, this.value, null);

                    if (result != null)
                    {
                        return new Ruler(result);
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

        public Microsoft.Office.Core.MsoHorizontalAnchor HorizontalAnchor
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoHorizontalAnchor)this.value.GetType().InvokeMember("HorizontalAnchor", BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("HorizontalAnchor", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoVerticalAnchor VerticalAnchor
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoVerticalAnchor)this.value.GetType().InvokeMember("VerticalAnchor", BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("VerticalAnchor", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unlike the Office enums, this value is unboxed to int first and then converted to
        /// PpAutoSize, so the boxed result must be an int whatever PpAutoSize's underlying type is.
        /// The setter converts back to int, so the wrapped object receives a plain integer rather
        /// than an instance of this assembly's enum.
        /// </summary>
        public PpAutoSize AutoSize
        {
            get
            {
                try
                {
                    return (PpAutoSize)(int)this.value.GetType().InvokeMember("AutoSize", BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("AutoSize", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState WordWrap
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("WordWrap", BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("WordWrap", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
