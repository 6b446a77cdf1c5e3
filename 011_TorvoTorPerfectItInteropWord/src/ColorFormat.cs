/*
 * Wraps a color-format object that is only known at run time, exposing its members as typed C#
 * properties and one method. Each property and the SetCMYK method look up the member of the same
 * name on the wrapped object through reflection's InvokeMember, then cast or wrap the result. They
 * share only the stored object. No call order is needed beyond constructing the wrapper first.
 * Errors raised inside the target reach the caller unwrapped from TargetInvocationException.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ColorFormat
    {
        /// <summary>
        /// The late-bound target of every call below; it is never replaced after construction, so
        /// all members act on the same underlying object.
        /// </summary>
        internal object value;
        /// <summary>
        /// No null check is made here, so a null argument is only noticed on the first member
        /// access, when value.GetType() throws NullReferenceException.
        /// </summary>
        public ColorFormat(object value) { this.value = value; }

        /// <summary>
        /// Hands out the raw wrapped object for callers that need a member this class does not
        /// expose; using it produces an obsolete-API compiler warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

        /// <summary>
        /// The four channel values are boxed into an object array in Cyan, Magenta, Yellow, Black
        /// order and passed positionally, so reordering the array changes which channel receives
        /// which number.
        /// </summary>
        public void SetCMYK([In, MarshalAs(UnmanagedType.Struct)] int Cyan, [In, MarshalAs(UnmanagedType.Struct)] int Magenta, [In, MarshalAs(UnmanagedType.Struct)] int Yellow, [In, MarshalAs(UnmanagedType.Struct)] int Black)
        {
            object[] args = {Cyan,Magenta,Yellow,Black};
            // nameof keeps the invoked name equal to this method's name, so renaming the C# member
            // also changes what is looked up on the target. InvokeMember reports an exception
            // thrown by the target as TargetInvocationException; rethrowing InnerException gives
            // callers the original error type, while lookup failures such as
            // MissingMethodException pass through unchanged.
            try { value.GetType().InvokeMember(nameof(SetCMYK), System.Reflection.BindingFlags.InvokeMethod, null, value, args); }
            catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }

        public Application Application
        {
            get
            {
                // A non-null result is wrapped in a new Application on every read, so two reads
                // give two distinct wrapper instances; a null result stays null.
                try { var result = value.GetType().InvokeMember(nameof(Application), System.Reflection.BindingFlags.GetProperty, null, value, null); if (result != null) { return new Application(result); } return null; }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

        }
        public int Creator
        {
            get
            {
                // The result is unboxed straight to int, so anything other than a boxed int raises
                // InvalidCastException, which the catch below does not intercept.
                try { return (int)value.GetType().InvokeMember(nameof(Creator), System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

        }
        public object Parent
        {
            get
            {
                // Unlike Application, the parent is returned unwrapped as a plain object; the null
                // check returns null either way.
                try { var result = value.GetType().InvokeMember(nameof(Parent), System.Reflection.BindingFlags.GetProperty, null, value, null); if (result != null) { return result; } return null; }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

        }
        public int RGB
        {
            get
            {
                try { return (int)value.GetType().InvokeMember(nameof(RGB), System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

            set
            {
                // Inside a setter the bare name value means the incoming value, so the wrapped
                // object must be reached as this.value; dropping the this. prefix would invoke
                // SetProperty on the new integer instead.
                try { this.value.GetType().InvokeMember(nameof(RGB), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value}); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }
        }
        public int SchemeColor
        {
            get
            {
                try { return (int)value.GetType().InvokeMember(nameof(SchemeColor), System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

            set
            {
                try { this.value.GetType().InvokeMember(nameof(SchemeColor), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value}); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }
        }
        public Microsoft.Office.Core.MsoColorType Type
        {
            get
            {
                try { return (Microsoft.Office.Core.MsoColorType)value.GetType().InvokeMember(nameof(Type), System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

        }
        public string Name
        {
            get
            {
                // A null name from the target is passed through as null rather than becoming an
                // empty string.
                try { var result = value.GetType().InvokeMember(nameof(Name), System.Reflection.BindingFlags.GetProperty, null, value, null); if (result != null) { return (string)result; } return null; }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

            set
            {
                try { this.value.GetType().InvokeMember(nameof(Name), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value}); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }
        }
        public float TintAndShade
        {
            get
            {
                // Unboxing to float requires the target to return a boxed float; a boxed double,
                // for example, would raise InvalidCastException here.
                try { return (float)value.GetType().InvokeMember(nameof(TintAndShade), System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

            set
            {
                try { this.value.GetType().InvokeMember(nameof(TintAndShade), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value}); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }
        }
        public Microsoft.Office.Core.MsoTriState OverPrint
        {
            get
            {
                try { return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember(nameof(OverPrint), System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

            set
            {
                // The enum value is boxed as MsoTriState and sent as is, unlike ObjectThemeColor
                // below, which converts to int first.
                try { this.value.GetType().InvokeMember(nameof(OverPrint), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value}); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }
        }
        public int Cyan
        {
            get
            {
                try { return (int)value.GetType().InvokeMember(nameof(Cyan), System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

            set
            {
                try { this.value.GetType().InvokeMember(nameof(Cyan), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value}); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }
        }
        public int Magenta
        {
            get
            {
                try { return (int)value.GetType().InvokeMember(nameof(Magenta), System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

            set
            {
                try { this.value.GetType().InvokeMember(nameof(Magenta), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value}); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }
        }
        public int Yellow
        {
            get
            {
                try { return (int)value.GetType().InvokeMember(nameof(Yellow), System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

            set
            {
                try { this.value.GetType().InvokeMember(nameof(Yellow), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value}); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }
        }
        public int Black
        {
            get
            {
                try { return (int)value.GetType().InvokeMember(nameof(Black), System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

            set
            {
                try { this.value.GetType().InvokeMember(nameof(Black), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value}); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }
        }
        public WdThemeColorIndex ObjectThemeColor
        {
            get
            {
                // The result is first unboxed as int and only then converted to WdThemeColorIndex,
                // so the target may return a plain boxed integer.
                try { return (WdThemeColorIndex)(int)value.GetType().InvokeMember(nameof(ObjectThemeColor), System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

            set
            {
                // The enum is converted to int before boxing, so the target receives a plain
                // integer rather than a value of the wrapper's enum type.
                try { this.value.GetType().InvokeMember(nameof(ObjectThemeColor), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {(int)value}); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }
        }
        public float Brightness
        {
            get
            {
                // The same rule as TintAndShade applies: the getter needs a boxed float, and the
                // setter boxes the float it is given.
                try { return (float)value.GetType().InvokeMember(nameof(Brightness), System.Reflection.BindingFlags.GetProperty, null, value, null); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }

            set
            {
                try { this.value.GetType().InvokeMember(nameof(Brightness), System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value}); }
                catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
            }
        }
        
    }
}
