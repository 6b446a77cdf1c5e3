/*
 * Forwards a set of Document properties to the object held in the `value` field, reading and
 * writing each one by its string name through reflection's InvokeMember. Every getter takes the
 * runtime type of that object, invokes the named property, then converts the boxed result: an
 * unbox for bool and int, an int-then-enum conversion for Wd enums, a plain cast for strings,
 * MsoEncoding and Office core interfaces, or a new wrapper object for this namespace's own types.
 * Every setter sends the new value back in a one-element argument array, turning Wd enums into int
 * first. A TargetInvocationException from any call is unwrapped and its inner exception rethrown.
 * The `value` field is the only state involved and must be non-null before any member here is
 * used.
 */
namespace TorvoTor.PerfectIt.Interop.Word;

public partial class Document
{
    /// <summary>
    /// Reads and writes the KerningByAlgorithm flag on the held object by name; the string must
    /// match the target member exactly, because reflection resolves it only at run time and a
    /// misspelling still compiles cleanly.
    /// </summary>
    public bool KerningByAlgorithm
    {
        get {
            try {
                // The boxed result is unboxed straight to Boolean, so a null result throws
                // NullReferenceException and any other boxed type throws InvalidCastException;
                // neither is a TargetInvocationException, so both escape the catch below
                // unchanged.
                return (System.Boolean)value!.GetType().InvokeMember("KerningByAlgorithm", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                // InvokeMember wraps whatever the target member throws in
                // TargetInvocationException; rethrowing the inner exception lets callers catch the
                // target's own exception type instead of the reflection wrapper.
                throw t.InnerException!;
            }
        }
        set {
            try {
                // Inside a setter `value` is the incoming argument, so the held object is reached
                // as `this.value`; without the prefix the call would target the new bool instead
                // of the wrapped object.
                this.value!.GetType().InvokeMember("KerningByAlgorithm", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    /// <summary>
    /// Maps the target's integer JustificationMode to the WdJustificationMode enum in both
    /// directions.
    /// </summary>
    public WdJustificationMode JustificationMode
    {
        get {
            try {
                // The result is unboxed as int and then converted to the enum, so a boxed 2 from
                // the target becomes the WdJustificationMode member whose underlying value is 2.
                return (WdJustificationMode)(int)value!.GetType().InvokeMember("JustificationMode", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                // The enum is cast to int before boxing, so the argument array carries a boxed
                // Int32 rather than a boxed WdJustificationMode.
                this.value!.GetType().InvokeMember("JustificationMode", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { (int)value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public WdFarEastLineBreakLevel FarEastLineBreakLevel
    {
        get {
            try {
                // Converting an int to an enum does no range check in C#, so a number from the
                // target that matches no FarEastLineBreakLevel member still comes back as that raw
                // number typed as the enum.
                return (WdFarEastLineBreakLevel)(int)value!.GetType().InvokeMember("FarEastLineBreakLevel", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                // As with the other Wd enums, the setter sends the underlying int, so an
                // out-of-range enum value built by a caller is passed through unchecked as well.
                this.value!.GetType().InvokeMember("FarEastLineBreakLevel", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { (int)value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public string? NoLineBreakBefore
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("NoLineBreakBefore", System.Reflection.BindingFlags.GetProperty, null, value, null);
                // A null result maps to null; any non-null result must already be a string,
                // otherwise the cast throws InvalidCastException outside the catch.
                return (obj is null ? null : (System.String)obj);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                // The null-forgiving operator only quiets the compiler: assigning null puts a null
                // element in the argument array and the held object decides what happens.
                this.value!.GetType().InvokeMember("NoLineBreakBefore", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value! });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    /// <summary>
    /// Independent of NoLineBreakBefore: each is its own named call, so setting one never reads or
    /// changes the other here.
    /// </summary>
    public string? NoLineBreakAfter
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("NoLineBreakAfter", System.Reflection.BindingFlags.GetProperty, null, value, null);
                return (obj is null ? null : (System.String)obj);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                this.value!.GetType().InvokeMember("NoLineBreakAfter", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value! });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public bool TrackRevisions
    {
        get {
            try {
                // No value is cached; every read is a fresh late-bound call, so a change made on
                // the held object by other code shows on the next read.
                return (System.Boolean)value!.GetType().InvokeMember("TrackRevisions", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                // The bool is boxed into a one-element array; with SetProperty, InvokeMember
                // treats that element as the new property value.
                this.value!.GetType().InvokeMember("TrackRevisions", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public bool PrintRevisions
    {
        get {
            try {
                // PrintRevisions, TrackRevisions and ShowRevisions are separate named calls, so
                // nothing in this wrapper keeps the three flags in step; a caller wanting all
                // three changed has to set each one.
                return (System.Boolean)value!.GetType().InvokeMember("PrintRevisions", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                this.value!.GetType().InvokeMember("PrintRevisions", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    /// <summary>
    /// Read-after-write returns whatever the held object reports; this wrapper does not compare it
    /// with what was last assigned.
    /// </summary>
    public bool ShowRevisions
    {
        get {
            try {
                return (System.Boolean)value!.GetType().InvokeMember("ShowRevisions", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                // The setter discards InvokeMember's return value, so confirming the change means
                // reading ShowRevisions again.
                this.value!.GetType().InvokeMember("ShowRevisions", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    /// <summary>
    /// Read-only here: there is no setter, so assigning ActiveTheme is a compile-time error.
    /// </summary>
    public string? ActiveTheme
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("ActiveTheme", System.Reflection.BindingFlags.GetProperty, null, value, null);
                return (obj is null ? null : (System.String)obj);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public string? ActiveThemeDisplayName
    {
        get {
            try {
                // Fetched in a separate call from ActiveTheme, so the two strings are not read
                // together as one step.
                var obj = value!.GetType().InvokeMember("ActiveThemeDisplayName", System.Reflection.BindingFlags.GetProperty, null, value, null);
                return (obj is null ? null : (System.String)obj);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public Email? Email
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("Email", System.Reflection.BindingFlags.GetProperty, null, value, null);
                // Each read builds a new Email wrapper around the returned object, so two reads
                // give two distinct instances and reference comparison between them is false even
                // when they wrap the same underlying object; a null result constructs nothing.
                return (obj is null ? null : new Email(obj));

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public Microsoft.Office.Core.Scripts? Scripts
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("Scripts", System.Reflection.BindingFlags.GetProperty, null, value, null);
                // Office core types are cast, not wrapped: the returned object is handed out as
                // Scripts directly, and the cast throws InvalidCastException if it does not
                // implement that type.
                return (obj is null ? null : (Microsoft.Office.Core.Scripts)obj);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public bool LanguageDetected
    {
        get {
            try {
                // If the held object itself is null, `value!.GetType()` throws
                // NullReferenceException before any call is made, and that exception is not caught
                // here either.
                return (System.Boolean)value!.GetType().InvokeMember("LanguageDetected", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                this.value!.GetType().InvokeMember("LanguageDetected", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public WdFarEastLineBreakLanguageID FarEastLineBreakLanguage
    {
        get {
            try {
                // The enum type name differs from the property name; only the string passed to
                // InvokeMember decides which target member is used.
                return (WdFarEastLineBreakLanguageID)(int)value!.GetType().InvokeMember("FarEastLineBreakLanguage", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                this.value!.GetType().InvokeMember("FarEastLineBreakLanguage", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { (int)value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public Frameset? Frameset
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("Frameset", System.Reflection.BindingFlags.GetProperty, null, value, null);
                // Wrapped in a new Frameset per read, like Email; null when the target returns
                // null.
                return (obj is null ? null : new Frameset(obj));

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public object? ClickAndTypeParagraphStyle
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("ClickAndTypeParagraphStyle", System.Reflection.BindingFlags.GetProperty, null, value, null);
                // The conditional returns obj in both branches, so the result is the target's
                // object unchanged, of whatever type the target chose.
                return (obj is null ? null : obj);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                // Any object can be assigned, since the property is typed object; the wrapper does
                // no type check and leaves validation to the held object.
                this.value!.GetType().InvokeMember("ClickAndTypeParagraphStyle", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value! });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public Microsoft.Office.Core.HTMLProject? HTMLProject
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("HTMLProject", System.Reflection.BindingFlags.GetProperty, null, value, null);
                // Cast directly to the HTMLProject interface rather than wrapped, so callers work
                // on the very object the target returned.
                return (obj is null ? null : (Microsoft.Office.Core.HTMLProject)obj);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public WebOptions? WebOptions
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("WebOptions", System.Reflection.BindingFlags.GetProperty, null, value, null);
                // A new WebOptions wrapper is built on every read, each read costing another
                // late-bound call.
                return (obj is null ? null : new WebOptions(obj));

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public Microsoft.Office.Core.MsoEncoding OpenEncoding
    {
        get {
            try {
                // Unlike the Wd enums, the result is cast straight to MsoEncoding with no int
                // step, and the property is read-only here.
                return (Microsoft.Office.Core.MsoEncoding)value!.GetType().InvokeMember("OpenEncoding", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public Microsoft.Office.Core.MsoEncoding SaveEncoding
    {
        get {
            try {
                return (Microsoft.Office.Core.MsoEncoding)value!.GetType().InvokeMember("SaveEncoding", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                // The setter boxes the MsoEncoding value itself, not an int, unlike the Wd enum
                // setters elsewhere in this class.
                this.value!.GetType().InvokeMember("SaveEncoding", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public bool OptimizeForWord97
    {
        get {
            try {
                return (System.Boolean)value!.GetType().InvokeMember("OptimizeForWord97", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                // Assignment reaches the target immediately through SetProperty; nothing is
                // buffered, so each set is exactly one late-bound call.
                this.value!.GetType().InvokeMember("OptimizeForWord97", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    /// <summary>
    /// Exposed only for reading; there is no setter, so the flag can be inspected but not changed
    /// through this wrapper.
    /// </summary>
    public bool VBASigned
    {
        get {
            try {
                return (System.Boolean)value!.GetType().InvokeMember("VBASigned", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public Microsoft.Office.Core.MsoEnvelope? MailEnvelope
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("MailEnvelope", System.Reflection.BindingFlags.GetProperty, null, value, null);
                // Cast to MsoEnvelope; a null from the target is returned as null.
                return (obj is null ? null : (Microsoft.Office.Core.MsoEnvelope)obj);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    /// <summary>
    /// DisableFeatures and DisableFeaturesIntroducedAfter are forwarded as two separate members;
    /// this class sets neither from the other.
    /// </summary>
    public bool DisableFeatures
    {
        get {
            try {
                return (System.Boolean)value!.GetType().InvokeMember("DisableFeatures", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                this.value!.GetType().InvokeMember("DisableFeatures", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public bool DoNotEmbedSystemFonts
    {
        get {
            try {
                return (System.Boolean)value!.GetType().InvokeMember("DoNotEmbedSystemFonts", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                this.value!.GetType().InvokeMember("DoNotEmbedSystemFonts", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public Microsoft.Office.Core.SignatureSet? Signatures
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("Signatures", System.Reflection.BindingFlags.GetProperty, null, value, null);
                return (obj is null ? null : (Microsoft.Office.Core.SignatureSet)obj);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public string? DefaultTargetFrame
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("DefaultTargetFrame", System.Reflection.BindingFlags.GetProperty, null, value, null);
                // Read through the null-aware string path and written back exactly as given, null
                // included.
                return (obj is null ? null : (System.String)obj);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                this.value!.GetType().InvokeMember("DefaultTargetFrame", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value! });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public HTMLDivisions? HTMLDivisions
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("HTMLDivisions", System.Reflection.BindingFlags.GetProperty, null, value, null);
                return (obj is null ? null : new HTMLDivisions(obj));

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public WdDisableFeaturesIntroducedAfter DisableFeaturesIntroducedAfter
    {
        get {
            try {
                // Because both directions use a plain int cast, reading this value and assigning
                // it back sends the identical integer to the target.
                return (WdDisableFeaturesIntroducedAfter)(int)value!.GetType().InvokeMember("DisableFeaturesIntroducedAfter", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                this.value!.GetType().InvokeMember("DisableFeaturesIntroducedAfter", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { (int)value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public bool RemovePersonalInformation
    {
        get {
            try {
                return (System.Boolean)value!.GetType().InvokeMember("RemovePersonalInformation", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                this.value!.GetType().InvokeMember("RemovePersonalInformation", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public SmartTags? SmartTags
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("SmartTags", System.Reflection.BindingFlags.GetProperty, null, value, null);
                return (obj is null ? null : new SmartTags(obj));

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    /// <summary>
    /// EmbedSmartTags and SmartTagsAsXMLProps below are separate flags with separate calls;
    /// assigning one leaves the other untouched by this code.
    /// </summary>
    public bool EmbedSmartTags
    {
        get {
            try {
                return (System.Boolean)value!.GetType().InvokeMember("EmbedSmartTags", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                this.value!.GetType().InvokeMember("EmbedSmartTags", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public bool SmartTagsAsXMLProps
    {
        get {
            try {
                return (System.Boolean)value!.GetType().InvokeMember("SmartTagsAsXMLProps", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                this.value!.GetType().InvokeMember("SmartTagsAsXMLProps", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public Microsoft.Office.Core.MsoEncoding TextEncoding
    {
        get {
            try {
                // Shares the MsoEncoding type with OpenEncoding and SaveEncoding but is a separate
                // target member, and unlike OpenEncoding it can be set.
                return (Microsoft.Office.Core.MsoEncoding)value!.GetType().InvokeMember("TextEncoding", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                this.value!.GetType().InvokeMember("TextEncoding", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public WdLineEndingType TextLineEnding
    {
        get {
            try {
                return (WdLineEndingType)(int)value!.GetType().InvokeMember("TextLineEnding", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                this.value!.GetType().InvokeMember("TextLineEnding", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { (int)value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    /// <summary>
    /// Wrapped per read; the wrapper receives the raw returned object and nothing is kept on this
    /// Document.
    /// </summary>
    public StyleSheets? StyleSheets
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("StyleSheets", System.Reflection.BindingFlags.GetProperty, null, value, null);
                return (obj is null ? null : new StyleSheets(obj));

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public object? DefaultTableStyle
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("DefaultTableStyle", System.Reflection.BindingFlags.GetProperty, null, value, null);
                // Same pass-through as ClickAndTypeParagraphStyle but read-only: the raw object is
                // returned untyped and callers must cast it themselves.
                return (obj is null ? null : obj);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    /// <summary>
    /// The four PasswordEncryption properties from here on are read-only in this class; none has a
    /// setter.
    /// </summary>
    public string? PasswordEncryptionProvider
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("PasswordEncryptionProvider", System.Reflection.BindingFlags.GetProperty, null, value, null);
                return (obj is null ? null : (System.String)obj);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public string? PasswordEncryptionAlgorithm
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("PasswordEncryptionAlgorithm", System.Reflection.BindingFlags.GetProperty, null, value, null);
                return (obj is null ? null : (System.String)obj);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public int PasswordEncryptionKeyLength
    {
        get {
            try {
                // Unboxing to Int32 needs a boxed Int32; a boxed short or long from the target
                // throws InvalidCastException instead of converting.
                return (System.Int32)value!.GetType().InvokeMember("PasswordEncryptionKeyLength", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public bool PasswordEncryptionFileProperties
    {
        get {
            try {
                return (System.Boolean)value!.GetType().InvokeMember("PasswordEncryptionFileProperties", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public bool EmbedLinguisticData
    {
        get {
            try {
                return (System.Boolean)value!.GetType().InvokeMember("EmbedLinguisticData", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                // Set in its own call; nothing in this setter saves or otherwise persists the held
                // object after the change.
                this.value!.GetType().InvokeMember("EmbedLinguisticData", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    /// <summary>
    /// The four FormattingShow flags and FormattingShowFilter are independent members; each getter
    /// and setter here makes exactly one late-bound call.
    /// </summary>
    public bool FormattingShowFont
    {
        get {
            try {
                return (System.Boolean)value!.GetType().InvokeMember("FormattingShowFont", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                this.value!.GetType().InvokeMember("FormattingShowFont", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public bool FormattingShowClear
    {
        get {
            try {
                return (System.Boolean)value!.GetType().InvokeMember("FormattingShowClear", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                this.value!.GetType().InvokeMember("FormattingShowClear", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public bool FormattingShowParagraph
    {
        get {
            try {
                return (System.Boolean)value!.GetType().InvokeMember("FormattingShowParagraph", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                this.value!.GetType().InvokeMember("FormattingShowParagraph", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public bool FormattingShowNumbering
    {
        get {
            try {
                return (System.Boolean)value!.GetType().InvokeMember("FormattingShowNumbering", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                this.value!.GetType().InvokeMember("FormattingShowNumbering", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public WdShowFilter FormattingShowFilter
    {
        get {
            try {
                return (WdShowFilter)(int)value!.GetType().InvokeMember("FormattingShowFilter", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                // Sending (int)value means the target receives the enum's underlying number: a
                // WdShowFilter member with value 5 arrives as the Int32 5.
                this.value!.GetType().InvokeMember("FormattingShowFilter", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { (int)value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public Microsoft.Office.Core.Permission? Permission
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("Permission", System.Reflection.BindingFlags.GetProperty, null, value, null);
                return (obj is null ? null : (Microsoft.Office.Core.Permission)obj);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public XMLNodes? XMLNodes
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("XMLNodes", System.Reflection.BindingFlags.GetProperty, null, value, null);
                // XMLNodes and XMLSchemaReferences each get a fresh wrapper per read around what
                // the target returns.
                return (obj is null ? null : new XMLNodes(obj));

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public XMLSchemaReferences? XMLSchemaReferences
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("XMLSchemaReferences", System.Reflection.BindingFlags.GetProperty, null, value, null);
                return (obj is null ? null : new XMLSchemaReferences(obj));

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    /// <summary>
    /// SmartDocument, SharedWorkspace and Sync are handed out as Office core interfaces directly; a
    /// null from the target is returned as null.
    /// </summary>
    public Microsoft.Office.Core.SmartDocument? SmartDocument
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("SmartDocument", System.Reflection.BindingFlags.GetProperty, null, value, null);
                return (obj is null ? null : (Microsoft.Office.Core.SmartDocument)obj);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public Microsoft.Office.Core.SharedWorkspace? SharedWorkspace
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("SharedWorkspace", System.Reflection.BindingFlags.GetProperty, null, value, null);
                return (obj is null ? null : (Microsoft.Office.Core.SharedWorkspace)obj);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public Microsoft.Office.Core.Sync? Sync
    {
        get {
            try {
                var obj = value!.GetType().InvokeMember("Sync", System.Reflection.BindingFlags.GetProperty, null, value, null);
                return (obj is null ? null : (Microsoft.Office.Core.Sync)obj);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    /// <summary>
    /// EnforceStyle and AutoFormatOverride are plain bool forwarders that read and write straight
    /// through with no local copy.
    /// </summary>
    public bool EnforceStyle
    {
        get {
            try {
                return (System.Boolean)value!.GetType().InvokeMember("EnforceStyle", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            try {
                this.value!.GetType().InvokeMember("EnforceStyle", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }

    public bool AutoFormatOverride
    {
        get {
            try {
                return (System.Boolean)value!.GetType().InvokeMember("AutoFormatOverride", System.Reflection.BindingFlags.GetProperty, null, value, null);

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
        set {
            // Like every accessor here, this catches only TargetInvocationException, so errors
            // raised by reflection itself rather than by the target member reach the caller as
            // thrown.
            try {
                this.value!.GetType().InvokeMember("AutoFormatOverride", System.Reflection.BindingFlags.SetProperty, null,this.value, new object[] { value });

            } catch (System.Reflection.TargetInvocationException t){
                throw t.InnerException!;
            }
        }
    }
}
