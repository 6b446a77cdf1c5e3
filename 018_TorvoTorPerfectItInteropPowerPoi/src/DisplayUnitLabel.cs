/*
 * Wraps an arbitrary object and forwards chart-label operations to it by name through reflection,
 * so nothing here binds to the target's type at compile time. Each member except VSTOObject
 * follows one pattern: take the wrapped object's runtime type and call InvokeMember with the
 * member name. It then passes the result through, unboxes it to a value type, or wraps it in
 * another class of this namespace such as ChartFont or ChartFormat. The wrapped object set by the
 * constructor is the only state, and no call order is required. Exceptions raised inside the
 * target member reach callers as the target's own exception, not the reflection wrapper.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;

    /// <summary>
    /// Nothing is cached. Each property read goes back to the wrapped object, so the values reflect
    /// its state at the moment of the call.
    /// </summary>
    public class DisplayUnitLabel {

        /// <summary>
        /// The target of every forwarded call. It is internal, so other code in this assembly can
        /// read or replace it. Each member except VSTOObject calls GetType on it, so it must be
        /// non-null by the time such a member runs.
        /// </summary>
        internal object value;


        /// <summary>
        /// Stores the target without checking it. A null is only noticed on the first forwarded
        /// call, which then fails with NullReferenceException at GetType, outside the catch block.
        /// </summary>
        public DisplayUnitLabel(object value) {
            this.value = value;
        }


        /// <summary>
        /// Hands out the raw wrapped object for callers that need a member this class does not
        /// forward. The Obsolete attribute turns each use into a compiler warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }


        /// <summary>
        /// Invokes the target's parameterless Delete method by name and returns whatever it
        /// returns, null included, with no conversion.
        /// </summary>
        public object Delete() {
            try {
                // The member name is resolved only at run time. A name the target lacks raises a
                // reflection lookup exception that is not a TargetInvocationException, so it
                // reaches the caller unchanged.
                object retVal = this.value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null, null);
                if (retVal == null) {
                    return null;
                } else {
                    return retVal;
                }
            }
            catch (System.Reflection.TargetInvocationException ex) {
                // Reflection wraps any exception thrown inside the invoked member in
                // TargetInvocationException. Rethrowing InnerException lets callers catch the
                // target's own exception type instead of the wrapper.
                throw ex.InnerException;
            }
        }


        /// <summary>
        /// Same pattern as Delete, for the parameterless Select method. The result is returned as
        /// an object, untouched.
        /// </summary>
        public object Select() {
            try {
                object retVal = this.value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null, null);
                if (retVal == null) {
                    return null;
                } else {
                    return retVal;
                }
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }


        /// <summary>
        /// Read-write text forwarded under the member name Caption in both directions.
        /// </summary>
        public string Caption {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Caption", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    } else {
                        // The cast assumes the target returns a string. Any other non-null type
                        // raises InvalidCastException, which the catch below does not handle.
                        return ((string)(retVal));
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The new value is boxed into a one-element argument array, the form
                    // SetProperty expects. A null caption is passed on as a null argument.
                    this.value.GetType().InvokeMember("Caption", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null);
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Read-only because no setter is forwarded, so font changes have to go through the
        /// returned ChartFont.
        /// </summary>
        public ChartFont Font {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    }
                    else {
                        // A fresh ChartFont wrapper is built on every read, so two reads give two
                        // distinct wrapper instances. A null result stays null instead of becoming
                        // a wrapper around null.
                        return new ChartFont(retVal);
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Typed as object, so whatever the target reports or accepts passes through with no
        /// conversion to or from an enum or number.
        /// </summary>
        public object HorizontalAlignment {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("HorizontalAlignment", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    } else {
                        return retVal;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("HorizontalAlignment", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null);
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Value-type getters like this one have no null check. A null result fails when it is
        /// unboxed, with NullReferenceException.
        /// </summary>
        public double Left {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Left", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    // Unboxing needs the boxed value to be exactly a double. A boxed float or int
                    // from the target would raise InvalidCastException here rather than being
                    // widened.
                    return ((double)(retVal));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The value is boxed as a double before it goes to the target. For example,
                    // setting 72.5 passes an argument array holding one boxed 72.5.
                    this.value.GetType().InvokeMember("Left", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null);
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Like HorizontalAlignment, an untyped pass-through in both directions.
        /// </summary>
        public object Orientation {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Orientation", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    }
                    else {
                        return retVal;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Orientation", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null);
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Boolean flag forwarded under the member name Shadow.
        /// </summary>
        public bool Shadow {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Shadow", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    // Requires a boxed bool. A null or numeric result raises an exception here
                    // instead of being read as true or false.
                    return ((bool)(retVal));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Shadow", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null);
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Shares the string handling of Caption: null passes through, and a non-string result
        /// fails the cast.
        /// </summary>
        public string Text {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Text", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    } else {
                        return ((string)(retVal));
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null);
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Same unboxing rule as Left, so the target must return a boxed double.
        /// </summary>
        public double Top {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Top", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    return ((double)(retVal));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Top", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null);
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Untyped pass-through, like HorizontalAlignment and Orientation.
        /// </summary>
        public object VerticalAlignment {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("VerticalAlignment", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    } else {
                        return retVal;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("VerticalAlignment", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null);
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Untyped, so a caller may read or write any value the target accepts for this member, and
        /// nothing is checked on this side.
        /// </summary>
        public object AutoScaleFont {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("AutoScaleFont", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    } else {
                        return retVal;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("AutoScaleFont", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null);
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Read-only accessor that wraps the result in Interior. Null and fresh-wrapper behaviour
        /// are the same as for Font.
        /// </summary>
        public Interior Interior {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Interior", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    }
                    else {
                        return new Interior(retVal);
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Wraps the result in a new ChartFillFormat on each read, and a null result stays null.
        /// </summary>
        public ChartFillFormat Fill {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Fill", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    }
                    else {
                        return new ChartFillFormat(retVal);
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Wraps the result in a new ChartBorder on each read, and a null result stays null.
        /// </summary>
        public ChartBorder Border {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Border", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    }
                    else {
                        return new ChartBorder(retVal);
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Read-only string, since no setter is forwarded for Name.
        /// </summary>
        public string Name {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    } else {
                        return ((string)(retVal));
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Returned as the raw object the target gives, not wrapped in any class of this namespace.
        /// </summary>
        public object Parent {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    } else {
                        return retVal;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// The only enum-typed property here. The conversion runs through int in both directions.
        /// </summary>
        public XlChartElementPosition Position {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Position", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    // The result is unboxed to int first and then converted to the enum. A boxed
                    // int 3, for example, becomes (XlChartElementPosition)3 whether or not the
                    // enum names that number.
                    return ((XlChartElementPosition)((int)(retVal)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The enum is converted back to its int value before boxing, so the target
                    // receives a plain number, the reverse of the getter.
                    this.value.GetType().InvokeMember("Position", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }, null);
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Wraps the result in a new ChartFormat on each read, and a null result stays null.
        /// </summary>
        public ChartFormat Format {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Format", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    }
                    else {
                        return new ChartFormat(retVal);
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Read-only int. The result must be a boxed int, or the unboxing throws, and a null result
        /// is not turned into zero.
        /// </summary>
        public int Creator {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    return ((int)(retVal));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Wraps the result in this namespace's Application class on each read, and a null result
        /// stays null.
        /// </summary>
        public Application Application {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    }
                    else {
                        return new Application(retVal);
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// A plain int in both directions, unlike Position, which goes through an enum.
        /// </summary>
        public int ReadingOrder {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("ReadingOrder", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    return ((int)(retVal));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ReadingOrder", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null);
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Read-only double that needs a boxed double from the target. The class forwards no setter
        /// for Height or Width.
        /// </summary>
        public double Height {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    return ((double)(retVal));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Same as Height: read-only, and the target must return a boxed double.
        /// </summary>
        public double Width {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    return ((double)(retVal));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// The four formula properties share one shape, string in and string out, each forwarded
        /// under its own member name.
        /// </summary>
        public string Formula {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Formula", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    } else {
                        return ((string)(retVal));
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Formula", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null);
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// No conversion between formula styles happens in this class. Each formula property reads
        /// and writes only its own named member.
        /// </summary>
        public string FormulaR1C1 {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("FormulaR1C1", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    } else {
                        return ((string)(retVal));
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("FormulaR1C1", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null);
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Forwarded under its own name. The code here does nothing to Formula or the other formula
        /// properties when this one is written.
        /// </summary>
        public string FormulaLocal {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("FormulaLocal", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    } else {
                        return ((string)(retVal));
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("FormulaLocal", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null);
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }


        /// <summary>
        /// Last of the formula group, with the same null and cast rules as Caption.
        /// </summary>
        public string FormulaR1C1Local {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("FormulaR1C1Local", System.Reflection.BindingFlags.GetProperty, null, this.value, null, null);
                    if (retVal == null) {
                        return null;
                    } else {
                        return ((string)(retVal));
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("FormulaR1C1Local", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null);
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

    }
}
