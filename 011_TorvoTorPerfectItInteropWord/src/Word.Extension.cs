/*
 * Wraps late-bound Word objects for zoom settings, zoom collections, inline shapes, spelling
 * suggestions and dictionaries. Each class holds one underlying object in its value field and
 * forwards its members to that object by name through Type.InvokeMember. Getters that return
 * another wrapper type build a new wrapper around the returned object on every read, or return
 * null when the call yields null. Primitive and enum results are unboxed with a direct cast.
 * Setters pass the PageFit and LanguageID enums as int and pass wrapper arguments as their inner
 * value field. A TargetInvocationException from any reflected call is caught and its inner
 * exception rethrown, and nothing is cached between calls.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
    /// <summary>
    /// Zoom keeps only the reference it was built with, so two Zoom instances around the same
    /// object read and write the same settings.
    /// </summary>
    public class Zoom {
        /// <summary>
        /// Internal rather than private, so code in the same assembly can reach the wrapped object.
        /// The InlineShape setters rely on this when they pass a wrapper argument's value field to
        /// the underlying object.
        /// </summary>
        internal object value;

        /// <summary>
        /// The constructor does no check. With a null value, each member fails at value.GetType()
        /// with a NullReferenceException, which is outside the TargetInvocationException catch and
        /// so reaches the caller unchanged.
        /// </summary>
        public Zoom(object value) {
            this.value = value;
        }

        /// <summary>
        /// The Obsolete attribute makes any use of this property produce a compiler warning. The
        /// getter hands back the same reference the constructor stored, with no wrapping.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get => value;
        }

        /// <summary>
        /// Each read makes a fresh reflected call and builds a new Application wrapper. Two reads
        /// give two distinct wrapper instances even when they wrap the same object.
        /// </summary>
        public Application Application {
            get {
                try {
                    object obj = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A null result is passed through as null rather than wrapped, so callers can
                    // test the property against null directly.
                    if (obj != null) return new Application(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    // InvokeMember reports a failure inside the called member as a
                    // TargetInvocationException. Rethrowing the inner exception lets callers catch
                    // the underlying error type, such as a COMException, rather than the
                    // reflection wrapper.
                    throw ex.InnerException;
                }
            }
        }

        public int Creator {
            get {
                try {
                    // This is an unboxing cast, so it needs the returned object to be a boxed int.
                    // A null result throws NullReferenceException, and a boxed value of another
                    // type throws InvalidCastException; neither is caught here.
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Parent is returned as the raw object with no wrapper, because its type is not fixed.
        /// Callers must inspect or cast it themselves.
        /// </summary>
        public object Parent {
            get {
                try {
                    object obj = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // Both branches yield obj unchanged, so null and non-null results are returned
                    // as they came back from the call.
                    if (obj != null) return obj; else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int Percentage {
            get {
                try {
                    // The percentage is read live on each access, so a value read earlier can
                    // differ from the object's current state after another caller sets it.
                    return (int)value.GetType().InvokeMember("Percentage", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            // Inside this accessor the keyword value is the int being assigned, which is why the
            // field is written as this.value. Dropping the this qualifier would change which value
            // is used.
            set {
                try {
                    // The new value is boxed into a one-element argument array, as SetProperty
                    // expects for a property with no index.
                    this.value.GetType().InvokeMember("Percentage", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public WdPageFit PageFit {
            get {
                try {
                    // The returned object is cast straight to WdPageFit. This works when the call
                    // returns a boxed integer of the enum's underlying type.
                    return (WdPageFit)value.GetType().InvokeMember("PageFit", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The enum is converted to its integer value before the call. For example, a
                    // WdPageFit member whose underlying value is 2 is sent as the boxed int 2, so
                    // the receiving object never sees a managed enum type.
                    this.value.GetType().InvokeMember("PageFit", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int PageRows {
            get {
                try {
                    // Read and written the same way as Percentage: unboxed to int on get, boxed
                    // into a one-element array on set.
                    return (int)value.GetType().InvokeMember("PageRows", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // No range check is made here. Any out-of-range row count is left to the
                    // underlying object, and its error comes back as the unwrapped inner
                    // exception.
                    this.value.GetType().InvokeMember("PageRows", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int PageColumns {
            get {
                try {
                    // Mirrors PageRows for the column count, with the same unboxing and argument
                    // rules.
                    return (int)value.GetType().InvokeMember("PageColumns", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // As with PageRows, the int is forwarded as-is, and validation of the count is
                    // left to the underlying object.
                    this.value.GetType().InvokeMember("PageColumns", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }

    /// <summary>
    /// Zooms wraps a collection of zoom settings. Its only way into a single entry is Item, which
    /// turns the returned object into a Zoom wrapper.
    /// </summary>
    public class Zooms {
        internal object value;

        public Zooms(object value) {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get => value;
        }

        /// <summary>
        /// The interop attributes on Index describe how it would be marshalled. Inside the method,
        /// Index is still converted to int by hand before the call.
        /// </summary>
        public Zoom Item([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] WdViewType Index) {
            // The enum is stored as its int value in the argument array, for the same reason the
            // PageFit setter converts to int.
            object[] Parameters = new object[1] { (int)Index };
            try {
                // Item is invoked as a method with one argument, unlike the property reads
                // elsewhere that pass null for arguments.
                object obj = value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, Parameters);
                // A new Zoom is built around the returned object on each call. A null result gives
                // null, not a Zoom around null.
                if (obj != null) return new Zoom(obj); else return null;
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        public Application Application {
            get {
                try {
                    // Same pattern as Zoom.Application: a fresh wrapper per read, and null passed
                    // through.
                    object obj = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return new Application(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int Creator {
            get {
                try {
                    // Unboxed to int; a non-int or null result throws here and is not caught.
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public object Parent {
            get {
                try {
                    object obj = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // Returned raw and unwrapped; the null check does not change the result.
                    if (obj != null) return obj; else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }

    /// <summary>
    /// InlineShape wraps one inline shape. It forwards methods such as Activate and Delete, and it
    /// exposes many format objects, each wrapped on read in its own wrapper class.
    /// </summary>
    public class InlineShape {
        internal object value;

        /// <summary>
        /// As with Zoom, no null check is made, and a null value surfaces as NullReferenceException
        /// on first use.
        /// </summary>
        public InlineShape(object value) {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get => value;
        }

        public void Activate() {
            try {
                // A null argument array tells InvokeMember the method takes no parameters. Any
                // return value is discarded.
                value.GetType().InvokeMember("Activate", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        public void Reset() {
            try {
                // Same call shape as Activate. Whatever the reset changes is visible only through
                // later reads, since nothing is cached here.
                value.GetType().InvokeMember("Reset", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        public void Delete() {
            try {
                // After Delete this wrapper still holds the reference. Later calls go to the
                // deleted object, and any error it raises reaches the caller as the unwrapped
                // inner exception.
                value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        public void Select() {
            try {
                // Invoked with no arguments; the wrapper itself is not changed by the call.
                value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        public Shape ConvertToShape() {
            try {
                // The result is wrapped in a Shape, so the caller gets a wrapper of a different
                // class rather than this InlineShape.
                object obj = value.GetType().InvokeMember("ConvertToShape", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                // The null check gives null instead of a Shape wrapping null when the call returns
                // nothing.
                if (obj != null) return new Shape(obj); else return null;
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        public Application Application {
            get {
                try {
                    // A fresh Application wrapper is built on each read.
                    object obj = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return new Application(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int Creator {
            get {
                try {
                    // Same unboxing rule as the other int getters: a null or non-int result throws
                    // outside the catch.
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public object Parent {
            get {
                try {
                    // Returned as the raw object; callers decide what type it is.
                    object obj = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return obj; else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public Borders Borders {
            get {
                try {
                    // The getter wraps whatever object comes back in a new Borders instance on
                    // each read.
                    object obj = value.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return new Borders(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The argument is a Borders wrapper, so its internal value field, the wrapped
                    // object, is passed on instead of the wrapper. A null Borders argument throws
                    // NullReferenceException while the array is being built, before any reflected
                    // call is made.
                    this.value.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value });
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public Range Range {
            get {
                try {
                    // A new Range wrapper is returned per read, or null when the call gives null.
                    object obj = value.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return new Range(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public LinkFormat LinkFormat {
            get {
                try {
                    // LinkFormat, Field, OLEFormat and Hyperlink below all follow this read-only
                    // pattern: one reflected get, then wrap or pass null.
                    object obj = value.GetType().InvokeMember("LinkFormat", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return new LinkFormat(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public Field Field {
            get {
                try {
                    // Wrapped in Field when present; a null result is returned as null.
                    object obj = value.GetType().InvokeMember("Field", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return new Field(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public OLEFormat OLEFormat {
            get {
                try {
                    // Wrapped in OLEFormat when present; a null result is returned as null.
                    object obj = value.GetType().InvokeMember("OLEFormat", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return new OLEFormat(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public WdInlineShapeType Type {
            get {
                try {
                    // The result is cast straight to WdInlineShapeType. The cast works when the
                    // call returns a boxed value of the enum's underlying type.
                    return (WdInlineShapeType)value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public Hyperlink Hyperlink {
            get {
                try {
                    // Wrapped in Hyperlink when present, or null.
                    object obj = value.GetType().InvokeMember("Hyperlink", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return new Hyperlink(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public float Height {
            get {
                try {
                    // The unboxing cast needs a boxed float. A boxed double would throw
                    // InvalidCastException here, since unboxing does not convert between numeric
                    // types.
                    return (float)value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The float is boxed as float and passed unchanged.
                    this.value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public float Width {
            get {
                try {
                    // Same float unboxing rule as Height.
                    return (float)value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The width is forwarded as a boxed float with no range check.
                    this.value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public float ScaleHeight {
            get {
                try {
                    // ScaleHeight and ScaleWidth use the same float get and set pattern as Height
                    // and Width.
                    return (float)value.GetType().InvokeMember("ScaleHeight", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // Forwarded as a boxed float; validation is left to the underlying object.
                    this.value.GetType().InvokeMember("ScaleHeight", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public float ScaleWidth {
            get {
                try {
                    // Unboxed to float, like ScaleHeight.
                    return (float)value.GetType().InvokeMember("ScaleWidth", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // Passed through unchanged as a boxed float.
                    this.value.GetType().InvokeMember("ScaleWidth", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState LockAspectRatio {
            get {
                try {
                    // The result is cast to the Office tri-state enum, so the call must return a
                    // boxed value of its underlying type.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("LockAspectRatio", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The MsoTriState value is boxed as the enum itself, without the int
                    // conversion that PageFit uses.
                    this.value.GetType().InvokeMember("LockAspectRatio", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public LineFormat Line {
            get {
                try {
                    // A new LineFormat wrapper is built on each read.
                    object obj = value.GetType().InvokeMember("Line", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return new LineFormat(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public FillFormat Fill {
            get {
                try {
                    // A new FillFormat wrapper is built on each read.
                    object obj = value.GetType().InvokeMember("Fill", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return new FillFormat(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public PictureFormat PictureFormat {
            get {
                try {
                    // A new PictureFormat wrapper is built on each read, or null is returned.
                    object obj = value.GetType().InvokeMember("PictureFormat", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return new PictureFormat(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The wrapped object inside the PictureFormat argument is passed on. A null
                    // argument throws NullReferenceException before the call is made.
                    this.value.GetType().InvokeMember("PictureFormat", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value });
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public HorizontalLineFormat HorizontalLineFormat {
            get {
                try {
                    // Wrapped in HorizontalLineFormat when present, or null.
                    object obj = value.GetType().InvokeMember("HorizontalLineFormat", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return new HorizontalLineFormat(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.Script Script {
            get {
                try {
                    // This and SmartArt are not given wrapper classes.
                    object obj = value.GetType().InvokeMember("Script", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // The result is cast to the Office Script interface instead of being wrapped.
                    // If the object does not support that interface, the cast throws
                    // InvalidCastException, which is not caught.
                    if (obj != null) return (Microsoft.Office.Core.Script)obj; else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int OWSAnchor {
            get {
                try {
                    // Unboxed to int, with no further interpretation here.
                    return (int)value.GetType().InvokeMember("OWSAnchor", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public TextEffectFormat TextEffect {
            get {
                try {
                    object obj = value.GetType().InvokeMember("TextEffect", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A new TextEffectFormat wrapper is built on each read.
                    if (obj != null) return new TextEffectFormat(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The argument's wrapped object is forwarded. A null TextEffectFormat throws
                    // before the reflected call.
                    this.value.GetType().InvokeMember("TextEffect", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value });
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public string AlternativeText {
            get {
                try {
                    // Strings are cast rather than wrapped, and a null result stays null.
                    object obj = value.GetType().InvokeMember("AlternativeText", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A non-string result would make this cast throw InvalidCastException.
                    if (obj != null) return (string)obj; else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The string, null included, is placed in the argument array as given.
                    this.value.GetType().InvokeMember("AlternativeText", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public bool IsPictureBullet {
            get {
                try {
                    // Unboxed to bool; a null or non-bool result throws.
                    return (bool)value.GetType().InvokeMember("IsPictureBullet", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public GroupShapes GroupItems {
            get {
                try {
                    // Wrapped in GroupShapes when present, or null.
                    object obj = value.GetType().InvokeMember("GroupItems", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return new GroupShapes(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState HasChart {
            get {
                try {
                    // Returned as an Office tri-state enum rather than a bool, so callers compare
                    // against its members.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("HasChart", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public Chart Chart {
            get {
                try {
                    // Wrapped in Chart when present, or null.
                    object obj = value.GetType().InvokeMember("Chart", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return new Chart(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public SoftEdgeFormat SoftEdge {
            get {
                try {
                    // SoftEdge, Glow, Reflection and Shadow are read-only wrappers built fresh on
                    // each read.
                    object obj = value.GetType().InvokeMember("SoftEdge", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return new SoftEdgeFormat(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public GlowFormat Glow {
            get {
                try {
                    // Wrapped in GlowFormat when present, or null.
                    object obj = value.GetType().InvokeMember("Glow", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return new GlowFormat(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public ReflectionFormat Reflection {
            get {
                try {
                    // Wrapped in ReflectionFormat when present, or null.
                    object obj = value.GetType().InvokeMember("Reflection", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return new ReflectionFormat(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public ShadowFormat Shadow {
            get {
                try {
                    // Wrapped in ShadowFormat when present, or null.
                    object obj = value.GetType().InvokeMember("Shadow", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return new ShadowFormat(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState HasSmartArt {
            get {
                try {
                    // Uses the same tri-state cast as HasChart.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("HasSmartArt", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.SmartArt SmartArt {
            get {
                try {
                    object obj = value.GetType().InvokeMember("SmartArt", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // The result is cast to the Office SmartArt interface rather than wrapped,
                    // with the same InvalidCastException risk as Script.
                    if (obj != null) return (Microsoft.Office.Core.SmartArt)obj; else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public string Title {
            get {
                try {
                    // Read as a string with null passed through, as with AlternativeText.
                    object obj = value.GetType().InvokeMember("Title", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return (string)obj; else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The new title is forwarded unchanged, null included.
                    this.value.GetType().InvokeMember("Title", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int AnchorID {
            get {
                try {
                    // Read-only int; the unboxing cast needs a boxed int.
                    return (int)value.GetType().InvokeMember("AnchorID", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int EditID {
            get {
                try {
                    // Read-only int with the same unboxing rule as AnchorID.
                    return (int)value.GetType().InvokeMember("EditID", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }

    /// <summary>
    /// SpellingSuggestion is a read-only wrapper whose only value of its own is the Name string.
    /// </summary>
    public class SpellingSuggestion {
        internal object value;

        /// <summary>
        /// Stores the reference without checks; a null value surfaces on first member use.
        /// </summary>
        public SpellingSuggestion(object value) {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get => value;
        }

        public Application Application {
            get {
                try {
                    object obj = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A fresh Application wrapper is built on each read.
                    if (obj != null) return new Application(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int Creator {
            get {
                try {
                    // Unboxed to int, with no catch for a wrong type.
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public object Parent {
            get {
                try {
                    // Returned raw, without a wrapper.
                    object obj = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return obj; else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public string Name {
            get {
                try {
                    // Cast to string; a null result is returned as null.
                    object obj = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return (string)obj; else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }

    /// <summary>
    /// Dictionary wraps one dictionary object. It can read its name, path, type and read-only flag,
    /// and it can set the language and the language-specific flag.
    /// </summary>
    public class Dictionary {
        internal object value;

        /// <summary>
        /// No null check is made; a null value fails at the first member call.
        /// </summary>
        public Dictionary(object value) {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get => value;
        }

        public void Delete() {
            try {
                // Delete takes no arguments. The wrapper keeps its reference afterwards, so later
                // calls reach the deleted object.
                value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        public Application Application {
            get {
                try {
                    object obj = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A new Application wrapper is built on each read.
                    if (obj != null) return new Application(obj); else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int Creator {
            get {
                try {
                    // Unboxed to int.
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public object Parent {
            get {
                try {
                    // Returned as the raw object.
                    object obj = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return obj; else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public string Name {
            get {
                try {
                    // Cast to string with null passed through.
                    object obj = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return (string)obj; else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public string Path {
            get {
                try {
                    // Returned exactly as the underlying object gives it, with no path
                    // normalisation here.
                    object obj = value.GetType().InvokeMember("Path", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (obj != null) return (string)obj; else return null;
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public WdLanguageID LanguageID {
            get {
                try {
                    // The result is cast straight to WdLanguageID, which needs a boxed value of
                    // the enum's underlying type.
                    return (WdLanguageID)value.GetType().InvokeMember("LanguageID", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The language enum is sent as its int value, matching the PageFit setter.
                    this.value.GetType().InvokeMember("LanguageID", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public bool ReadOnly {
            get {
                try {
                    // Read-only here; there is no setter, so callers cannot change the flag
                    // through this wrapper.
                    return (bool)value.GetType().InvokeMember("ReadOnly", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public WdDictionaryType Type {
            get {
                try {
                    // Cast to WdDictionaryType with the same enum unboxing rule as LanguageID.
                    return (WdDictionaryType)value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public bool LanguageSpecific {
            get {
                try {
                    // Unboxed to bool; a null result throws NullReferenceException.
                    return (bool)value.GetType().InvokeMember("LanguageSpecific", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The bool is boxed and forwarded. Any refusal by the underlying object
                    // arrives as its own exception type.
                    this.value.GetType().InvokeMember("LanguageSpecific", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
}
