/*
 * Wraps a late-bound template object, forwarding its methods and properties by name through
 * reflection and turning results into this namespace's types. OpenAsDocument, AutoTextEntries,
 * ListTemplates, BuildingBlockEntries, BuildingBlockTypes and Application wrap a non-null result
 * in a new wrapper and pass null through. The document-property collections and Parent are
 * returned as raw objects, and VBProject is cast to the VBE interop interface. Language,
 * justification and line-break settings are enums that travel as integers, and the other settings
 * are strings, flags or integers. Every member unwraps TargetInvocationException, and all of them
 * depend on the wrapped value being non-null.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
    
    
    public class Template {
        
        /// <summary>
        /// The wrapped template object; it is internal, so code elsewhere in this assembly can
        /// reach it directly.
        /// </summary>
        internal object value;
        
        /// <summary>
        /// No check is made on the argument, so a null or unrelated object fails only when a member
        /// is first used.
        /// </summary>
        public Template(object value) {
            this.value = value;
        }
        
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        public Document OpenAsDocument() {
            try {
                // Invokes the parameterless OpenAsDocument; a non-null result is wrapped in a new
                // Document, so the caller works with the opened document through that wrapper.
                object result = this.value.GetType().InvokeMember("OpenAsDocument", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if ((result != null)) {
                    return new Document(result);
                }
                else {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException e) {
                // Rethrowing the inner exception means callers see the exception the target
                // raised, not TargetInvocationException.
                throw e.InnerException;
            }
        }
        
        public void Save() {
            try {
                // Calls the target's parameterless Save and discards any return value; failures
                // surface as the target's own exception.
                this.value.GetType().InvokeMember("Save", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        public string Name {
            get {
                try {
                    // Name, Path and FullName all read a string by name; null comes back as null,
                    // and a non-string result throws at the cast.
                    object result = this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return ((string)(result));
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public Application Application {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new Application(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    return ((int)(this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    // Parent is returned without a wrapper, so callers must cast or wrap it
                    // themselves.
                    object result = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return result;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public string Path {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Path", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return ((string)(result));
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public AutoTextEntries AutoTextEntries {
            get {
                try {
                    // Every read builds a new AutoTextEntries wrapper, so comparing two reads by
                    // reference gives false even when the underlying collection is the same.
                    object result = this.value.GetType().InvokeMember("AutoTextEntries", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new AutoTextEntries(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public WdLanguageID LanguageID {
            get {
                try {
                    // Unboxes as int, then casts to WdLanguageID; the cast does not check
                    // membership, so an unlisted number is returned as that number.
                    return ((WdLanguageID)(((int)(this.value.GetType().InvokeMember("LanguageID", System.Reflection.BindingFlags.GetProperty, null, this.value, null)))));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // (int)value sends the plain underlying number, so an enum whose number is 5
                    // goes out as boxed int 5.
                    this.value.GetType().InvokeMember("LanguageID", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                (int)value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public bool Saved {
            get {
                try {
                    // Saved is a read-write flag; the getter unboxes straight to bool and throws
                    // if the target returns anything else.
                    return ((bool)(this.value.GetType().InvokeMember("Saved", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The new flag is forwarded unchanged; what setting it does to the template is
                    // decided by the target, not here.
                    this.value.GetType().InvokeMember("Saved", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public WdTemplateType Type {
            get {
                try {
                    // Type has only a getter; the result is unboxed as int and cast to
                    // WdTemplateType.
                    return ((WdTemplateType)(((int)(this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, this.value, null)))));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public string FullName {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("FullName", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return ((string)(result));
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public object BuiltInDocumentProperties {
            get {
                try {
                    // BuiltInDocumentProperties and CustomDocumentProperties are returned as raw
                    // objects with no wrapper, so any further access must go through late binding
                    // or a cast by the caller.
                    object result = this.value.GetType().InvokeMember("BuiltInDocumentProperties", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return result;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public object CustomDocumentProperties {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("CustomDocumentProperties", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return result;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public ListTemplates ListTemplates {
            get {
                try {
                    // Non-null results become a new ListTemplates wrapper; null passes through.
                    object result = this.value.GetType().InvokeMember("ListTemplates", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new ListTemplates(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public WdLanguageID LanguageIDFarEast {
            get {
                try {
                    // Follows the same int-then-enum path as LanguageID, using the same
                    // WdLanguageID type for reading and writing.
                    return ((WdLanguageID)(((int)(this.value.GetType().InvokeMember("LanguageIDFarEast", System.Reflection.BindingFlags.GetProperty, null, this.value, null)))));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("LanguageIDFarEast", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                (int)value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public Microsoft.Vbe.Interop.VBProject VBProject {
            get {
                try {
                    // Unlike the other object properties, the result is cast directly to the VBE
                    // interop interface; for a COM object this cast queries for that interface and
                    // throws InvalidCastException if it is not supported.
                    object result = this.value.GetType().InvokeMember("VBProject", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return ((Microsoft.Vbe.Interop.VBProject)(result));
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public bool KerningByAlgorithm {
            get {
                try {
                    // KerningByAlgorithm reads and writes a plain Boolean by name, with no
                    // conversion beyond unboxing.
                    return ((bool)(this.value.GetType().InvokeMember("KerningByAlgorithm", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("KerningByAlgorithm", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public WdJustificationMode JustificationMode {
            get {
                try {
                    // Read as a boxed int and cast to WdJustificationMode; the setter sends
                    // (int)value back the same way.
                    return ((WdJustificationMode)(((int)(this.value.GetType().InvokeMember("JustificationMode", System.Reflection.BindingFlags.GetProperty, null, this.value, null)))));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("JustificationMode", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                (int)value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public WdFarEastLineBreakLevel FarEastLineBreakLevel {
            get {
                try {
                    // FarEastLineBreakLevel converts between the enum and int in both directions,
                    // like the other enum properties.
                    return ((WdFarEastLineBreakLevel)(((int)(this.value.GetType().InvokeMember("FarEastLineBreakLevel", System.Reflection.BindingFlags.GetProperty, null, this.value, null)))));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("FarEastLineBreakLevel", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                (int)value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public string NoLineBreakBefore {
            get {
                try {
                    // NoLineBreakBefore and NoLineBreakAfter are plain strings; the getter maps a
                    // null result to null.
                    object result = this.value.GetType().InvokeMember("NoLineBreakBefore", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return ((string)(result));
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The string, or null, is forwarded unchanged as the only argument.
                    this.value.GetType().InvokeMember("NoLineBreakBefore", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public string NoLineBreakAfter {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("NoLineBreakAfter", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return ((string)(result));
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("NoLineBreakAfter", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public int NoProofing {
            get {
                try {
                    // NoProofing is exposed as an int rather than a bool, so the getter throws
                    // InvalidCastException unless the target returns a boxed Int32.
                    return ((int)(this.value.GetType().InvokeMember("NoProofing", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("NoProofing", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public WdFarEastLineBreakLanguageID FarEastLineBreakLanguage {
            get {
                try {
                    // Read as int, then cast to WdFarEastLineBreakLanguageID; the setter sends the
                    // underlying number.
                    return ((WdFarEastLineBreakLanguageID)(((int)(this.value.GetType().InvokeMember("FarEastLineBreakLanguage", System.Reflection.BindingFlags.GetProperty, null, this.value, null)))));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("FarEastLineBreakLanguage", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                (int)value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public BuildingBlockEntries BuildingBlockEntries {
            get {
                try {
                    // Each read wraps a non-null result in a new BuildingBlockEntries; null is
                    // returned as null.
                    object result = this.value.GetType().InvokeMember("BuildingBlockEntries", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new BuildingBlockEntries(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public BuildingBlockTypes BuildingBlockTypes {
            get {
                try {
                    // Each read wraps a non-null result in a new BuildingBlockTypes, following the
                    // same pattern as BuildingBlockEntries.
                    object result = this.value.GetType().InvokeMember("BuildingBlockTypes", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new BuildingBlockTypes(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
}
