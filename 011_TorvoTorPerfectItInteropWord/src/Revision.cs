/*
 * Wraps a revision object so callers can accept or reject it and read its author, date, type,
 * index, ranges, style, format description and cells. Members reach the target by name through
 * reflection. Reference results are wrapped in Range, Style, Cells or Application objects created
 * on each read, value results are unboxed, and strings are cast. No property has a setter. Accept
 * and Reject are the only members that invoke methods instead of reading properties. Inner
 * exceptions of TargetInvocationException are rethrown in place of the reflection exception.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;

    public class Revision
    {
        /// <summary>
        /// Raw target of every call. There is no null check, and the class stores nothing else.
        /// </summary>
        internal object value;
        public Revision(object value) => this.value = value;
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;
        /// <summary>
        /// Accept and Reject send no arguments and ignore any return value. Nothing here stops a
        /// call to one after the other, so such a call goes straight to the target.
        /// </summary>
        public void Accept() { try { value.GetType().InvokeMember("Accept", System.Reflection.BindingFlags.InvokeMethod, null, value, null) /* void */; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } }
        public void Reject() { try { value.GetType().InvokeMember("Reject", System.Reflection.BindingFlags.InvokeMethod, null, value, null) /* void */; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } }
        /// <summary>
        /// Builds a new Application wrapper per read, while a null result stays null.
        /// </summary>
        public Application Application { get { try { object Retval = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? new Application(Retval) : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public int Creator { get { try { return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public object Parent { get { try { object Retval = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? Retval : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// Cast to string, so a non-string result throws InvalidCastException while null is
        /// returned as null.
        /// </summary>
        public string Author { get { try { object Retval = value.GetType().InvokeMember("Author", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? (string)Retval : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// Unboxes directly to DateTime, so the target must return a boxed DateTime. A null result
        /// throws NullReferenceException, and any other type throws InvalidCastException.
        /// </summary>
        public DateTime Date { get { try { return (DateTime)value.GetType().InvokeMember("Date", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public Range Range { get { try { object Retval = value.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? new Range(Retval) : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// Unboxes an int and casts it to WdRevisionType, so an undefined number still comes back
        /// as an enum value.
        /// </summary>
        public WdRevisionType Type { get { try { return (WdRevisionType)(int)value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public int Index { get { try { return (int)value.GetType().InvokeMember("Index", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// A new Style wrapper is created for each non-null result.
        /// </summary>
        public Style Style { get { try { object Retval = value.GetType().InvokeMember("Style", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? new Style(Retval) : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public string FormatDescription { get { try { object Retval = value.GetType().InvokeMember("FormatDescription", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? (string)Retval : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// Returns null when the target gives null, and otherwise a new Range wrapper that is
        /// distinct from the one Range returns.
        /// </summary>
        public Range MovedRange { get { try { object Retval = value.GetType().InvokeMember("MovedRange", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? new Range(Retval) : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// Cells is wrapped like Range, with one new wrapper per read.
        /// </summary>
        public Cells Cells { get { try { object Retval = value.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? new Cells(Retval) : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
    }
}
