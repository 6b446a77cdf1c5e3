/*
 * Wraps a host object of default web-publishing options and reads and writes its settings by name
 * through reflection. Each property issues a single get or set on the wrapped object and rethrows
 * any host failure unwrapped from TargetInvocationException. Two value conventions are used.
 * Office-wide enum settings such as MsoTriState, MsoScreenSize, MsoEncoding and MsoTargetBrowser
 * are unboxed straight to the enum and written as boxed enum values. The two PowerPoint enums,
 * PpFrameColors and PpHTMLVersion, pass through int in both directions. Fonts and FolderSuffix are
 * read-only and are cast, not wrapped.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Reflection;
    using Microsoft.Office.Core;

    public class DefaultWebOptions
    {
        /// <summary>
        /// Raw host options object that all properties read and write. It is assigned once by the
        /// constructor and is internal to the assembly.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stored as given. A null value makes every property throw NullReferenceException at
        /// GetType instead of reaching the host.
        /// </summary>
        public DefaultWebOptions(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the raw options object for settings this wrapper does not expose.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }

        public MsoTriState IncludeNavigation
        {
            get
            {
                try
                {
                    // The host's result is unboxed straight to MsoTriState. A boxed value of an
                    // unrelated type throws InvalidCastException outside the catch below.
                    return (MsoTriState)this.value.GetType().InvokeMember("IncludeNavigation", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    // Unwrapping the inner exception lets callers catch the host's error, not the
                    // reflection wrapper.
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The enum value is boxed as MsoTriState and passed as the single argument of
                    // a property set.
                    this.value.GetType().InvokeMember("IncludeNavigation", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public PpFrameColors FrameColors
        {
            get
            {
                try
                {
                    // Unlike the MsoTriState properties, the result is unboxed to int first and
                    // then converted to PpFrameColors. A host integer with no matching enum name
                    // still converts, and the result is an unnamed enum value.
                    return (PpFrameColors)((int)this.value.GetType().InvokeMember("FrameColors", BindingFlags.GetProperty, null, this.value, null));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // On write the enum is converted to int, so the host receives a plain integer
                    // rather than this library's enum type.
                    this.value.GetType().InvokeMember("FrameColors", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public MsoTriState ResizeGraphics
        {
            get
            {
                try
                {
                    // Same get path as IncludeNavigation: one named property read, unboxed to
                    // MsoTriState.
                    return (MsoTriState)this.value.GetType().InvokeMember("ResizeGraphics", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Written as a boxed MsoTriState, with no int conversion, unlike FrameColors.
                    this.value.GetType().InvokeMember("ResizeGraphics", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public MsoTriState ShowSlideAnimation
        {
            get
            {
                try
                {
                    // A three-state value, so callers must not treat it as a plain bool. The
                    // host's true and false values are not 1 and 0 the way a C# bool might
                    // suggest.
                    return (MsoTriState)this.value.GetType().InvokeMember("ShowSlideAnimation", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Each setter has its own try, so a failed write surfaces the host's exception
                    // without affecting other settings.
                    this.value.GetType().InvokeMember("ShowSlideAnimation", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public MsoTriState OrganizeInFolder
        {
            get
            {
                try
                {
                    return (MsoTriState)this.value.GetType().InvokeMember("OrganizeInFolder", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Set by name with a boxed MsoTriState. The value is not checked here; the
                    // host judges it.
                    this.value.GetType().InvokeMember("OrganizeInFolder", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public MsoTriState UseLongFileNames
        {
            get
            {
                try
                {
                    // Read through the same named get and direct unbox as the other MsoTriState
                    // settings.
                    return (MsoTriState)this.value.GetType().InvokeMember("UseLongFileNames", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("UseLongFileNames", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public MsoTriState RelyOnVML
        {
            get
            {
                try
                {
                    // Read the same way; a host failure comes back as its inner exception.
                    return (MsoTriState)this.value.GetType().InvokeMember("RelyOnVML", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("RelyOnVML", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public MsoTriState AllowPNG
        {
            get
            {
                try
                {
                    return (MsoTriState)this.value.GetType().InvokeMember("AllowPNG", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Writes pass the boxed enum unchanged. An out-of-range MsoTriState cast from
                    // an integer is forwarded as is.
                    this.value.GetType().InvokeMember("AllowPNG", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public MsoScreenSize ScreenSize
        {
            get
            {
                try
                {
                    // Unboxed straight to MsoScreenSize, the same way the MsoTriState settings
                    // are.
                    return (MsoScreenSize)this.value.GetType().InvokeMember("ScreenSize", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Written as a boxed MsoScreenSize, with no int conversion.
                    this.value.GetType().InvokeMember("ScreenSize", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public MsoEncoding Encoding
        {
            get
            {
                try
                {
                    // The host's encoding setting is unboxed directly to MsoEncoding.
                    return (MsoEncoding)this.value.GetType().InvokeMember("Encoding", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwarded as a boxed MsoEncoding in a one-element argument array.
                    this.value.GetType().InvokeMember("Encoding", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public MsoTriState UpdateLinksOnSave
        {
            get
            {
                try
                {
                    return (MsoTriState)this.value.GetType().InvokeMember("UpdateLinksOnSave", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Same boxed-enum write as the other MsoTriState setters.
                    this.value.GetType().InvokeMember("UpdateLinksOnSave", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public MsoTriState CheckIfOfficeIsHTMLEditor
        {
            get
            {
                try
                {
                    return (MsoTriState)this.value.GetType().InvokeMember("CheckIfOfficeIsHTMLEditor", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Written through the same named set; only the property string differs from
                    // its neighbours.
                    this.value.GetType().InvokeMember("CheckIfOfficeIsHTMLEditor", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public MsoTriState AlwaysSaveInDefaultEncoding
        {
            get
            {
                try
                {
                    return (MsoTriState)this.value.GetType().InvokeMember("AlwaysSaveInDefaultEncoding", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Same boxed-enum write as the other MsoTriState setters.
                    this.value.GetType().InvokeMember("AlwaysSaveInDefaultEncoding", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WebPageFonts Fonts
        {
            get
            {
                try
                {
                    // Fonts is read-only. The host object is cast directly to WebPageFonts rather
                    // than placed in a new wrapper.
                    object obj2 = this.value.GetType().InvokeMember("Fonts", BindingFlags.GetProperty, null, this.value, null);
                    if (obj2 != null)
                    {
                        // The cast throws InvalidCastException if the host object is not a
                        // WebPageFonts. That exception is outside the TargetInvocationException
                        // handler, so it reaches the caller unchanged.
                        return (WebPageFonts)obj2;
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public string FolderSuffix
        {
            get
            {
                try
                {
                    // Read-only string setting. A null host result returns null; a non-string
                    // result fails the cast with InvalidCastException.
                    object obj2 = this.value.GetType().InvokeMember("FolderSuffix", BindingFlags.GetProperty, null, this.value, null);
                    if (obj2 != null)
                    {
                        return (string)obj2;
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public MsoTargetBrowser TargetBrowser
        {
            get
            {
                try
                {
                    // Unboxed directly to MsoTargetBrowser, like the other Office-wide enum
                    // settings.
                    return (MsoTargetBrowser)this.value.GetType().InvokeMember("TargetBrowser", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Written as a boxed MsoTargetBrowser.
                    this.value.GetType().InvokeMember("TargetBrowser", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public MsoTriState SaveNewWebPagesAsWebArchives
        {
            get
            {
                try
                {
                    return (MsoTriState)this.value.GetType().InvokeMember("SaveNewWebPagesAsWebArchives", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("SaveNewWebPagesAsWebArchives", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public PpHTMLVersion HTMLVersion
        {
            get
            {
                try
                {
                    // Follows the FrameColors path: the host's int is unboxed first and then
                    // converted to PpHTMLVersion.
                    return (PpHTMLVersion)((int)this.value.GetType().InvokeMember("HTMLVersion", BindingFlags.GetProperty, null, this.value, null));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Converted to int before the set, matching the read side.
                    this.value.GetType().InvokeMember("HTMLVersion", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
