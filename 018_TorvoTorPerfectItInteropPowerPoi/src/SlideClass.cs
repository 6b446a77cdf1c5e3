/*
 * Gives typed, late-bound access to a slide object held as a plain object: every method and
 * property looks its member up by name with Type.InvokeMember and forwards the call or property
 * access. Results that are objects come back in a fresh wrapper from this namespace, or as null
 * when the member returned null, so callers must check for null and must not expect two reads to
 * give the same wrapper instance. Value results are unboxed or cast. Enum arguments pass as int or
 * as the enum itself, depending on the member. Exceptions raised inside the target reach the
 * caller as the inner exception of TargetInvocationException.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Keeps no state besides the wrapped object, and nothing is cached between calls, so every member
/// access costs a fresh reflective lookup on the target.
/// </summary>
public class SlideClass {
    /// <summary>
    /// Raw target of every InvokeMember call below; internal so that setters such as ColorScheme,
    /// Design and CustomLayout can read the value field of the wrapper passed to them.
    /// </summary>
    internal object value;

    /// <summary>
    /// Accepts any object, null included, without checks; a null target throws
    /// NullReferenceException only when a member is first used.
    /// </summary>
    public SlideClass(object value) {
        this.value = value;
    }
    
    /// <summary>
    /// Hands out the raw wrapped object for work the typed members do not cover; the Obsolete
    /// attribute makes every compile-time use of it produce a warning.
    /// </summary>
    [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject {
        get {
                return this.value;
        }
    }
    
    /// <summary>
    /// Calls the target's parameterless Select. The loop body runs exactly once: a normal return
    /// from the try reaches the break, and a failure rethrows.
    /// </summary>
    public void Select() {
        for (;;) {
            try {
                this.value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch ( System.Reflection.TargetInvocationException ex ) 
            {
                // Rethrows only the inner exception so callers catch the target's own exception
                // type rather than the reflection wrapper; exceptions thrown by InvokeMember
                // itself are not caught here and propagate unchanged.
                throw ex.InnerException;
            }
                        break;
        }
    }
    
    /// <summary>
    /// Passes null as the argument list, which InvokeMember treats as no arguments, so the target
    /// must accept a call with none.
    /// </summary>
    public void Cut() {
        for (;;) {
            try {
                this.value.GetType().InvokeMember("Cut", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch ( System.Reflection.TargetInvocationException ex ) 
            {
                throw ex.InnerException;
            }
                        break;
        }
    }
    
    /// <summary>
    /// Same single-pass forwarding as Cut; any value InvokeMember returns is discarded.
    /// </summary>
    public void Copy() {
        for (;;) {
            try {
                this.value.GetType().InvokeMember("Copy", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch ( System.Reflection.TargetInvocationException ex ) 
            {
                throw ex.InnerException;
            }
                        break;
        }
    }
    
    /// <summary>
    /// Wraps a non-null result as SlideRange and returns null otherwise; no type check is made on
    /// the result before wrapping.
    /// </summary>
    public SlideRange Duplicate() {
        for (;;) {
            try {
                object result = this.value.GetType().InvokeMember("Duplicate", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if ((result != null)) {
                    return new SlideRange(result);
                }
                return null;
            }
            catch ( System.Reflection.TargetInvocationException ex ) 
            {
                throw ex.InnerException;
            }
                        break;
        }
    }
    
    /// <summary>
    /// Forwards Delete to the target; this wrapper keeps holding the same object afterwards, and
    /// what later calls on it do depends on the target.
    /// </summary>
    public void Delete() {
        for (;;) {
            try {
                this.value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch ( System.Reflection.TargetInvocationException ex ) 
            {
                throw ex.InnerException;
            }
                        break;
        }
    }
    
    /// <summary>
    /// Packs the four arguments positionally into an object array, so their order must match the
    /// target's parameter order. Defaults are sent as real values, not omitted: Export("a.png",
    /// "PNG") sends {"a.png", "PNG", 0, 0}, and the target decides what 0 means.
    /// </summary>
    public void Export([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string FileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string FilterName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] int ScaleWidth=0, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] int ScaleHeight=0) {
        object[] paramArray = new object[4];
        paramArray[0] = FileName;
        paramArray[1] = FilterName;
        paramArray[2] = ScaleWidth;
        paramArray[3] = ScaleHeight;
        for (;;) {
            try {
                this.value.GetType().InvokeMember("Export", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch ( System.Reflection.TargetInvocationException ex ) 
            {
                throw ex.InnerException;
            }
                        break;
        }
    }
    
    /// <summary>
    /// Boxes toPos as an int in a one-element array; the wrapper does no range check, so an
    /// out-of-range position is reported by the target and reaches the caller as the unwrapped
    /// inner exception.
    /// </summary>
    public void MoveTo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] int toPos) {
        object[] paramArray = new object[1];
        paramArray[0] = toPos;
        for (;;) {
            try {
                this.value.GetType().InvokeMember("MoveTo", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch ( System.Reflection.TargetInvocationException ex ) 
            {
                throw ex.InnerException;
            }
                        break;
        }
    }
    
    /// <summary>
    /// Sends FileName unchanged as the single argument; a null string is passed through to the
    /// target as a null argument.
    /// </summary>
    public void ApplyTemplate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string FileName) {
        object[] paramArray = new object[1];
        paramArray[0] = FileName;
        for (;;) {
            try {
                this.value.GetType().InvokeMember("ApplyTemplate", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch ( System.Reflection.TargetInvocationException ex ) 
            {
                throw ex.InnerException;
            }
                        break;
        }
    }
    
    /// <summary>
    /// Forwards themeName as the only argument; this wrapper makes no checks on it, so any
    /// rejection comes from the target.
    /// </summary>
    public void ApplyTheme([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string themeName) {
        object[] paramArray = new object[1];
        paramArray[0] = themeName;
        for (;;) {
            try {
                this.value.GetType().InvokeMember("ApplyTheme", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch ( System.Reflection.TargetInvocationException ex ) 
            {
                throw ex.InnerException;
            }
                        break;
        }
    }
    
    /// <summary>
    /// Same one-string pattern as ApplyTheme, using the member name ApplyThemeColorScheme.
    /// </summary>
    public void ApplyThemeColorScheme([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string themeColorSchemeName) {
        object[] paramArray = new object[1];
        paramArray[0] = themeColorSchemeName;
        for (;;) {
            try {
                this.value.GetType().InvokeMember("ApplyThemeColorScheme", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch ( System.Reflection.TargetInvocationException ex ) 
            {
                throw ex.InnerException;
            }
                        break;
        }
    }
    
    /// <summary>
    /// As in Export, the optional flags are always placed in the array: a call with only a URL
    /// sends {url, false, false}.
    /// </summary>
    public void PublishSlides([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string SlideLibraryUrl, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] bool Overwrite=false, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] bool UseSlideOrder=false) {
        object[] paramArray = new object[3];
        paramArray[0] = SlideLibraryUrl;
        paramArray[1] = Overwrite;
        paramArray[2] = UseSlideOrder;
        for (;;) {
            try {
                this.value.GetType().InvokeMember("PublishSlides", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch ( System.Reflection.TargetInvocationException ex ) 
            {
                throw ex.InnerException;
            }
                        break;
        }
    }
    
    /// <summary>
    /// Boxes toSection as an int, with the same single-pass call and unwrapping as MoveTo.
    /// </summary>
    public void MoveToSectionStart([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] int toSection) {
        object[] paramArray = new object[1];
        paramArray[0] = toSection;
        for (;;) {
            try {
                this.value.GetType().InvokeMember("MoveToSectionStart", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch ( System.Reflection.TargetInvocationException ex ) 
            {
                throw ex.InnerException;
            }
                        break;
        }
    }
    
    /// <summary>
    /// Sends FileName and then Variant. Both are strings, so a call site that swaps them still
    /// compiles, and argument order is the only thing that keeps them apart.
    /// </summary>
    public void ApplyTemplate2([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string FileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string Variant) {
        object[] paramArray = new object[2];
        paramArray[0] = FileName;
        paramArray[1] = Variant;
        for (;;) {
            try {
                this.value.GetType().InvokeMember("ApplyTemplate2", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch ( System.Reflection.TargetInvocationException ex ) 
            {
                throw ex.InnerException;
            }
                        break;
        }
    }
    
    /// <summary>
    /// Invokes a member named GetLifetimeService on the target, not on this wrapper, and returns
    /// the result unwrapped, null included.
    /// </summary>
    public object GetLifetimeService() {
        for (;;) {
            try {
                object result = this.value.GetType().InvokeMember("GetLifetimeService", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if ((result != null)) {
                    return result;
                }
                return null;
            }
            catch ( System.Reflection.TargetInvocationException ex ) 
            {
                throw ex.InnerException;
            }
                        break;
        }
    }
    
    /// <summary>
    /// Same as GetLifetimeService but for the target member InitializeLifetimeService; the raw
    /// result is returned as is.
    /// </summary>
    public object InitializeLifetimeService() {
        for (;;) {
            try {
                object result = this.value.GetType().InvokeMember("InitializeLifetimeService", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if ((result != null)) {
                    return result;
                }
                return null;
            }
            catch ( System.Reflection.TargetInvocationException ex ) 
            {
                throw ex.InnerException;
            }
                        break;
        }
    }
    
    /// <summary>
    /// Wraps a non-null result in a new Application on each read, so two reads give distinct
    /// wrapper instances.
    /// </summary>
    public Application Application {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new Application(result);
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Returned raw and untyped, unlike Application; callers that need typed access must wrap it in
    /// a suitable class themselves.
    /// </summary>
    public object Parent {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return result;
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Creates a fresh Shapes wrapper per read; keeping one wrapper in a local avoids repeating the
    /// reflective lookup inside loops.
    /// </summary>
    public Shapes Shapes {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("Shapes", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new Shapes(result);
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Wraps a non-null result in HeadersFooters; null when the target returns null.
    /// </summary>
    public HeadersFooters HeadersFooters {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("HeadersFooters", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new HeadersFooters(result);
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Returns the SlideShowTransition wrapper defined later in this document, whose properties
    /// forward to the transition object in the same way.
    /// </summary>
    public SlideShowTransition SlideShowTransition {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("SlideShowTransition", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new SlideShowTransition(result);
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// The getter wraps a non-null result in ColorScheme and returns null otherwise.
    /// </summary>
    public ColorScheme ColorScheme {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("ColorScheme", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new ColorScheme(result);
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
        // The setter sends the raw object held by the ColorScheme passed in, read through its
        // internal value field. Assigning null throws NullReferenceException before any reflective
        // call, and that exception is not caught here.
        set {
            for (;;) {
                try {
                    this.value.GetType().InvokeMember("ColorScheme", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1] {
                                value.value});
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Declared as ShapeRange; the result is wrapped without checking that it is a range.
    /// </summary>
    public ShapeRange Background {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("Background", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new ShapeRange(result);
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// The getter casts a non-null result to string, so a non-string result raises
    /// InvalidCastException; a null result returns null.
    /// </summary>
    public string Name {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return ((string)(result));
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
        // Sends the string as given, null included, for the target to accept or reject.
        set {
            for (;;) {
                try {
                    this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1] {
                                value});
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Unboxes directly to int, so the target must return exactly a boxed int: a null result throws
    /// NullReferenceException, and a boxed long throws InvalidCastException.
    /// </summary>
    public int SlideID {
        get {
            for (;;) {
                try {
                    return ((int)(this.value.GetType().InvokeMember("SlideID", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Read-only, with the same unboxing rule as SlideID.
    /// </summary>
    public int PrintSteps {
        get {
            for (;;) {
                try {
                    return ((int)(this.value.GetType().InvokeMember("PrintSteps", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// The getter unboxes to int first and then converts to PpSlideLayout, so the target only needs
    /// to return an int; an int with no matching enum member still converts without error.
    /// </summary>
    public PpSlideLayout Layout {
        get {
            for (;;) {
                try {
                    return ((PpSlideLayout)(int)(this.value.GetType().InvokeMember("Layout", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
        // The setter converts the enum to its int value before sending it, so a member with
        // underlying value 12 goes out as the boxed int 12, not as the enum type.
        set {
            for (;;) {
                try {
                    this.value.GetType().InvokeMember("Layout", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1] {
                                ((int)(value))});
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Wraps a non-null result in Tags; null otherwise.
    /// </summary>
    public Tags Tags {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("Tags", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new Tags(result);
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Read-only int, read fresh from the target at every access; nothing is stored on this
    /// wrapper.
    /// </summary>
    public int SlideIndex {
        get {
            for (;;) {
                try {
                    return ((int)(this.value.GetType().InvokeMember("SlideIndex", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Read-only int with the same exact-type unboxing as SlideID.
    /// </summary>
    public int SlideNumber {
        get {
            for (;;) {
                try {
                    return ((int)(this.value.GetType().InvokeMember("SlideNumber", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Unlike Layout, the getter casts the result straight to MsoTriState, and the setter passes
    /// the enum value itself rather than its int value.
    /// </summary>
    public Microsoft.Office.Core.MsoTriState DisplayMasterShapes {
        get {
            for (;;) {
                try {
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("DisplayMasterShapes", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
        set {
            for (;;) {
                try {
                    this.value.GetType().InvokeMember("DisplayMasterShapes", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1] {
                                value});
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Same MsoTriState handling as DisplayMasterShapes in both directions.
    /// </summary>
    public Microsoft.Office.Core.MsoTriState FollowMasterBackground {
        get {
            for (;;) {
                try {
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("FollowMasterBackground", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
        set {
            for (;;) {
                try {
                    this.value.GetType().InvokeMember("FollowMasterBackground", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1] {
                                value});
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Wrapped as SlideRange, the same wrapper type Duplicate returns.
    /// </summary>
    public SlideRange NotesPage {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("NotesPage", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new SlideRange(result);
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Wraps a non-null result in Master; null otherwise.
    /// </summary>
    public Master Master {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("Master", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new Master(result);
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Wraps a non-null result in Hyperlinks; null otherwise.
    /// </summary>
    public Hyperlinks Hyperlinks {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("Hyperlinks", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new Hyperlinks(result);
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Not wrapped: a non-null result is cast to the Microsoft.Office.Core Scripts type, so the
    /// object from the target must implement that type or InvalidCastException is raised.
    /// </summary>
    public Microsoft.Office.Core.Scripts Scripts {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("Scripts", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return ((Microsoft.Office.Core.Scripts)(result));
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Wraps a non-null result in Comments; null otherwise.
    /// </summary>
    public Comments Comments {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("Comments", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new Comments(result);
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// The getter wraps a non-null result in Design.
    /// </summary>
    public Design Design {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("Design", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new Design(result);
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
        // Same unwrapping rule as the ColorScheme setter: the Design's internal value goes to the
        // target, and a null Design fails before the call is made.
        set {
            for (;;) {
                try {
                    this.value.GetType().InvokeMember("Design", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1] {
                                value.value});
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Wraps a non-null result in TimeLine; null otherwise.
    /// </summary>
    public TimeLine TimeLine {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("TimeLine", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new TimeLine(result);
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Read-only int, unboxed directly like SlideID.
    /// </summary>
    public int SectionNumber {
        get {
            for (;;) {
                try {
                    return ((int)(this.value.GetType().InvokeMember("SectionNumber", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// The getter wraps a non-null result in CustomLayout.
    /// </summary>
    public CustomLayout CustomLayout {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("CustomLayout", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new CustomLayout(result);
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
        // Sends the raw object inside the given CustomLayout; a null argument throws
        // NullReferenceException here, outside the reflective call.
        set {
            for (;;) {
                try {
                    this.value.GetType().InvokeMember("CustomLayout", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1] {
                                value.value});
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Like Scripts, cast to the Microsoft.Office.Core type instead of wrapped, so a non-matching
    /// result raises InvalidCastException.
    /// </summary>
    public Microsoft.Office.Core.ThemeColorScheme ThemeColorScheme {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("ThemeColorScheme", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return ((Microsoft.Office.Core.ThemeColorScheme)(result));
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// The getter casts the result directly to MsoBackgroundStyleIndex; the setter sends the enum
    /// value itself, not an int.
    /// </summary>
    public Microsoft.Office.Core.MsoBackgroundStyleIndex BackgroundStyle {
        get {
            for (;;) {
                try {
                    return ((Microsoft.Office.Core.MsoBackgroundStyleIndex)(this.value.GetType().InvokeMember("BackgroundStyle", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
        set {
            for (;;) {
                try {
                    this.value.GetType().InvokeMember("BackgroundStyle", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1] {
                                value});
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Wraps a non-null result in CustomerData; null otherwise.
    /// </summary>
    public CustomerData CustomerData {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("CustomerData", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new CustomerData(result);
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// The member name sectionIndex is passed to InvokeMember exactly as written, and the result is
    /// unboxed as an int.
    /// </summary>
    public int sectionIndex {
        get {
            for (;;) {
                try {
                    return ((int)(this.value.GetType().InvokeMember("sectionIndex", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Read-only MsoTriState; unlike DisplayMasterShapes, this wrapper has no setter for it.
    /// </summary>
    public Microsoft.Office.Core.MsoTriState HasNotesPage {
        get {
            for (;;) {
                try {
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("HasNotesPage", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
}
}
