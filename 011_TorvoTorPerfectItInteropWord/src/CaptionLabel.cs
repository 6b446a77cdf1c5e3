/*
 * Forwards the members of a caption-label object by name through reflection and converts between
 * the target's integer values and typed enums. Enum getters unbox the result as int and then cast
 * it to the enum. Enum setters cast the enum back to int, so the target receives plain integers.
 * Delete and the Application, Creator, Parent and Name members work like those of the other
 * wrappers, and any TargetInvocationException is replaced by its inner exception.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;

    public class CaptionLabel
    {
        /// <summary>
        /// Raw target of every call. It is not null-checked, and the class keeps no other state, so
        /// every read goes to the target.
        /// </summary>
        internal object value;
        public CaptionLabel(object value) => this.value = value;
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;
        /// <summary>
        /// Invokes the method with a null argument list and discards the return value of
        /// InvokeMember.
        /// </summary>
        public void Delete() { try { value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null) /* void */; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } }
        public Application Application { get { try { object Retval = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? new Application(Retval) : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public int Creator { get { try { return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public object Parent { get { try { object Retval = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? Retval : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public string Name { get { try { object Retval = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null); return Retval != null ? (string)Retval : null; } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// BuiltIn and ID have getters only.
        /// </summary>
        public bool BuiltIn { get { try { return (bool)value.GetType().InvokeMember("BuiltIn", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// Example: a boxed int 2 from the target becomes (WdCaptionLabelID)2 whether or not the
        /// enum names that value. A boxed short or long fails the int unboxing with
        /// InvalidCastException.
        /// </summary>
        public WdCaptionLabelID ID { get { try { return (WdCaptionLabelID)(int)value.GetType().InvokeMember("ID", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public bool IncludeChapterNumber { get { try { return (bool)value.GetType().InvokeMember("IncludeChapterNumber", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } set { try { this.value.GetType().InvokeMember("IncludeChapterNumber", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// The setter casts the enum to int, so the target gets a number. A value such as
        /// (WdCaptionNumberStyle)99 goes through without any check here.
        /// </summary>
        public WdCaptionNumberStyle NumberStyle { get { try { return (WdCaptionNumberStyle)(int)value.GetType().InvokeMember("NumberStyle", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } set { try { this.value.GetType().InvokeMember("NumberStyle", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// Sent as a boxed int with no range check. Any rejection comes back as the target's inner
        /// exception.
        /// </summary>
        public int ChapterStyleLevel { get { try { return (int)value.GetType().InvokeMember("ChapterStyleLevel", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } set { try { this.value.GetType().InvokeMember("ChapterStyleLevel", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        public WdSeparatorType Separator { get { try { return (WdSeparatorType)(int)value.GetType().InvokeMember("Separator", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } set { try { this.value.GetType().InvokeMember("Separator", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
        /// <summary>
        /// Position follows the same path: the target's int is cast to the enum on read, and the
        /// enum is cast to int on write.
        /// </summary>
        public WdCaptionPosition Position { get { try { return (WdCaptionPosition)(int)value.GetType().InvokeMember("Position", System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } set { try { this.value.GetType().InvokeMember("Position", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); } catch (System.Reflection.TargetInvocationException tie) { throw tie.InnerException; } } }
    }
}
