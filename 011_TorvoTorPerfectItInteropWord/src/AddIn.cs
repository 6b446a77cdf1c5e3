/*
 * Wraps an add-in object that is only known at run time and forwards each member to it by name
 * through reflection, so no interop types are needed at compile time. Every member takes the
 * stored object's runtime type, calls InvokeMember with the member name and then converts the
 * boxed result to the declared type. If the invoked member throws, reflection wraps that error in
 * TargetInvocationException. Each member catches it and rethrows the inner exception, so callers
 * see the target's own error.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;

    public class AddIn
    {
        /// <summary>
        /// Every reflected call goes to this raw object. The constructor sets it without a null
        /// check, so a null value makes each member throw NullReferenceException at
        /// value.GetType().
        /// </summary>
        internal object value;
        public AddIn(object value) => this.value = value;
        /// <summary>
        /// Gives callers the raw wrapped object. The Obsolete attribute flags every use of it.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;
        /// <summary>
        /// Passes a null argument list and ignores whatever InvokeMember returns.
        /// </summary>
        public void Delete() { try { value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null) /* void */; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } }
        /// <summary>
        /// Each read builds a new Application wrapper, so two reads return objects that are not
        /// reference-equal. A null result stays null.
        /// </summary>
        public Application Application { get { try { object Retval = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? new Application(Retval) : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// The result is unboxed to int, so a null result throws NullReferenceException and a boxed
        /// non-int throws InvalidCastException.
        /// </summary>
        public int Creator { get { try { return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// Returns the raw result unchanged, with no wrapper around it.
        /// </summary>
        public object Parent { get { try { object Retval = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? Retval : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public string Name { get { try { object Retval = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? (string)Retval : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public int Index { get { try { return (int)value.GetType().InvokeMember("Index", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public string Path { get { try { object Retval = value.GetType().InvokeMember("Path", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? (string)Retval : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// The setter passes the bool unchanged as the only element of the argument array.
        /// </summary>
        public bool Installed { get { try { return (bool)value.GetType().InvokeMember("Installed", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } set { try { this.value.GetType().InvokeMember("Installed", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public bool Compiled { get { try { return (bool)value.GetType().InvokeMember("Compiled", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public bool Autoload { get { try { return (bool)value.GetType().InvokeMember("Autoload", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
    }
}
