/*
 * Wraps a late-bound page-setup object and exposes its settings, two parameterless methods and two
 * nested objects as typed members. Each member calls Type.InvokeMember by name. Reads go to the
 * wrapped object on every access and unbox the result to the declared type, and writes are
 * forwarded at once, with enum values converted to int first. The LineNumbering and TextColumns
 * properties wrap returned objects in their own wrapper classes, and on assignment they unwrap a
 * wrapper back to its internal value field. Exceptions raised inside the target arrive wrapped in
 * TargetInvocationException and are rethrown as their inner exception.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class PageSetup
    {
        /// <summary>
        /// Every reflective call targets this object. It is internal so other wrappers in this
        /// assembly can reach the raw object, which this class does itself with LineNumbering.value
        /// and TextColumns.value.
        /// </summary>
        internal object value;
        /// <summary>
        /// There is no null check here. A null object surfaces as NullReferenceException from
        /// value.GetType() on first use, outside the catch clauses, so it reaches callers
        /// unchanged.
        /// </summary>
        public PageSetup(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the same held object the members use. Because the Obsolete attribute sets no
        /// error flag, code that uses it gets a compiler warning, not an error.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;

        /// <summary>
        /// TogglePortrait and SetAsTemplateDefault take no arguments. The wrapper keeps no state of
        /// its own, so any effect can only be seen through later reads of the target's properties.
        /// </summary>
        public void TogglePortrait()
        {
            // BindingFlags.InvokeMethod calls the member as a method. With new object[0] it
            // matches a parameterless call, and whatever the call returns is discarded.
            try { value.GetType().InvokeMember("TogglePortrait", BindingFlags.InvokeMethod, null, value, new object[0]); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        public void SetAsTemplateDefault()
        {
            // An error raised by the target during this call reaches the caller as that error, not
            // as TargetInvocationException. Nothing here undoes work if the call fails part way.
            try { value.GetType().InvokeMember("SetAsTemplateDefault", BindingFlags.InvokeMethod, null, value, new object[0]); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        public Application Application
        {
            get
            {
                try
                {
                    // Each read builds a new Application wrapper around a non-null result, so two
                    // reads give two distinct wrapper instances.
                    object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, new object[0]);

                    if (result != null)
                        return new Application(result);

                    return null;
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public int Creator
        {
            get
            {
                try
                {
                    // Creator is unboxed straight to int. A null or non-Int32 result throws here
                    // instead of being converted.
                    return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public object Parent
        {
            get
            {
                try
                {
                    // Returned raw, with no wrapper type applied, and a null result stays null.
                    object result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, new object[0]);

                    if (result != null)
                        return result;

                    return null;
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public float TopMargin
        {
            get
            {
                try
                {
                    // Float getters need a boxed Single. A result of 72f reads back as 72, but a
                    // boxed Double 72.0 throws InvalidCastException instead of narrowing.
                    return (float)value.GetType().InvokeMember("TopMargin", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    // The setter's parameter is named value and hides the field, so the field is
                    // written as this.value. Without the prefix, InvokeMember would run on the
                    // float argument, which has no TopMargin member, and the call would fail.
                    this.value.GetType().InvokeMember("TopMargin", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public float BottomMargin
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("BottomMargin", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    // Each margin setter is forwarded on its own. The wrapper enforces no range
                    // and no relation between margins and page size, so any value the target
                    // rejects comes back as the target's own exception.
                    this.value.GetType().InvokeMember("BottomMargin", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public float LeftMargin
        {
            get
            {
                try
                {
                    // LeftMargin and RightMargin follow the TopMargin pattern. The number is
                    // passed as given, with no unit conversion on either the read or the write
                    // side.
                    return (float)value.GetType().InvokeMember("LeftMargin", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("LeftMargin", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public float RightMargin
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("RightMargin", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("RightMargin", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public float Gutter
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("Gutter", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Gutter", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public float PageWidth
        {
            get
            {
                try
                {
                    // PageWidth and PageHeight are separate calls with no batching. Setting both
                    // makes two InvokeMember calls, applied in the order the caller writes them.
                    return (float)value.GetType().InvokeMember("PageWidth", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("PageWidth", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public float PageHeight
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("PageHeight", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("PageHeight", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public WdOrientation Orientation
        {
            get
            {
                try
                {
                    // Enum getters unbox to int and then cast, so an integer with no matching
                    // member still gives an enum value. For example, 7 becomes (WdOrientation)7
                    // instead of throwing.
                    return (WdOrientation)(int)value.GetType().InvokeMember("Orientation", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    // The enum is converted to its int value before the call, so the target
                    // receives a plain Int32 and not the managed enum type.
                    this.value.GetType().InvokeMember("Orientation", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public WdPaperTray FirstPageTray
        {
            get
            {
                try
                {
                    // FirstPageTray and OtherPagesTray share the WdPaperTray enum but are read and
                    // written independently, so changing one leaves the other untouched here.
                    return (WdPaperTray)(int)value.GetType().InvokeMember("FirstPageTray", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("FirstPageTray", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public WdPaperTray OtherPagesTray
        {
            get
            {
                try
                {
                    return (WdPaperTray)(int)value.GetType().InvokeMember("OtherPagesTray", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("OtherPagesTray", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public WdVerticalAlignment VerticalAlignment
        {
            get
            {
                try
                {
                    // VerticalAlignment travels as an int both ways. The meaning of each number is
                    // fixed by the WdVerticalAlignment definition and by the target, not by this
                    // class.
                    return (WdVerticalAlignment)(int)value.GetType().InvokeMember("VerticalAlignment", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("VerticalAlignment", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public int MirrorMargins
        {
            get
            {
                try
                {
                    // MirrorMargins is typed int, not bool. The getter unboxes an Int32 and the
                    // setter sends the caller's integer unchanged, with no mapping to true or
                    // false.
                    return (int)value.GetType().InvokeMember("MirrorMargins", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("MirrorMargins", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public float HeaderDistance
        {
            get
            {
                try
                {
                    // HeaderDistance and FooterDistance are plain float pass-throughs, read and
                    // written one at a time like the margins and with the same boxed-Single
                    // requirement.
                    return (float)value.GetType().InvokeMember("HeaderDistance", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("HeaderDistance", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public float FooterDistance
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("FooterDistance", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("FooterDistance", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public WdSectionStart SectionStart
        {
            get
            {
                try
                {
                    // SectionStart follows the same unbox-then-cast rule, so the returned int must
                    // be a boxed Int32 before it can become a WdSectionStart.
                    return (WdSectionStart)(int)value.GetType().InvokeMember("SectionStart", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("SectionStart", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public int OddAndEvenPagesHeaderFooter
        {
            get
            {
                try
                {
                    // OddAndEvenPagesHeaderFooter, DifferentFirstPageHeaderFooter and
                    // SuppressEndnotes follow the same int-typed pattern as MirrorMargins. A
                    // caller passing 1, or any other integer, has it forwarded without validation.
                    return (int)value.GetType().InvokeMember("OddAndEvenPagesHeaderFooter", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("OddAndEvenPagesHeaderFooter", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public int DifferentFirstPageHeaderFooter
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("DifferentFirstPageHeaderFooter", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DifferentFirstPageHeaderFooter", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public int SuppressEndnotes
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("SuppressEndnotes", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("SuppressEndnotes", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public LineNumbering LineNumbering
        {
            get
            {
                try
                {
                    // A non-null result is wrapped in a fresh LineNumbering on each read, so
                    // wrappers from separate reads are distinct objects. A null result is returned
                    // as null.
                    object result = value.GetType().InvokeMember("LineNumbering", BindingFlags.GetProperty, null, value, new object[0]);
                    if (result != null)
                        return new LineNumbering(result);
                    return null;
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    // The argument is unwrapped to its internal field, so the target receives the
                    // raw object and not this wrapper. A null argument throws
                    // NullReferenceException at value.value before InvokeMember runs, and that
                    // exception is not caught here.
                    this.value.GetType().InvokeMember("LineNumbering", BindingFlags.SetProperty, null, this.value, new object[] { value.value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public TextColumns TextColumns
        {
            get
            {
                try
                {
                    // TextColumns works like the LineNumbering property: a new wrapper is built on
                    // each non-null read.
                    object result = value.GetType().InvokeMember("TextColumns", BindingFlags.GetProperty, null, value, new object[0]);
                    if (result != null)
                        return new TextColumns(result);
                    return null;
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    // This setter unwraps the same way as the LineNumbering setter. A TextColumns
                    // whose own wrapped object is null sends null to the target.
                    this.value.GetType().InvokeMember("TextColumns", BindingFlags.SetProperty, null, this.value, new object[] { value.value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public WdPaperSize PaperSize
        {
            get
            {
                try
                {
                    // Because the setter sends (int)value, any integer a caller casts to
                    // WdPaperSize is forwarded, even one with no named member.
                    return (WdPaperSize)(int)value.GetType().InvokeMember("PaperSize", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("PaperSize", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public bool TwoPagesOnOne
        {
            get
            {
                try
                {
                    // Bool properties unbox a boxed Boolean. A target that returns an integer such
                    // as 0 or -1 throws InvalidCastException here, unlike the int-typed flags
                    // above.
                    return (bool)value.GetType().InvokeMember("TwoPagesOnOne", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("TwoPagesOnOne", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public bool GutterOnTop
        {
            get
            {
                try
                {
                    return (bool)value.GetType().InvokeMember("GutterOnTop", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("GutterOnTop", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public float CharsLine
        {
            get
            {
                try
                {
                    // CharsLine and LinesPage are float, so the target must return Single values.
                    // A count such as 40 has to arrive as 40f, not as a boxed Int32.
                    return (float)value.GetType().InvokeMember("CharsLine", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("CharsLine", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public float LinesPage
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("LinesPage", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("LinesPage", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public bool ShowGrid
        {
            get
            {
                try
                {
                    return (bool)value.GetType().InvokeMember("ShowGrid", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowGrid", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public WdGutterStyleOld GutterStyle
        {
            get
            {
                try
                {
                    // GutterStyle and GutterPos read different target members and map to different
                    // enums, WdGutterStyleOld and WdGutterStyle, and this class does not keep them
                    // in step.
                    return (WdGutterStyleOld)(int)value.GetType().InvokeMember("GutterStyle", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("GutterStyle", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public WdSectionDirection SectionDirection
        {
            get
            {
                try
                {
                    // SectionDirection, LayoutMode and GutterPos use the same int round trip, so
                    // an enum value's meaning depends only on its numeric value.
                    return (WdSectionDirection)(int)value.GetType().InvokeMember("SectionDirection", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("SectionDirection", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public WdLayoutMode LayoutMode
        {
            get
            {
                try
                {
                    return (WdLayoutMode)(int)value.GetType().InvokeMember("LayoutMode", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("LayoutMode", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public WdGutterStyle GutterPos
        {
            get
            {
                try
                {
                    return (WdGutterStyle)(int)value.GetType().InvokeMember("GutterPos", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("GutterPos", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public bool BookFoldPrinting
        {
            get
            {
                try
                {
                    // BookFoldPrinting, BookFoldRevPrinting and BookFoldPrintingSheets are three
                    // independent members. The wrapper neither orders their writes nor ties one to
                    // another.
                    return (bool)value.GetType().InvokeMember("BookFoldPrinting", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("BookFoldPrinting", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public bool BookFoldRevPrinting
        {
            get
            {
                try
                {
                    return (bool)value.GetType().InvokeMember("BookFoldRevPrinting", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("BookFoldRevPrinting", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }


        public int BookFoldPrintingSheets
        {
            get
            {
                try
                {
                    // The sheet count is unboxed as Int32. Zero or negative values are passed
                    // through on set, and any rejection comes from the target.
                    return (int)value.GetType().InvokeMember("BookFoldPrintingSheets", BindingFlags.GetProperty, null, value, new object[0]);
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("BookFoldPrintingSheets", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            }
        }
    }
}
