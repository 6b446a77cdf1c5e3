/*
 * Exposes formatting members of a wrapped object through late binding, calling Type.InvokeMember
 * on its runtime type for each member name. Most getters wrap a non-null result in a matching
 * wrapper type such as FillFormat or LineFormat, return null when the member returns null, and
 * build a new wrapper on each read. TextFrame2 instead casts the result to the interop interface,
 * and Parent and Application return the raw object. The wrapped object in value is the only state,
 * and a failure inside an invoked member surfaces as its original exception.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ChartFormat
    {

        /// <summary>
        /// Nothing here checks the wrapped object's type, so missing members surface only when they
        /// are used.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the argument without validation; a null makes each member throw
        /// NullReferenceException at value.GetType().
        /// </summary>
        public ChartFormat(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the raw wrapped object; the Obsolete attribute makes each use a compiler
        /// warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;
        public FillFormat Fill
        {
            get
            {
                try
                {
                    // GetProperty with no arguments reads Fill, and a null result stays null
                    // rather than becoming an empty FillFormat.
                    var ret = value.GetType().InvokeMember("Fill", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        return new FillFormat(ret);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    // Rethrowing InnerException hands callers the exception raised inside the
                    // invoked member rather than the reflection wrapper; other InvokeMember errors
                    // propagate as thrown.
                    throw ex.InnerException;
                }
            }
        }
        public GlowFormat Glow
        {
            get
            {
                try
                {
                    var ret = value.GetType().InvokeMember("Glow", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        // A new GlowFormat is made per read and wrappers are not cached, so
                        // comparing two reads by reference gives false.
                        return new GlowFormat(ret);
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
        public LineFormat Line
        {
            get
            {
                try
                {
                    var ret = value.GetType().InvokeMember("Line", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        // Follows the same wrap-or-null rule as Fill, producing a LineFormat.
                        return new LineFormat(ret);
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
        public object Parent
        {
            get
            {
                try
                {
                    var ret = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        // Returned raw without a wrapper, so callers need to know its runtime
                        // type.
                        return ret;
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
        public PictureFormat PictureFormat
        {
            get
            {
                try
                {
                    var ret = value.GetType().InvokeMember("PictureFormat", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        // The property and its wrapper share the name PictureFormat; inside this
                        // getter the name refers to the type used with new.
                        return new PictureFormat(ret);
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
        public ShadowFormat Shadow
        {
            get
            {
                try
                {
                    var ret = value.GetType().InvokeMember("Shadow", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        return new ShadowFormat(ret);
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
        public SoftEdgeFormat SoftEdge
        {
            get
            {
                try
                {
                    var ret = value.GetType().InvokeMember("SoftEdge", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        return new SoftEdgeFormat(ret);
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
        public Microsoft.Office.Core.TextFrame2 TextFrame2
        {
            get
            {
                try
                {
                    var ret = value.GetType().InvokeMember("TextFrame2", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        // Unlike the other format properties, the result is cast to the TextFrame2
                        // interface instead of being wrapped. A result that does not support that
                        // interface throws InvalidCastException.
                        return (Microsoft.Office.Core.TextFrame2)ret;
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
        public ThreeDFormat ThreeD
        {
            get
            {
                try
                {
                    var ret = value.GetType().InvokeMember("ThreeD", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        // Wraps a non-null result in a new ThreeDFormat on each read.
                        return new ThreeDFormat(ret);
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
        public object Application
        {
            get
            {
                try
                {
                    var ret = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        return ret;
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
        public int Creator
        {
            get
            {
                try
                {
                    // Uses strict unboxing to int; a null or non-Int32 result throws.
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public Adjustments Adjustments
        {
            get
            {
                try
                {
                    var ret = value.GetType().InvokeMember("Adjustments", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        // Each read builds a new Adjustments wrapper around a non-null result.
                        return new Adjustments(ret);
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
        public Microsoft.Office.Core.MsoAutoShapeType AutoShapeType
        {
            get
            {
                try
                {
                    // Unboxes straight to MsoAutoShapeType with no intermediate int cast. This
                    // succeeds for a boxed value of the enum or of its underlying integer type,
                    // and throws for anything else, including null.
                    return (Microsoft.Office.Core.MsoAutoShapeType)value.GetType().InvokeMember("AutoShapeType", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    // The enum is boxed as MsoAutoShapeType itself rather than converted to int,
                    // so the wrapped member receives the enum value exactly as passed.
                    this.value.GetType().InvokeMember("AutoShapeType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
