/*
 * Wraps a late-bound range of slides and exposes its methods and properties by name through
 * Type.InvokeMember on the held object. Arguments are boxed into object arrays. Enum values go out
 * as they are, except Layout, which is converted to int. Setters that take wrapper types unwrap
 * them through their internal value field. Getters that return objects wrap them in the matching
 * wrapper, or return null when the result is null. Scripts and ThemeColorScheme are plain casts
 * instead, and Parent is returned raw. Each member except enumeration catches
 * TargetInvocationException and rethrows its inner exception.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    
    public class SlideRange : IEnumerable<Slide>
    {
        /// <summary>
        /// Wraps the range's own enumerator in SlideEnumerator so that foreach yields Slide
        /// wrappers. This is the one call here with no try block, so its errors are not unwrapped.
        /// </summary>
        public IEnumerator<Slide> GetEnumerator()
        {
            return new SlideEnumerator((IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
        }
    
        /// <summary>
        /// Forwards to the generic version so that non-generic enumeration also yields Slide
        /// wrappers.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Holds the wrapped range object. It is internal so that other wrappers can hand it back
        /// into late-bound calls.
        /// </summary>
        internal object value;
    
        public SlideRange(object value)
        {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }

        /// <summary>
        /// Takes no arguments and returns nothing. The effect lives entirely in the wrapped object.
        /// </summary>
        public void Select()
        {
            try
            {
                this.value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Same shape as Select: a no-argument call by name, with the inner exception rethrown.
        /// </summary>
        public void Cut()
        {
            try
            {
                this.value.GetType().InvokeMember("Cut", BindingFlags.InvokeMethod, null, this.value, null);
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
                this.value.GetType().InvokeMember("Copy", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Wraps the returned object in a new SlideRange, so the caller can keep working on the
        /// result with this same API. A null result gives null.
        /// </summary>
        public SlideRange Duplicate()
        {
            try
            {
                object retVal = this.value.GetType().InvokeMember("Duplicate", BindingFlags.InvokeMethod, null, this.value, null);
                return retVal == null ? null : new SlideRange(retVal);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// After this call the wrapper still holds its reference, so later calls go to an object
        /// the wrapped side has been asked to delete.
        /// </summary>
        public void Delete()
        {
            try
            {
                this.value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// All four arguments are always sent in this order, including the default zeros. For
        /// example, Export("a.png", "PNG") passes {"a.png", "PNG", 0, 0}.
        /// </summary>
        public void Export([In, MarshalAs(UnmanagedType.Struct)] string FileName, [In, MarshalAs(UnmanagedType.Struct)] string FilterName, [In, MarshalAs(UnmanagedType.Struct)] int ScaleWidth = 0, [In, MarshalAs(UnmanagedType.Struct)] int ScaleHeight = 0)
        {
            object[] paramArray;
            paramArray = new object[] {
                    FileName,
                    FilterName,
                    ScaleWidth,
                    ScaleHeight};
            try
            {
                this.value.GetType().InvokeMember("Export", BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Returns the raw result as object, with no wrapper and no conversion.
        /// </summary>
        public object _Index([In, MarshalAs(UnmanagedType.Struct)] int Index)
        {
            object[] paramArray;
            paramArray = new object[] {
                    Index};
            try
            {
                object retVal = this.value.GetType().InvokeMember("_Index", BindingFlags.InvokeMethod, null, this.value, paramArray);
                return retVal == null ? null : retVal;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Sends the target position as a single boxed int. Any range checking is left to the
        /// wrapped object.
        /// </summary>
        public void MoveTo([In, MarshalAs(UnmanagedType.Struct)] int toPos)
        {
            object[] paramArray;
            paramArray = new object[] {
                    toPos};
            try
            {
                this.value.GetType().InvokeMember("MoveTo", BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Passes the file name through as given. A null name is sent as null rather than rejected.
        /// </summary>
        public void ApplyTemplate([In, MarshalAs(UnmanagedType.Struct)] string FileName)
        {
            object[] paramArray;
            paramArray = new object[] {
                    FileName};
            try
            {
                this.value.GetType().InvokeMember("ApplyTemplate", BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Same pattern as ApplyTemplate, but sends the theme name under a different member name.
        /// </summary>
        public void ApplyTheme([In, MarshalAs(UnmanagedType.Struct)] string themeName)
        {
            object[] paramArray;
            paramArray = new object[] {
                    themeName};
            try
            {
                this.value.GetType().InvokeMember("ApplyTheme", BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Sends the scheme name as its only argument.
        /// </summary>
        public void ApplyThemeColorScheme([In, MarshalAs(UnmanagedType.Struct)] string themeColorSchemeName)
        {
            object[] paramArray;
            paramArray = new object[] {
                    themeColorSchemeName};
            try
            {
                this.value.GetType().InvokeMember("ApplyThemeColorScheme", BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The two flags are always sent, with false when omitted. For example, PublishSlides(url)
        /// passes {url, false, false}.
        /// </summary>
        public void PublishSlides([In, MarshalAs(UnmanagedType.Struct)] string SlideLibraryUrl, [In, MarshalAs(UnmanagedType.Struct)] bool Overwrite = false, [In, MarshalAs(UnmanagedType.Struct)] bool UseSlideOrder = false)
        {
            object[] paramArray;
            paramArray = new object[] {
                    SlideLibraryUrl,
                    Overwrite,
                    UseSlideOrder};
            try
            {
                this.value.GetType().InvokeMember("PublishSlides", BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Sends the section number as one boxed int.
        /// </summary>
        public void MoveToSectionStart([In, MarshalAs(UnmanagedType.Struct)] int toSection)
        {
            object[] paramArray;
            paramArray = new object[] {
                    toSection};
            try
            {
                this.value.GetType().InvokeMember("MoveToSectionStart", BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Unlike ApplyTemplate, this sends two strings in order: the file name, then the variant.
        /// </summary>
        public void ApplyTemplate2([In, MarshalAs(UnmanagedType.Struct)] string FileName, [In, MarshalAs(UnmanagedType.Struct)] string Variant)
        {
            object[] paramArray;
            paramArray = new object[] {
                    FileName,
                    Variant};
            try
            {
                this.value.GetType().InvokeMember("ApplyTemplate2", BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Wraps a non-null result in Application and returns null for a null result.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : new Application(result);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns the result unwrapped, so callers must cast or wrap it themselves.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : result;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the returned collection in the Shapes wrapper, creating a new wrapper on every
        /// read.
        /// </summary>
        public Shapes Shapes
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Shapes", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : new Shapes(result);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Each read makes a fresh HeadersFooters wrapper around the returned object.
        /// </summary>
        public HeadersFooters HeadersFooters
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("HeadersFooters", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : new HeadersFooters(result);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A null result gives null; anything else is wrapped in SlideShowTransition.
        /// </summary>
        public SlideShowTransition SlideShowTransition
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("SlideShowTransition", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : new SlideShowTransition(result);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Reads wrap the result in a new ColorScheme each time. Two reads therefore give two
        /// different wrapper instances.
        /// </summary>
        public ColorScheme ColorScheme
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("ColorScheme", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : new ColorScheme(result);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // Sends the underlying scheme through value.value. Assigning null throws
            // NullReferenceException before the call is made.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ColorScheme", BindingFlags.SetProperty, null, this.value, new object[] { value.value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the returned object as a ShapeRange.
        /// </summary>
        public ShapeRange Background
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Background", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : new ShapeRange(result);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Casts the result to string. A null result gives null, and a value of another type throws
        /// InvalidCastException.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : (string)result;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // Passes the new name as it is, so a null assignment is forwarded to the wrapped
            // object.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxes to int. A null result throws NullReferenceException, and another type throws
        /// InvalidCastException.
        /// </summary>
        public int SlideID
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("SlideID", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only. It uses the same unboxing to int as SlideID.
        /// </summary>
        public int PrintSteps
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("PrintSteps", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxes to int first and then converts that to PpSlideLayout, so any integer becomes an
        /// enum value even if it has no named member.
        /// </summary>
        public PpSlideLayout Layout
        {
            get
            {
                try
                {
                    return (PpSlideLayout)(int)this.value.GetType().InvokeMember("Layout", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // Converts the enum to its integer value before sending. The wrapped object receives a
            // plain int, not the enum type.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Layout", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Each read wraps the returned object in a fresh Tags wrapper. A null result gives null.
        /// </summary>
        public Tags Tags
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Tags", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : new Tags(result);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxes the result to int in the same way as the other integer getters.
        /// </summary>
        public int SlideIndex
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("SlideIndex", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only integer obtained by name, with the same unboxing rules as SlideIndex.
        /// </summary>
        public int SlideNumber
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("SlideNumber", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Casts the returned boxed value straight to MsoTriState. Unlike Layout, there is no
        /// separate int step.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState DisplayMasterShapes
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("DisplayMasterShapes", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // Sends the MsoTriState value itself rather than converting it to int first, unlike
            // the Layout setter.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DisplayMasterShapes", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Same get pattern as DisplayMasterShapes: a direct cast to MsoTriState.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState FollowMasterBackground
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("FollowMasterBackground", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // Sends the enum value unconverted.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("FollowMasterBackground", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the notes page in a SlideRange, so the whole API of this class applies to it as
        /// well.
        /// </summary>
        public SlideRange NotesPage
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("NotesPage", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : new SlideRange(result);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps a non-null result in the Master wrapper.
        /// </summary>
        public Master Master
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Master", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : new Master(result);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns null or a new Hyperlinks wrapper around the returned collection.
        /// </summary>
        public Hyperlinks Hyperlinks
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Hyperlinks", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : new Hyperlinks(result);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxes to int. A null or non-int result throws, just as in the other integer getters.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Casts to the Office core Scripts type instead of wrapping it. A result of another type
        /// throws InvalidCastException.
        /// </summary>
        public Microsoft.Office.Core.Scripts Scripts
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Scripts", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : (Microsoft.Office.Core.Scripts)result;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the returned collection in Comments, or returns null.
        /// </summary>
        public Comments Comments
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Comments", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : new Comments(result);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Reads give a new Design wrapper, or null.
        /// </summary>
        public Design Design
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Design", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : new Design(result);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // Unwraps through value.value before sending. Assigning null throws
            // NullReferenceException before the call.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Design", BindingFlags.SetProperty, null, this.value, new object[] { value.value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the returned object in TimeLine when it is not null.
        /// </summary>
        public TimeLine TimeLine
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("TimeLine", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : new TimeLine(result);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxes the section number to int.
        /// </summary>
        public int SectionNumber
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("SectionNumber", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new CustomLayout wrapper, or null when the result is null.
        /// </summary>
        public CustomLayout CustomLayout
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("CustomLayout", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : new CustomLayout(result);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // Sends the underlying layout object. Assigning null fails with NullReferenceException
            // before the call.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("CustomLayout", BindingFlags.SetProperty, null, this.value, new object[] { value.value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Casts directly to the Office core ThemeColorScheme type rather than wrapping it. A null
        /// result gives null.
        /// </summary>
        public Microsoft.Office.Core.ThemeColorScheme ThemeColorScheme
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("ThemeColorScheme", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : (Microsoft.Office.Core.ThemeColorScheme)result;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Casts the boxed result straight to MsoBackgroundStyleIndex.
        /// </summary>
        public Microsoft.Office.Core.MsoBackgroundStyleIndex BackgroundStyle
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoBackgroundStyleIndex)this.value.GetType().InvokeMember("BackgroundStyle", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // Sends the enum value unconverted, as the MsoTriState setters do.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("BackgroundStyle", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the returned object in CustomerData, or returns null.
        /// </summary>
        public CustomerData CustomerData
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("CustomerData", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : new CustomerData(result);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets the member named sectionIndex and unboxes it to int.
        /// </summary>
        public int sectionIndex
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("sectionIndex", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only. It casts the result directly to MsoTriState.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState HasNotesPage
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("HasNotesPage", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Invokes Item as a method with the index and wraps the result in Slide. There is no null
        /// check, so a null result still yields a wrapper around null.
        /// </summary>
        public Slide this[int i]
        {
            get
            {
                try
                {
                    return new Slide(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

    };
};
