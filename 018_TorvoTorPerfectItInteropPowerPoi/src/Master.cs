/*
 * Wraps a late-bound PowerPoint slide master object and exposes its methods and properties as
 * typed C# members that dispatch by name through Type.InvokeMember. Object results are wrapped in
 * this namespace's wrapper classes or cast to Office Core interfaces, while numbers and enums are
 * unboxed. Each call catches TargetInvocationException and rethrows its inner exception. Only the
 * wrapped object is held, and members can be called in any order.
 */
using Microsoft.Office.Core;
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// One adapter per wrapped master object. Nothing is cached, so each property read goes back to
    /// the underlying object.
    /// </summary>
    public class Master
    {
        /// <summary>
        /// The master object that every member dispatches to. It is internal so other classes in
        /// the assembly can unwrap it, as the setters here unwrap the ColorScheme wrapper's value
        /// field.
        /// </summary>
        internal Object value;
        /// <summary>
        /// Stores the object with no null or type check. A null value surfaces as
        /// NullReferenceException at value.GetType() in whichever member is called first.
        /// </summary>
        public Master(Object value)
        {
            this.value = value;
        }
        /// <summary>
        /// Returns the raw wrapped master object, for callers that need members not exposed here.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public Object VSTOObject { get { return value; } }
        /// <summary>
        /// Invokes Delete with no arguments. Only TargetInvocationException is unwrapped; anything
        /// InvokeMember throws itself passes through as it is.
        /// </summary>
        public void Delete()
        {
            try
            {
                value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, new Object[] {  });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Sends the theme name as the single positional argument, with no check for null or empty
        /// text.
        /// </summary>
        public void ApplyTheme([In, MarshalAs(UnmanagedType.Struct)] String themeName)
        {
            Object[] _params = new Object[] { themeName
  };
            try
            {
                value.GetType().InvokeMember("ApplyTheme", BindingFlags.InvokeMethod, null, value, _params);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }

        }
        /// <summary>
        /// Builds a fresh Application wrapper around a non-null result on each read, so repeated
        /// reads return distinct wrapper instances; a null result stays null.
        /// </summary>
        public Application Application
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? new Application(result) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        /// <summary>
        /// Returned as the raw object without a wrapper, and null is passed back as null.
        /// </summary>
        public Object Parent
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? result : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        public Shapes Shapes
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("Shapes", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? new Shapes(result) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        public HeadersFooters HeadersFooters
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("HeadersFooters", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? new HeadersFooters(result) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        public ColorScheme ColorScheme
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("ColorScheme", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? new ColorScheme(result) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
            // The keyword value here is the assigned ColorScheme wrapper, which shadows the field,
            // so this.value is the master and value.value is the object sent. Assigning null
            // throws NullReferenceException before the master is called.
            set
            {

                try
                {
                    this.value.GetType().InvokeMember("ColorScheme", BindingFlags.SetProperty, null, this.value, new Object[] {value.value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        public ShapeRange Background
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("Background", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? new ShapeRange(result) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        /// <summary>
        /// The getter casts to String, so a non-string result throws InvalidCastException outside
        /// the handled exception. The setter forwards the given string, null included.
        /// </summary>
        public String Name
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? (String)result : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
            set
            {

                try
                {
                    this.value.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, this.value, new Object[] {value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        /// <summary>
        /// Unboxes the result as float, so the value must be boxed exactly as Single. A boxed
        /// double would throw InvalidCastException, and a null result throws
        /// NullReferenceException.
        /// </summary>
        public float Height
        {
            get
            {

                try
                {
                    Object[] args = { };
                    return (float)value.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, value, args);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        /// <summary>
        /// Same exact float unboxing as Height, with no setter.
        /// </summary>
        public float Width
        {
            get
            {

                try
                {
                    Object[] args = { };
                    return (float)value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, value, args);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        /// <summary>
        /// Wraps a non-null result in a new TextStyles instance on each read.
        /// </summary>
        public TextStyles TextStyles
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("TextStyles", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? new TextStyles(result) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        public Hyperlinks Hyperlinks
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("Hyperlinks", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? new Hyperlinks(result) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        /// <summary>
        /// Cast to the Office Core Scripts interface rather than wrapped. A result that does not
        /// implement it throws InvalidCastException, which the catch does not handle.
        /// </summary>
        public Microsoft.Office.Core.Scripts Scripts
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("Scripts", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? (Microsoft.Office.Core.Scripts)result : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        /// <summary>
        /// Read-only here: only the getter exists, so the design cannot be assigned through this
        /// wrapper.
        /// </summary>
        public Design Design
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("Design", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? new Design(result) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        public TimeLine TimeLine
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("TimeLine", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? new TimeLine(result) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        public SlideShowTransition SlideShowTransition
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("SlideShowTransition", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? new SlideShowTransition(result) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        /// <summary>
        /// Wraps the layouts collection in a new CustomLayouts instance on each read, or returns
        /// null.
        /// </summary>
        public CustomLayouts CustomLayouts
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("CustomLayouts", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? new CustomLayouts(result) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        /// <summary>
        /// Cast directly to OfficeTheme. This works only if the returned object implements that
        /// interface.
        /// </summary>
        public Microsoft.Office.Core.OfficeTheme Theme
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("Theme", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? (Microsoft.Office.Core.OfficeTheme)result : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        /// <summary>
        /// The getter unboxes straight to MsoBackgroundStyleIndex, with no int step. The setter
        /// sends the enum value as is, rather than converting it to int.
        /// </summary>
        public MsoBackgroundStyleIndex BackgroundStyle
        {
            get
            {

                try
                {
                    return (MsoBackgroundStyleIndex)value.GetType().InvokeMember("BackgroundStyle", BindingFlags.GetProperty, null, value, new Object[] { });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
            set
            {

                try
                {
                    this.value.GetType().InvokeMember("BackgroundStyle", BindingFlags.SetProperty, null, this.value, new Object[] {value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        public CustomerData CustomerData
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("CustomerData", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? new CustomerData(result) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        /// <summary>
        /// Wraps a non-null result in a new Guides instance on each read, or returns null.
        /// </summary>
        public Guides Guides
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("Guides", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? new Guides(result) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
    }
}
