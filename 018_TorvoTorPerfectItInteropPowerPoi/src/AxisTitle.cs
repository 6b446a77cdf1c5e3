/*
 * Wraps a chart axis title that is held only as a plain object and reaches each of its members by
 * name at run time through Type.InvokeMember, so the class is not compiled against any interface
 * of the target. Property getters read from the wrapped object with GetProperty and an empty
 * argument array, setters pass exactly one argument with SetProperty, and Delete and Select call
 * methods with InvokeMethod and no arguments. Replies that are objects in their own right are
 * passed to constructors such as ChartFont or ChartBorder, simple values are unboxed, and the rest
 * come back as raw objects. Every member works on the one object stored by the constructor. Every
 * member that calls the target rethrows the inner exception of a TargetInvocationException.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Keeps no state apart from the wrapped object, so nothing is cached: each property read is a
    /// fresh call on the target, and two reads of the same property can differ if the title changed
    /// between them.
    /// </summary>
    public class AxisTitle
    {
        #region Fields (1) 

        /// <summary>
        /// The late-bound target of every member below; being internal, it can be read by other
        /// code in the same assembly. Inside the setters the bare name value means the incoming
        /// setter argument, which is why they write this.value to reach this field.
        /// </summary>
        internal object value;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Stores the argument as given with no check, so a null is accepted here and only fails on
        /// the first member access, where value.GetType() throws NullReferenceException.
        /// </summary>
        public AxisTitle(object value)
        {
            this.value = value;
        }

        #endregion Constructors 

        #region Properties (27) 

        /// <summary>
        /// Each read constructs a new Application from the reply, so two reads give two distinct
        /// instances that are unequal by reference even when they wrap the same target. A null
        /// reply gives null rather than a wrapper around null.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    // The member is found by its name string, so a misspelt name is only
                    // discovered at run time when this call is made, never at build time. The
                    // empty array marks a read that takes no index or parameters.
                    object result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    if ((result != null))
                    {
                        return new Application(result);
                    }
                    return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    // InvokeMember wraps an exception thrown by the target member in
                    // TargetInvocationException; rethrowing InnerException lets callers catch the
                    // target's own exception type instead of the reflection wrapper. Exceptions
                    // that InvokeMember raises itself rather than wrapping are not caught here and
                    // reach the caller unchanged.
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Typed as object, so the reply is handed back in whatever boxed form the target chose,
        /// and the caller must know which type to expect; the setter likewise forwards any object
        /// with no conversion or check.
        /// </summary>
        public object AutoScaleFont
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("AutoScaleFont", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    if ((result != null))
                    {
                        // This branch and the null branch both return the reply as it is, so a
                        // null reply from the target comes back as null.
                        return result;
                    }
                    return null;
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
                    // Here value in the array is the new property value and this.value is the
                    // wrapped target; exchanging the two would make the call set the target onto
                    // itself.
                    this.value.GetType().InvokeMember("AutoScaleFont", System.Reflection.BindingFlags.SetProperty, null, this.value,
                    new object[]
                    {
                    value,
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Caption is cast, not converted, to string: a null reply returns null, while a reply of
        /// any other type throws InvalidCastException instead of being turned into text.
        /// </summary>
        public string Caption
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Caption", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    if ((result != null))
                    {
                        return ((string)(result));
                    }
                    return null;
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
                    // A null caption is sent as a null argument without any check; the target
                    // alone decides what that means.
                    this.value.GetType().InvokeMember("Caption", System.Reflection.BindingFlags.SetProperty, null, this.value,
                    new object[]
                    {
                    value,
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only. The reply is unboxed straight to int, which works only for a boxed Int32: a
        /// null reply throws NullReferenceException, and a boxed short or long throws
        /// InvalidCastException, because unboxing never widens or narrows.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    return ((int)(result));
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// There is no setter, so the font can only be changed through the returned ChartFont, not
        /// replaced. A null reply gives null, and every other read builds a new ChartFont around
        /// the reply.
        /// </summary>
        public ChartFont Font
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    if ((result != null))
                    {
                        return new ChartFont(result);
                    }
                    return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Same pattern as Font: a null reply gives null, otherwise a fresh Interior is built
        /// around the reply on every read.
        /// </summary>
        public Interior Interior
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Interior", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    if ((result != null))
                    {
                        return new Interior(result);
                    }
                    return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only; each read constructs a new ChartFillFormat from the reply, so keeping one and
        /// reusing it avoids repeated late-bound calls.
        /// </summary>
        public ChartFillFormat Fill
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Fill", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    if ((result != null))
                    {
                        return new ChartFillFormat(result);
                    }
                    return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only; a new ChartBorder per non-null reply, null passed through.
        /// </summary>
        public ChartBorder Border
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Border", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    if ((result != null))
                    {
                        return new ChartBorder(result);
                    }
                    return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only string; a non-string reply throws InvalidCastException, a null reply returns
        /// null.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    if ((result != null))
                    {
                        return ((string)(result));
                    }
                    return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned raw as object rather than wrapped, so this getter does not pick a wrapper type
        /// for the parent; the caller has to inspect or wrap the reply itself.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    if ((result != null))
                    {
                        return result;
                    }
                    return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed to bool, so a null reply throws NullReferenceException and any reply that is not
        /// a boxed Boolean throws InvalidCastException.
        /// </summary>
        public bool IncludeInLayout
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("IncludeInLayout", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    return ((bool)(result));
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
                    // The bool is boxed into the single-element argument array before the call.
                    this.value.GetType().InvokeMember("IncludeInLayout", System.Reflection.BindingFlags.SetProperty, null, this.value,
                    new object[]
                    {
                    value,
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The reply is unboxed to int and then cast to the enum. That cast does not check that the
        /// number names a member, so a reply of 99 becomes (XlChartElementPosition)99 without
        /// error.
        /// </summary>
        public XlChartElementPosition Position
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Position", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    return ((XlChartElementPosition)((int)(result)));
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
                    // The enum is turned back into its int value before sending, so the target
                    // receives a plain integer: (XlChartElementPosition)99 goes out as 99.
                    this.value.GetType().InvokeMember("Position", System.Reflection.BindingFlags.SetProperty, null, this.value,
                    new object[]
                    {
                    ((int)(value)),
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only; a null reply gives null, any other reply is passed to a new ChartFormat.
        /// </summary>
        public ChartFormat Format
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Format", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    if ((result != null))
                    {
                        return new ChartFormat(result);
                    }
                    return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only, with no setter here. The unbox requires an exact boxed Double: a reply of
        /// boxed 24.0 returns 24.0, while a boxed float or int throws InvalidCastException.
        /// </summary>
        public double Height
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    return ((double)(result));
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only like Height, unlike Left and Top below, which can also be set; the same
        /// exact-Double unboxing rule applies.
        /// </summary>
        public double Width
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    return ((double)(result));
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The Formula, FormulaR1C1, FormulaLocal and FormulaR1C1Local properties share one get and
        /// set pattern and differ only in the member name sent to the target; none of them parses
        /// or checks the text.
        /// </summary>
        public string Formula
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Formula", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    if ((result != null))
                    {
                        return ((string)(result));
                    }
                    return null;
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
                    this.value.GetType().InvokeMember("Formula", System.Reflection.BindingFlags.SetProperty, null, this.value,
                    new object[]
                    {
                    value,
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Same string cast as Formula: null comes back as null, and a reply of another type throws
        /// InvalidCastException.
        /// </summary>
        public string FormulaR1C1
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("FormulaR1C1", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    if ((result != null))
                    {
                        return ((string)(result));
                    }
                    return null;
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
                    this.value.GetType().InvokeMember("FormulaR1C1", System.Reflection.BindingFlags.SetProperty, null, this.value,
                    new object[]
                    {
                    value,
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Same pattern as Formula; the text is sent and received without any change.
        /// </summary>
        public string FormulaLocal
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("FormulaLocal", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    if ((result != null))
                    {
                        return ((string)(result));
                    }
                    return null;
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
                    this.value.GetType().InvokeMember("FormulaLocal", System.Reflection.BindingFlags.SetProperty, null, this.value,
                    new object[]
                    {
                    value,
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Same pattern as Formula; only the member name sent to the target differs.
        /// </summary>
        public string FormulaR1C1Local
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("FormulaR1C1Local", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    if ((result != null))
                    {
                        return ((string)(result));
                    }
                    return null;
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
                    this.value.GetType().InvokeMember("FormulaR1C1Local", System.Reflection.BindingFlags.SetProperty, null, this.value,
                    new object[]
                    {
                    value,
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Typed as object in both directions, so the alignment value is neither converted nor
        /// checked here; whatever the target returns is what the caller gets.
        /// </summary>
        public object HorizontalAlignment
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("HorizontalAlignment", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    if ((result != null))
                    {
                        return result;
                    }
                    return null;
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
                    this.value.GetType().InvokeMember("HorizontalAlignment", System.Reflection.BindingFlags.SetProperty, null, this.value,
                    new object[]
                    {
                    value,
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter needs a boxed Double from the target, and a null reply throws
        /// NullReferenceException.
        /// </summary>
        public double Left
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Left", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    return ((double)(result));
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
                    // The double is boxed as a Double in the argument array, so the target
                    // receives a floating point value even for a whole number such as 10.
                    this.value.GetType().InvokeMember("Left", System.Reflection.BindingFlags.SetProperty, null, this.value,
                    new object[]
                    {
                    value,
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Passed through as object both ways, like HorizontalAlignment; no enum or range is
        /// applied on this side.
        /// </summary>
        public object Orientation
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Orientation", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    if ((result != null))
                    {
                        return result;
                    }
                    return null;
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
                    this.value.GetType().InvokeMember("Orientation", System.Reflection.BindingFlags.SetProperty, null, this.value,
                    new object[]
                    {
                    value,
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed to bool exactly as IncludeInLayout, with the same failures on a null reply or a
        /// reply of another type.
        /// </summary>
        public bool Shadow
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Shadow", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    return ((bool)(result));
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
                    this.value.GetType().InvokeMember("Shadow", System.Reflection.BindingFlags.SetProperty, null, this.value,
                    new object[]
                    {
                    value,
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read with a plain string cast; a null reply gives null rather than an empty string.
        /// </summary>
        public string Text
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Text", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    if ((result != null))
                    {
                        return ((string)(result));
                    }
                    return null;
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
                    this.value.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null, this.value,
                    new object[]
                    {
                    value,
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter needs a boxed Int32; the setter boxes the int as given, with no range check
        /// on this side.
        /// </summary>
        public int ReadingOrder
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("ReadingOrder", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    return ((int)(result));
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
                    this.value.GetType().InvokeMember("ReadingOrder", System.Reflection.BindingFlags.SetProperty, null, this.value,
                    new object[]
                    {
                    value,
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter needs a boxed Double, and the setter boxes the double as given, so Top works
        /// the same way as Left.
        /// </summary>
        public double Top
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Top", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    return ((double)(result));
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
                    this.value.GetType().InvokeMember("Top", System.Reflection.BindingFlags.SetProperty, null, this.value,
                    new object[]
                    {
                    value,
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Passed through as object both ways, like the other alignment property.
        /// </summary>
        public object VerticalAlignment
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("VerticalAlignment", System.Reflection.BindingFlags.GetProperty, null, value,
                    new object[]
                    {
                    });
                    if ((result != null))
                    {
                        return result;
                    }
                    return null;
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
                    this.value.GetType().InvokeMember("VerticalAlignment", System.Reflection.BindingFlags.SetProperty, null, this.value,
                    new object[]
                    {
                    value,
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        #endregion Properties 

        #region Methods (2) 

        /// <summary>
        /// Calls the target's Delete with no arguments and returns the reply unwrapped, null
        /// included. The wrapper keeps its reference afterwards, so later member calls still go to
        /// the same target object.
        /// </summary>
        public object Delete()
        {
            try
            {
                object result = value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value,
                new object[]
                {
                });
                if ((result != null))
                {
                    return result;
                }
                return null;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Hands out the wrapped object itself, the same reference every member calls into, so
        /// changes made through it are seen by this wrapper. No try block is needed because nothing
        /// is invoked. It is marked Obsolete, so any code that uses it is flagged.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return value;
            }
        }


        /// <summary>
        /// Calls the target's Select with no arguments and returns the reply as a raw object, null
        /// included; failures inside Select reach the caller as the inner exception, as in every
        /// other member.
        /// </summary>
        public object Select()
        {
            try
            {
                object result = value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, value,
                new object[]
                {
                });
                if ((result != null))
                {
                    return result;
                }
                return null;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        #endregion Methods 
    }
}
