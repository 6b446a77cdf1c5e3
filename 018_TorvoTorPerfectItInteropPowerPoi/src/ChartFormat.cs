/*
 * Wraps a late-bound chart format object, exposing its fill, line, shadow, glow, soft edge,
 * picture, text and 3-D settings as read-only properties, plus an auto shape type that can be read
 * and written. Each property fetches the member of the same name through Type.InvokeMember. A
 * result is then handled in one of four ways: a non-null result is wrapped in a new wrapper
 * instance, cast to an Office Core interface, or unboxed to a value type, or else it is returned
 * as a plain object. Exceptions thrown by the target arrive inside TargetInvocationException and
 * are rethrown as the inner exception.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Keeps only the wrapped reference. Wrappers it returns are built anew on every property read,
    /// so they are neither cached nor shared between reads.
    /// </summary>
    public class ChartFormat
    {
        /// <summary>
        /// The object every property dispatches to. If it is null, each property fails with
        /// NullReferenceException at GetType.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the object without any check, so an unsuitable object only fails once a property
        /// is read.
        /// </summary>
        public ChartFormat(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the raw wrapped object, and the Obsolete attribute makes each use raise a
        /// compiler warning.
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
        /// Wraps the result in a FillFormat, not a ChartFillFormat, so callers get that type's
        /// members for the chart fill. A null result is returned as null.
        /// </summary>
        public FillFormat Fill
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("Fill", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new FillFormat(returnItem);
                    }
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    // Rethrowing the inner exception gives the caller the target's own exception
                    // rather than the reflection wrapper. Exceptions raised during binding are not
                    // caught and pass through unchanged.
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Casts the result straight to the Office Core GlowFormat interface instead of wrapping
        /// it. A result that does not support that interface throws InvalidCastException.
        /// </summary>
        public Microsoft.Office.Core.GlowFormat Glow
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("Glow", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return (Microsoft.Office.Core.GlowFormat)returnItem;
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
        /// A non-null result is wrapped in a new LineFormat, and null is returned as null.
        /// </summary>
        public LineFormat Line
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("Line", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new LineFormat(returnItem);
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
        /// Returns the parent unwrapped as a plain object. The null check gives the same result as
        /// returning returnItem directly.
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
        /// A non-null result is wrapped in a new PictureFormat on each read.
        /// </summary>
        public PictureFormat PictureFormat
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("PictureFormat", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new PictureFormat(returnItem);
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
        /// A non-null result is wrapped in a new ShadowFormat on each read.
        /// </summary>
        public ShadowFormat Shadow
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("Shadow", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new ShadowFormat(returnItem);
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
        /// Like Glow, this casts the result to an Office Core interface rather than wrapping it, so
        /// an unsupported object throws InvalidCastException.
        /// </summary>
        public Microsoft.Office.Core.SoftEdgeFormat SoftEdge
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("SoftEdge", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return (Microsoft.Office.Core.SoftEdgeFormat)returnItem;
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
        /// A non-null result is wrapped in a new TextFrame2, and null is passed back as null.
        /// </summary>
        public TextFrame2 TextFrame2
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("TextFrame2", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new TextFrame2(returnItem);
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
        /// A non-null result is wrapped in a new ThreeDFormat on each read.
        /// </summary>
        public ThreeDFormat ThreeD
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("ThreeD", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new ThreeDFormat(returnItem);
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
        /// Unboxes to int, which requires the result to be boxed as exactly int. A null result
        /// throws NullReferenceException.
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
        /// Wraps a non-null result in a new Application instance on every read.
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
        /// A non-null result is wrapped in a new Adjustments instance, and null is returned as
        /// null.
        /// </summary>
        public Adjustments Adjustments
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("Adjustments", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new Adjustments(returnItem);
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
        /// The getter unboxes the target's result to MsoAutoShapeType, which works when the target
        /// returns a boxed int. A null result throws NullReferenceException.
        /// </summary>
        public Microsoft.Office.Core.MsoAutoShapeType AutoShapeType
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("AutoShapeType", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (Microsoft.Office.Core.MsoAutoShapeType)returnItem;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            // Inside this setter, value is the new MsoAutoShapeType and this.value is the wrapped
            // object. The shape type is boxed into a one-element array and written with
            // SetProperty.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("AutoShapeType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
