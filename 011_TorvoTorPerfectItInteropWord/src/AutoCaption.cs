/*
 * Exposes an auto-caption object through members that forward to it by name with reflection. Each
 * member looks up the name on the stored object's runtime type, invokes it, casts or wraps the
 * result, and rethrows the inner exception of any TargetInvocationException. Only AutoInsert and
 * CaptionLabel have setters.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{

    public class AutoCaption
    {
        /// <summary>
        /// Target of every reflected call. The constructor does not check it for null.
        /// </summary>
        internal object value;
        public AutoCaption(object value) => this.value = value;
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;
        /// <summary>
        /// Builds a new Application wrapper on each read, while null passes through as null.
        /// </summary>
        public Application Application { get { try { object Retval = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? new Application(Retval) : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public int Creator { get { try { return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public object Parent { get { try { object Retval = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? Retval : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public string Name { get { try { object Retval = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? (string)Retval : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// Reads unbox the result to bool, so a null or non-bool result throws.
        /// </summary>
        public bool AutoInsert { get { try { return (bool)value.GetType().InvokeMember("AutoInsert", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } set { try { this.value.GetType().InvokeMember("AutoInsert", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public int Index { get { try { return (int)value.GetType().InvokeMember("Index", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// The getter returns the raw object and the setter passes on whatever object it is given,
        /// with no unwrapping. Passing a CaptionLabel wrapper here therefore hands the wrapper
        /// itself to the target, not the object inside it.
        /// </summary>
        public object CaptionLabel { get { try { object Retval = value.GetType().InvokeMember("CaptionLabel", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? Retval : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } set { try { this.value.GetType().InvokeMember("CaptionLabel", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
    }
}
