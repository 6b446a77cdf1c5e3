/*
 * Wraps a chart data label object and reaches every member by late-bound reflection, so no
 * compile-time interop type is needed. Each member calls Type.InvokeMember on the stored object by
 * name, using InvokeMethod for the two methods, GetProperty for reads and SetProperty for writes.
 * Results that are themselves objects are wrapped in fresh wrapper classes, strings are cast, and
 * value types are unboxed. A TargetInvocationException is unwrapped so callers get the exception
 * raised by the object itself; other exceptions pass through as thrown.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Holds no state besides the wrapped object, so any number of wrappers can point at the same
    /// object, and a change made through one shows through all of them.
    /// </summary>
    public class DataLabel
    {
        /// <summary>
        /// Assembly-internal so other wrappers can read the object. It is set only by the
        /// constructor here. Every member calls GetType on it first, so a null value makes each
        /// member throw NullReferenceException outside the try blocks' catch.
        /// </summary>
        internal object value = null;

        /// <summary>
        /// Stores the object as given with no null or type check; whether it really exposes data
        /// label members is only found out when a member is first used.
        /// </summary>
        public DataLabel(object value)
        {
            // Inside this class the field shares its name with the setters' contextual value
            // keyword, which is why the setters below write this.value for the field.
            this.value = value;
        }

        /// <summary>
        /// The wrapped automation object.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            // Returns the same reference the wrapper holds, letting callers reach members this
            // class does not wrap; calls made through it act on the very object the wrapper uses.
            get
            {
                return value;
            }
        }

        /// <summary>
        /// Invokes the Select method.
        /// </summary>
        public object Select()
        {
            // Dispatches the method by name with no arguments and the default binder, so the
            // lookup happens at run time and a misspelt name fails only when called.
            try
            {
                // The type pattern matches any non-null result, so a non-null return is passed
                // back as is and a null or void return falls through to the explicit null.
                if (value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, value, null) is object result)
                {
                    return result;;
                }

                return null;
            }
            catch (System.Reflection.TargetInvocationException tie)
            {
                // Reflection wraps an exception raised inside the invoked member in
                // TargetInvocationException; throwing InnerException lets callers catch the
                // object's own exception type, for example a COMException, instead of the wrapper.
                throw tie.InnerException;
            }
        }
        /// <summary>
        /// Invokes the Delete method.
        /// </summary>
        public object Delete()
        {
            // Same dispatch as Select with the method name Delete; the result is handed back
            // untyped, and null when the call returns nothing.
            try
            {
                if (value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null) is object result)
                {
                    return result;;
                }

                return null;
            }
            catch (System.Reflection.TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Handed back as a raw object, not wrapped, because the parent can be more than one kind
        /// of object; callers must cast or wrap it themselves.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return result;
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only here: there is no setter, so the name can only be changed through VSTOObject.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        // A direct cast: a null result returns null, a string passes through, and
                        // any other result type throws InvalidCastException, which is outside the
                        // catch and so is not unwrapped.
                        return (string)result;
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Each read creates a new ChartBorder around the returned object, so two reads give two
        /// distinct wrappers over the same border; compare the wrapped objects rather than the
        /// wrappers.
        /// </summary>
        public ChartBorder Border
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("Border", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return new ChartBorder(result);
                    }

                    // A null result gives a null wrapper reference rather than a wrapper around
                    // null, so callers must check before using it.
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as Border: a fresh Interior wrapper per read, or null when the
        /// object returns nothing.
        /// </summary>
        public Interior Interior
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("Interior", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return new Interior(result);
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new ChartFillFormat per read over whatever the Fill property yields; null
        /// passes through as null.
        /// </summary>
        public ChartFillFormat Fill
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("Fill", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return new ChartFillFormat(result);
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Read as a string like Name, but also writable, so the label text can be replaced through
        /// this property.
        /// </summary>
        public string Caption
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("Caption", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return (string)result;
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            // Inside the setter, value is the incoming string, so the wrapped object has to be
            // reached through this.value.
            set
            {
                try
                {
                    // new []{ value } is inferred as a string array; it is still accepted as the
                    // object array InvokeMember takes, and a null caption is passed on as a null
                    // argument.
                    this.value.GetType().InvokeMember("Caption", BindingFlags.SetProperty, null, this.value, new []{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// A fresh ChartFont per read; font changes go through the wrapper and reach the shared
        /// font object.
        /// </summary>
        public ChartFont Font
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return new ChartFont(result);
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Untyped in both directions: the getter returns whatever the object reports, and the
        /// setter forwards the caller's value without conversion, so callers must supply a value
        /// the object accepts.
        /// </summary>
        public object HorizontalAlignment
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("HorizontalAlignment", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return result;
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // Here value is already an object, so the inferred array is object[] and the
                    // argument is passed exactly as given.
                    this.value.GetType().InvokeMember("HorizontalAlignment", BindingFlags.SetProperty, null, this.value, new []{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Position in points as reported by the object; the getter unboxes, so the boxed result
        /// must be exactly a double.
        /// </summary>
        public double Left
        {
            get
            {
                try
                {
                    // Unboxing with (System.Double) needs an exact match: a boxed 12.5 yields
                    // 12.5, while a null result throws NullReferenceException and a boxed int 12
                    // throws InvalidCastException, and neither is unwrapped by the catch.
                    return (System.Double) value.GetType().InvokeMember("Left", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // new object[] is written out because value is a double; it is boxed into the
                    // array, so setting Left = 30 passes a boxed 30.0.
                    this.value.GetType().InvokeMember("Left", BindingFlags.SetProperty, null, this.value, new object[]{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Kept untyped like HorizontalAlignment, so it can carry whatever kind of value the object
        /// uses for this property.
        /// </summary>
        public object Orientation
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("Orientation", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return result;
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Orientation", BindingFlags.SetProperty, null, this.value, new []{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed as System.Boolean, so the object must return a real boolean; a boxed true gives
        /// true, and a null or a number throws outside the catch.
        /// </summary>
        public bool Shadow
        {
            get
            {
                try
                {
                    return (System.Boolean) value.GetType().InvokeMember("Shadow", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // The bool is boxed into an explicit object array, the same way the double
                    // setters do it.
                    this.value.GetType().InvokeMember("Shadow", BindingFlags.SetProperty, null, this.value, new object[]{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Same string handling as Caption: null reads come back as null, and a non-string result
        /// throws InvalidCastException.
        /// </summary>
        public string Text
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("Text", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return (string)result;
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, this.value, new []{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Shares Left's rules: the read must be a boxed double, and writes box the given double,
        /// so Top = 40 passes 40.0.
        /// </summary>
        public double Top
        {
            get
            {
                try
                {
                    return (System.Double) value.GetType().InvokeMember("Top", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Top", BindingFlags.SetProperty, null, this.value, new object[]{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// The vertical counterpart of HorizontalAlignment: untyped both ways, with no conversion
        /// or validation on set.
        /// </summary>
        public object VerticalAlignment
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("VerticalAlignment", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return result;
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("VerticalAlignment", BindingFlags.SetProperty, null, this.value, new []{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed as System.Int32, so only a boxed int is accepted; a boxed short or double would
        /// throw InvalidCastException instead of being widened.
        /// </summary>
        public int ReadingOrder
        {
            get
            {
                try
                {
                    return (System.Int32) value.GetType().InvokeMember("ReadingOrder", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ReadingOrder", BindingFlags.SetProperty, null, this.value, new object[]{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Forwarded untyped, so whatever the object reports, including null, reaches the caller
        /// unchanged.
        /// </summary>
        public object AutoScaleFont
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("AutoScaleFont", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return result;
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("AutoScaleFont", BindingFlags.SetProperty, null, this.value, new []{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// A boolean read and write with the same unboxing rule as Shadow.
        /// </summary>
        public bool AutoText
        {
            get
            {
                try
                {
                    return (System.Boolean) value.GetType().InvokeMember("AutoText", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("AutoText", BindingFlags.SetProperty, null, this.value, new object[]{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// The format string is cast directly; a null result returns null rather than an empty
        /// string.
        /// </summary>
        public string NumberFormat
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("NumberFormat", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return (string)result;
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // Passes the caller's string in an inferred string array, the same as the
                    // Caption setter.
                    this.value.GetType().InvokeMember("NumberFormat", BindingFlags.SetProperty, null, this.value, new []{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed and boxed the same way as the other boolean properties; any non-boolean read
        /// throws outside the catch.
        /// </summary>
        public bool NumberFormatLinked
        {
            get
            {
                try
                {
                    return (System.Boolean) value.GetType().InvokeMember("NumberFormatLinked", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("NumberFormatLinked", BindingFlags.SetProperty, null, this.value, new object[]{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Typed as object here even though NumberFormat is a string, so the caller receives the
        /// raw result and must cast it.
        /// </summary>
        public object NumberFormatLocal
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("NumberFormatLocal", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return result;
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("NumberFormatLocal", BindingFlags.SetProperty, null, this.value, new []{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Plain boolean pass-through with the same unboxing rule as the other Show properties.
        /// </summary>
        public bool ShowLegendKey
        {
            get
            {
                try
                {
                    return (System.Boolean) value.GetType().InvokeMember("ShowLegendKey", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowLegendKey", BindingFlags.SetProperty, null, this.value, new object[]{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Untyped in both directions; callers interpret the returned value themselves and supply a
        /// value the object accepts when setting.
        /// </summary>
        public object Type
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return result;
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Type", BindingFlags.SetProperty, null, this.value, new []{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Unlike the other enum-like members, this one is typed with XlDataLabelPosition and
        /// converts through int in both directions.
        /// </summary>
        public XlDataLabelPosition Position
        {
            get
            {
                try
                {
                    // The result is unboxed as int first and then converted, because a boxed int
                    // cannot be unboxed straight into the enum type; a boxed 2 becomes
                    // (XlDataLabelPosition)2, and an int with no matching enum member is still
                    // accepted.
                    return (XlDataLabelPosition)(int) value.GetType().InvokeMember("Position", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // The enum is cast to int before boxing, so the late-bound call receives a
                    // plain integer rather than a managed enum value.
                    this.value.GetType().InvokeMember("Position", BindingFlags.SetProperty, null, this.value, new object[]{ (int)value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Boolean flag read and written through the same unboxing and boxing pattern as
        /// ShowLegendKey.
        /// </summary>
        public bool ShowSeriesName
        {
            get
            {
                try
                {
                    return (System.Boolean) value.GetType().InvokeMember("ShowSeriesName", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowSeriesName", BindingFlags.SetProperty, null, this.value, new object[]{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Same boolean pattern; a null read throws NullReferenceException, which the catch does
        /// not unwrap.
        /// </summary>
        public bool ShowCategoryName
        {
            get
            {
                try
                {
                    return (System.Boolean) value.GetType().InvokeMember("ShowCategoryName", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowCategoryName", BindingFlags.SetProperty, null, this.value, new object[]{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Same boolean pattern; the setter boxes the flag into an explicit object array.
        /// </summary>
        public bool ShowValue
        {
            get
            {
                try
                {
                    return (System.Boolean) value.GetType().InvokeMember("ShowValue", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowValue", BindingFlags.SetProperty, null, this.value, new object[]{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Same boolean pattern as the other Show flags, with no extra conversion.
        /// </summary>
        public bool ShowPercentage
        {
            get
            {
                try
                {
                    return (System.Boolean) value.GetType().InvokeMember("ShowPercentage", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowPercentage", BindingFlags.SetProperty, null, this.value, new object[]{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Same boolean pattern; the getter needs a boxed bool, not a number.
        /// </summary>
        public bool ShowBubbleSize
        {
            get
            {
                try
                {
                    return (System.Boolean) value.GetType().InvokeMember("ShowBubbleSize", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowBubbleSize", BindingFlags.SetProperty, null, this.value, new object[]{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Untyped, so the separator can be whatever kind of value the object reports or accepts.
        /// </summary>
        public object Separator
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("Separator", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return result;
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Separator", BindingFlags.SetProperty, null, this.value, new []{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Each read wraps the returned object in a new ChartFormat; null results give null instead
        /// of a wrapper.
        /// </summary>
        public ChartFormat Format
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("Format", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return new ChartFormat(result);
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only and unboxed as Int32; the wrapped object must return a boxed int or the cast
        /// throws outside the catch.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    return (System.Int32) value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new Application wrapper per read, around the object the data label reports as
        /// its application.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return new Application(result);
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only double, separate from the writable Height below; the same exact-double
        /// unboxing rule applies.
        /// </summary>
        public double _Height
        {
            get
            {
                try
                {
                    return (System.Double) value.GetType().InvokeMember("_Height", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only counterpart of Width, looked up under its own member name, with the same
        /// unboxing rule as _Height.
        /// </summary>
        public double _Width
        {
            get
            {
                try
                {
                    return (System.Double) value.GetType().InvokeMember("_Width", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// String read and write; reads cast directly and writes pass the string in an inferred
        /// string array.
        /// </summary>
        public string Formula
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("Formula", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return (string)result;
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Formula", BindingFlags.SetProperty, null, this.value, new []{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Same string handling as Formula, looked up under its own member name.
        /// </summary>
        public string FormulaR1C1
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("FormulaR1C1", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return (string)result;
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("FormulaR1C1", BindingFlags.SetProperty, null, this.value, new []{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Same string pattern again; null reads return null and non-string reads throw
        /// InvalidCastException.
        /// </summary>
        public string FormulaLocal
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("FormulaLocal", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return (string)result;
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("FormulaLocal", BindingFlags.SetProperty, null, this.value, new []{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Same string read and write pattern as the other formula properties, with its own member
        /// name.
        /// </summary>
        public string FormulaR1C1Local
        {
            get
            {
                try
                {
                    if (value.GetType().InvokeMember("FormulaR1C1Local", BindingFlags.GetProperty, null, value, null) is object result)
                    {
                        return (string)result;
                    }

                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("FormulaR1C1Local", BindingFlags.SetProperty, null, this.value, new []{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Boolean flag using the same unboxing on read and boxing on write as the other Show
        /// properties.
        /// </summary>
        public bool ShowRange
        {
            get
            {
                try
                {
                    return (System.Boolean) value.GetType().InvokeMember("ShowRange", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowRange", BindingFlags.SetProperty, null, this.value, new object[]{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Writable double, unlike _Height; reads must be an exact boxed double, and writes box the
        /// value, so Height = 18 passes 18.0.
        /// </summary>
        public double Height
        {
            get
            {
                try
                {
                    return (System.Double) value.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Height", BindingFlags.SetProperty, null, this.value, new object[]{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Writable double paired with the read-only _Width; same rules as Height, so Width = 50
        /// passes a boxed 50.0.
        /// </summary>
        public double Width
        {
            get
            {
                try
                {
                    return (System.Double) value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, this.value, new object[]{ value } );
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
    }
}
