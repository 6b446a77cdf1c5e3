/*
 * Wraps a late-bound text frame object and forwards every method and property to it by name
 * through reflection's InvokeMember, so no member is bound until it is called. Scalar and enum
 * results are unboxed straight from the returned object. Object results are wrapped in new sibling
 * wrapper instances (Application, Shape, Range, TextFrame, ThreeDFormat), and a null result is
 * returned as null. When another TextFrame goes in as an argument, its internal field is passed
 * instead of the wrapper. A TargetInvocationException from the call is unwrapped so callers
 * receive the inner exception.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///     The wrapper class for the COM DispatchClass TextFrame
    /// </summary>
    public class TextFrame {
        
        /// <summary>
        /// The wrapped object that every member dispatches to. It is internal so that code such as
        /// ValidLinkTarget and the Next and Previous setters can pass another wrapper's underlying
        /// object rather than the wrapper itself. It is set only by the constructor.
        /// </summary>
        internal object value;
        
        /// <summary>
        ///     Constructor for brute-force weak wrapping
        /// </summary>
        public TextFrame(object value) {
            // The argument is not checked. If it is null, each later member fails with a
            // NullReferenceException from value.GetType() instead of reaching the wrapped object.
            this.value = value;
        }

        /// <summary>
        /// Exposes the same reference held in the field, so a caller can reach the wrapped object
        /// directly and bypass the wrapper's exception unwrapping.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }

        public void BreakForwardLink() {
            try {
                // The member is resolved by its string name at run time. A misspelled or
                // unsupported name therefore fails only when this line runs, with an exception
                // that is not a TargetInvocationException and so is not caught below.
                value.GetType().InvokeMember("BreakForwardLink", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException e) {
                // Rethrows the exception raised by the invoked member so callers see that error
                // rather than the reflection wrapper around it. The same catch-and-rethrow pattern
                // repeats in every member below.
                throw e.InnerException;
            }
        }
        
        public bool ValidLinkTarget([In()] [MarshalAs(UnmanagedType.Struct)] TextFrame TargetTextFrame) {
            object[] paramArray = new object[1];
            // The target wrapper is unwrapped to its underlying object before the call. A null
            // TargetTextFrame throws a NullReferenceException here, before anything is invoked.
            paramArray[0] = TargetTextFrame.value;
            try {
                // The result is unboxed to bool. If the call returned a boxed value of any other
                // type, an InvalidCastException is thrown, and the catch below does not handle it.
                return ((bool)(value.GetType().InvokeMember("ValidLinkTarget", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray)));
            } catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        public void DeleteText() {
            try {
                // Takes no arguments, so null is passed as the argument array, as in
                // BreakForwardLink.
                value.GetType().InvokeMember("DeleteText", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }

        public Application Application {
            get {
                try {
                    // Each read creates a fresh Application wrapper. Two reads therefore give
                    // distinct wrapper instances even if they wrap the same underlying object, so
                    // comparing wrappers by reference does not show identity.
                    object rc = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (rc != null) {
                        return new Application(rc);
                    } else {
                        return null;
                    }
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    // Unboxing to int needs the returned object to be a boxed int exactly. A boxed
                    // value of another numeric type throws an InvalidCastException instead of
                    // being converted.
                    return ((int)(value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public Shape Parent {
            get {
                try {
                    // The parent object is wrapped as a Shape. A null parent comes back as null
                    // rather than as an empty wrapper.
                    object rc = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (rc != null) {
                        return new Shape(rc);
                    } else {
                        return null;
                    }
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public float MarginBottom {
            get {
                try {
                    // Unboxing to float needs a boxed float. A boxed double, for example, would
                    // throw an InvalidCastException rather than narrow.
                    return ((float)(value.GetType().InvokeMember("MarginBottom", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Inside a setter, value is the keyword for the incoming float and hides the
                    // field. That is why the wrapped object is written as this.value while value
                    // is the new margin. Dropping the this qualifier would call GetType on the
                    // float.
                    this.value.GetType().InvokeMember("MarginBottom", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public float MarginLeft {
            get {
                try {
                    // Same unboxing rule as MarginBottom: the wrapped object must return a boxed
                    // float.
                    return ((float)(value.GetType().InvokeMember("MarginLeft", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // this.value is the wrapped object; value is the new margin, boxed as a float
                    // in the argument array.
                    this.value.GetType().InvokeMember("MarginLeft", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public float MarginRight {
            get {
                try {
                    return ((float)(value.GetType().InvokeMember("MarginRight", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Uses the same this.value versus value split as the other margin setters.
                    this.value.GetType().InvokeMember("MarginRight", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public float MarginTop {
            get {
                try {
                    return ((float)(value.GetType().InvokeMember("MarginTop", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Uses the same this.value versus value split as the other margin setters.
                    this.value.GetType().InvokeMember("MarginTop", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public Microsoft.Office.Core.MsoTextOrientation Orientation {
            get {
                try {
                    // A boxed value can be unboxed to an enum when its type is that enum or the
                    // enum's underlying integral type. Any other boxed type throws an
                    // InvalidCastException.
                    return ((Microsoft.Office.Core.MsoTextOrientation)(value.GetType().InvokeMember("Orientation", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The enum is boxed as the enum type itself, not as its underlying integer.
                    this.value.GetType().InvokeMember("Orientation", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public Range TextRange {
            get {
                try {
                    // The returned object is wrapped as a Range. Each read builds a new wrapper.
                    object rc = value.GetType().InvokeMember("TextRange", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (rc != null) {
                        return new Range(rc);
                    } else {
                        return null;
                    }
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public Range ContainingRange {
            get {
                try {
                    // The same wrapping as TextRange, applied to the ContainingRange member.
                    object rc = value.GetType().InvokeMember("ContainingRange", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (rc != null) {
                        return new Range(rc);
                    } else {
                        return null;
                    }
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public TextFrame Next {
            get {
                try {
                    object rc = value.GetType().InvokeMember("Next", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (rc != null) {
                        // Wraps the next frame in a new TextFrame, so callers can walk a chain by
                        // reading Next repeatedly until it returns null.
                        return new TextFrame(rc);
                    } else {
                        return null;
                    }
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // value is the incoming TextFrame wrapper and value.value is its underlying
                    // object, which is what gets passed. Assigning null throws a
                    // NullReferenceException here, before the call is made.
                    this.value.GetType().InvokeMember("Next", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value.value});
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public TextFrame Previous {
            get {
                try {
                    // Mirrors Next: the previous frame is wrapped, and null is returned when the
                    // wrapped object reports none.
                    object rc = value.GetType().InvokeMember("Previous", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (rc != null) {
                        return new TextFrame(rc);
                    } else {
                        return null;
                    }
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Passes the incoming wrapper's underlying object. A null wrapper throws a
                    // NullReferenceException before the call is made.
                    this.value.GetType().InvokeMember("Previous", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value.value});
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public bool Overflowing {
            get {
                try {
                    // Unboxed to bool, so the returned object must be a boxed bool.
                    return ((bool)(value.GetType().InvokeMember("Overflowing", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public int HasText {
            get {
                try {
                    // Returned as a raw int, not a bool. Callers must compare it against whatever
                    // values the wrapped object uses.
                    return ((int)(value.GetType().InvokeMember("HasText", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public int AutoSize {
            get {
                try {
                    // Exposed as an int in both directions, with no mapping to an enum.
                    return ((int)(value.GetType().InvokeMember("AutoSize", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The int is passed through boxed, with no range checking. Any rejection comes
                    // from the wrapped object as the inner exception.
                    this.value.GetType().InvokeMember("AutoSize", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public int WordWrap {
            get {
                try {
                    // Exposed as an int like AutoSize. The getter needs a boxed int back.
                    return ((int)(value.GetType().InvokeMember("WordWrap", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The new int is forwarded unchanged, with no validation.
                    this.value.GetType().InvokeMember("WordWrap", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public Microsoft.Office.Core.MsoVerticalAnchor VerticalAnchor {
            get {
                try {
                    // Uses the same enum unboxing rule as Orientation.
                    return ((Microsoft.Office.Core.MsoVerticalAnchor)(value.GetType().InvokeMember("VerticalAnchor", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The enum value is boxed as its own enum type and forwarded.
                    this.value.GetType().InvokeMember("VerticalAnchor", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public Microsoft.Office.Core.MsoHorizontalAnchor HorizontalAnchor {
            get {
                try {
                    // Uses the same enum unboxing rule as Orientation.
                    return ((Microsoft.Office.Core.MsoHorizontalAnchor)(value.GetType().InvokeMember("HorizontalAnchor", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The enum value is boxed and forwarded unchanged.
                    this.value.GetType().InvokeMember("HorizontalAnchor", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public Microsoft.Office.Core.MsoPathFormat PathFormat {
            get {
                try {
                    // Uses the same enum unboxing rule as Orientation.
                    return ((Microsoft.Office.Core.MsoPathFormat)(value.GetType().InvokeMember("PathFormat", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The enum value is boxed and forwarded unchanged.
                    this.value.GetType().InvokeMember("PathFormat", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public Microsoft.Office.Core.MsoWarpFormat WarpFormat {
            get {
                try {
                    // Uses the same enum unboxing rule as Orientation.
                    return ((Microsoft.Office.Core.MsoWarpFormat)(value.GetType().InvokeMember("WarpFormat", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The enum value is boxed and forwarded unchanged.
                    this.value.GetType().InvokeMember("WarpFormat", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public Microsoft.Office.Core.TextColumn2 Column {
            get {
                try {
                    object rc = value.GetType().InvokeMember("Column", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (rc != null) {
                        // Unlike the other object-valued members, this result is not wrapped; it
                        // is cast straight to the Office interop interface type. If the cast
                        // fails, the InvalidCastException is thrown inside the try but is not
                        // caught, because it is not a TargetInvocationException.
                        return ((Microsoft.Office.Core.TextColumn2)(rc));
                    } else {
                        return null;
                    }
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public ThreeDFormat ThreeD {
            get {
                try {
                    object rc = value.GetType().InvokeMember("ThreeD", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (rc != null) {
                        // Wrapped as a ThreeDFormat. A new wrapper is created on each read.
                        return new ThreeDFormat(rc);
                    } else {
                        return null;
                    }
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public Microsoft.Office.Core.MsoTriState NoTextRotation {
            get {
                try {
                    // MsoTriState uses the same enum unboxing rule as Orientation.
                    return ((Microsoft.Office.Core.MsoTriState)(value.GetType().InvokeMember("NoTextRotation", System.Reflection.BindingFlags.GetProperty, null, value, null)));
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // this.value is the wrapped object; value is the new MsoTriState, boxed as
                    // that enum type.
                    this.value.GetType().InvokeMember("NoTextRotation", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
}
