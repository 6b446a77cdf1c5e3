/*
 * Exposes a table-of-authorities category object through reflection-based members that use the
 * same get, cast and rethrow pattern as the other wrappers. Name is the only writable property.
 * Its setter passes the string, null included, as the single argument to the target.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{

    public class TableOfAuthoritiesCategory
    {
        /// <summary>
        /// Raw target of every call. The class stores nothing else, so each read returns the
        /// target's current state.
        /// </summary>
        internal object value;
        public TableOfAuthoritiesCategory(object value) => this.value = value;
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;
        public Application Application { get { try { object Retval = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? new Application(Retval) : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public int Creator { get { try { return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public object Parent { get { try { object Retval = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? Retval : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// Reading casts the result to string, so a non-string result throws InvalidCastException
        /// while a null result is returned as null.
        /// </summary>
        public string Name { get { try { object Retval = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? (string)Retval : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } set { try { this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// Has a getter only and unboxes the result as int.
        /// </summary>
        public int Index { get { try { return (int)value.GetType().InvokeMember("Index", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
    }
}
