using Office = Microsoft.Office.Core;
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Wraps a host SectionProperties object and calls every member by late binding, so a member
    /// the running host does not expose fails only when it is called, not at build time.
    /// </summary>
    public class SectionProperties
    {
        /// <summary>
        /// The live host object that every call is sent to. The constructor accepts null without
        /// checking, and any later call then throws a NullReferenceException from GetType.
        /// </summary>
        internal object value;

        public SectionProperties(object value)
        {
            this.value = value;
        }
        
        /// <summary>
        /// Hands back the raw host object so callers can reach members this wrapper does not cover.
        /// Anything done through it bypasses the exception unwrapping used here.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }
        
        /// <summary>
        /// Returns the name of the section at the given index. The index is passed to the host
        /// unchanged, and the host decides both the valid range and the error for an index outside
        /// it.
        /// </summary>
        public string Name([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int sectionIndex)
        {
            // Arguments go in the host's positional order. Reordering this array changes which
            // host parameter receives each value.
            object[] args = { sectionIndex };
            try
            {
                var retVal = this.value.GetType().InvokeMember(
                    "Name",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                // A null result from the host stays null rather than becoming an empty string. Any
                // other non-string result throws InvalidCastException here.
                return retVal != null ? ((string)retVal) : null;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                // Reflection wraps errors raised by the host, so the inner exception is rethrown
                // to surface the host's own error. The rethrow restarts the stack trace at this
                // line.
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The Rename method renames a section within a presentation.
        /// </summary>
        /// <param name="sectionIndex">The index to the section to be renamed.</param>
        /// <param name="sectionName">The new name of the specified section.</param>
        public void Rename([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int sectionIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string sectionName)
        {
            // Index first, then the new name, matching the host method's parameter order.
            object[] args = { sectionIndex, sectionName };
            try
            {
                this.value.GetType().InvokeMember(
                    "Rename",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                return;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The SlidesCount method returns the number of slides in a specified section.
        /// </summary>
        /// <param name="sectionIndex">The index of the section to be tallied.</param>
        public int SlidesCount([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int sectionIndex)
        {
            // The section index is passed through unchanged; no range check is done on this side.
            object[] args = { sectionIndex };
            try
            {
                var retVal = this.value.GetType().InvokeMember(
                    "SlidesCount",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                
                // Unboxes the result directly, so a null or non-int result throws here rather than
                // returning a default count.
                return (int)retVal;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The FirstSlide method returns the index of the first slide in the specified section.
        /// </summary>
        /// <param name="sectionIndex">The index of the section.</param>
        public int FirstSlide([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int sectionIndex)
        {
            // The section index is passed through unchanged; the host decides what an out-of-range
            // index does.
            object[] args = { sectionIndex };
            try
            {
                var retVal = this.value.GetType().InvokeMember(
                    "FirstSlide",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                
                // The value is a slide index as the host reports it; no adjustment is made here.
                return (int)retVal;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The AddBeforeSlide method adds a new section before the specified slide index.
        /// </summary>
        /// <param name="SlideIndex">The index of the slide before which the new section is to be added.</param>
        /// <param name="sectionName">A string that represents the name of the new section that is to be added.</param>
        public int AddBeforeSlide([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int SlideIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string sectionName)
        {
            // Slide index first, then section name. Swapping them would pass the name where the
            // host expects the slide index.
            object[] args = { SlideIndex, sectionName };
            try
            {
                var retVal = this.value.GetType().InvokeMember(
                    "AddBeforeSlide",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                
                // The returned int comes straight from the host. A null result throws on unboxing
                // instead of yielding zero.
                return (int)retVal;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The AddSection method adds a new section to a presentation.
        /// </summary>
        /// <param name="sectionIndex">The index of the new section.</param>
        /// <param name="sectionName">A string that represents the name of the new section.</param>
        public int AddSection([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int sectionIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object sectionName)
        {
            // The name is typed as object and marked Optional, but it is always passed as given,
            // so a null name reaches the host as a null argument.
            object[] args = { sectionIndex, sectionName };
            try
            {
                var retVal = this.value.GetType().InvokeMember(
                    "AddSection",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                
                // The returned int is unboxed directly, so any non-int result throws
                // InvalidCastException.
                return (int)retVal;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The Move method moves the specified section to another location.
        /// </summary>
        /// <param name="sectionIndex">The index of the section to be moved.</param>
        /// <param name="toPos">The new index position of the specified section.</param>
        public void Move([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int sectionIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int toPos)
        {
            // Source index, then target position, in the host's parameter order.
            object[] args = { sectionIndex, toPos };
            try
            {
                this.value.GetType().InvokeMember(
                    "Move",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                return;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The Delete method deletes the specified section.
        /// </summary>
        /// <param name="sectionIndex">The index of the section to be deleted.</param>
        /// <param name="deleteSlides">True if the slides in the section are to be deleted.</param>
        public void Delete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int sectionIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] bool deleteSlides)
        {
            // The flag goes to the host as a boxed bool. Whether the section's slides are also
            // removed depends only on this flag.
            object[] args = { sectionIndex, deleteSlides };
            try
            {
                this.value.GetType().InvokeMember(
                    "Delete",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                return;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// SectionID
        /// </summary>
        /// <param name="sectionIndex">Section Index</param>
        public string SectionID([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int sectionIndex)
        {
            // Takes the same section index as Name and returns the host's identifier string for
            // that section.
            object[] args = { sectionIndex };
            try
            {
                var retVal = this.value.GetType().InvokeMember(
                    "SectionID",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                // A null identifier is passed back as null rather than replaced with an empty
                // string.
                return retVal != null ? ((string)retVal) : null;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The Application property returns the Application object.
        /// (read-only Application)
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    // A property read uses GetProperty with no arguments, unlike the methods
                    // above, which use InvokeMethod with an argument array.
                    var retVal = value.GetType().InvokeMember(
                        "Application",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Each read builds a new Application wrapper, so two reads give wrapper
                    // objects that are not the same reference.
                    return retVal != null ? new Application(retVal) : null;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The Parent property returns the parent object of the specified SectionProperties object.
        /// (read-only Object)
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Parent",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Parent is returned as the raw host object without a wrapper, because its
                    // type is not fixed here.
                    return retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The Count property only applies to a SectionProperties collection and returns the number of SectionProperties objects in the specified collection.
        /// (read-only int)
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Count",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // A direct unbox; a null or non-int count throws instead of returning zero.
                    return (int)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
    }
}
