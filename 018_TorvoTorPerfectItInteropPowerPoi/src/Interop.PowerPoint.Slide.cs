/*
 * Wraps a late-bound PowerPoint slide object and exposes its methods and properties as typed C#
 * members. Every member calls Type.InvokeMember on the stored object by name, either invoking a
 * method or getting or setting a property, so nothing is bound until run time. Results that are
 * objects are wrapped in this namespace's wrapper classes or cast to an Office Core interface,
 * while numbers and enums are unboxed. Each call catches TargetInvocationException and rethrows
 * its inner exception, so callers get the exception raised by the slide member itself. The class
 * holds no state besides the wrapped object, and its members can be called in any order.
 */
using Microsoft.Office.Core;
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Thin adapter over one slide object: nothing is cached or compared, so the same object can be
    /// wrapped by any number of instances, and each one forwards every call straight through.
    /// </summary>
    public class Slide
    {
        /// <summary>
        /// The slide object that every member dispatches to. It is internal so other classes in the
        /// assembly can read it, the same way this class's setters read the value field of the
        /// ColorScheme, Design and CustomLayout wrappers.
        /// </summary>
        internal Object value;
        /// <summary>
        /// Stores the object as given, with no null or type check. A null value makes every member
        /// fail with NullReferenceException at value.GetType(). An object that lacks a member fails
        /// only when that member is called.
        /// </summary>
        public Slide(Object value)
        {
            this.value = value;
        }
        /// <summary>
        /// Hands back the raw wrapped object, for callers that need a member this class does not
        /// expose.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public Object VSTOObject { get { return value; } }
        /// <summary>
        /// Invokes the slide's parameterless Select method. The empty argument array makes
        /// InvokeMember look for a call that takes no arguments.
        /// </summary>
        public void Select()
        {
            try
            {
                // GetType on the stored object gives its run-time type, and InvokeMember with
                // InvokeMethod dispatches by the string name, so a misspelled name shows up only
                // at run time.
                value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, value, new Object[] {  });
            }
            catch (TargetInvocationException e)
            {
                // Reflection wraps any exception thrown by the invoked member in
                // TargetInvocationException, and rethrowing InnerException hands callers the
                // original exception type. Exceptions that InvokeMember raises itself are not
                // caught and pass through unchanged.
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Same dispatch pattern as Select. Nothing is read back from the call.
        /// </summary>
        public void Cut()
        {
            try
            {
                value.GetType().InvokeMember("Cut", BindingFlags.InvokeMethod, null, value, new Object[] {  });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        public void Copy()
        {
            try
            {
                value.GetType().InvokeMember("Copy", BindingFlags.InvokeMethod, null, value, new Object[] {  });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Returns the result wrapped as a SlideRange rather than a Slide, or null when the invoked
        /// member returns nothing.
        /// </summary>
        public SlideRange Duplicate()
        {
            try
            {
                Object result = value.GetType().InvokeMember("Duplicate", BindingFlags.InvokeMethod, null, value, new Object[] {  });
                return result != null ? new SlideRange(result) : null;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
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
        /// All four arguments are always sent. Optional together with DefaultParameterValue lets C#
        /// callers leave out the scale values, and 0 is then filled in. For example, Export(path,
        /// filter) sends {path, filter, 0, 0}.
        /// </summary>
        public void Export([In, MarshalAs(UnmanagedType.Struct)] String FileName, [In, MarshalAs(UnmanagedType.Struct)] String FilterName, [Optional, In, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] int ScaleWidth, [Optional, In, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] int ScaleHeight)
        {
            // The array order must follow the slide's Export parameter order, because InvokeMember
            // binds these arguments by position, not by name.
            Object[] _params = new Object[] { FileName, FilterName, ScaleWidth, ScaleHeight
  };
            try
            {
                value.GetType().InvokeMember("Export", BindingFlags.InvokeMethod, null, value, _params);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }

        }
        /// <summary>
        /// Sends toPos unchanged, with no range check here. What an out-of-range position does is
        /// left to the slide object.
        /// </summary>
        public void MoveTo([In, MarshalAs(UnmanagedType.Struct)] int toPos)
        {
            Object[] _params = new Object[] { toPos
  };
            try
            {
                value.GetType().InvokeMember("MoveTo", BindingFlags.InvokeMethod, null, value, _params);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }

        }
        /// <summary>
        /// Sends the file name as given; a null FileName goes through as a null argument.
        /// </summary>
        public void ApplyTemplate([In, MarshalAs(UnmanagedType.Struct)] String FileName)
        {
            Object[] _params = new Object[] { FileName
  };
            try
            {
                value.GetType().InvokeMember("ApplyTemplate", BindingFlags.InvokeMethod, null, value, _params);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }

        }
        /// <summary>
        /// Same single-string pattern as ApplyTemplate, with the theme name passed unchecked.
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
        public void ApplyThemeColorScheme([In, MarshalAs(UnmanagedType.Struct)] String themeColorSchemeName)
        {
            Object[] _params = new Object[] { themeColorSchemeName
  };
            try
            {
                value.GetType().InvokeMember("ApplyThemeColorScheme", BindingFlags.InvokeMethod, null, value, _params);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }

        }
        /// <summary>
        /// Overwrite and UseSlideOrder become false when omitted, and all three values are always
        /// sent. For example, PublishSlides(url) sends {url, false, false}.
        /// </summary>
        public void PublishSlides([In, MarshalAs(UnmanagedType.Struct)] String SlideLibraryUrl, [Optional, In, DefaultParameterValue(false), MarshalAs(UnmanagedType.Struct)] bool Overwrite, [Optional, In, DefaultParameterValue(false), MarshalAs(UnmanagedType.Struct)] bool UseSlideOrder)
        {
            Object[] _params = new Object[] { SlideLibraryUrl, Overwrite, UseSlideOrder
  };
            try
            {
                value.GetType().InvokeMember("PublishSlides", BindingFlags.InvokeMethod, null, value, _params);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }

        }
        /// <summary>
        /// Like MoveTo, this passes the section number through without validation.
        /// </summary>
        public void MoveToSectionStart([In, MarshalAs(UnmanagedType.Struct)] int toSection)
        {
            Object[] _params = new Object[] { toSection
  };
            try
            {
                value.GetType().InvokeMember("MoveToSectionStart", BindingFlags.InvokeMethod, null, value, _params);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }

        }
        /// <summary>
        /// Both strings are sent by position, FileName first and then Variant.
        /// </summary>
        public void ApplyTemplate2([In, MarshalAs(UnmanagedType.Struct)] String FileName, [In, MarshalAs(UnmanagedType.Struct)] String Variant)
        {
            Object[] _params = new Object[] { FileName, Variant
  };
            try
            {
                value.GetType().InvokeMember("ApplyTemplate2", BindingFlags.InvokeMethod, null, value, _params);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }

        }
        /// <summary>
        /// Getters that return wrapper types share one pattern. They read the property with
        /// GetProperty and no arguments, then build a new wrapper around a non-null result on every
        /// call. Two reads therefore give two distinct wrapper instances, and a null result stays
        /// null.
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
        /// Returned as the raw object without any wrapper; a null result comes back as null.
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
            // Inside a setter the keyword value is the assigned wrapper and shadows the field. So
            // this.value is the slide, and value.value is the wrapped color scheme object that is
            // actually sent. Assigning null throws NullReferenceException as soon as value.value
            // is read, before any call reaches the slide.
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
        /// <summary>
        /// The background is returned wrapped as a ShapeRange, following the same null-preserving
        /// pattern as the other wrapper getters.
        /// </summary>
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
        /// The getter casts the result to String, so a non-string result throws
        /// InvalidCastException, which the catch does not handle. The setter sends the string as
        /// given, null included.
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
        /// Value-type getters unbox the result directly. A null result throws
        /// NullReferenceException, and a value boxed as another numeric type throws
        /// InvalidCastException, since unboxing needs the exact type.
        /// </summary>
        public int SlideID
        {
            get
            {

                try
                {
                    Object[] args = { };
                    return (int)value.GetType().InvokeMember("SlideID", BindingFlags.GetProperty, null, value, args);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        public int PrintSteps
        {
            get
            {

                try
                {
                    Object[] args = { };
                    return (int)value.GetType().InvokeMember("PrintSteps", BindingFlags.GetProperty, null, value, args);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        /// <summary>
        /// The getter unboxes the result as int and then converts it to PpSlideLayout. Any integer
        /// therefore comes through, even one that matches no named member of the enum.
        /// </summary>
        public PpSlideLayout Layout
        {
            get
            {

                try
                {
                    return (PpSlideLayout)(int)value.GetType().InvokeMember("Layout", BindingFlags.GetProperty, null, value, new Object[] { });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
            // The enum is converted back to its int value before sending, so the slide receives a
            // plain integer rather than the managed enum.
            set
            {

                try
                {
                    this.value.GetType().InvokeMember("Layout", BindingFlags.SetProperty, null, this.value, new Object[] {(int)value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        public Tags Tags
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("Tags", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? new Tags(result) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        public int SlideIndex
        {
            get
            {

                try
                {
                    return (int)value.GetType().InvokeMember("SlideIndex", BindingFlags.GetProperty, null, value, new Object[] { });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        public int SlideNumber
        {
            get
            {

                try
                {
                    return (int)value.GetType().InvokeMember("SlideNumber", BindingFlags.GetProperty, null, value, new Object[] { });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        /// <summary>
        /// Unlike Layout, the getter unboxes straight to MsoTriState, and the setter sends the
        /// value boxed as MsoTriState rather than as int.
        /// </summary>
        public MsoTriState DisplayMasterShapes
        {
            get
            {

                try
                {
                    return (MsoTriState)value.GetType().InvokeMember("DisplayMasterShapes", BindingFlags.GetProperty, null, value, new Object[] { });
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
                    this.value.GetType().InvokeMember("DisplayMasterShapes", BindingFlags.SetProperty, null, this.value, new Object[] {value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        public MsoTriState FollowMasterBackground
        {
            get
            {

                try
                {
                    return (MsoTriState)value.GetType().InvokeMember("FollowMasterBackground", BindingFlags.GetProperty, null, value, new Object[] { });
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
                    this.value.GetType().InvokeMember("FollowMasterBackground", BindingFlags.SetProperty, null, this.value, new Object[] {value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        /// <summary>
        /// The notes page is returned wrapped as a SlideRange, the same wrapper that Duplicate
        /// uses.
        /// </summary>
        public SlideRange NotesPage
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("NotesPage", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? new SlideRange(result) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        public Master Master
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("Master", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? new Master(result) : null;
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
        /// The result is cast, not wrapped, so it must implement the Office Core Scripts interface.
        /// Otherwise the cast throws InvalidCastException, which escapes the catch because only
        /// TargetInvocationException is handled.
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
        public Comments Comments
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("Comments", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? new Comments(result) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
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
            // Unwraps the same way as the ColorScheme setter. The Design wrapper's inner object is
            // sent, and assigning null fails before the call is made.
            set
            {

                try
                {
                    this.value.GetType().InvokeMember("Design", BindingFlags.SetProperty, null, this.value, new Object[] {value.value});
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
        /// <summary>
        /// Unboxed as int with no null check, like SlideID.
        /// </summary>
        public int SectionNumber
        {
            get
            {

                try
                {
                    return (int)value.GetType().InvokeMember("SectionNumber", BindingFlags.GetProperty, null, value, new Object[] { });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        public CustomLayout CustomLayout
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("CustomLayout", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? new CustomLayout(result) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
            // Sends the CustomLayout wrapper's inner object. A null assignment throws at
            // value.value before the slide is reached.
            set
            {

                try
                {
                    this.value.GetType().InvokeMember("CustomLayout", BindingFlags.SetProperty, null, this.value, new Object[] {value.value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        /// <summary>
        /// Cast to the Office Core interface like Scripts, so a result that does not implement
        /// ThemeColorScheme throws InvalidCastException outside the handled case.
        /// </summary>
        public Microsoft.Office.Core.ThemeColorScheme ThemeColorScheme
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("ThemeColorScheme", BindingFlags.GetProperty, null, value, new Object[] { });
                    return result != null ? (Microsoft.Office.Core.ThemeColorScheme)result : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        /// <summary>
        /// Enum handling matches DisplayMasterShapes: unboxed directly on read, and sent as the
        /// enum value on write.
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
        /// The member name is passed to InvokeMember exactly as written, in lower case, and the
        /// result is unboxed as int.
        /// </summary>
        public int sectionIndex
        {
            get
            {

                try
                {
                    Object[] args = { };
                    return (int)value.GetType().InvokeMember("sectionIndex", BindingFlags.GetProperty, null, value, args);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
        /// <summary>
        /// The result is held in a local before casting, but the cast still unboxes without a null
        /// check, like the other enum getters.
        /// </summary>
        public MsoTriState HasNotesPage
        {
            get
            {

                try
                {
                    Object result = value.GetType().InvokeMember("HasNotesPage", BindingFlags.GetProperty, null, value, new Object[] { });
                    return (MsoTriState)result;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }
    }
}
