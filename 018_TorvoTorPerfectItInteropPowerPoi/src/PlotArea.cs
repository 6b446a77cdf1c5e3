/*
 * Wraps a late-bound chart plot area object held as a plain object and forwards every member to it
 * by name through reflection's InvokeMember, so no compile-time reference to the target type is
 * needed. Getters read the property of the same name, setters pass the new value as a one-element
 * argument array, and the two methods are invoked with no arguments. Object results are either
 * returned raw or wrapped in another wrapper class such as ChartBorder, Interior, ChartFillFormat,
 * ChartFormat or Application, while numbers are unboxed directly. Every member catches
 * TargetInvocationException and rethrows its inner exception, so callers see the target's own
 * exception type. Nothing is cached, so each access reaches the wrapped object again.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Holds no state besides the wrapped object, so two PlotArea instances built over the same
    /// object read and write the same underlying properties.
    /// </summary>
    public class PlotArea
    {
        /// <summary>
        /// The argument is stored without a null check; a null here makes every later member throw
        /// NullReferenceException from value.GetType(), which the catch blocks do not intercept
        /// because it is not a TargetInvocationException.
        /// </summary>
        public PlotArea(object value)
        {
            this.value = value;
        }
        /// <summary>
        /// Internal rather than private, so other classes in the same assembly can reach the raw
        /// object; every member of this class dispatches through it.
        /// </summary>
        internal object value;

        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

        /// <summary>
        /// Calls the target's Select method with no arguments and hands back whatever it returns,
        /// unwrapped.
        /// </summary>
        public object Select()
        {
            try
            {
                // InvokeMethod with a null binder and null arguments resolves a parameterless
                // Select on the runtime type of the wrapped object; if the target returns nothing
                // the result is null.
                object returnItem = value.GetType().InvokeMember("Select",
                                            BindingFlags.InvokeMethod,
                                            null,
                                            this.value,
                                            null);
                // A null result is passed on as null and any other result is returned as the raw
                // object, so callers must cast it themselves.
                if (returnItem != null)
                    return returnItem;
                else
                    return null;
            }
            catch (TargetInvocationException e)
            {
                // Reflection wraps any exception thrown inside the target in
                // TargetInvocationException; rethrowing the inner one lets callers catch the
                // target's real exception type. Exceptions raised by reflection itself, such as a
                // missing member, are not wrapped and pass through unchanged.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Same dispatch as Select but invokes ClearFormats, again returning the raw result or
        /// null.
        /// </summary>
        public object ClearFormats()
        {
            try
            {
                object returnItem = value.GetType().InvokeMember("ClearFormats",
                                            BindingFlags.InvokeMethod,
                                            null,
                                            this.value,
                                            null);
                if (returnItem != null)
                    return returnItem;
                else
                    return null;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Read-only; there is no setter, so the name can only be read through this wrapper.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    // GetProperty with null arguments reads the Name property of the wrapped
                    // object.
                    object returnItem = value.GetType().InvokeMember("Name",
                                                BindingFlags.GetProperty,
                                                null,
                                                this.value,
                                                null);
                    // The cast to string is a reference cast, so a non-string result throws
                    // InvalidCastException, which the catch block below does not handle; a null
                    // result returns null.
                    if (returnItem != null)
                        return ((string)returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        ///  返回一个 Object，该对象表示对象的父对象（MSDN:(只读): Returns an Object that represents the parent object of the specified object.）
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    // Returned as a raw object rather than wrapped, because the shown code does
                    // not fix the type of the parent.
                    object returnItem = value.GetType().InvokeMember("Parent",
                                                BindingFlags.GetProperty,
                                                null,
                                                this.value,
                                                null);
                    if (returnItem != null)
                        return returnItem;
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        
        /// <summary>
        /// 返回一个 Border 对象，边框（MSDN:只读 Returns a Border object that represents the border of the specified object.）
        /// </summary>
        public ChartBorder Border
        {
            get
            {
                try
                {
                    // Reads the Border property and wraps it in a fresh ChartBorder on each
                    // access, so two reads yield two distinct wrapper instances over the same
                    // underlying object.
                    object returnItem = value.GetType().InvokeMember("Border",
                                                BindingFlags.GetProperty,
                                                null,
                                                this.value,
                                                null);
                    // A null border stays null instead of becoming an empty wrapper, so callers
                    // must check before using the result.
                    if (returnItem != null)
                        return new ChartBorder(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// 设置或返回对象的高度，以磅为单位
        /// </summary>
        public double Height
        {
            get
            {
                try
                {
                    // The boxed result is unboxed straight to double, so the target must return an
                    // actual double; a boxed float or int throws InvalidCastException, and a null
                    // result throws NullReferenceException.
                    return (double)value.GetType().InvokeMember("Height",
                                                BindingFlags.GetProperty,
                                                null,
                                                this.value,
                                                null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // Inside a setter the keyword value is the new number and hides the field,
                    // which is why the target is written as this.value; for example, setting
                    // Height to 200 invokes SetProperty "Height" on the wrapped object with the
                    // arguments {200.0}.
                    this.value.GetType().InvokeMember("Height",
                                                    BindingFlags.SetProperty,
                                                    null,
                                                    this.value,
                                                    new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// 返回一个 Interior 对象，（MSDN:Returns an Interior object that represents the interior of the specified object.）
        /// </summary>
        public Interior Interior
        {
            get
            {
                try
                {
                    // Same pattern as Border: a non-null Interior result is wrapped in a new
                    // Interior each time, and null is returned as null.
                    object returnItem = value.GetType().InvokeMember("Interior",
                                                BindingFlags.GetProperty,
                                                null,
                                                this.value,
                                                null);
                    if (returnItem != null)
                        return new Interior(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only; only getting the fill is exposed here.
        /// </summary>
        public ChartFillFormat Fill
        {
            get
            {
                try
                {
                    // Reads Fill and wraps a non-null result in a new ChartFillFormat; null passes
                    // through.
                    object returnItem = value.GetType().InvokeMember("Fill",
                                                BindingFlags.GetProperty,
                                                null,
                                                this.value,
                                                null);
                    if (returnItem != null)
                        return new ChartFillFormat(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Same read/write pattern as Height: the getter unboxes a double and the setter passes the
        /// new value as the only argument.
        /// </summary>
        public double Left
        {
            get
            {
                try
                {
                    // A non-double result throws InvalidCastException outside the catch, just as
                    // in Height.
                    return (double)value.GetType().InvokeMember("Left",
                                                BindingFlags.GetProperty,
                                                null,
                                                this.value,
                                                null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // this.value is the target and value is the new double, for the same shadowing
                    // reason as in the Height setter.
                    this.value.GetType().InvokeMember("Left",
                                                    BindingFlags.SetProperty,
                                                    null,
                                                    this.value,
                                                    new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Same read/write double pattern as Height and Left, forwarding to the Top property.
        /// </summary>
        public double Top
        {
            get
            {
                try
                {
                    // Unboxed to double, so the target must return exactly that type.
                    return (double)value.GetType().InvokeMember("Top",
                                                BindingFlags.GetProperty,
                                                null,
                                                this.value,
                                                null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // Writes Top with the new double as the single argument.
                    this.value.GetType().InvokeMember("Top",
                                                    BindingFlags.SetProperty,
                                                    null,
                                                    this.value,
                                                    new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Same read/write double pattern, forwarding to the Width property.
        /// </summary>
        public double Width
        {
            get
            {
                try
                {
                    return (double)value.GetType().InvokeMember("Width",
                                                BindingFlags.GetProperty,
                                                null,
                                                this.value,
                                                null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // Writes Width with the new double as the single argument.
                    this.value.GetType().InvokeMember("Width",
                                                    BindingFlags.SetProperty,
                                                    null,
                                                    this.value,
                                                    new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }


        /// <summary>
        /// Same read/write double pattern, forwarding to the InsideLeft property; it is independent
        /// of Left in this code, and setting one does not touch the other here.
        /// </summary>
        public double InsideLeft
        {
            get
            {
                try
                {
                    return (double)value.GetType().InvokeMember("InsideLeft",
                                                BindingFlags.GetProperty,
                                                null,
                                                this.value,
                                                null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // Writes InsideLeft with the new double as the single argument.
                    this.value.GetType().InvokeMember("InsideLeft",
                                                    BindingFlags.SetProperty,
                                                    null,
                                                    this.value,
                                                    new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Same read/write double pattern, forwarding to InsideTop.
        /// </summary>
        public double InsideTop
        {
            get
            {
                try
                {
                    return (double)value.GetType().InvokeMember("InsideTop",
                                                BindingFlags.GetProperty,
                                                null,
                                                this.value,
                                                null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // Writes InsideTop with the new double as the single argument.
                    this.value.GetType().InvokeMember("InsideTop",
                                                    BindingFlags.SetProperty,
                                                    null,
                                                    this.value,
                                                    new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Same read/write double pattern, forwarding to InsideWidth.
        /// </summary>
        public double InsideWidth
        {
            get
            {
                try
                {
                    return (double)value.GetType().InvokeMember("InsideWidth",
                                                BindingFlags.GetProperty,
                                                null,
                                                this.value,
                                                null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // Writes InsideWidth with the new double as the single argument.
                    this.value.GetType().InvokeMember("InsideWidth",
                                                    BindingFlags.SetProperty,
                                                    null,
                                                    this.value,
                                                    new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Same read/write double pattern, forwarding to InsideHeight.
        /// </summary>
        public double InsideHeight
        {
            get
            {
                try
                {
                    return (double)value.GetType().InvokeMember("InsideHeight",
                                                BindingFlags.GetProperty,
                                                null,
                                                this.value,
                                                null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // Writes InsideHeight with the new double as the single argument.
                    this.value.GetType().InvokeMember("InsideHeight",
                                                    BindingFlags.SetProperty,
                                                    null,
                                                    this.value,
                                                    new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// MSDN:Returns or sets the position of the specified object's upper-left corner on the worksheet. Read/write XlChartElementPosition.
        /// </summary>
        public XlChartElementPosition Position
        {
            get
            {
                try
                {
                    // The result is first unboxed as int and then converted to the enum, so a
                    // result that is not a boxed int throws InvalidCastException, and any integer
                    // converts, even one matching no named member.
                    return (XlChartElementPosition)(int)value.GetType().InvokeMember("Position",
                                                BindingFlags.GetProperty,
                                                null,
                                                this.value,
                                                null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // The enum is cast to int before being boxed, so the target receives a plain
                    // integer rather than a value of this library's enum type.
                    this.value.GetType().InvokeMember("Position",
                                                    BindingFlags.SetProperty,
                                                    null,
                                                    this.value,
                                                    new object[] { (int)value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// 返回表示对象格式的 ChartFormat 对象。
        /// </summary>
        public ChartFormat Format
        {
            // Like the other wrapped getters, this builds a new wrapper on each read.
            get
            {
                try
                {
                    // Reads Format and wraps a non-null result in a new ChartFormat; null passes
                    // through.
                    object returnItem = value.GetType().InvokeMember("Format",
                                                BindingFlags.GetProperty,
                                                null,
                                                this.value,
                                                null);
                    if (returnItem != null)
                        return new ChartFormat(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only integer, unboxed directly from the result.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    // The result must be a boxed int; another numeric type or null throws before
                    // the catch block can apply.
                    return (int)value.GetType().InvokeMember("Creator",
                                                BindingFlags.GetProperty,
                                                null,
                                                this.value,
                                                null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only; returns a wrapper around the target's Application property.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    // A non-null result is wrapped in a new Application each time, and null passes
                    // through, matching Border, Interior, Fill and Format.
                    object returnItem = value.GetType().InvokeMember("Application",
                                                BindingFlags.GetProperty,
                                                null,
                                                this.value,
                                                null);
                    if (returnItem != null)
                        return new Application(returnItem);
                    else
                        return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
