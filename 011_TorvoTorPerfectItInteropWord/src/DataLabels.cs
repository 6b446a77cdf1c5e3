/*
 * Wraps a late-bound object that has data-label members, and forwards every member call to it by
 * name through Type.InvokeMember. Reads use GetProperty, writes use SetProperty, and operations
 * use InvokeMethod. Each result is returned in one of three ways: as a raw Object, unboxed or cast
 * to bool, int, string or XlDataLabelPosition, or placed in another wrapper class when it is not
 * null. The only state is the wrapped reference in value, and nothing is cached, so every access
 * reaches the target directly and no call order is required. An error raised inside the target
 * arrives as TargetInvocationException and is rethrown as its inner exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace TorvoTor.PerfectIt.Interop.Word {

    /// <summary>
    /// Wrapper around an instance of <c>DataLabels</c>
    /// </summary>
    public class DataLabels : IEnumerable<DataLabel> {

        /// <summary>
        /// This is the object that every member forwards to. The constructor stores it without a
        /// check, and every member starts with value.GetType(), so a null here makes each member
        /// throw NullReferenceException when it is first used. The field is internal and not
        /// readonly, so other code in the assembly can read or replace it.
        /// </summary>
        internal Object value;

        /// <summary>
        /// Returns an enumerator that iterates through the collection
        /// </summary>
        /// <returns>An enumerator that can be used to iterate through the collection.</returns>
        public IEnumerator<DataLabel> GetEnumerator() {
            // Asks the target for its own enumerator by name and casts the result to the
            // non-generic IEnumerator. A result of any other type makes the cast throw
            // InvalidCastException. This call has no try/catch, so a failure inside the target
            // reaches the caller still wrapped in TargetInvocationException, unlike every other
            // member. DataLabelEnumerator then wraps the result to supply items typed as
            // DataLabel.
            return new DataLabelEnumerator((System.Collections.IEnumerator)(this.value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null)));
        }

        /// <summary>
        /// This explicit non-generic implementation forwards to the generic method, so non-generic
        /// callers get the same enumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Accepts any object, null included. Nothing checks that the object has the members named
        /// below, so a missing member only appears when that member is first invoked, as an
        /// exception from InvokeMember.
        /// </summary>
        public DataLabels(object value) {
            this.value = value;
        }

        /// <summary>
        /// Returns the same reference held in value, not a copy. The Obsolete attribute makes every
        /// use of this property a compiler warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public Object VSTOObject => value;

        /// <summary>
        ///  Selects the object.
        /// </summary>
        /// <returns>None</returns>
        public Object Select() {
            try {
                // Select takes no arguments, so null is passed as the argument list. Whatever the
                // target returns comes back untyped, and a null return stays null.
                Object result = this.value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if (result != null) {
                    return result;
                }
                return null;
            } catch (System.Reflection.TargetInvocationException e) {
                // Unwraps the exception that reflection puts around an error raised inside the
                // target, so callers see the target's own exception type. Every member below
                // repeats this catch. Exceptions of other types, such as a failed cast, pass
                // through unchanged.
                throw e.InnerException;
            }
        }

        /// <summary>
        ///  Deletes the object.
        /// </summary>
        /// <returns>None</returns>
        public Object Delete() {
            try {
                // Works like Select: the target's return value, possibly null, goes back as a
                // plain Object with no wrapper around it.
                Object result = this.value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if (result != null) {
                    return result;
                }
                return null;
            } catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }


        /// <summary>
        /// Wrapper for the <c>_Default</c> member.
        /// </summary>
        /// <param name="Index"><c>_Default</c> Parameter Index</param>
        /// <returns>Result of the <c>_Default</c> operation</returns>
        public DataLabel _Default([In][MarshalAs(UnmanagedType.Struct)] Object Index) {
            // Index is forwarded exactly as given, so an int or a string alike reaches the target
            // unconverted, and the target decides how to read it.
            Object[] paramsArray = new Object[] {
                Index
            };
            try {
                Object result = this.value.GetType().InvokeMember("_Default", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
                if (result != null) {
                    // Only a non-null result gets a wrapper, so a null from the target yields null
                    // rather than a DataLabel around nothing. The indexer at the end of the class
                    // does not make this check.
                    return new DataLabel(result);
                }
                return null;
            } catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Wrapper for the <c>Propagate</c> member.
        /// </summary>
        /// <param name="Index"><c>Propagate</c> Parameter Index</param>
        public void Propagate([In][MarshalAs(UnmanagedType.Struct)] Object Index) {
            // Handles the argument the same way as _Default: Index goes into a one-element array
            // with no conversion.
            Object[] paramsArray = new Object[] {
                Index
            };
            try {
                // The method is void, so any value the target returns is discarded and only
                // failures reach the caller.
                this.value.GetType().InvokeMember("Propagate", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
            } catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Property accessor for <c>Parent</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public Object Parent {
            get {
                try {
                    // Parent is returned as the raw target object, not as a wrapper, so callers
                    // must use it late-bound themselves. A null result is returned as null.
                    Object result = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null) {
                        return result;
                    }
                    return null;
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>Name</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public string Name {
            get {
                try {
                    Object result = this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null) {
                        // The cast to string throws InvalidCastException if the target returns a
                        // non-string value. A null result skips the cast and returns null.
                        return (string)result;
                    }
                    return null;
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>Border</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public ChartBorder Border {
            get {
                try {
                    Object result = this.value.GetType().InvokeMember("Border", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null) {
                        // A new ChartBorder is built on every read, so two reads give two separate
                        // wrapper objects, each over whatever the target returned that time.
                        return new ChartBorder(result);
                    }
                    return null;
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>Interior</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public Interior Interior {
            get {
                try {
                    Object result = this.value.GetType().InvokeMember("Interior", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null) {
                        // As with Border, a null from the target becomes null here, so callers
                        // must check before using the Interior wrapper.
                        return new Interior(result);
                    }
                    return null;
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>Fill</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public ChartFillFormat Fill {
            get {
                try {
                    Object result = this.value.GetType().InvokeMember("Fill", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null) {
                        // ChartFillFormat is created the same way. Nothing is cached between
                        // reads, so each access makes its own call on the target.
                        return new ChartFillFormat(result);
                    }
                    return null;
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>Font</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public ChartFont Font {
            get {
                try {
                    Object result = this.value.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null) {
                        return new ChartFont(result);
                    }
                    return null;
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>HorizontalAlignment</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public Object HorizontalAlignment {
            get {
                try {
                    // The property is typed as Object, so the getter returns whatever the target
                    // holds, for example a boxed int, and the caller must cast it.
                    Object result = this.value.GetType().InvokeMember("HorizontalAlignment", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null) {
                        return result;
                    }
                    return null;
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Inside a setter, value is the C# keyword for the assigned value, while
                    // this.value is the wrapped target. The assigned Object, null included, is
                    // sent without conversion as the only element of the argument array.
                    this.value.GetType().InvokeMember("HorizontalAlignment", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>Orientation</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public Object Orientation {
            get {
                try {
                    Object result = this.value.GetType().InvokeMember("Orientation", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null) {
                        return result;
                    }
                    return null;
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Orientation has the same untyped get and set as HorizontalAlignment. No
                    // range or type check is made here, so a value the target rejects fails inside
                    // the target and is rethrown unwrapped.
                    this.value.GetType().InvokeMember("Orientation", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>Shadow</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public bool Shadow {
            get {
                try {
                    // The result is unboxed straight to bool. A null return throws
                    // NullReferenceException, and a boxed value of any other type, such as an int,
                    // throws InvalidCastException. Neither is a TargetInvocationException, so both
                    // pass out of the catch untouched. The other bool and int getters behave the
                    // same way.
                    return (bool)(this.value.GetType().InvokeMember("Shadow", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The bool is boxed into the argument array, so the target receives a boxed
                    // Boolean.
                    this.value.GetType().InvokeMember("Shadow", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>VerticalAlignment</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public Object VerticalAlignment {
            get {
                try {
                    Object result = this.value.GetType().InvokeMember("VerticalAlignment", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null) {
                        return result;
                    }
                    return null;
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("VerticalAlignment", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>ReadingOrder</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public int ReadingOrder {
            get {
                try {
                    // ReadingOrder is unboxed as int, so the target must return exactly an Int32.
                    // A boxed short or long would fail the unboxing cast.
                    return (int)(this.value.GetType().InvokeMember("ReadingOrder", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // A plain int is sent, and nothing here limits it to particular values.
                    this.value.GetType().InvokeMember("ReadingOrder", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>AutoScaleFont</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public Object AutoScaleFont {
            get {
                try {
                    Object result = this.value.GetType().InvokeMember("AutoScaleFont", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null) {
                        return result;
                    }
                    return null;
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("AutoScaleFont", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>AutoText</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public bool AutoText {
            get {
                try {
                    return (bool)(this.value.GetType().InvokeMember("AutoText", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("AutoText", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>NumberFormat</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public string NumberFormat {
            get {
                try {
                    Object result = this.value.GetType().InvokeMember("NumberFormat", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null) {
                        return (string)result;
                    }
                    return null;
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // A null string assigned here is forwarded as null in the argument array, and
                    // the target decides how to treat it.
                    this.value.GetType().InvokeMember("NumberFormat", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>NumberFormatLinked</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public bool NumberFormatLinked {
            get {
                try {
                    return (bool)(this.value.GetType().InvokeMember("NumberFormatLinked", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("NumberFormatLinked", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>NumberFormatLocal</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public Object NumberFormatLocal {
            get {
                try {
                    // Unlike NumberFormat, NumberFormatLocal is returned untyped. No string cast
                    // is made, so a non-string value does not throw here.
                    Object result = this.value.GetType().InvokeMember("NumberFormatLocal", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null) {
                        return result;
                    }
                    return null;
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("NumberFormatLocal", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>ShowLegendKey</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public bool ShowLegendKey {
            get {
                try {
                    return (bool)(this.value.GetType().InvokeMember("ShowLegendKey", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ShowLegendKey", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>Type</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public Object Type {
            get {
                try {
                    // Type is exposed as Object, so its get and set pass values through without
                    // conversion. Position, below, converts through int instead.
                    Object result = this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null) {
                        return result;
                    }
                    return null;
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>Position</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public XlDataLabelPosition Position {
            get {
                try {
                    // The result is first unboxed as int and then cast to XlDataLabelPosition. The
                    // enum cast accepts any int, so a number that matches no named member still
                    // becomes an XlDataLabelPosition without error. For example, a returned 7
                    // yields (XlDataLabelPosition)7 whether or not 7 is defined.
                    return (XlDataLabelPosition)((int)(this.value.GetType().InvokeMember("Position", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The enum is converted to its int value before boxing, so the target receives
                    // a plain Int32 rather than the managed enum type.
                    this.value.GetType().InvokeMember("Position", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>ShowSeriesName</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public bool ShowSeriesName {
            get {
                try {
                    return (bool)(this.value.GetType().InvokeMember("ShowSeriesName", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ShowSeriesName", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>ShowCategoryName</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public bool ShowCategoryName {
            get {
                try {
                    return (bool)(this.value.GetType().InvokeMember("ShowCategoryName", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ShowCategoryName", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>ShowValue</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public bool ShowValue {
            get {
                try {
                    return (bool)(this.value.GetType().InvokeMember("ShowValue", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ShowValue", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>ShowPercentage</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public bool ShowPercentage {
            get {
                try {
                    return (bool)(this.value.GetType().InvokeMember("ShowPercentage", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ShowPercentage", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>ShowBubbleSize</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public bool ShowBubbleSize {
            get {
                try {
                    return (bool)(this.value.GetType().InvokeMember("ShowBubbleSize", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ShowBubbleSize", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>Separator</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public Object Separator {
            get {
                try {
                    // Separator is untyped in both directions. A string or any other value the
                    // target accepts can be assigned, and the getter returns the value as the
                    // target reports it.
                    Object result = this.value.GetType().InvokeMember("Separator", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null) {
                        return result;
                    }
                    return null;
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Separator", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>Count</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public int Count {
            get {
                try {
                    // Count is read from the target on each access, not cached, so it reflects the
                    // collection at the moment of the call. A result that is not an Int32 fails
                    // the unboxing cast.
                    return (int)(this.value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>Format</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public ChartFormat Format {
            get {
                try {
                    // The result is wrapped in ChartFormat only when it is not null, the same as
                    // the other getters that return wrappers.
                    Object result = this.value.GetType().InvokeMember("Format", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null) {
                        return new ChartFormat(result);
                    }
                    return null;
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>Application</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public Object Application {
            get {
                try {
                    // Application is returned unwrapped, like Parent. The if/return pair just
                    // returns the result, null or not.
                    Object result = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (result != null) {
                        return result;
                    }
                    return null;
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>Creator</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public int Creator {
            get {
                try {
                    // Creator is an int read with the same unboxing rule as Count.
                    return (int)(this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Property accessor for <c>ShowRange</c>.
        /// </summary>
        /// <returns>Property result.</returns>
        public bool ShowRange {
            get {
                try {
                    return (bool)(this.value.GetType().InvokeMember("ShowRange", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The boxed bool is sent as the only argument, the same as the other bool
                    // setters.
                    this.value.GetType().InvokeMember("ShowRange", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// i is boxed and passed to the target's Item through InvokeMethod, as a method call rather
        /// than a property read. The target decides the index base and any range check, and an
        /// index it rejects surfaces as its own exception after unwrapping.
        /// </summary>
        public DataLabel this[int i] {
            get {
                try {
                    // Item's result is wrapped without a null check, so this always returns a new
                    // DataLabel, even when the target returned null. In that case the wrapper
                    // holds null, and its members throw as described for the value field.
                    return new DataLabel(this.value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
                } catch (System.Reflection.TargetInvocationException e) {
                    // An error from Item is rethrown as its inner exception, so an out-of-range
                    // index reaches the caller as the target's own exception type.
                    throw e.InnerException;
                }
            }
        }
    }
}
