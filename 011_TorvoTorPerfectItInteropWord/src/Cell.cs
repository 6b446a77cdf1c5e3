/*
 * Wraps an untyped object and exposes it as a table-cell API through late binding, so callers can
 * work with it without a compile-time reference to its type. Each method or property looks up the
 * member of the same name on the wrapped object's runtime type with Type.InvokeMember. Arguments
 * are forwarded positionally in an object array, and enum arguments are turned into plain ints
 * first. Results are converted back into boxed values, strings, enums or new wrapper objects. A
 * TargetInvocationException thrown by the invoked member is replaced by its inner exception, so
 * callers see the receiver's own exception type.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Holds no state besides the wrapped object, so several Cell instances around the same object
    /// act on the same underlying cell.
    /// </summary>
    public class Cell
    {
        /// <summary>
        /// Internal rather than private so other wrappers in the assembly can unwrap a Cell; Merge
        /// reads another Cell's value the same way, and the Borders setter reads Borders.value.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the reference without checking it; a null here makes every later member throw
        /// NullReferenceException from value.GetType(), which the catch blocks do not intercept.
        /// </summary>
        public Cell(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Retrieve the object that was wrapped to create this API object.
        /// This is an unstable API; developers should not rely on its returned type or that it will be present in
        /// the future. For version compatible support use the types and methods in the API.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            // Returns the exact reference given to the constructor, not a copy, so changes made
            // through it are visible through this wrapper too.
            get
            {
                return value;
            }
        }

        /// <summary>
        /// A parameterless call, so InvokeMember gets null as its argument list; the same pattern
        /// is used by AutoSum.
        /// </summary>
        public void Select()
        {
            try
            {
                // The lookup happens on value's runtime type at call time, so a missing or
                // misspelled member surfaces only when this line runs, as a reflection exception
                // rather than a compile error.
                value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Reflection wraps anything the invoked member throws in
                // TargetInvocationException; rethrowing InnerException lets callers catch the
                // receiver's exception type directly. Reflection failures such as a missing member
                // are not TargetInvocationException and pass through unchanged.
                throw e.InnerException;
            }



        }

        /// <summary>
        /// When a C# caller omits an [Optional] object parameter that has no default, the compiler
        /// passes Type.Missing, which is forwarded as the argument.
        /// </summary>
        public void Delete(
            [Optional, MarshalAs(UnmanagedType.Struct), In] object ShiftCells
            )
        {
            // The array is built even when the argument was omitted, so the invoked member always
            // receives exactly one positional argument.
            object[] args = new object[] {
                ShiftCells};
            try
            {
                value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }



        }

        /// <summary>
        /// Both parameters are forwarded in declaration order; leaving out only Formula still sends
        /// Type.Missing in the first slot so NumFormat stays second.
        /// </summary>
        public void Formula(
            [Optional, MarshalAs(UnmanagedType.Struct), In] object Formula,
            [Optional, MarshalAs(UnmanagedType.Struct), In] object NumFormat
            )
        {
            object[] args = new object[] {
                Formula, NumFormat};
            try
            {
                // Invoked as a method, not as a property setter, so the receiver must expose
                // Formula as a callable member taking these two arguments.
                value.GetType().InvokeMember("Formula", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }



        }

        /// <summary>
        /// Unlike Delete or Split, both parameters are required; there is no [Optional], so callers
        /// must supply a width and a ruler style.
        /// </summary>
        public void SetWidth(
            [MarshalAs(UnmanagedType.Struct), In] float ColumnWidth,
            [MarshalAs(UnmanagedType.Struct), In] WdRulerStyle RulerStyle
            )
        {
            // ColumnWidth is boxed as a float and RulerStyle is cast to int, so the receiver gets
            // a plain integer rather than this assembly's enum type.
            object[] args = new object[] {
                ColumnWidth, (int)RulerStyle};
            try
            {
                value.GetType().InvokeMember("SetWidth", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }



        }

        /// <summary>
        /// RowHeight is typed object, unlike SetWidth's float, so whatever boxed value the caller
        /// passes goes through unconverted.
        /// </summary>
        public void SetHeight(
            [MarshalAs(UnmanagedType.Struct), In] object RowHeight,
            [MarshalAs(UnmanagedType.Struct), In] WdRowHeightRule HeightRule
            )
        {
            // HeightRule goes through (int) for the same reason as in SetWidth: the receiver sees
            // a plain integer, never the wrapper enum.
            object[] args = new object[] {
                RowHeight, (int)HeightRule};
            try
            {
                value.GetType().InvokeMember("SetHeight", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }



        }

        /// <summary>
        /// MergeTo must be non-null; reading MergeTo.value happens before the try, so a null target
        /// throws NullReferenceException here.
        /// </summary>
        public void Merge(
            [MarshalAs(UnmanagedType.Struct), In] Cell MergeTo
            )
        {
            // Passes the other cell's wrapped object, not the Cell wrapper, because the receiver
            // cannot know about this assembly's types.
            object[] args = new object[] {
                MergeTo.value};
            try
            {
                value.GetType().InvokeMember("Merge", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }



        }

        /// <summary>
        /// Either count may be omitted and is then sent as Type.Missing; the two are always passed
        /// as rows first, then columns.
        /// </summary>
        public void Split(
            [Optional, MarshalAs(UnmanagedType.Struct), In] object NumRows,
            [Optional, MarshalAs(UnmanagedType.Struct), In] object NumColumns
            )
        {
            object[] args = new object[] {
                NumRows, NumColumns};
            try
            {
                value.GetType().InvokeMember("Split", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }



        }

        /// <summary>
        /// Like Select, forwards no arguments and discards any return value from the invoked
        /// member.
        /// </summary>
        public void AutoSum()
        {
            try
            {
                value.GetType().InvokeMember("AutoSum", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }



        }

        /// <summary>
        /// Each read builds a new Range wrapper, so two reads give two distinct wrapper objects
        /// even when they wrap the same underlying object; compare the wrapped objects, not the
        /// wrappers, for identity.
        /// </summary>
        public Range Range
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A null result from the receiver stays null instead of becoming a wrapper
                    // around null, which would fail on its first member access.
                    if (obj != null)
                        return new Range(obj);
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Follows the same wrap-or-null pattern as Range, producing an Application wrapper around
        /// whatever object the receiver returns.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null)
                        return new Application(obj);
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Read-only; there is no setter, so assigning Creator does not compile.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    // Unboxing with (int) needs the boxed value to be exactly an Int32; a boxed
                    // short or long, or a null result, throws an exception that is not caught
                    // here.
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);

                }

                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Unlike the other object-valued properties, the result is returned raw with no wrapper,
        /// so callers get the underlying object type.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // Both branches return the same reference, so a null result and a non-null
                    // result pass through identically.
                    if (obj != null)
                        return obj;
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Read-only int obtained by the same strict unboxing as Creator.
        /// </summary>
        public int RowIndex
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("RowIndex", System.Reflection.BindingFlags.GetProperty, null, value, null);

                }

                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Read-only; paired with RowIndex it gives the cell's position as reported by the
        /// receiver, with no range check made here.
        /// </summary>
        public int ColumnIndex
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("ColumnIndex", System.Reflection.BindingFlags.GetProperty, null, value, null);

                }

                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// The getter and setter each make their own late-bound call, so a read after a write
        /// reports whatever the receiver stored, not necessarily the assigned value.
        /// </summary>
        public float Width
        {
            get
            {
                try
                {
                    // (float) unboxes only a boxed Single: a boxed 12.5f gives 12.5, but a boxed
                    // double 12.5 throws InvalidCastException.
                    return (float)value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.GetProperty, null, value, null);

                }

                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
            // Inside a setter, C# binds value to the incoming argument, which hides the field of
            // the same name.
            set
            {
                try
                {
                    // That is why this.value names the wrapped object here, while the bare value
                    // is the float being assigned, boxed into the one-element argument array.
                    this.value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Same strict float unboxing and same this.value versus value distinction as Width.
        /// </summary>
        public float Height
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.GetProperty, null, value, null);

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
                    this.value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Read and written as an int on the receiver and converted to WdRowHeightRule only inside
        /// this wrapper.
        /// </summary>
        public WdRowHeightRule HeightRule
        {
            get
            {
                try
                {
                    // A boxed 2 unboxes to int 2 and becomes (WdRowHeightRule)2, whether or not
                    // the enum has a member with that value; no validation is done.
                    return (WdRowHeightRule)(int)value.GetType().InvokeMember("HeightRule", System.Reflection.BindingFlags.GetProperty, null, value, null);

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
                    // The enum is cast to int before boxing, so an out-of-range enum value is
                    // still passed through as its raw integer.
                    this.value.GetType().InvokeMember("HeightRule", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Uses the same int round trip as HeightRule: unboxed to int and cast on read, cast to int
        /// on write.
        /// </summary>
        public WdCellVerticalAlignment VerticalAlignment
        {
            get
            {
                try
                {
                    return (WdCellVerticalAlignment)(int)value.GetType().InvokeMember("VerticalAlignment", System.Reflection.BindingFlags.GetProperty, null, value, null);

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
                    this.value.GetType().InvokeMember("VerticalAlignment", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Wrap-or-null like Range; each read returns a new Column wrapper.
        /// </summary>
        public Column Column
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("Column", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null)
                        return new Column(obj);
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Wrap-or-null like Column; each read returns a new Row wrapper.
        /// </summary>
        public Row Row
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("Row", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null)
                        return new Row(obj);
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Because a null result is returned as null, a loop such as c = c.Next stops once the
        /// receiver returns null.
        /// </summary>
        public Cell Next
        {
            get
            {
                try
                {
                    // The result is wrapped in a new Cell, so the neighbour gets the same
                    // late-bound behaviour as this instance.
                    object obj = value.GetType().InvokeMember("Next", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null)
                        return new Cell(obj);
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Mirror of Next: a null result from the receiver is returned as null, ending a backward
        /// walk.
        /// </summary>
        public Cell Previous
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("Previous", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null)
                        return new Cell(obj);
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Read-only wrap-or-null; there is no setter, so shading is changed through the returned
        /// Shading wrapper.
        /// </summary>
        public Shading Shading
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("Shading", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null)
                        return new Shading(obj);
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// One of the few wrapper-typed properties here with a setter; the getter follows the same
        /// wrap-or-null pattern as Range.
        /// </summary>
        public Borders Borders
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null)
                        return new Borders(obj);
                    else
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
                    // value.value unwraps the assigned Borders wrapper through its internal field,
                    // so the receiver gets the raw object; assigning null throws
                    // NullReferenceException while building the array, which the catch does not
                    // intercept.
                    this.value.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Read-only wrap-or-null; the Tables wrapper is built around whatever collection object
        /// the receiver returns.
        /// </summary>
        public Tables Tables
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("Tables", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null)
                        return new Tables(obj);
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Read-only int with the same exact-Int32 unboxing rule as Creator.
        /// </summary>
        public int NestingLevel
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("NestingLevel", System.Reflection.BindingFlags.GetProperty, null, value, null);

                }

                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Boolean is System.Boolean, so this is an ordinary bool property.
        /// </summary>
        public Boolean WordWrap
        {
            get
            {
                try
                {
                    // (Boolean) unboxes only a boxed bool; a receiver returning an integer flag
                    // would throw InvalidCastException here.
                    return (Boolean)value.GetType().InvokeMember("WordWrap", System.Reflection.BindingFlags.GetProperty, null, value, null);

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
                    this.value.GetType().InvokeMember("WordWrap", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// The float setting; how it is interpreted is governed by PreferredWidthType, which this
        /// wrapper sets separately and never checks against it.
        /// </summary>
        public float PreferredWidth
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("PreferredWidth", System.Reflection.BindingFlags.GetProperty, null, value, null);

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
                    this.value.GetType().InvokeMember("PreferredWidth", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// A bool property with the same boxing on write and strict unboxing on read as WordWrap.
        /// </summary>
        public Boolean FitText
        {
            get
            {
                try
                {
                    return (Boolean)value.GetType().InvokeMember("FitText", System.Reflection.BindingFlags.GetProperty, null, value, null);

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
                    this.value.GetType().InvokeMember("FitText", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// The four padding properties share one shape: float read by strict unboxing, float
        /// written boxed through this.value.
        /// </summary>
        public float TopPadding
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("TopPadding", System.Reflection.BindingFlags.GetProperty, null, value, null);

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
                    this.value.GetType().InvokeMember("TopPadding", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Same float get/set pattern as TopPadding, using the member name BottomPadding.
        /// </summary>
        public float BottomPadding
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("BottomPadding", System.Reflection.BindingFlags.GetProperty, null, value, null);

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
                    this.value.GetType().InvokeMember("BottomPadding", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Same float get/set pattern, using the member name LeftPadding.
        /// </summary>
        public float LeftPadding
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("LeftPadding", System.Reflection.BindingFlags.GetProperty, null, value, null);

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
                    this.value.GetType().InvokeMember("LeftPadding", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Same float get/set pattern, using the member name RightPadding.
        /// </summary>
        public float RightPadding
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("RightPadding", System.Reflection.BindingFlags.GetProperty, null, value, null);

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
                    this.value.GetType().InvokeMember("RightPadding", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// The only string-typed property here; a null result is returned as null.
        /// </summary>
        public string ID
        {
            get
            {
                try
                {
                    object obj = value.GetType().InvokeMember("ID", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // (string) is a reference cast, so any non-string result throws
                    // InvalidCastException rather than being converted to text.
                    if (obj != null)
                        return (string)obj;
                    else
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
                    // A null assignment is sent unchanged inside the argument array; what the
                    // receiver does with it is up to the receiver.
                    this.value.GetType().InvokeMember("ID", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }

        /// <summary>
        /// Read and written through the same int round trip as HeightRule, with no check that the
        /// int matches a named WdPreferredWidthType member.
        /// </summary>
        public WdPreferredWidthType PreferredWidthType
        {
            get
            {
                try
                {
                    return (WdPreferredWidthType)(int)value.GetType().InvokeMember("PreferredWidthType", System.Reflection.BindingFlags.GetProperty, null, value, null);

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
                    // Sent as a plain int, the same enum-to-int boxing used by HeightRule and
                    // VerticalAlignment.
                    this.value.GetType().InvokeMember("PreferredWidthType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }



            }
        }


    }


}
