/*
 * Wraps an arbitrary object and exposes a fixed set of methods and properties, each forwarding to
 * the member of the same name on that object through late-bound reflection. Every member builds
 * its argument array and calls Type.InvokeMember on the wrapped object's runtime type. It then
 * converts the boxed result back to a bool, int, string, enum, raw object or a freshly built
 * wrapper. Exceptions thrown inside the target reach the caller without the
 * TargetInvocationException layer that reflection adds. The instance holds no state besides the
 * wrapped object, so members may be called in any order, but that object must be non-null before
 * any of them is used.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
    using System;

    /// <summary>
    /// Member names here are load-bearing: each member passes nameof(itself) as the string to
    /// invoke. Renaming a method or property in this class therefore changes which target member is
    /// called, and a name the target lacks fails at run time rather than at compile time.
    /// </summary>
    public class Find {
        /// <summary>
        /// The object every call is dispatched to. It is internal rather than private, so code in
        /// the same assembly can unwrap it, the way the setters below read the internal value field
        /// of Font, ParagraphFormat and Style wrappers. Inside a property setter, this.value means
        /// this field while bare value means the incoming argument.
        /// </summary>
        internal object value;
        /// <summary>
        /// Stores the object without checking it; a null here surfaces later as a
        /// NullReferenceException from GetType() on the first forwarded call, not at construction.
        /// </summary>
        public Find(object value) {
            this.value = value;
        }

        /// <summary>
        /// Marked obsolete with a message, so any use produces a compiler warning; it hands out the
        /// wrapped object itself, letting callers bypass this wrapper and talk to the object
        /// directly.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                // Returns the same reference held in the field, so anything done through it acts
                // on the very object this wrapper forwards to.
                return value;
            }
        }
        /// <summary>
        /// Forwards eleven positional arguments to the target's ExecuteOld and returns its result
        /// as a bool. The marshaling attributes describe each parameter as an optional input
        /// VARIANT; the wrapper itself neither inspects nor defaults any of them.
        /// </summary>
        public bool ExecuteOld([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FindText, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchCase, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchWholeWord, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchWildcards, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchSoundsLike, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchAllWordForms, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Forward, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Wrap, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Format, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ReplaceWith, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Replace) {
            // Array order is the only thing linking each argument to a target parameter, because
            // no parameter names are given to InvokeMember and binding is by position; swapping
            // two entries, e.g. Forward and Wrap, silently sends each value to the other's slot.
            object[] args = new object[] {FindText, MatchCase, MatchWholeWord, MatchWildcards, MatchSoundsLike, MatchAllWordForms, Forward, Wrap, Format, ReplaceWith, Replace};
            try {
                // The (bool) cast unboxes the result: a null from the target throws
                // NullReferenceException and a non-bool throws InvalidCastException, and neither
                // is caught by the handler below.
                return (bool)this.value.GetType().InvokeMember(nameof(ExecuteOld), System.Reflection.BindingFlags.InvokeMethod, null, this.value, args);
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Calls the parameterless ClearFormatting on the target; a null argument array means no
        /// arguments are sent.
        /// </summary>
        public void ClearFormatting() {
            try {
                // InvokeMember's return value is discarded here, since the wrapper is declared
                // void.
                this.value.GetType().InvokeMember(nameof(ClearFormatting), System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Forwarded with no arguments and no result; whatever options this changes live only on
        /// the target.
        /// </summary>
        public void SetAllFuzzyOptions() {
            try {
                this.value.GetType().InvokeMember(nameof(SetAllFuzzyOptions), System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Same shape as SetAllFuzzyOptions. The wrapper keeps no record of which of the two was
        /// called last, so the target is the only place that state lives.
        /// </summary>
        public void ClearAllFuzzyOptions() {
            try {
                this.value.GetType().InvokeMember(nameof(ClearAllFuzzyOptions), System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Fifteen-argument form. The first eleven slots hold the same values in the same order as
        /// ExecuteOld, followed by MatchKashida, MatchDiacritics, MatchAlefHamza and MatchControl.
        /// The first parameter is spelled findText here, but since binding is positional the
        /// spelling has no effect on the call.
        /// </summary>
        public bool Execute([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object findText, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchCase, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchWholeWord, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchWildcards, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchSoundsLike, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchAllWordForms, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Forward, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Wrap, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Format, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ReplaceWith, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Replace, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchKashida, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchDiacritics, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchAlefHamza, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchControl) {
            // The length of this array is not checked against what the target accepts. A count the
            // target does not take is reported by InvokeMember at run time, not by the compiler.
            object[] args = new object[] {findText, MatchCase, MatchWholeWord, MatchWildcards, MatchSoundsLike, MatchAllWordForms, Forward, Wrap, Format, ReplaceWith, Replace, MatchKashida, MatchDiacritics, MatchAlefHamza, MatchControl};
            try {
                return (bool)this.value.GetType().InvokeMember(nameof(Execute), System.Reflection.BindingFlags.InvokeMethod, null, this.value, args);
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Unlike the search methods, FindText is not marked Optional, so C# callers must supply
        /// it, while the other nineteen parameters may be omitted. The order differs from Execute:
        /// HighlightColor and TextColor come second and third, and MatchByte, MatchFuzzy and
        /// HanjaPhoneticHangul appear in no other method's parameter list here.
        /// </summary>
        public bool HitHighlight([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FindText, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object HighlightColor, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object TextColor, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchCase, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchWholeWord, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchPrefix, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchSuffix, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchPhrase, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchWildcards, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchSoundsLike, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchAllWordForms, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchByte, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchFuzzy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchKashida, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchDiacritics, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchAlefHamza, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchControl, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IgnoreSpace, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IgnorePunct, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object HanjaPhoneticHangul) {
            // Twenty entries in parameter-list order. For example, MatchPrefix travels in slot 6
            // here but in slot 16 in Execute2007, so argument arrays cannot be reused between the
            // two methods.
            object[] args = new object[] {FindText, HighlightColor, TextColor, MatchCase, MatchWholeWord, MatchPrefix, MatchSuffix, MatchPhrase, MatchWildcards, MatchSoundsLike, MatchAllWordForms, MatchByte, MatchFuzzy, MatchKashida, MatchDiacritics, MatchAlefHamza, MatchControl, IgnoreSpace, IgnorePunct, HanjaPhoneticHangul};
            try {
                return (bool)this.value.GetType().InvokeMember(nameof(HitHighlight), System.Reflection.BindingFlags.InvokeMethod, null, this.value, args);
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Parameterless. Unlike ClearFormatting and the fuzzy-option methods, it returns the
        /// target's result, unboxed to bool.
        /// </summary>
        public bool ClearHitHighlight() {
            try {
                return (bool)this.value.GetType().InvokeMember(nameof(ClearHitHighlight), System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Twenty-argument form that extends Execute's fifteen slots with MatchPrefix, MatchSuffix,
        /// MatchPhrase, IgnoreSpace and IgnorePunct at positions 16 to 20.
        /// </summary>
        public bool Execute2007([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FindText, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchCase, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchWholeWord, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchWildcards, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchSoundsLike, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchAllWordForms, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Forward, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Wrap, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Format, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ReplaceWith, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Replace, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchKashida, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchDiacritics, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchAlefHamza, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchControl, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchPrefix, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchSuffix, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MatchPhrase, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IgnoreSpace, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IgnorePunct) {
            object[] args = new object[] {FindText, MatchCase, MatchWholeWord, MatchWildcards, MatchSoundsLike, MatchAllWordForms, Forward, Wrap, Format, ReplaceWith, Replace, MatchKashida, MatchDiacritics, MatchAlefHamza, MatchControl, MatchPrefix, MatchSuffix, MatchPhrase, IgnoreSpace, IgnorePunct};
            try {
                // The digits are part of the member name string passed to InvokeMember. Nothing in
                // this class chooses between Execute and Execute2007; the caller decides which
                // target member is invoked.
                return (bool)this.value.GetType().InvokeMember(nameof(Execute2007), System.Reflection.BindingFlags.InvokeMethod, null, this.value, args);
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Read-only, with no setter. A non-null result is wrapped in a new Application instance on
        /// every read, so two reads produce two distinct wrapper objects, and a null result stays
        /// null instead of being wrapped.
        /// </summary>
        public Application Application {
            get {
                try {
                    object result = this.value.GetType().InvokeMember(nameof(Application), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (result == null) ? null : new Application(result);
                } catch(System.Reflection.TargetInvocationException e) {
                    // Property getters unwrap TargetInvocationException the same way the methods
                    // do, so a failure inside the target's getter reaches the caller as the
                    // target's own exception.
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-only int. The boxed result must be exactly an int for the unboxing cast to succeed,
        /// so a target value boxed as another numeric type, such as short, throws
        /// InvalidCastException.
        /// </summary>
        public int Creator {
            get {
                try {
                    return (int)this.value.GetType().InvokeMember(nameof(Creator), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Unlike Application, the result is returned raw rather than wrapped, so callers get
        /// whatever object the target reports and must cast or wrap it themselves. The conditional
        /// below yields result in both branches.
        /// </summary>
        public object Parent {
            get {
                try {
                    object result = this.value.GetType().InvokeMember(nameof(Parent), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (result == null) ? null : result;
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write bool. The getter unboxes the target's value, and the setter boxes the
        /// incoming bool into a one-element array, the form InvokeMember with SetProperty takes for
        /// the new value.
        /// </summary>
        public bool Forward {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(Forward), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Here this.value is the wrapped object and value is the new bool; using value
                    // alone as the target would direct the call at the Boolean instead.
                    this.value.GetType().InvokeMember(nameof(Forward), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// The getter wraps a non-null result in a fresh Font wrapper. The setter unwraps the given
        /// wrapper and passes its inner object, so the target receives its own kind of object back
        /// rather than this assembly's wrapper type.
        /// </summary>
        public Font Font {
            get {
                try {
                    object result = this.value.GetType().InvokeMember(nameof(Font), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (result == null) ? null : new Font(result);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // value.value reads the incoming wrapper's internal field, so assigning null
                    // throws NullReferenceException before InvokeMember runs; this setter offers
                    // no way to pass null to the target.
                    this.value.GetType().InvokeMember(nameof(Font), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value.value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-only bool taken from the target's own state. Nothing links it to the Execute calls
        /// in this class beyond the shared target object; each read makes a fresh reflection call
        /// and nothing is cached.
        /// </summary>
        public bool Found {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(Found), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Same get/set shape as Forward. The property writes the target's MatchAllWordForms
        /// member, while the Execute methods pass a value of the same name as an argument; this
        /// wrapper does not reconcile the two and forwards each exactly as given.
        /// </summary>
        public bool MatchAllWordForms {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(MatchAllWordForms), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(MatchAllWordForms), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Every get and set is a separate late-bound call resolved by name, with no cached
        /// binding, so setting many options in sequence costs one InvokeMember lookup per
        /// assignment.
        /// </summary>
        public bool MatchCase {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(MatchCase), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(MatchCase), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// The getter's (bool) cast doubles as a type check: a null from the target throws
        /// NullReferenceException on unboxing, and any non-bool throws InvalidCastException,
        /// neither of which the catch clause handles.
        /// </summary>
        public bool MatchWildcards {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(MatchWildcards), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(MatchWildcards), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write bool forwarded unchanged. No validation or coupling with other options
        /// happens in this wrapper, so combinations such as this flag together with MatchWildcards
        /// are passed through and judged only by the target.
        /// </summary>
        public bool MatchSoundsLike {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(MatchSoundsLike), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(MatchSoundsLike), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// The setter wraps the bool in new object[]{value}. Passing null as the argument array
        /// instead, as the parameterless methods do, would send no new value at all.
        /// </summary>
        public bool MatchWholeWord {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(MatchWholeWord), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(MatchWholeWord), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write bool that shares its target with SetAllFuzzyOptions and ClearAllFuzzyOptions.
        /// The wrapper keeps no copy, so reading this after either method returns whatever the
        /// target now reports.
        /// </summary>
        public bool MatchFuzzy {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(MatchFuzzy), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(MatchFuzzy), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Same shape as the other Match flags. MatchByte is also the twelfth HitHighlight
        /// argument, which is forwarded with that call, while this setter writes the target's
        /// property.
        /// </summary>
        public bool MatchByte {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(MatchByte), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(MatchByte), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Follows the Font pattern: a non-null result becomes a new ParagraphFormat wrapper, and
        /// assignment passes the given wrapper's inner object, so the assigned value must not be
        /// null.
        /// </summary>
        public ParagraphFormat ParagraphFormat {
            get {
                try {
                    object result = this.value.GetType().InvokeMember(nameof(ParagraphFormat), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (result == null) ? null : new ParagraphFormat(result);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(ParagraphFormat), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value.value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Write-only companion to Style that targets the same member, since nameof(Style) yields
        /// "Style". Unlike the Style setter, it forwards the given object as is without reading an
        /// inner value field, so callers may pass a plain value rather than a Style wrapper, and a
        /// null is forwarded rather than dereferenced.
        /// </summary>
        public object PredefinedStyle {
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(Style), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Reading returns a new Style wrapper or null. Writing requires a non-null Style wrapper
        /// and passes its inner object; for any other kind of value, PredefinedStyle writes the
        /// same target member.
        /// </summary>
        public Style Style {
            get {
                try {
                    object result = this.value.GetType().InvokeMember(nameof(Style), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (result == null) ? null : new Style(result);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(Style), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value.value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// String property. The getter's (string) cast is a reference conversion, so a null result
        /// returns null while a non-string result throws InvalidCastException. The setter forwards
        /// the string as given, null included.
        /// </summary>
        public string Text {
            get {
                try {
                    object result = this.value.GetType().InvokeMember(nameof(Text), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (string)result;
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(Text), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Enum on this side, plain int on the target side. The getter unboxes the result as int
        /// and converts it to WdLanguageID, so the target must return a boxed int. Any int converts
        /// without error because C# enum casts do not check range.
        /// </summary>
        public WdLanguageID LanguageID {
            get {
                try {
                    return (WdLanguageID)(int)this.value.GetType().InvokeMember(nameof(LanguageID), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Casting to int sends the numeric value as a boxed int, matching what the
                    // getter expects to read back.
                    this.value.GetType().InvokeMember(nameof(LanguageID), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Plain int in both directions, with no enum applied and no range checked. Any int is
        /// forwarded to the target, and any int it returns is passed back as is.
        /// </summary>
        public int Highlight {
            get {
                try {
                    return (int)this.value.GetType().InvokeMember(nameof(Highlight), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(Highlight), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-only, so this class offers no way to assign a different replacement object. Each
        /// read builds a new Replacement wrapper around the returned object, or returns null.
        /// </summary>
        public Replacement Replacement {
            get {
                try {
                    object result = this.value.GetType().InvokeMember(nameof(Replacement), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (result == null) ? null : new Replacement(result);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-only, with the same wrapping rule as Replacement: null stays null, and anything
        /// else becomes a new Frame wrapper.
        /// </summary>
        public Frame Frame {
            get {
                try {
                    object result = this.value.GetType().InvokeMember(nameof(Frame), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return (result == null) ? null : new Frame(result);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// WdFindWrap on this side and int on the target side, converted the same way as
        /// LanguageID. A value can also be passed per call as the eighth argument of ExecuteOld,
        /// Execute and Execute2007, where it travels as whatever object the caller supplies rather
        /// than through this cast.
        /// </summary>
        public WdFindWrap Wrap {
            get {
                try {
                    return (WdFindWrap)(int)this.value.GetType().InvokeMember(nameof(Wrap), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(Wrap), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write bool that shares its name with the ninth argument of the three Execute
        /// methods. The property goes to the target's Format member, the argument is part of a
        /// method call, and this wrapper does not tie them together.
        /// </summary>
        public bool Format {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(Format), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(Format), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Same int-backed enum conversion as LanguageID under a different member name. Each of the
        /// three language properties reaches its own target member, and none is derived from
        /// another here.
        /// </summary>
        public WdLanguageID LanguageIDFarEast {
            get {
                try {
                    return (WdLanguageID)(int)this.value.GetType().InvokeMember(nameof(LanguageIDFarEast), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(LanguageIDFarEast), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Like the other two language properties, the getter's cast to WdLanguageID succeeds for
        /// any int the target returns, so callers that switch on the result should not assume it
        /// matches a named member.
        /// </summary>
        public WdLanguageID LanguageIDOther {
            get {
                try {
                    return (WdLanguageID)(int)this.value.GetType().InvokeMember(nameof(LanguageIDOther), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(LanguageIDOther), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write bool forwarded by name. Like every property here it has no local default, so
        /// its value is whatever the target reports on a read.
        /// </summary>
        public bool CorrectHangulEndings {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(CorrectHangulEndings), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(CorrectHangulEndings), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Typed int rather than bool in both directions: the setter sends a boxed int and the
        /// getter needs one back. Assigning true or false does not compile against this signature,
        /// and the meaning of the numbers is left to the target.
        /// </summary>
        public int NoProofing {
            get {
                try {
                    return (int)this.value.GetType().InvokeMember(nameof(NoProofing), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(NoProofing), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write bool. It is also the twelfth argument of Execute and Execute2007 and the
        /// fourteenth of HitHighlight, so the same flag sits at different positions depending on
        /// the method called.
        /// </summary>
        public bool MatchKashida {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(MatchKashida), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(MatchKashida), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Same shape. As an argument, MatchDiacritics is slot 13 in Execute and Execute2007 and
        /// slot 15 in HitHighlight.
        /// </summary>
        public bool MatchDiacritics {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(MatchDiacritics), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(MatchDiacritics), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write bool. When adding similar flags, copy the whole block including the catch
        /// clause, so target exceptions keep surfacing unwrapped like every other member.
        /// </summary>
        public bool MatchAlefHamza {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(MatchAlefHamza), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(MatchAlefHamza), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Last of the four flags Execute adds over ExecuteOld: slot 15 there and in Execute2007,
        /// slot 17 in HitHighlight. The property writes it to the target directly, without a search
        /// call.
        /// </summary>
        public bool MatchControl {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(MatchControl), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(MatchControl), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write bool. As an argument it appears only in Execute2007 (slot 18) and
        /// HitHighlight (slot 8), never in ExecuteOld or Execute.
        /// </summary>
        public bool MatchPhrase {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(MatchPhrase), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(MatchPhrase), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write bool; slot 16 in Execute2007 and slot 6 in HitHighlight.
        /// </summary>
        public bool MatchPrefix {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(MatchPrefix), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(MatchPrefix), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write bool; slot 17 in Execute2007 and slot 7 in HitHighlight, so in both methods
        /// it sits directly after MatchPrefix.
        /// </summary>
        public bool MatchSuffix {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(MatchSuffix), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(MatchSuffix), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write bool; slot 19 in Execute2007 and slot 18 in HitHighlight.
        /// </summary>
        public bool IgnoreSpace {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(IgnoreSpace), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(IgnoreSpace), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write bool that directly follows IgnoreSpace in both argument lists: slot 20 in
        /// Execute2007 and slot 19 in HitHighlight.
        /// </summary>
        public bool IgnorePunct {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(IgnorePunct), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(IgnorePunct), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-write bool whose argument form exists only in HitHighlight, as its twentieth and
        /// last slot. Execute2007 has no slot for it, so outside HitHighlight this property is the
        /// only route to the target member.
        /// </summary>
        public bool HanjaPhoneticHangul {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember(nameof(HanjaPhoneticHangul), System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember(nameof(HanjaPhoneticHangul), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
}
