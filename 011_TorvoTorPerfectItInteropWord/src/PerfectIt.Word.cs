/*
 * Wraps one object and forwards each method call and property access to the member of the same
 * name on that object, using late-bound reflection (Type.InvokeMember), so no compile-time
 * reference to the target's type is needed. Arguments are packed into object arrays. Results come
 * back in one of four ways: object results are wrapped in a new wrapper such as Range, Application
 * or ParagraphFormat, or stay null; numbers and booleans are unboxed; enums are cast through int;
 * Parent is returned raw. Setters for wrapper-typed properties read the argument wrapper's
 * internal value field, so the target receives the object inside the wrapper. Every member catches
 * TargetInvocationException and rethrows its inner exception, so callers see the exception the
 * target raised instead of the reflection wrapper.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
    /// <summary>
    /// Each instance holds a single target and caches nothing, so every property read queries the
    /// target again and reflects its current state, and every setter takes effect on the target at
    /// once. The class does not override Equals or ==, so two Paragraph instances around the same
    /// target compare unequal by reference.
    /// </summary>
    public class Paragraph {
        /// <summary>
        /// The wrapped target, assigned only by the constructor. It is internal so that other types
        /// in this assembly can read it, the same way the setters here read value.value from
        /// ParagraphFormat, TabStops, Borders and Style arguments.
        /// </summary>
        internal object value;
        /// <summary>
        /// No null check is made. A null argument is stored, and the first member call then fails
        /// with NullReferenceException at value.GetType(); that exception is not a
        /// TargetInvocationException, so it reaches the caller unchanged. The getters below never
        /// build a wrapper around null, because each one maps a null result to null first.
        /// </summary>
        public Paragraph(object value) {
            this.value = value;
        }
        /// <summary>
        /// The Obsolete attribute makes every use compile with a warning that carries this message.
        /// The getter hands out the same stored reference, so anything done through it acts on the
        /// very object this wrapper forwards to.
        /// </summary>
        [global::System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }
        /// <summary>
        /// This is the shape of every parameterless method here. InvokeMember runs with
        /// InvokeMethod, the default binder (null) and a null argument array, which reflection
        /// treats as a call with no arguments; any value the target returns is discarded by the
        /// bare return.
        /// </summary>
        public void CloseUp() {
            try {
                // The member is found by its string name at run time, so a misspelling here or a
                // missing member on the target surfaces only when this line runs. InvokeMember
                // reports that case with its own exception rather than TargetInvocationException,
                // and it passes through the catch below uncaught.
                value.GetType().InvokeMember("CloseUp", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Forwards to the target member OpenUp with no arguments. Nothing on this side records
        /// whether CloseUp or OpenUp ran last; only the target holds that state.
        /// </summary>
        public void OpenUp() {
            try {
                value.GetType().InvokeMember("OpenUp", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// This is a third parameterless forward in the same group. The wrapper reads no state to
        /// choose between the two previous members; the target member alone decides.
        /// </summary>
        public void OpenOrCloseUp() {
            try {
                value.GetType().InvokeMember("OpenOrCloseUp", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Count is boxed into a one-element array, so the target receives an Int16 rather than an
        /// Int32. The In and MarshalAs attributes describe this method's own signature and do not
        /// change the boxed value InvokeMember passes. For example, TabHangingIndent(2) sends
        /// {(short)2}. No range check is made, so zero and negative counts go through as they are.
        /// </summary>
        public void TabHangingIndent([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] short Count) {
            var __args = new object[]{Count};
            try {
                value.GetType().InvokeMember("TabHangingIndent", global::System.Reflection.BindingFlags.InvokeMethod, null, value, __args);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Uses the same Int16 boxing as TabHangingIndent and also has no range check; only the
        /// target member name differs.
        /// </summary>
        public void TabIndent([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] short Count) {
            var __args = new object[]{Count};
            try {
                value.GetType().InvokeMember("TabIndent", global::System.Reflection.BindingFlags.InvokeMethod, null, value, __args);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Forwards a parameterless call named Reset. This wrapper itself keeps no state, so
        /// nothing here is cleared; any properties read afterwards are fetched fresh from the
        /// target.
        /// </summary>
        public void Reset() {
            try {
                value.GetType().InvokeMember("Reset", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// The digit in the name is part of the target member's name, and no spacing value is
        /// passed. Space1 invokes the member "Space1" with a null argument array.
        /// </summary>
        public void Space1() {
            try {
                value.GetType().InvokeMember("Space1", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Like Space1, this sends no number. The string "Space15" is matched by name on the
        /// target, and the wrapper gives the digits no meaning of its own.
        /// </summary>
        public void Space15() {
            try {
                value.GetType().InvokeMember("Space15", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// This is the third fixed-name spacing call. To apply an arbitrary amount instead, the
        /// LineSpacing and LineSpacingRule properties below pass values through.
        /// </summary>
        public void Space2() {
            try {
                value.GetType().InvokeMember("Space2", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Count is boxed as Int16 in a one-element array and passed without a range check,
        /// following the same pattern as TabIndent.
        /// </summary>
        public void IndentCharWidth([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] short Count) {
            var __args = new object[]{Count};
            try {
                value.GetType().InvokeMember("IndentCharWidth", global::System.Reflection.BindingFlags.InvokeMethod, null, value, __args);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Uses the same single-short forwarding as IndentCharWidth. The first-line variant is a
        /// separate target member, and the wrapper does not keep the two in step.
        /// </summary>
        public void IndentFirstLineCharWidth([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] short Count) {
            var __args = new object[]{Count};
            try {
                value.GetType().InvokeMember("IndentFirstLineCharWidth", global::System.Reflection.BindingFlags.InvokeMethod, null, value, __args);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Count is typed object and placed in the array unconverted, so whatever the caller
        /// supplies reaches the target as is. The Optional attribute lets callers leave it out. The
        /// result is either a new Paragraph around the returned object or null, so chaining needs
        /// null checks: p.Next(1).Next(1) throws NullReferenceException if the first step yields
        /// null.
        /// </summary>
        public Paragraph Next([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Count) {
            var __args = new object[]{Count};
            try {
                object __ret = value.GetType().InvokeMember("Next", global::System.Reflection.BindingFlags.InvokeMethod, null, value, __args);
                return (__ret == null) ? null : new Paragraph (__ret);
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Mirrors Next, forwarding Count unchanged. Each call builds a fresh wrapper, so
        /// p.Next(1).Previous(1) == p is false even when the result wraps the same target as p,
        /// because == compares wrapper references here.
        /// </summary>
        public Paragraph Previous([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Count) {
            var __args = new object[]{Count};
            try {
                object __ret = value.GetType().InvokeMember("Previous", global::System.Reflection.BindingFlags.InvokeMethod, null, value, __args);
                return (__ret == null) ? null : new Paragraph (__ret);
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Parameterless forward. The new level can be read back through OutlineLevel, which
        /// queries the target again because nothing is cached.
        /// </summary>
        public void OutlinePromote() {
            try {
                value.GetType().InvokeMember("OutlinePromote", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// This is the counterpart of OutlinePromote, using the same null argument array. Each call
        /// is a separate reflection invocation, so promoting and then demoting costs two round
        /// trips to the target.
        /// </summary>
        public void OutlineDemote() {
            try {
                value.GetType().InvokeMember("OutlineDemote", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// This is a parameterless forward distinct from OutlineDemote; the target member named
        /// here decides the resulting level.
        /// </summary>
        public void OutlineDemoteToBody() {
            try {
                value.GetType().InvokeMember("OutlineDemoteToBody", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Sends no amount, unlike the float LeftIndent property. Calling it and then reading
        /// LeftIndent shows whatever the target changed, since the wrapper caches nothing.
        /// </summary>
        public void Indent() {
            try {
                value.GetType().InvokeMember("Indent", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// This is the parameterless counterpart of Indent, with no argument array and its return
        /// value discarded.
        /// </summary>
        public void Outdent() {
            try {
                value.GetType().InvokeMember("Outdent", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Forwards a parameterless call. Any selection it makes lives on the target side; this
        /// wrapper returns nothing to represent it.
        /// </summary>
        public void SelectNumber() {
            try {
                value.GetType().InvokeMember("SelectNumber", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// All nine levels are always sent, and each defaults to 0, so an omitted level goes to the
        /// target as 0 rather than being left out. For example, ListAdvanceTo(2, 3) sends {2, 3, 0,
        /// 0, 0, 0, 0, 0, 0}, each boxed as Int16.
        /// </summary>
        public void ListAdvanceTo([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] short Level1 = 0, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] short Level2 = 0, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] short Level3 = 0, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] short Level4 = 0, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] short Level5 = 0, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] short Level6 = 0, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] short Level7 = 0, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] short Level8 = 0, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] short Level9 = 0) {
            // The array order Level1 through Level9 must match the target's parameter order,
            // because InvokeMember binds the arguments by position; reordering this list changes
            // which level receives which number.
            var __args = new object[]{Level1, Level2, Level3, Level4, Level5, Level6, Level7, Level8, Level9};
            try {
                value.GetType().InvokeMember("ListAdvanceTo", global::System.Reflection.BindingFlags.InvokeMethod, null, value, __args);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// A parameterless forward, separate from ListAdvanceTo. The wrapper does not remember
        /// earlier advance values, so nothing on this side needs resetting alongside it.
        /// </summary>
        public void ResetAdvanceTo() {
            try {
                value.GetType().InvokeMember("ResetAdvanceTo", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Forwards a parameterless call; any change to list structure happens on the target.
        /// </summary>
        public void SeparateList() {
            try {
                value.GetType().InvokeMember("SeparateList", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// This is the counterpart of SeparateList, with no argument array and no return value.
        /// </summary>
        public void JoinList() {
            try {
                value.GetType().InvokeMember("JoinList", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return;
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// This is the getter pattern for wrapped objects. GetProperty reads the member, a null
        /// result stays null, and any other result gets a new Range wrapper on every read. There is
        /// no setter, so the range cannot be replaced through this class.
        /// </summary>
        public Range Range {
            get {
                try {
                    object __ret = value.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return (__ret == null) ? null : new Range (__ret);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Each read performs a reflection call and allocates a new Application wrapper, so a
        /// caller that uses it repeatedly can keep one instance instead of reading it each time.
        /// </summary>
        public Application Application {
            get {
                try {
                    object __ret = value.GetType().InvokeMember("Application", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return (__ret == null) ? null : new Application (__ret);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Unboxing with (int) succeeds only when the target returns a boxed Int32. A null result
        /// gives NullReferenceException and any other boxed type gives InvalidCastException; the
        /// catch handles neither, so both reach the caller directly.
        /// </summary>
        public int Creator {
            get {
                try {
                    return (int)value.GetType().InvokeMember("Creator", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// The result is returned raw, without a wrapper; the conditional yields __ret in both
        /// branches. Callers must inspect its runtime type themselves.
        /// </summary>
        public object Parent {
            get {
                try {
                    object __ret = value.GetType().InvokeMember("Parent", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return (__ret == null) ? null : __ret;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// The getter wraps a non-null result in a new ParagraphFormat. The setter unwraps its
        /// argument, so the read and the write exchange the same underlying object.
        /// </summary>
        public ParagraphFormat Format {
            get {
                try {
                    object __ret = value.GetType().InvokeMember("Format", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return (__ret == null) ? null : new ParagraphFormat (__ret);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            // Inside a setter, value is the C# setter argument, so the wrapped target has to be
            // written as this.value. value.value reads the argument wrapper's own internal field.
            // Passing a null ParagraphFormat throws NullReferenceException at value.value before
            // any call reaches the target.
            set {
                try {
                    this.value.GetType().InvokeMember("Format", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value.value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Follows the same read/write pattern as Format. The getter wraps the result in a new
        /// TabStops, and the setter sends the argument's inner object, throwing
        /// NullReferenceException on a null argument.
        /// </summary>
        public TabStops TabStops {
            get {
                try {
                    object __ret = value.GetType().InvokeMember("TabStops", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return (__ret == null) ? null : new TabStops (__ret);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("TabStops", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value.value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Uses the same wrap-on-read and unwrap-on-write handling as Format and TabStops, here
        /// with the Borders wrapper.
        /// </summary>
        public Borders Borders {
            get {
                try {
                    object __ret = value.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return (__ret == null) ? null : new Borders (__ret);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value.value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-only here: the result is wrapped in a new DropCap or left null, and no setter
        /// forwards a replacement.
        /// </summary>
        public DropCap DropCap {
            get {
                try {
                    object __ret = value.GetType().InvokeMember("DropCap", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return (__ret == null) ? null : new DropCap (__ret);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Write-only, and it writes the same target member "Style" as the Style property. Unlike
        /// Style's setter, it passes the argument object unchanged instead of unwrapping it, so any
        /// object is sent and the target alone decides whether to accept it. Passing a Style
        /// wrapper here would therefore send the wrapper itself, not its inner object. Read the
        /// result back through Style.
        /// </summary>
        public object PredefinedStyle {
            set {
                try {
                    this.value.GetType().InvokeMember("Style", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// The getter wraps whatever the target returns in a new Style, even when the value was
        /// written through PredefinedStyle.
        /// </summary>
        public Style Style {
            get {
                try {
                    object __ret = value.GetType().InvokeMember("Style", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return (__ret == null) ? null : new Style (__ret);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            // Sends the argument wrapper's inner object. A null Style fails at value.value with
            // NullReferenceException; to send a raw value, use PredefinedStyle.
            set {
                try {
                    this.value.GetType().InvokeMember("Style", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value.value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// This is the enum pattern. The getter unboxes an Int32 and casts it, and C# enum casts do
        /// not check for defined values, so an unnamed number still comes back. If the target
        /// returns 7, the result is (WdParagraphAlignment)7 whether or not 7 has a name.
        /// </summary>
        public WdParagraphAlignment Alignment {
            get {
                try {
                    return (WdParagraphAlignment)(int)value.GetType().InvokeMember("Alignment", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            // Sends (int)value, so the target receives a plain boxed Int32 rather than a boxed
            // enum of this assembly's type.
            set {
                try {
                    this.value.GetType().InvokeMember("Alignment", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Typed int, not bool: the target's number passes unchanged in both directions, and the
        /// wrapper gives particular values no meaning. The getter needs a boxed Int32 from the
        /// target, and the setter boxes the int it is given.
        /// </summary>
        public int KeepTogether {
            get {
                try {
                    return (int)value.GetType().InvokeMember("KeepTogether", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("KeepTogether", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Uses the same int pass-through as KeepTogether, with no translation of values in either
        /// direction.
        /// </summary>
        public int KeepWithNext {
            get {
                try {
                    return (int)value.GetType().InvokeMember("KeepWithNext", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("KeepWithNext", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// This is another int flag forwarded unchanged. Setting it is one reflection call and does
        /// not touch the other keep or break properties.
        /// </summary>
        public int PageBreakBefore {
            get {
                try {
                    return (int)value.GetType().InvokeMember("PageBreakBefore", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("PageBreakBefore", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Same int pattern: the getter unboxes an Int32, and the setter sends the caller's int as
        /// is.
        /// </summary>
        public int NoLineNumber {
            get {
                try {
                    return (int)value.GetType().InvokeMember("NoLineNumber", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("NoLineNumber", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// This is the float pattern. The getter unboxes, which succeeds only for a boxed Single,
        /// so a boxed Double from the target throws InvalidCastException. The setter sends a boxed
        /// Single with no unit conversion; setting 12.5f sends 12.5f.
        /// </summary>
        public float RightIndent {
            get {
                try {
                    return (float)value.GetType().InvokeMember("RightIndent", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("RightIndent", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Uses the same Single unboxing and pass-through as RightIndent. No check relates it to
        /// RightIndent or FirstLineIndent, and any float, negative ones included, is forwarded.
        /// </summary>
        public float LeftIndent {
            get {
                try {
                    return (float)value.GetType().InvokeMember("LeftIndent", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("LeftIndent", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// This float is sent as is. The wrapper does not compare it with LeftIndent, so any
        /// combination the target rejects fails there and reaches the caller through the rethrown
        /// inner exception.
        /// </summary>
        public float FirstLineIndent {
            get {
                try {
                    return (float)value.GetType().InvokeMember("FirstLineIndent", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("FirstLineIndent", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Reads and writes a Single independently of LineSpacingRule. Each setter is a separate
        /// call made in the order the caller writes them, and the wrapper does not coordinate the
        /// two.
        /// </summary>
        public float LineSpacing {
            get {
                try {
                    return (float)value.GetType().InvokeMember("LineSpacing", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("LineSpacing", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Uses the enum pattern: an Int32 from the target is cast without validation, and on
        /// writing the enum is sent as its Int32 value.
        /// </summary>
        public WdLineSpacing LineSpacingRule {
            get {
                try {
                    return (WdLineSpacing)(int)value.GetType().InvokeMember("LineSpacingRule", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("LineSpacingRule", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Float pass-through. The separate int property SpaceBeforeAuto is a different target
        /// member, and the wrapper does not link the two.
        /// </summary>
        public float SpaceBefore {
            get {
                try {
                    return (float)value.GetType().InvokeMember("SpaceBefore", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("SpaceBefore", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// This float is forwarded unchanged, following the same Single unboxing rule as
        /// SpaceBefore.
        /// </summary>
        public float SpaceAfter {
            get {
                try {
                    return (float)value.GetType().InvokeMember("SpaceAfter", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("SpaceAfter", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// This int flag is forwarded both ways; the getter needs a boxed Int32 from the target.
        /// </summary>
        public int Hyphenation {
            get {
                try {
                    return (int)value.GetType().InvokeMember("Hyphenation", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Hyphenation", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Same int pass-through; no value is checked or mapped on this side.
        /// </summary>
        public int WidowControl {
            get {
                try {
                    return (int)value.GetType().InvokeMember("WidowControl", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("WidowControl", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-only: the result becomes a new Shading wrapper or null, and no setter exists here.
        /// </summary>
        public Shading Shading {
            get {
                try {
                    object __ret = value.GetType().InvokeMember("Shading", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return (__ret == null) ? null : new Shading (__ret);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// This int is forwarded unchanged; the wrapper interprets no values.
        /// </summary>
        public int FarEastLineBreakControl {
            get {
                try {
                    return (int)value.GetType().InvokeMember("FarEastLineBreakControl", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("FarEastLineBreakControl", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Same int pass-through pattern, with getter and setter each making one reflection call.
        /// </summary>
        public int WordWrap {
            get {
                try {
                    return (int)value.GetType().InvokeMember("WordWrap", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("WordWrap", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// This int flag passes in both directions without conversion.
        /// </summary>
        public int HangingPunctuation {
            get {
                try {
                    return (int)value.GetType().InvokeMember("HangingPunctuation", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("HangingPunctuation", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Int pass-through. The long member name is matched exactly by string on the target.
        /// </summary>
        public int HalfWidthPunctuationOnTopOfLine {
            get {
                try {
                    return (int)value.GetType().InvokeMember("HalfWidthPunctuationOnTopOfLine", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("HalfWidthPunctuationOnTopOfLine", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Follows the same int pattern; each read is a fresh query of the target.
        /// </summary>
        public int AddSpaceBetweenFarEastAndAlpha {
            get {
                try {
                    return (int)value.GetType().InvokeMember("AddSpaceBetweenFarEastAndAlpha", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("AddSpaceBetweenFarEastAndAlpha", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// This is an int forward paired in name with the previous property, but the two are set
        /// and read by independent calls.
        /// </summary>
        public int AddSpaceBetweenFarEastAndDigit {
            get {
                try {
                    return (int)value.GetType().InvokeMember("AddSpaceBetweenFarEastAndDigit", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("AddSpaceBetweenFarEastAndDigit", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// The member name string "BaseLineAlignment", not the enum type's spelling, decides which
        /// target member is found. Values are cast from and to Int32 without validation.
        /// </summary>
        public WdBaselineAlignment BaseLineAlignment {
            get {
                try {
                    return (WdBaselineAlignment)(int)value.GetType().InvokeMember("BaseLineAlignment", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("BaseLineAlignment", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Int pass-through. No link is kept to RightIndent or CharacterUnitRightIndent.
        /// </summary>
        public int AutoAdjustRightIndent {
            get {
                try {
                    return (int)value.GetType().InvokeMember("AutoAdjustRightIndent", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("AutoAdjustRightIndent", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// This int flag is forwarded unchanged in both directions.
        /// </summary>
        public int DisableLineHeightGrid {
            get {
                try {
                    return (int)value.GetType().InvokeMember("DisableLineHeightGrid", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("DisableLineHeightGrid", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Uses the enum pattern, cast through Int32. After OutlinePromote, OutlineDemote or
        /// OutlineDemoteToBody, reading this again queries the target and sees their effect, since
        /// nothing is cached.
        /// </summary>
        public WdOutlineLevel OutlineLevel {
            get {
                try {
                    return (WdOutlineLevel)(int)value.GetType().InvokeMember("OutlineLevel", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("OutlineLevel", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// This float is forwarded independently of RightIndent; the wrapper neither converts
        /// between the two nor keeps them consistent.
        /// </summary>
        public float CharacterUnitRightIndent {
            get {
                try {
                    return (float)value.GetType().InvokeMember("CharacterUnitRightIndent", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("CharacterUnitRightIndent", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Float pass-through, kept separate from LeftIndent in the same way
        /// CharacterUnitRightIndent is from RightIndent.
        /// </summary>
        public float CharacterUnitLeftIndent {
            get {
                try {
                    return (float)value.GetType().InvokeMember("CharacterUnitLeftIndent", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("CharacterUnitLeftIndent", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// A Single forwarded as is, with no relation enforced to FirstLineIndent.
        /// </summary>
        public float CharacterUnitFirstLineIndent {
            get {
                try {
                    return (float)value.GetType().InvokeMember("CharacterUnitFirstLineIndent", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("CharacterUnitFirstLineIndent", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Float pass-through, separate from SpaceBefore; the getter needs a boxed Single from the
        /// target.
        /// </summary>
        public float LineUnitBefore {
            get {
                try {
                    return (float)value.GetType().InvokeMember("LineUnitBefore", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("LineUnitBefore", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// This float is forwarded unchanged and is independent of SpaceAfter on this side.
        /// </summary>
        public float LineUnitAfter {
            get {
                try {
                    return (float)value.GetType().InvokeMember("LineUnitAfter", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("LineUnitAfter", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Uses the enum pattern: the getter casts an Int32 without checking that the value is
        /// defined, and the setter sends the underlying Int32.
        /// </summary>
        public WdReadingOrder ReadingOrder {
            get {
                try {
                    return (WdReadingOrder)(int)value.GetType().InvokeMember("ReadingOrder", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ReadingOrder", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// A null result stays null, and a non-string result throws InvalidCastException at the
        /// cast. The setter passes the string as given, null included.
        /// </summary>
        public string ID {
            get {
                try {
                    object __ret = value.GetType().InvokeMember("ID", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return (__ret == null) ? null : (string)__ret;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ID", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Int pass-through, separate from the float SpaceBefore property on this side.
        /// </summary>
        public int SpaceBeforeAuto {
            get {
                try {
                    return (int)value.GetType().InvokeMember("SpaceBeforeAuto", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("SpaceBeforeAuto", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// This int is forwarded unchanged, with no link kept to SpaceAfter.
        /// </summary>
        public int SpaceAfterAuto {
            get {
                try {
                    return (int)value.GetType().InvokeMember("SpaceAfterAuto", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("SpaceAfterAuto", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-only bool: unboxing succeeds only for a boxed Boolean from the target, and a null
        /// result throws NullReferenceException.
        /// </summary>
        public bool IsStyleSeparator {
            get {
                try {
                    return (bool)value.GetType().InvokeMember("IsStyleSeparator", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// This int flag is forwarded in both directions without translation.
        /// </summary>
        public int MirrorIndents {
            get {
                try {
                    return (int)value.GetType().InvokeMember("MirrorIndents", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("MirrorIndents", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Uses the enum pattern: the getter casts an Int32 without checking that the value is
        /// defined, and the setter sends the underlying Int32.
        /// </summary>
        public WdTextboxTightWrap TextboxTightWrap {
            get {
                try {
                    return (WdTextboxTightWrap)(int)value.GetType().InvokeMember("TextboxTightWrap", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("TextboxTightWrap", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-only int. Nothing is cached, so reading twice makes two calls to the target and
        /// returns whatever it reports each time.
        /// </summary>
        public int ParaID {
            get {
                try {
                    return (int)value.GetType().InvokeMember("ParaID", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// This read-only int follows the same unboxing rule as ParaID.
        /// </summary>
        public int TextID {
            get {
                try {
                    return (int)value.GetType().InvokeMember("TextID", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Typed bool, unlike the int flags above: the setter sends a boxed Boolean, and the getter
        /// needs a boxed Boolean back.
        /// </summary>
        public bool CollapsedState {
            get {
                try {
                    return (bool)value.GetType().InvokeMember("CollapsedState", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("CollapsedState", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// This bool is forwarded both ways like CollapsedState; the wrapper does not tie the two
        /// together.
        /// </summary>
        public bool CollapseHeadingByDefault {
            get {
                try {
                    return (bool)value.GetType().InvokeMember("CollapseHeadingByDefault", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("CollapseHeadingByDefault", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                    return;
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
}
