/*
 * Wraps an untyped object and forwards each property read, property write and method call to the
 * member of the same name on it through reflection's Type.InvokeMember, which binds by name at run
 * time (for a COM object, through its dispatch interface). No state is kept beyond the wrapped
 * object, so every read goes back to it and nothing is cached. Results come back in three shapes:
 * raw objects passed through, primitives unboxed by direct cast, and sub-objects wrapped in a
 * fresh ChartFont, Interior, ChartFillFormat, ChartBorder, ChartFormat or Application. Every
 * forwarding member catches TargetInvocationException and rethrows its inner exception, so callers
 * see the error the wrapped member raised.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class ChartTitle 
    {
        /// <summary>
        /// The wrapped object that every member forwards to. It is internal, so other types in the
        /// assembly can reach it, and it is set only by the constructor.
        /// </summary>
        internal object value;
        /// <summary>
        /// There is no null check: a null argument is accepted here and only fails later, when a
        /// member calls value.GetType() and gets a NullReferenceException, which the catch blocks
        /// do not intercept.
        /// </summary>
        public ChartTitle(object value) { this.value = value; }

        /// <summary>
        /// Hands out the wrapped object itself, bypassing the forwarding members; the Obsolete
        /// attribute makes each use raise a compiler warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

        /// <summary>
        /// Calls the wrapped object's Delete with no arguments, since a null args array means an
        /// empty argument list to InvokeMember. Nothing here marks the wrapper as deleted, so later
        /// calls still forward to the same object.
        /// </summary>
        public object Delete()
        {
            try
            {
                object __retVal = value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (__retVal != null) return __retVal;
                return null;
            }
            catch (System.Reflection.TargetInvocationException tie)
            {
                // InvokeMember wraps any exception thrown by the invoked member in
                // TargetInvocationException; rethrowing InnerException gives callers that original
                // exception type, with a stack trace that begins at this rethrow. Other exceptions
                // raised inside the try, such as a failed cast of a result, are not caught and
                // propagate unchanged.
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Same pattern as Delete: the result is returned untouched as object, not wrapped, and a
        /// null result comes back as null.
        /// </summary>
        public object Select()
        {
            try
            {
                object __retVal = value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (__retVal != null) return __retVal;
                return null;
            }
            catch (System.Reflection.TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        /// <summary>
        /// A non-null result must be a string: the direct cast throws InvalidCastException for any
        /// other type, and that exception is not caught here.
        /// </summary>
        public string Caption
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("Caption", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return (string)__retVal;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            set
            {
                // In a setter the keyword value is the incoming caption, so the wrapped object has
                // to be named this.value; dropping the this. would send the call to the string
                // instead.
                try { this.value.GetType().InvokeMember("Caption", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }

        }
        /// <summary>
        /// Each read builds a new ChartFont around the returned object, so two reads give two
        /// distinct wrapper instances even when they wrap the same underlying object. A null result
        /// yields null rather than a wrapper around null, and no setter is forwarded.
        /// </summary>
        public ChartFont Font
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return new ChartFont(__retVal);
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            
        }
        /// <summary>
        /// Typed as object in both directions: the getter returns the raw result and the setter
        /// passes any object through, so checking the type is left to the wrapped member.
        /// </summary>
        public object HorizontalAlignment
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("HorizontalAlignment", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return __retVal;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            set
            {
                try { this.value.GetType().InvokeMember("HorizontalAlignment", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }

        }
        /// <summary>
        /// The unboxing cast needs the result to be exactly a boxed double: a boxed int or float
        /// throws InvalidCastException and a null result throws NullReferenceException, neither of
        /// them caught here.
        /// </summary>
        public double Left
        {
            get
            {
                try { return (double)value.GetType().InvokeMember("Left", System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            set
            {
                // Here value is the double being set; it is boxed into the one-element argument
                // array that InvokeMember passes on.
                try { this.value.GetType().InvokeMember("Left", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }

        }
        /// <summary>
        /// Like HorizontalAlignment, read and written as a raw object with no conversion in either
        /// direction.
        /// </summary>
        public object Orientation
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("Orientation", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return __retVal;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            set
            {
                try { this.value.GetType().InvokeMember("Orientation", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }

        }
        /// <summary>
        /// Same unboxing rule as Left, for bool: a null or non-bool result throws.
        /// </summary>
        public bool Shadow
        {
            get
            {
                try { return (bool)value.GetType().InvokeMember("Shadow", System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            set
            {
                try { this.value.GetType().InvokeMember("Shadow", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }

        }
        /// <summary>
        /// Forwards to a member distinct from Caption; this class keeps no link between the two,
        /// and a write to one is not mirrored to the other here.
        /// </summary>
        public string Text
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("Text", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return (string)__retVal;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            set
            {
                try { this.value.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }

        }
        /// <summary>
        /// Read and written like Left; together they are the only position coordinates this class
        /// can change.
        /// </summary>
        public double Top
        {
            get
            {
                try { return (double)value.GetType().InvokeMember("Top", System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            set
            {
                try { this.value.GetType().InvokeMember("Top", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }

        }
        /// <summary>
        /// Passed through as a raw object, like HorizontalAlignment.
        /// </summary>
        public object VerticalAlignment
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("VerticalAlignment", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return __retVal;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            set
            {
                try { this.value.GetType().InvokeMember("VerticalAlignment", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }

        }
        /// <summary>
        /// Any object is accepted by the setter and forwarded as is.
        /// </summary>
        public object AutoScaleFont
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("AutoScaleFont", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return __retVal;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            set
            {
                try { this.value.GetType().InvokeMember("AutoScaleFont", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }

        }
        /// <summary>
        /// A new Interior wrapper is built on every read; null stays null.
        /// </summary>
        public Interior Interior
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("Interior", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return new Interior(__retVal);
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            
        }
        /// <summary>
        /// A new ChartFillFormat wrapper is built on every read; null stays null.
        /// </summary>
        public ChartFillFormat Fill
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("Fill", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return new ChartFillFormat(__retVal);
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            
        }
        /// <summary>
        /// A new ChartBorder wrapper is built on every read; null stays null.
        /// </summary>
        public ChartBorder Border
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("Border", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return new ChartBorder(__retVal);
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            
        }
        /// <summary>
        /// Read-only here; a non-string result fails the cast.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return (string)__retVal;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            
        }
        /// <summary>
        /// Returned raw rather than wrapped, so callers receive the underlying object and must
        /// choose a wrapper themselves.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return __retVal;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            
        }
        /// <summary>
        /// Unboxed directly to bool, so a null or non-bool result throws.
        /// </summary>
        public bool IncludeInLayout
        {
            get
            {
                try { return (bool)value.GetType().InvokeMember("IncludeInLayout", System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            set
            {
                try { this.value.GetType().InvokeMember("IncludeInLayout", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }

        }
        /// <summary>
        /// The result is unboxed as int and then cast to the enum; C# enum casts do not check
        /// range, so for example a returned 7 becomes (XlChartElementPosition)7 whether or not the
        /// enum names that value. A boxed integer of another type, such as a short, fails the
        /// unboxing.
        /// </summary>
        public XlChartElementPosition Position
        {
            get
            {
                try { return (XlChartElementPosition)(int)value.GetType().InvokeMember("Position", System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            set
            {
                // The enum is converted back to its int before forwarding, so the wrapped member
                // receives a plain integer, never the managed enum type.
                try { this.value.GetType().InvokeMember("Position", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }

        }
        /// <summary>
        /// A new ChartFormat wrapper is built on every read; null stays null.
        /// </summary>
        public ChartFormat Format
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("Format", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return new ChartFormat(__retVal);
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            
        }
        /// <summary>
        /// Read-only, unboxed directly as int.
        /// </summary>
        public int Creator
        {
            get
            {
                try { return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            
        }
        /// <summary>
        /// Each read creates a new Application wrapper around the returned object; null stays null.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return new Application(__retVal);
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            
        }
        /// <summary>
        /// Plain int in and out; unlike Position, no enum mapping is applied.
        /// </summary>
        public int ReadingOrder
        {
            get
            {
                try { return (int)value.GetType().InvokeMember("ReadingOrder", System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            set
            {
                try { this.value.GetType().InvokeMember("ReadingOrder", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }

        }
        /// <summary>
        /// Read-only here, unlike Left and Top, so this class can move the title but cannot resize
        /// it.
        /// </summary>
        public double Height
        {
            get
            {
                try { return (double)value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            
        }
        /// <summary>
        /// Read-only for the same reason as Height.
        /// </summary>
        public double Width
        {
            get
            {
                try { return (double)value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            
        }
        /// <summary>
        /// The four formula properties forward separately to Formula, FormulaR1C1, FormulaLocal and
        /// FormulaR1C1Local. This class converts nothing between them, and each string goes to its
        /// member as given.
        /// </summary>
        public string Formula
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("Formula", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return (string)__retVal;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            set
            {
                try { this.value.GetType().InvokeMember("Formula", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }

        }
        /// <summary>
        /// Same get and set shape as Formula, sent to its own member.
        /// </summary>
        public string FormulaR1C1
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("FormulaR1C1", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return (string)__retVal;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            set
            {
                try { this.value.GetType().InvokeMember("FormulaR1C1", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }

        }
        /// <summary>
        /// Same get and set shape as Formula, sent to its own member.
        /// </summary>
        public string FormulaLocal
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("FormulaLocal", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return (string)__retVal;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            set
            {
                try { this.value.GetType().InvokeMember("FormulaLocal", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }

        }
        /// <summary>
        /// Same get and set shape as Formula, sent to its own member.
        /// </summary>
        public string FormulaR1C1Local
        {
            get
            {
                try
                {
                    object __retVal = value.GetType().InvokeMember("FormulaR1C1Local", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__retVal != null) return (string)__retVal;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }
            set
            {
                try { this.value.GetType().InvokeMember("FormulaR1C1Local", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
                catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; }
            }

        }


    }
}
