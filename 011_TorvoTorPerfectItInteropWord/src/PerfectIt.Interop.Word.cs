/*
 * Wraps late-bound Word objects (version, proofreading-error, AutoCorrect-exception and shape-node
 * collections, plus framesets) in typed classes that forward calls by name through reflection.
 * Each class keeps the underlying object in its value field, set once by the constructor. Each
 * forwarding member calls Type.InvokeMember on that object's runtime type with a member name, an
 * argument array and one of GetProperty, SetProperty or InvokeMethod. Most object results are
 * wrapped again in the matching class of this namespace, enum properties cross the boundary as
 * int, and a TargetInvocationException from the target is replaced by its inner exception.
 * Enumeration asks the wrapped object for its own enumerator and hands it to a typed enumerator
 * class.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
    using System;
    
    
    /// <summary>
    /// Defines a collection of Versions for the document. Each document may have anywhere from no versions, 
    /// to hundreds of versions. Versions may be accessed through the Documents collection object. For 
    /// example, to access a Version of a document, the following syntax may be used:
    /// 
    /// ActiveDocument.Versions(1).Save
    /// </summary>
    public class Versions : global::System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.Version>, System.Collections.IEnumerable {
        
        /// <summary>
        /// The only state of a Versions wrapper: the object that its members forward to. The
        /// constructor assigns it without a null check, so a null object fails with a
        /// NullReferenceException from GetType() on the first forwarded call.
        /// </summary>
        internal object value;
        
        /// <summary>
        /// Calls GetEnumerator by name on the wrapped object, casts the result to the non-generic
        /// IEnumerator and passes it to VersionEnumerator, so foreach over Versions sees Version
        /// elements. This call has no try block, so a failure inside the target arrives as a
        /// TargetInvocationException rather than as its inner exception. A result that is not an
        /// IEnumerator throws InvalidCastException.
        /// </summary>
        public global::System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.Version> GetEnumerator() {
            return new TorvoTor.PerfectIt.Interop.Word.VersionEnumerator(((System.Collections.IEnumerator)(this.value.GetType().InvokeMember("GetEnumerator", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, null))));
        }
        
        /// <summary>
        /// This is the non-generic IEnumerable path, used when Versions is seen only as
        /// IEnumerable. It delegates to the generic method, so both paths build the same kind of
        /// enumerator.
        /// </summary>
        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
        
        /// <summary>
        /// Member names below are resolved against this object's runtime type on every call. The
        /// wrapper therefore works only if the object exposes members with those names; nothing is
        /// checked here.
        /// </summary>
        public Versions(object value) {
            this.value = value;
        }
        
        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            // Hands out the raw wrapped object and bypasses all forwarding. In this getter, value
            // means the field because there is no setter parameter. The Obsolete attribute makes
            // each use compile with a warning.
            get {
                return value;
            }
        }
        
        /// <summary>
        /// Builds a one-element argument array and invokes Save by name. If the caller omits
        /// Comment, whatever the compiler supplies for the optional object parameter is forwarded
        /// unchanged.
        /// </summary>
        public void Save([System.Runtime.InteropServices.OptionalAttribute()] object Comment) {
            object[] paramsArray = new object[] {
                    Comment};
            try {
                this.value.GetType().InvokeMember("Save", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                // InvokeMember reports an exception thrown by the target as
                // TargetInvocationException. Rethrowing the inner exception lets callers catch the
                // target's own exception type directly.
                throw e.InnerException;
            }
        }
        
        public Application Application {
            get {
                try {
                    // Reads Application by name. A non-null result gets a new Application wrapper
                    // on each read, so two reads give two distinct wrapper instances. A null
                    // result is returned as null.
                    object rtrnobj = this.value.GetType().InvokeMember("Application", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((rtrnobj != null)) {
                        return new TorvoTor.PerfectIt.Interop.Word.Application(rtrnobj);
                    }
                    else {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    // Unboxes the result straight to int. A null result throws
                    // NullReferenceException and a value boxed as another numeric type throws
                    // InvalidCastException. Neither is caught, because the handler only takes
                    // TargetInvocationException.
                    return ((int)(this.value.GetType().InvokeMember("Creator", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    // Parent is returned as a plain object, not wrapped in any class of this
                    // namespace, so callers must cast or wrap it themselves. Both branches of the
                    // null test return the same reference, so null passes straight through.
                    object rtrnobj = this.value.GetType().InvokeMember("Parent", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((rtrnobj != null)) {
                        return rtrnobj;
                    }
                    else {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Number of members in the collection.
        /// </summary>
        public int Count {
            get {
                try {
                    // Count is read from the wrapped object on every access and never cached. It
                    // reflects versions saved or removed since any earlier read.
                    return ((int)(this.value.GetType().InvokeMember("Count", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Specifies or returns options for automatically saving a document version when the document 
        /// is closed.
        /// </summary>
        public WdAutoVersions AutoVersion {
            get {
                try {
                    // The boxed result is unboxed to int and then cast to WdAutoVersions. The enum
                    // cast does not check range, so a number with no named member still yields a
                    // WdAutoVersions holding that number.
                    return ((WdAutoVersions)((int)(this.value.GetType().InvokeMember("AutoVersion", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null))));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // In this setter, value is the incoming WdAutoVersions and this.value is the
                    // wrapped object. The enum is converted to int so the late-bound call receives
                    // a plain integer; for example, a member whose numeric value is 1 is sent as
                    // boxed int 1.
                    this.value.GetType().InvokeMember("AutoVersion", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                            ((int)(value))});
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets a Version object that represents an individual version of a document.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Version this[int i] {
            get {
                try {
                    // Invokes Item as a method with i as its only argument. The result is wrapped
                    // without a null test, so a null from Item still yields a Version wrapper
                    // whose later calls fail. i is passed unchanged, so its valid range is
                    // whatever the wrapped collection accepts, and an out-of-range index surfaces
                    // as the collection's own exception.
                    return new TorvoTor.PerfectIt.Interop.Word.Version(this.value.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, new object[] {
                                i}));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
    
    /// <summary>
    /// Defines a range of text consisting of text that’s internally flagged as possibly grammatically 
    /// or spelling incorrect.
    /// </summary>
    public class ProofreadingErrors : global::System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.Range>, System.Collections.IEnumerable {
        
        /// <summary>
        /// Holds the object that every forwarded ProofreadingErrors call targets. Like the other
        /// wrappers here, it is set once by the constructor and never replaced by this class.
        /// </summary>
        internal object value;
        
        public global::System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.Range> GetEnumerator() {
            // Passes the wrapped object's enumerator to RangeEnumerator, so the element type seen
            // by foreach is Range. As in Versions, there is no try block, so a target failure
            // arrives still wrapped in TargetInvocationException.
            return new TorvoTor.PerfectIt.Interop.Word.RangeEnumerator(((System.Collections.IEnumerator)(this.value.GetType().InvokeMember("GetEnumerator", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, null))));
        }
        
        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
            // This shares the generic enumerator, so foreach through the non-generic interface
            // behaves the same.
            return GetEnumerator();
        }
        
        public ProofreadingErrors(object value) {
            // The object is stored as given; its member names are checked only when a member is
            // first invoked.
            this.value = value;
        }
        
        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                // Returns the field itself, not a copy, so calls made through it act on the same
                // object that this wrapper forwards to.
                return value;
            }
        }
        
        public Application Application {
            get {
                try {
                    // A non-null Application result is wrapped anew on each read, and a null
                    // result is returned as null.
                    object rtrnobj = this.value.GetType().InvokeMember("Application", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((rtrnobj != null)) {
                        return new TorvoTor.PerfectIt.Interop.Word.Application(rtrnobj);
                    }
                    else {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    // Direct unboxing to int: anything other than a boxed int, including null,
                    // throws outside the TargetInvocationException handler.
                    return ((int)(this.value.GetType().InvokeMember("Creator", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    // The parent comes back unwrapped, as whatever object the target returned.
                    object rtrnobj = this.value.GetType().InvokeMember("Parent", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((rtrnobj != null)) {
                        return rtrnobj;
                    }
                    else {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The number of objects in the collection.
        /// </summary>
        public int Count {
            get {
                try {
                    // Count is evaluated live on each read, so it can change if the document's
                    // proofreading state changes between reads.
                    return ((int)(this.value.GetType().InvokeMember("Count", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns the type of proofreading error applied to the range.
        /// </summary>
        public WdProofreadingErrorType Type {
            get {
                try {
                    // This property is read-only: there is no setter, so the error type can only
                    // be observed. It uses the same conversion as the other enum getters here,
                    // unboxing to int and then casting to WdProofreadingErrorType without a range
                    // check.
                    return ((TorvoTor.PerfectIt.Interop.Word.WdProofreadingErrorType)((int)(this.value.GetType().InvokeMember("Type", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null))));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns a single object from a collection.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Range this[int index] {
            get {
                try {
                    // Item is called as a method with the single index argument, and the result is
                    // always wrapped in a Range, even when it is null. The parameter name differs
                    // from the other indexers here, but it is passed the same way.
                    return new TorvoTor.PerfectIt.Interop.Word.Range(this.value.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, new object[] {
                                index}));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
    
    /// <summary>
    /// Defines the list of Hangul and alphabet AutoCorrect exceptions.
    /// </summary>
    public class HangulAndAlphabetExceptions : global::System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.HangulAndAlphabetException>, System.Collections.IEnumerable {
        
        /// <summary>
        /// The wrapped exception list; every member of HangulAndAlphabetExceptions forwards to it.
        /// </summary>
        internal object value;
        
        public global::System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.HangulAndAlphabetException> GetEnumerator() {
            // Passes the wrapped enumerator to HangulAndAlphabetExceptionEnumerator so foreach
            // yields HangulAndAlphabetException elements. Target failures are not unwrapped on
            // this path.
            return new TorvoTor.PerfectIt.Interop.Word.HangulAndAlphabetExceptionEnumerator(((System.Collections.IEnumerator)(this.value.GetType().InvokeMember("GetEnumerator", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, null))));
        }
        
        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
        
        public HangulAndAlphabetExceptions(object value) {
            // There is no validation: a null or unrelated object is accepted here and only fails
            // when a member is invoked.
            this.value = value;
        }
        
        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                // This is the escape hatch to the underlying list; use of it compiles with an
                // obsolete warning.
                return value;
            }
        }
        
        /// <summary>
        /// Forwards Name unchanged, so a null or duplicate name is left to the wrapped list to
        /// accept or reject. A rejection arrives as the inner exception. Unlike the indexer, a null
        /// return from Add stays null instead of being wrapped.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.HangulAndAlphabetException Add(string Name) {
            object[] paramsArray = new object[] {
                    Name};
            try {
                object rtrnobj = this.value.GetType().InvokeMember("Add", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
                if ((rtrnobj != null)) {
                    return new TorvoTor.PerfectIt.Interop.Word.HangulAndAlphabetException(rtrnobj);
                }
                else {
                    return null;
                }
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        public Application Application {
            get {
                try {
                    // A fresh Application wrapper is built on each non-null read.
                    object rtrnobj = this.value.GetType().InvokeMember("Application", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((rtrnobj != null)) {
                        return new TorvoTor.PerfectIt.Interop.Word.Application(rtrnobj);
                    }
                    else {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    // The result must be boxed exactly as int, or the unboxing cast throws.
                    return ((int)(this.value.GetType().InvokeMember("Creator", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    // The parent is handed back as returned, without wrapping.
                    object rtrnobj = this.value.GetType().InvokeMember("Parent", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((rtrnobj != null)) {
                        return rtrnobj;
                    }
                    else {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Number of members in the collection.
        /// </summary>
        public int Count {
            get {
                try {
                    // The count is read from the target each time. Reread it after Add, because an
                    // earlier value will not include the new entry.
                    return ((int)(this.value.GetType().InvokeMember("Count", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public TorvoTor.PerfectIt.Interop.Word.HangulAndAlphabetException this[int i] {
            get {
                try {
                    // Item is invoked with i and the result is wrapped without a null test. This
                    // indexer has no summary, but it behaves the same as the other Item-based
                    // indexers in this file.
                    return new TorvoTor.PerfectIt.Interop.Word.HangulAndAlphabetException(this.value.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, new object[] {
                                i}));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
    
    /// <summary>
    /// Represents the shape editing points of a freeform.
    /// </summary>
    public class ShapeNodes : global::System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.ShapeNode>, System.Collections.IEnumerable {
        
        /// <summary>
        /// The wrapped node collection; position-based methods below pass their Index straight to
        /// it.
        /// </summary>
        internal object value;
        
        public global::System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.ShapeNode> GetEnumerator() {
            // ShapeNodeEnumerator receives the wrapped object's enumerator, so foreach yields
            // ShapeNode elements. Exceptions from the target are not unwrapped here.
            return new TorvoTor.PerfectIt.Interop.Word.ShapeNodeEnumerator(((System.Collections.IEnumerator)(this.value.GetType().InvokeMember("GetEnumerator", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, null))));
        }
        
        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
        
        public ShapeNodes(object value) {
            // The object is stored as is; ShapeNodes adds no state of its own beyond this
            // reference.
            this.value = value;
        }
        
        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                // Returns the same underlying node collection that the editing methods modify.
                return value;
            }
        }
        
        /// <summary>
        /// Removes the specified shape node.
        /// </summary>
        public void Delete(int Index) {
            // Index is boxed into the argument array as is. Because Count is read live, a loop
            // that deletes by index should reread Count after each call rather than rely on an
            // earlier value.
            object[] paramsArray = new object[] {
                    Index};
            try {
                this.value.GetType().InvokeMember("Delete", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Sets the editing type of the specified node.
        /// </summary>
        public void SetEditingType(int Index, Microsoft.Office.Core.MsoEditingType EditingType) {
            // The Office enum goes into the argument array as the enum value itself. It is not
            // converted to int the way the enum setters elsewhere in this file convert theirs.
            object[] paramsArray = new object[] {
                    Index,
                    EditingType};
            try {
                this.value.GetType().InvokeMember("SetEditingType", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Sets the new location of the shape node in the collection. 
        /// </summary>
        public void SetPosition(int Index, float X1, float Y1) {
            // X1 and Y1 are boxed as float. The array order Index, X1, Y1 is the positional order
            // the target's SetPosition receives.
            object[] paramsArray = new object[] {
                    Index,
                    X1,
                    Y1};
            try {
                this.value.GetType().InvokeMember("SetPosition", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Sets the segment type of the specified node to straight or curve.
        /// </summary>
        public void SetSegmentType(int Index, Microsoft.Office.Core.MsoSegmentType SegmentType) {
            // SegmentType is passed as the MsoSegmentType value itself, next to the node index,
            // with no conversion or range check here.
            object[] paramsArray = new object[] {
                    Index,
                    SegmentType};
            try {
                this.value.GetType().InvokeMember("SetSegmentType", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// All nine values are always sent, including X2 to Y3 when the caller leaves them at their
        /// 0f defaults, so the target cannot tell an omitted coordinate from an explicit zero. For
        /// example, Insert(2, s, e, 10f, 20f) sends [2, s, e, 10f, 20f, 0f, 0f, 0f, 0f]. Both enums
        /// are passed as enum values, not as int.
        /// </summary>
        public void Insert(int Index, Microsoft.Office.Core.MsoSegmentType SegmentType, Microsoft.Office.Core.MsoEditingType EditingType, float X1, float Y1, float X2 = 0f, float Y2 = 0f, float X3 = 0f, float Y3 = 0f) {
            object[] paramsArray = new object[] {
                    Index,
                    SegmentType,
                    EditingType,
                    X1,
                    Y1,
                    X2,
                    Y2,
                    X3,
                    Y3};
            try {
                this.value.GetType().InvokeMember("Insert", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Returns the application that creates the object from which it’s accessed.
        /// </summary>
        public Application Application {
            get {
                try {
                    // As in the other wrappers, a non-null result is wrapped in a new Application
                    // and null is returned as null.
                    object rtrnobj = this.value.GetType().InvokeMember("Application", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((rtrnobj != null)) {
                        return new TorvoTor.PerfectIt.Interop.Word.Application(rtrnobj);
                    }
                    else {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    // A null result or one boxed as a type other than int throws, and the handler
                    // does not catch either case.
                    return ((int)(this.value.GetType().InvokeMember("Creator", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    // Returned exactly as obtained, with no wrapping.
                    object rtrnobj = this.value.GetType().InvokeMember("Parent", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((rtrnobj != null)) {
                        return rtrnobj;
                    }
                    else {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns the number of objects in the collection. Read-only Long
        /// </summary>
        public int Count {
            get {
                try {
                    // This is the live node count from the target; any Delete or Insert changes
                    // what the next read returns.
                    return ((int)(this.value.GetType().InvokeMember("Count", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns a specific object in a collection. Read-only.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.ShapeNode this[int i] {
            get {
                try {
                    // Item is invoked by name with i, and whatever comes back, including null, is
                    // wrapped in a ShapeNode.
                    return new TorvoTor.PerfectIt.Interop.Word.ShapeNode(this.value.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, new object[] {
                                i}));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
    
    /// <summary>
    /// Represents a set of frames on a Web page or in a frame-enabled Microsoft Word document.
    /// </summary>
    public class Frameset : global::System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.Frameset>, System.Collections.IEnumerable {
        
        /// <summary>
        /// The wrapped frameset object; the frameset wrappers that AddNewFrame, ParentFrameset and
        /// the indexer return each hold their own such reference.
        /// </summary>
        internal object value;
        
        public global::System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.Frameset> GetEnumerator() {
            // Frameset enumerates its own type: the wrapped enumerator goes to FramesetEnumerator,
            // so foreach yields Frameset elements. The indexer, by contrast, reaches children
            // through ChildFramesetItem. Target failures are not unwrapped here.
            return new TorvoTor.PerfectIt.Interop.Word.FramesetEnumerator(((System.Collections.IEnumerator)(this.value.GetType().InvokeMember("GetEnumerator", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, null))));
        }
        
        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
            // The non-generic path reuses the generic enumerator, so both yield the same elements.
            return GetEnumerator();
        }
        
        public Frameset(object value) {
            // Besides outside callers, this constructor wraps the framesets returned by
            // AddNewFrame, ParentFrameset and the indexer.
            this.value = value;
        }
        
        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                // Returns the raw frameset object; compiles with an obsolete warning.
                return value;
            }
        }
        
        /// <summary>
        /// Adds a new frame next to the current frame.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Frameset AddNewFrame(TorvoTor.PerfectIt.Interop.Word.WdFramesetNewFrameLocation Where) {
            // Where is converted to int before the call. A non-null result is wrapped in a new
            // Frameset and a null result stays null.
            object[] paramsArray = new object[] {
                    ((int)(Where))};
            try {
                object rtrnobj = this.value.GetType().InvokeMember("AddNewFrame", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
                if ((rtrnobj != null)) {
                    return new TorvoTor.PerfectIt.Interop.Word.Frameset(rtrnobj);
                }
                else {
                    return null;
                }
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        public void Delete() {
            try {
                // A null argument array makes InvokeMember call Delete with no arguments. Nothing
                // here clears value afterwards, so later calls on this wrapper still reach the
                // deleted object.
                this.value.GetType().InvokeMember("Delete", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (global::System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        public Application Application {
            get {
                try {
                    // Wrapped afresh on each non-null read; null passes through.
                    object rtrnobj = this.value.GetType().InvokeMember("Application", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((rtrnobj != null)) {
                        return new TorvoTor.PerfectIt.Interop.Word.Application(rtrnobj);
                    }
                    else {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    // The result is unboxed directly to int, so a result of any other boxed type
                    // throws InvalidCastException.
                    return ((int)(this.value.GetType().InvokeMember("Creator", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    // This is the untyped parent. ParentFrameset below gives the typed one.
                    object rtrnobj = this.value.GetType().InvokeMember("Parent", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((rtrnobj != null)) {
                        return rtrnobj;
                    }
                    else {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns the parent frameset for the current frameset.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Frameset ParentFrameset {
            get {
                try {
                    // Unlike Parent, a non-null result is wrapped as a Frameset, while null is
                    // returned as null. Walking upward by repeated reads ends when this returns
                    // null.
                    object rtrnobj = this.value.GetType().InvokeMember("ParentFrameset", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((rtrnobj != null)) {
                        return new TorvoTor.PerfectIt.Interop.Word.Frameset(rtrnobj);
                    }
                    else {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns an enumeration indicating whether the frameset is a master or a child frameset. Read-only.
        /// </summary>
        public WdFramesetType Type {
            get {
                try {
                    // This property is read-only. It unboxes to int, then casts to WdFramesetType
                    // without a range check.
                    return ((TorvoTor.PerfectIt.Interop.Word.WdFramesetType)((int)(this.value.GetType().InvokeMember("Type", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null))));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns or sets the width type of the current frameset divider, which determines whether the 
        /// divider is absolute or relative in width. Read/write WdFramesetSizeType.
        /// </summary>
        public WdFramesetSizeType WidthType {
            get {
                try {
                    // Read through int into WdFramesetSizeType; an unnamed number still becomes an
                    // enum value.
                    return ((TorvoTor.PerfectIt.Interop.Word.WdFramesetSizeType)((int)(this.value.GetType().InvokeMember("WidthType", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null))));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Here value is the WdFramesetSizeType being assigned; it is sent as its int
                    // value.
                    this.value.GetType().InvokeMember("WidthType", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns or sets the height type of the current frameset divider, which determines whether the 
        /// divider is absolute or relative in height. Read/write WdFramesetSizeType.
        /// </summary>
        public WdFramesetSizeType HeightType {
            get {
                try {
                    // Same int-then-enum conversion as WidthType.
                    return ((TorvoTor.PerfectIt.Interop.Word.WdFramesetSizeType)((int)(this.value.GetType().InvokeMember("HeightType", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null))));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The incoming enum is converted to int before the late-bound set.
                    this.value.GetType().InvokeMember("HeightType", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Allows you to change the width of a frame or frameset.
        /// </summary>
        public int Width {
            get {
                try {
                    // Unboxed to int, so the target must return a boxed int. Whether the number
                    // means an absolute or relative width depends on WidthType, which is a
                    // separate property.
                    return ((int)(this.value.GetType().InvokeMember("Width", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The int is boxed as is, with no range check here; any limits are enforced by
                    // the target, and a violation surfaces as its inner exception.
                    this.value.GetType().InvokeMember("Width", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Allows you to change the height of a frame or frameset.
        /// </summary>
        public int Height {
            get {
                try {
                    // The height is unboxed to int and read together with HeightType for its
                    // meaning.
                    return ((int)(this.value.GetType().InvokeMember("Height", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The assigned int is forwarded unchecked, and a rejected value surfaces as
                    // the target's own exception.
                    this.value.GetType().InvokeMember("Height", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns the number of child framesets contained in the current frameset.
        /// </summary>
        public int ChildFramesetCount {
            get {
                try {
                    // This is the live number of children. It pairs with the indexer, which
                    // fetches each child through ChildFramesetItem.
                    return ((int)(this.value.GetType().InvokeMember("ChildFramesetCount", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns or sets the width (in points) of the border for the current frameset.
        /// </summary>
        public float FramesetBorderWidth {
            get {
                try {
                    // Unboxed straight to float, so a result boxed as double or int throws
                    // InvalidCastException rather than converting.
                    return ((float)(this.value.GetType().InvokeMember("FramesetBorderWidth", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The float is boxed and sent unchanged.
                    this.value.GetType().InvokeMember("FramesetBorderWidth", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns or sets the default color of the border for the current frameset. Read/write WdColor
        /// </summary>
        public WdColor FramesetBorderColor {
            get {
                try {
                    // The colour comes back as int and is cast to WdColor without a range check,
                    // so an unnamed number keeps its value.
                    return ((TorvoTor.PerfectIt.Interop.Word.WdColor)((int)(this.value.GetType().InvokeMember("FramesetBorderColor", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null))));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The WdColor being assigned is sent as its int value.
                    this.value.GetType().InvokeMember("FramesetBorderColor", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns or sets the behavior of scroll bars for the current frame.
        /// </summary>
        public WdScrollbarType FrameScrollbarType {
            get {
                try {
                    // Read as int and cast to WdScrollbarType.
                    return ((TorvoTor.PerfectIt.Interop.Word.WdScrollbarType)((int)(this.value.GetType().InvokeMember("FrameScrollbarType", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null))));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The scrollbar setting is converted to int for the late-bound set.
                    this.value.GetType().InvokeMember("FrameScrollbarType", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Allows you to resize the current frame.
        /// </summary>
        public bool FrameResizable {
            get {
                try {
                    // Unboxed to bool, so a null result throws NullReferenceException.
                    return ((bool)(this.value.GetType().InvokeMember("FrameResizable", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The bool is boxed and forwarded.
                    this.value.GetType().InvokeMember("FrameResizable", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public string FrameName {
            get {
                try {
                    // A non-null result is cast to string, so a result of another type throws
                    // InvalidCastException. Null passes through as null.
                    object rtrnobj = this.value.GetType().InvokeMember("FrameName", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((rtrnobj != null)) {
                        return ((string)(rtrnobj));
                    }
                    else {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Here value is the assigned string; it may be null and is forwarded without
                    // checks.
                    this.value.GetType().InvokeMember("FrameName", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns or sets the whether the borders are shown for the current frameset.
        /// </summary>
        public bool FrameDisplayBorders {
            get {
                try {
                    // Unboxed to bool, with the same null and type rules as the other bool
                    // getters.
                    return ((bool)(this.value.GetType().InvokeMember("FrameDisplayBorders", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The assigned bool is forwarded unchanged.
                    this.value.GetType().InvokeMember("FrameDisplayBorders", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Allows you to specify the file name for the current frame.
        /// </summary>
        public string FrameDefaultURL {
            get {
                try {
                    // A non-null result must be a string or the cast throws, and null is returned
                    // as null.
                    object rtrnobj = this.value.GetType().InvokeMember("FrameDefaultURL", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((rtrnobj != null)) {
                        return ((string)(rtrnobj));
                    }
                    else {
                        return null;
                    }
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The string is forwarded as given, including null or empty, with no path or
                    // URL validation here.
                    this.value.GetType().InvokeMember("FrameDefaultURL", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns or sets whether the current frame contains a link to a file instead of an actual copy
        /// of a file
        /// </summary>
        public bool FrameLinkToFile {
            get {
                try {
                    // A direct bool unbox; a null or non-bool result throws.
                    return ((bool)(this.value.GetType().InvokeMember("FrameLinkToFile", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The bool is forwarded as is; what it changes depends only on the target.
                    this.value.GetType().InvokeMember("FrameLinkToFile", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Children are fetched with ChildFramesetItem rather than Item, so this[i] returns the
        /// child at position i as the target counts it. i is passed unchanged. The result is
        /// wrapped even if it is null, unlike ParentFrameset and AddNewFrame, which return null.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Frameset this[int i] {
            get {
                try {
                    return new TorvoTor.PerfectIt.Interop.Word.Frameset(this.value.GetType().InvokeMember("ChildFramesetItem", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, new object[] {
                                i}));
                }
                catch (global::System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
}
