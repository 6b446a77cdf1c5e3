/*
 * Drives an index object through reflection with two void methods, Delete and Update, plus
 * properties for its layout, sorting, filtering and language. Each call looks up the named member
 * on the stored object's runtime type and invokes it. Enum properties travel to and from the
 * target as int, bools and ints pass as boxed values, and Range results are wrapped in new Range
 * objects. The class holds no state besides the wrapped object, so every read returns the target's
 * current value. A TargetInvocationException from the target is unwrapped, so the caller gets the
 * inner exception.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{

    public class Index
    {
        /// <summary>
        /// Raw object that every member invokes. It is not checked for null, so a null value makes
        /// each call throw NullReferenceException.
        /// </summary>
        internal object value;
        public Index(object value) => this.value = value;
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;
        /// <summary>
        /// Delete and Update pass no arguments and drop InvokeMember's return value.
        /// </summary>
        public void Delete() { try { value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null) /* void */; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } }
        /// <summary>
        /// Returns nothing, so the effect of Update can only be seen by reading the properties
        /// again afterwards.
        /// </summary>
        public void Update() { try { value.GetType().InvokeMember("Update", System.Reflection.BindingFlags.InvokeMethod, null, value, null) /* void */; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } }
        public Application Application { get { try { object Retval = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? new Application(Retval) : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public int Creator { get { try { return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public object Parent { get { try { object Retval = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? Retval : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// Read as a boxed int and cast to WdHeadingSeparator. Written as (int)value, so the target
        /// never sees the managed enum type.
        /// </summary>
        public WdHeadingSeparator HeadingSeparator { get { try { return (WdHeadingSeparator)(int)value.GetType().InvokeMember("HeadingSeparator", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } set { try { this.value.GetType().InvokeMember("HeadingSeparator", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// The bool is boxed as-is for the setter and unboxed for the getter. A null result from
        /// the target throws NullReferenceException.
        /// </summary>
        public bool RightAlignPageNumbers { get { try { return (bool)value.GetType().InvokeMember("RightAlignPageNumbers", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } set { try { this.value.GetType().InvokeMember("RightAlignPageNumbers", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// Same int round trip as HeadingSeparator. An int the enum does not define still comes
        /// back as a WdIndexType value rather than failing.
        /// </summary>
        public WdIndexType Type { get { try { return (WdIndexType)(int)value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } set { try { this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// Sent as a boxed int with no range check. If the target refuses the value, its own
        /// exception is rethrown to the caller.
        /// </summary>
        public int NumberOfColumns { get { try { return (int)value.GetType().InvokeMember("NumberOfColumns", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } set { try { this.value.GetType().InvokeMember("NumberOfColumns", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// Each read creates a fresh Range wrapper, so two reads of the same underlying range are
        /// not reference-equal. A null result gives null.
        /// </summary>
        public Range Range { get { try { object Retval = value.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? new Range(Retval) : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// TabLeader uses the same pattern: int from the target is cast to the enum on read, and
        /// the enum is cast to int on write.
        /// </summary>
        public WdTabLeader TabLeader { get { try { return (WdTabLeader)(int)value.GetType().InvokeMember("TabLeader", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } set { try { this.value.GetType().InvokeMember("TabLeader", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// AccentedLetters passes the bool unchanged in the one-element argument array.
        /// </summary>
        public bool AccentedLetters { get { try { return (bool)value.GetType().InvokeMember("AccentedLetters", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } set { try { this.value.GetType().InvokeMember("AccentedLetters", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// Example: setting SortBy to an enum member whose underlying value is 1 sends the boxed
        /// int 1. Reading it back unboxes that 1 and casts it to WdIndexSortBy.
        /// </summary>
        public WdIndexSortBy SortBy { get { try { return (WdIndexSortBy)(int)value.GetType().InvokeMember("SortBy", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } set { try { this.value.GetType().InvokeMember("SortBy", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// Filter follows the same int-based round trip as SortBy.
        /// </summary>
        public WdIndexFilter Filter { get { try { return (WdIndexFilter)(int)value.GetType().InvokeMember("Filter", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } set { try { this.value.GetType().InvokeMember("Filter", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// The result is unboxed strictly as int, so a boxed result of any other numeric type
        /// throws InvalidCastException instead of being converted.
        /// </summary>
        public WdLanguageID IndexLanguage { get { try { return (WdLanguageID)(int)value.GetType().InvokeMember("IndexLanguage", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } set { try { this.value.GetType().InvokeMember("IndexLanguage", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
    }
}
