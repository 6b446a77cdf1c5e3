/*
 * Wraps a single late-bound object and exposes its members as typed C# properties and methods.
 * Each member is reached by its string name at run time through Type.InvokeMember on the object's
 * runtime type, not through a compiled interface. Every member follows the same path: bind the
 * name, invoke it with no arguments (or one argument for a setter), then cast, unbox or wrap the
 * result. Members that return other chart objects (Border, Interior, Fill, Font, Format) wrap the
 * raw result in a new wrapper, so navigation builds a tree of wrappers over the same late-bound
 * graph. Any TargetInvocationException is unwrapped so callers see the exception raised by the
 * target member itself. The only state is the wrapped object in the value field, which no member
 * of this class reassigns after construction.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Caches nothing, so every read goes back to the target and reflects its current state, and
    /// every repeated read repeats the reflection call. Callers reading a property in a loop pay
    /// the late-bound cost each time.
    /// </summary>
    public class DataLabel
    {
        /// <summary>
        /// Internal rather than private, so other types in the same assembly can read or replace
        /// the wrapped target directly. Inside getters the bare name value resolves to this field.
        /// Inside setters it is shadowed by the setter's implicit value parameter, which is why
        /// setters write this.value for the target.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the argument as it is, with no null or type check. A null here makes every later
        /// member fail with a NullReferenceException at the GetType() call. An object lacking some
        /// named member fails only when that member is used.
        /// </summary>
        public DataLabel(object value)
        {
            this.value = value;
        }
        /// <summary>
        /// Returns the same object held in the field, not a copy, so changes made through it are
        /// seen by this wrapper too. The Obsolete attribute makes each compiled use of this
        /// property raise a warning carrying the given message.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }
        /// <summary>
        /// Invokes the target's Select method with no arguments (the null argument array) and
        /// returns whatever the target returns, which may be null. It binds by name on every call,
        /// using the default binder because the binder argument is null.
        /// </summary>
        public object Select()
        {
            // When the invoked member throws, reflection wraps that exception in a
            // TargetInvocationException. Catching it and throwing InnerException lets callers
            // catch the target's own exception type. Exceptions raised while binding the name,
            // before the member runs, are of other types and pass through untouched. Every member
            // below uses this same pattern.
            try
            {
                object result = this.value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, value, null);
                // Both branches of the conditional yield result, so a null from the target reaches
                // the caller as null and anything else is returned unconverted.
                return (result != null) ? result : null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Same pattern as Select, with the member name Delete and no arguments. The wrapper keeps
        /// its reference afterwards, and nothing here marks it as deleted. Whether later calls
        /// through it succeed is decided by the target.
        /// </summary>
        public object Delete()
        {
            try
            {
                object result = this.value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
                return (result != null) ? result : null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Returned raw, not wrapped in any of this library's types, so callers get the late-bound
        /// parent object and must wrap it or invoke on it themselves. Read-only here: there is no
        /// setter.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? result : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// The (string) cast throws InvalidCastException if the target returns a non-null value
        /// that is not a string. A null result passes through as null.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? (string)result : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Each read builds a new ChartBorder around the returned object, so two reads give two
        /// distinct wrapper instances even when both wrap the same target. Compare the wrapped
        /// objects rather than the wrappers where identity matters. A null result yields null
        /// rather than a wrapper around null.
        /// </summary>
        public ChartBorder Border
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Border", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? new ChartBorder(result) : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Same wrap-on-read pattern as Border, producing a fresh Interior wrapper per read, or
        /// null when the target returns null.
        /// </summary>
        public Interior Interior
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Interior", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? new Interior(result) : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Same wrap-on-read pattern, producing a new ChartFillFormat per read. Holding the
        /// returned wrapper avoids repeating the reflection call.
        /// </summary>
        public ChartFillFormat Fill
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Fill", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? new ChartFillFormat(result) : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// The text of the DataLabel.
        /// </summary>
        public string Caption
        {
            // Read path: null stays null, and any non-string result fails the string cast with
            // InvalidCastException.
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Caption", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? (string)result : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            // Passes the new caption as the single element of the argument array. Here value is
            // the setter parameter and this.value is the target. Using value as the invocation
            // target would invoke on the string instead.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Caption", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Wraps the returned object in a new ChartFont on every read. Font changes made through
        /// that wrapper act on the target's own font object.
        /// </summary>
        public ChartFont Font
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? new ChartFont(result) : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Typed as object in both directions: the getter returns the raw result with no
        /// conversion, and the setter forwards whatever the caller passes. Any checking of the
        /// value is therefore left to the target.
        /// </summary>
        public object HorizontalAlignment
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("HorizontalAlignment", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? result : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("HorizontalAlignment", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Unboxes straight to double, and unboxing needs the exact boxed type. A boxed int or
        /// float from the target raises InvalidCastException, and a null result raises
        /// NullReferenceException.
        /// </summary>
        public double Left
        {
            get
            {
                try
                {
                    return (double)this.value.GetType().InvokeMember("Left", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            // The double is boxed into a one-element argument array, so the target receives a
            // boxed Double.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Left", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Raw object in and out, like HorizontalAlignment: the caller picks the value's type and
        /// the target decides whether it accepts it.
        /// </summary>
        public object Orientation
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Orientation", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? result : null;
                }
                catch (TargetInvocationException ex)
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
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Same unboxing rule as Left, but for bool. The target must return a boxed Boolean; any
        /// other type or null fails the cast.
        /// </summary>
        public bool Shadow
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("Shadow", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Shadow", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Text and Caption are separate members on the target, each invoked by its own name. This
        /// class does not relate them, so setting one here does nothing to the other unless the
        /// target links them.
        /// </summary>
        public string Text
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Text", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? (string)result : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Same double unboxing and boxing as Left: an exact boxed Double is required on read, and
        /// the setter always sends a Double.
        /// </summary>
        public double Top
        {
            get
            {
                try
                {
                    return (double)this.value.GetType().InvokeMember("Top", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Top", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Raw object in and out, mirroring HorizontalAlignment; no conversion happens on either
        /// path.
        /// </summary>
        public object VerticalAlignment
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("VerticalAlignment", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? result : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("VerticalAlignment", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Unboxes to int, so the target must return a value whose boxed form unboxes to Int32. A
        /// boxed long, short or double fails with InvalidCastException.
        /// </summary>
        public int ReadingOrder
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("ReadingOrder", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            // The int is boxed as Int32 before it is handed to the target.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ReadingOrder", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Typed as object, so whatever the target returns is passed back as is, and the setter
        /// forwards the caller's value unchanged.
        /// </summary>
        public object AutoScaleFont
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("AutoScaleFont", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? result : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("AutoScaleFont", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Bool unboxing as in Shadow; a null or non-Boolean result from the target fails the cast.
        /// </summary>
        public bool AutoText
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("AutoText", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("AutoText", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// String in and out. A null result is returned as null, and a null assigned here is sent
        /// to the target as a null argument.
        /// </summary>
        public string NumberFormat
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("NumberFormat", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? (string)result : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("NumberFormat", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Bool read and write by name. Any effect this flag has on NumberFormat happens inside the
        /// target, not in this class.
        /// </summary>
        public bool NumberFormatLinked
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("NumberFormatLinked", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("NumberFormatLinked", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Unlike NumberFormat, this property is typed object and is read without a string cast, so
        /// a non-string result reaches the caller unchanged instead of throwing.
        /// </summary>
        public object NumberFormatLocal
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("NumberFormatLocal", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? result : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("NumberFormatLocal", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Bool read and write with the same unboxing rule as Shadow.
        /// </summary>
        public bool ShowLegendKey
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("ShowLegendKey", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowLegendKey", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Raw object in and out. The call this.value.GetType() is still Object.GetType on the
        /// field and does not touch this property.
        /// </summary>
        public object Type
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? result : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Type", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Unboxes to int first and then converts to XlDataLabelPosition. The enum conversion does
        /// no range check, so an integer with no named member still comes back as that numeric enum
        /// value.
        /// </summary>
        public XlDataLabelPosition Position
        {
            get
            {
                try
                {
                    return (XlDataLabelPosition)(int)this.value.GetType().InvokeMember("Position", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            // Converts the enum back to int, so the target receives a boxed Int32 rather than a
            // boxed XlDataLabelPosition.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Position", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Each Show flag is a separate bool on the target, read and written by its own name.
        /// Setting one here changes none of the others, and any interplay between them is up to the
        /// target.
        /// </summary>
        public bool ShowSeriesName
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("ShowSeriesName", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowSeriesName", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Bool flag with the same unboxing rule; a null result raises NullReferenceException
        /// rather than returning false.
        /// </summary>
        public bool ShowCategoryName
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("ShowCategoryName", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowCategoryName", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Independent bool flag, invoked by the name ShowValue in both directions.
        /// </summary>
        public bool ShowValue
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("ShowValue", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowValue", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Independent bool flag. This class does not check whether the chart supports percentages;
        /// the target decides.
        /// </summary>
        public bool ShowPercentage
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("ShowPercentage", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowPercentage", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Independent bool flag; the setter boxes the bool and passes it as the only argument.
        /// </summary>
        public bool ShowBubbleSize
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("ShowBubbleSize", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowBubbleSize", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Typed as object, so the caller may pass a string or another value and the getter returns
        /// whatever the target holds, unconverted.
        /// </summary>
        public object Separator
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Separator", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? result : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Separator", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Wraps the returned object in a new ChartFormat per read, or returns null when the target
        /// returns null.
        /// </summary>
        public ChartFormat Format
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Format", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? new ChartFormat(result) : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-only and returned raw, so the caller gets the target's application object without a
        /// typed wrapper.
        /// </summary>
        public object Application
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? result : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-only int. The target must return a value that unboxes to Int32, or the cast throws.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Invoked by the literal name _Height, including the underscore, so it binds to a
        /// different target member than Height. It is read-only here and unboxes to double.
        /// </summary>
        public double _Height
        {
            get
            {
                try
                {
                    return (double)this.value.GetType().InvokeMember("_Height", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-only counterpart named _Width, separate from the read-write Width below; it has the
        /// same double unboxing rule.
        /// </summary>
        public double _Width
        {
            get
            {
                try
                {
                    return (double)this.value.GetType().InvokeMember("_Width", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// String in and out by the name Formula, with null passing through on read and the string
        /// cast rejecting any other type.
        /// </summary>
        public string Formula
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Formula", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? (string)result : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Formula", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Same string pattern as Formula, bound to the target's FormulaR1C1 member; no conversion
        /// between the two forms happens here.
        /// </summary>
        public string FormulaR1C1
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("FormulaR1C1", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? (string)result : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("FormulaR1C1", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Same string pattern, bound by the name FormulaLocal.
        /// </summary>
        public string FormulaLocal
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("FormulaLocal", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? (string)result : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("FormulaLocal", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Same string pattern, bound by the name FormulaR1C1Local.
        /// </summary>
        public string FormulaR1C1Local
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("FormulaR1C1Local", BindingFlags.GetProperty, null, value, null);
                    return (result != null) ? (string)result : null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("FormulaR1C1Local", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Bool flag read and written by name, with the same unboxing rule as the other Show flags.
        /// </summary>
        public bool ShowRange
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("ShowRange", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowRange", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write double, distinct from the read-only _Height above. Reads need an exact boxed
        /// Double, and writes send a boxed Double.
        /// </summary>
        public double Height
        {
            get
            {
                try
                {
                    return (double)this.value.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Height", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write double, distinct from the read-only _Width. The same unboxing and boxing
        /// rules apply as for Height.
        /// </summary>
        public double Width
        {
            get
            {
                try
                {
                    return (double)this.value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
