using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    // Summary: This class/interface relates to a group of paragraphs in a document.
    public class Paragraphs : IEnumerable<Paragraph>
    {

        // Summary: Retrieve the encapsulated object
        internal object value;
        public IEnumerator<Paragraph> GetEnumerator()
        {
            // The automation object's enumerator is fetched by a late-bound "GetEnumerator" call
            // and wrapped so that each item comes back as a Paragraph wrapper instead of a raw
            // automation object. Each call starts a new enumeration over the host collection as it
            // stands at that moment.
            return new ParagraphEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator",
                BindingFlags.Default | BindingFlags.InvokeMethod,
                null,
                value,
                null));
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator goes through the generic one, so both foreach styles
            // share a single late-bound call path.
            return GetEnumerator();
        }

        // Summary: This constructor will generate a Paragraphs wih underlying RCW
        public Paragraphs(Object value)
        {
            // The wrapper holds the automation reference as given and does not check it. Every
            // member below calls GetType() on this field, so a null here only surfaces as a
            // NullReferenceException on first use.
            this.value = value;
        }

        // Summary: Returns underlying RCW
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
        public object VSTOObject
        {
            // This returns the same reference that was passed to the constructor, not a new
            // wrapper. Callers that use it work on the live document object.
            get { return value; }
        }

        // Summary: This function appends one or more paragraphs (a paragraph marked) to the document.
        // Parameters:
        //   Range: if specified, the new paragraphs will insert at start of the Range object.
        // Returns: Paragraph object. The first paragraph added to the document of type
        //   Paragraph.
        public Paragraph Add([In] [Optional] [MarshalAs(UnmanagedType.Struct)] Object Range)
        {
            // When a C# caller leaves out the optional Range, the compiler passes Missing.Value
            // here. The late-bound call then sends it as an omitted argument, and the host inserts
            // at its default position.
            Object[] paramArray = { Range };
            try
            {
                // Every late-bound call in this class goes through Type.InvokeMember on the
                // automation object's runtime type. Member names are plain strings, so a
                // misspelling only fails at run time, as a host or binder error.
                Object res = value.GetType().InvokeMember("Add",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    paramArray);
                // A null result is passed back as null rather than wrapped. Callers must check for
                // null before using the returned Paragraph.
                if (res != null)
                    return new Paragraph(res);
                return null;
            }
            catch (TargetInvocationException tie)
            {
                // Reflection wraps any error raised by the host in a TargetInvocationException.
                // Throwing the inner exception gives callers the host's own exception, usually a
                // COMException that carries the host's error code, instead of the reflection
                // wrapper.
                throw tie.InnerException;
            }
        }

        // Summary: This function removes the spacing before the paragraphs.
        public void CloseUp()
        {
            try
            {
                value.GetType().InvokeMember("CloseUp",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        // Summary: This function adds spacing before the paragraphs.
        public void OpenUp()
        {
            try
            {
                value.GetType().InvokeMember("OpenUp",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        // Summary: This function toggles the spacing before the paragraphs.
        public void OpenOrCloseUp()
        {
            try
            {
                value.GetType().InvokeMember("OpenOrCloseUp",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        // Summary: This function creates a hanging indent for paragraphs. It moves the
        // left edge of the remaining lines to the next tab-stop and sets LeftIndent.
        //
        // Parameters:
        //   Count:
        //     Number of hanging indents to add (if 0 or missing, 1 will be used).
        public void TabHangingIndent([In] [MarshalAs(UnmanagedType.Struct)] short Count)
        {
            // The short is boxed as Int16 before it is sent, so the host receives a 16-bit integer
            // argument. Per the summary above, 0 is treated the same as 1.
            Object[] paramArray = { Count };
            try
            {
                value.GetType().InvokeMember("TabHangingIndent",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    paramArray);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        // Summary: This function moves the left edge of the paragraph to the next tab-stop
        // and sets LeftIndent.
        //
        // Parameters:
        //   Count:
        //     Number of hanging indents to add (if 0 or missing, 1 will be used).
        public void TabIndent([In] [MarshalAs(UnmanagedType.Struct)] short Count)
        {
            // This boxes a 16-bit count, the same way TabHangingIndent does. The summary reads 0
            // as a single step.
            Object[] paramArray = { Count };
            try
            {
                value.GetType().InvokeMember("TabIndent",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    paramArray);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        // Summary: This function is used to reset the paragraphs to normal paragraph
        // style
        public void Reset()
        {
            try
            {
                // The host performs the reset. No state is held on this side, so nothing needs
                // refreshing afterwards.
                value.GetType().InvokeMember("Reset",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        // Summary: This function will set the current line spacing to single.
        public void Space1()
        {
            try
            {
                value.GetType().InvokeMember("Space1",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        // Summary: This function will set the current line spacing to 1.5 lines.
        public void Space15()
        {
            try
            {
                value.GetType().InvokeMember("Space15",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        // Summary: This function will set the current line spacing to double.
        public void Space2()
        {
            try
            {
                value.GetType().InvokeMember("Space2",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        // Summary: This function increases or decreases the indents on each paragraph to
        // the closest gridline, depending the specified value.
        //
        // Parameters:
        //   Count:
        //     If positive, it increases the indent to the next gridline. If negative, it
        //     unindents to the previous gridline.
        public void IndentCharWidth([In] [MarshalAs(UnmanagedType.Struct)] short Count)
        {
            // The sign of Count sets the direction: a positive value indents and a negative value
            // unindents. The short is boxed as Int16 for the late-bound call.
            Object[] paramArray = { Count };
            try
            {
                value.GetType().InvokeMember("IndentCharWidth",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    paramArray);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        // Summary: This function increases the first-line indent on the first paragraph
        // in the group.
        //
        // Parameters:
        //   Count:
        //     If positive, it increases the indent to the next gridline. If negative, it
        //     unindents to the previous gridline.
        public void IndentFirstLineCharWidth([In] [MarshalAs(UnmanagedType.Struct)] short Count)
        {
            // This follows the same sign rule as IndentCharWidth, but per the summary it acts only
            // on the first line of the first paragraph in the group.
            Object[] paramArray = { Count };
            try
            {
                value.GetType().InvokeMember("IndentFirstLineCharWidth",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    paramArray);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        // Summary: This function promotes the given paragraphs in an outline. Promoted paragraphs
        // become more important, emphasized paragraphs. For example, you can promote a
        // level-two heading (Heading 2) to the level-one heading (Heading 1).
        public void OutlinePromote()
        {
            try
            {
                // Outline changes act on the whole group in one host call, not paragraph by
                // paragraph.
                value.GetType().InvokeMember("OutlinePromote",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        // Summary: This function demotes the given paragraphs in an outline. Demoted paragraphs
        // become less-significant, subordinate paragraphs. For example, you can demote
        // a level-two heading (Heading 2) to level-three body text. If the selection includes
        // heading text, placed above body text, both will be demoted.
        public void OutlineDemote()
        {
            try
            {
                value.GetType().InvokeMember("OutlineDemote",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        // Summary: This function demotes the specified paragraphs an outline. Demoted paragraphs
        // become less-significant, subordinate paragraphs. For example, you can demote
        // a level-two heading (Heading 2) to level-three body text. If the selection includes
        // heading text, placed above body text, both will be demoted. OutlineDemoteToBody
        // differs from OutlineDemote because it demotes the Heading 1 paragraphs to the
        // Body Text style.
        public void OutlineDemoteToBody()
        {
            try
            {
                // Unlike OutlineDemote, this call also moves Heading 1 paragraphs to body text, as
                // the summary describes.
                value.GetType().InvokeMember("OutlineDemoteToBody",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        // Summary: This function increases the indent level by one indent for a group paragraphs'.
        public void Indent()
        {
            try
            {
                value.GetType().InvokeMember("Indent",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        // Summary: This function decreases the indent level by one indent for a group 
        // paragraphs'.
        public void Outdent()
        {
            try
            {
                value.GetType().InvokeMember("Outdent",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        // Summary: Increase the line spacing between paragraphs.
        public void IncreaseSpacing()
        {
            try
            {
                value.GetType().InvokeMember("IncreaseSpacing",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        // Summary: Decrease the line spacing between paragraphs.
        public void DecreaseSpacing()
        {
            try
            {
                value.GetType().InvokeMember("DecreaseSpacing",
                    BindingFlags.Default | BindingFlags.InvokeMethod,
                    null,
                    value,
                    null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        // Summary: Return the number of paragraphs in the given group.
        public int Count
        {
            get
            {
                try
                {
                    // The unboxing cast needs the host to return a boxed Int32. Any other boxed
                    // numeric type would raise InvalidCastException here, and that exception is
                    // not caught by the TargetInvocationException handler.
                    return (int)value.GetType().InvokeMember("Count",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves the first Paragraph object in the Paragraphs group.
        public Paragraph First
        {
            get
            {
                try
                {
                    // First is read as a property and not called as a method, so it uses
                    // GetProperty binding.
                    Object res = value.GetType().InvokeMember("First",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // A null result gives back null instead of a wrapper around null.
                    if (res != null)
                        return new Paragraph(res);
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves the last Paragraph object in the Paragraphs group.
        public Paragraph Last
        {
            get
            {
                try
                {
                    Object res = value.GetType().InvokeMember("Last",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    if (res != null)
                        return new Paragraph(res);
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves the Application object.
        public Application Application
        {
            get
            {
                try
                {
                    // Each read creates a new Application wrapper around whatever the host
                    // returns. Two reads give back two wrapper instances.
                    Object res = value.GetType().InvokeMember("Application",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    if (res != null)
                        return new Application(res);
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves a numeric code that indicates whether the current paragraph
        // group was created in Word ( wdCreatorWord) or by another application that supports
        // Word VBA macros.
        public int Creator
        {
            get
            {
                try
                {
                    // The creator code is returned as a raw int and is not mapped to any enum.
                    return (int)value.GetType().InvokeMember("Creator",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves the parent object of the paragraphs.
        public Object Parent
        {
            get
            {
                try
                {
                    // Parent is returned unwrapped, as a raw automation object, because its type
                    // depends on what owns this group.
                    Object res = value.GetType().InvokeMember("Parent",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    if (res != null)
                        return res;
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves the paragraph format of the current paragraph.Sets the paragraph
        // format of the current paragraph.
        public ParagraphFormat Format
        {
            get
            {
                try
                {
                    // Each read builds a new ParagraphFormat wrapper. Changes made through it go
                    // to the host object that the host returned.
                    Object res = value.GetType().InvokeMember("Format",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    if (res != null)
                        return new ParagraphFormat(res);
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

            }
            set
            {
                try
                {
                    // Inside this setter, "value" is the incoming ParagraphFormat, and the host
                    // receives its wrapped automation object. "this.value" is the automation
                    // object of this group. A null ParagraphFormat throws NullReferenceException
                    // before any host call is made.
                    this.value.GetType().InvokeMember("Format",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value.value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves a TabStops object that represents the tab stops for the paragraph.
        public TabStops TabStops
        {
            get
            {
                try
                {
                    Object res = value.GetType().InvokeMember("TabStops",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    if (res != null)
                        return new TabStops(res);
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // The host receives the raw object held inside the TabStops wrapper, not the
                    // wrapper itself. A null argument fails locally, before any host call.
                    this.value.GetType().InvokeMember("TabStops",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value.value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves a Borders collection that represents the borders for the paragraphs.
        public Borders Borders
        {
            get
            {
                try
                {
                    Object res = value.GetType().InvokeMember("Borders",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    if (res != null)
                        return new Borders(res);
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // This unwraps Borders to its automation object before the call, following the
                    // same pattern as the Format setter.
                    this.value.GetType().InvokeMember("Borders",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value.value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Sets the paragraph style to a predefined style. Can be set by a constant,
        // numeric value, or by the name of the predefined style.
        public Object PredefinedStyle
        {
            set
            {
                try
                {
                    // This writes to the host's "Style" property. No host member is named
                    // "PredefinedStyle". Passing the value as is lets a caller supply a style
                    // name, a numeric constant or a style object, and the host resolves it.
                    this.value.GetType().InvokeMember("Style",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves a Style object that represents the style for the paragraphs. Can
        // be enumerated by the name or constant of the predefined styles.Sets a Style object
        // that represents the style for the paragraphs.
        public Style Style
        {
            get
            {
                try
                {
                    // The Style getter and setter use the same host property as PredefinedStyle.
                    // This getter always wraps the result as a Style.
                    Object res = value.GetType().InvokeMember("Style",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    if (res != null)
                        return new Style(res);
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // Here the host receives the Style wrapper's inner object, whereas
                    // PredefinedStyle passes its argument as given.
                    this.value.GetType().InvokeMember("Style",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value.value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets a value that represents the alignment of the specified
        // paragraphs. Can be one of these WdParagraphAlignment constants: wdAlignParagraphLeft,
        // wdAlignParagraphCenter, wdAlignParagraphRight, wdAlignParagraphJustify, wdAlignParagraphDistributed,
        // wdAlignParagraphJustifyLow, wdAlignParagraphJustifyMed, or wdAlignParagraphJustifyHi.
        public WdParagraphAlignment Alignment
        {
            get
            {
                try
                {
                    // The host returns a boxed int, which must be unboxed to int before it is
                    // converted to the enum. A direct unbox to the enum type would fail on a boxed
                    // Int32. Numbers outside the named constants still convert, without checking.
                    return (WdParagraphAlignment)(int)value.GetType().InvokeMember("Alignment",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // The enum is sent as a plain int so that the late-bound binder passes an
                    // integer, not a managed enum type.
                    this.value.GetType().InvokeMember("Alignment",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { (int)value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets a value that indicates whether Microsoft Word keeps
        // all lines in the specified paragraphs on the same page when the document is paginated.
        public int KeepTogether
        {
            get
            {
                try
                {
                    // This flag comes back as an int and not a bool because the host uses integer
                    // truth values. Across a group of mixed paragraphs, the host can return a
                    // value that is neither true nor false.
                    return (int)value.GetType().InvokeMember("KeepTogether",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // The int is passed through unchanged. The host decides which values it
                    // accepts and raises an error for the rest.
                    this.value.GetType().InvokeMember("KeepTogether",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets a value that indicates whether Microsoft Word keeps the
        // specified paragraph on the same page as the paragraph that follows it when the
        // document is paginated.
        public int KeepWithNext
        {
            get
            {
                try
                {
                    // This is an int flag, like KeepTogether. A group whose paragraphs disagree
                    // may not read back as a plain true or false.
                    return (int)value.GetType().InvokeMember("KeepWithNext",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("KeepWithNext",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets a value that indicates whether a page break is forced
        // before the specified paragraphs.
        public int PageBreakBefore
        {
            get
            {
                try
                {
                    // This is an integer flag from the host, with the same mixed-group caveat as
                    // the other flags.
                    return (int)value.GetType().InvokeMember("PageBreakBefore",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("PageBreakBefore",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets a value that indicates wheter line numbering is suppressed
        // for the specified paragraphs.
        public int NoLineNumber
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("NoLineNumber",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("NoLineNumber",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets the indent distance in points from the right edge of
        // the paragraphs to the right margin or, in right to left documents, from the right
        // edge of the paragraph to the right margin.
        public float RightIndent
        {
            get
            {
                try
                {
                    // The unboxing cast needs a boxed Single. A boxed Double from the host would
                    // raise InvalidCastException, and that exception escapes the catch.
                    return (float)value.GetType().InvokeMember("RightIndent",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // A float is boxed as Single and sent in points. For example, 36 points equals
                    // half an inch.
                    this.value.GetType().InvokeMember("RightIndent",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets the indent distance in points from the left edge of
        // the paragraphs to the left margin or, in right to left documents, from the left
        // field of the paragraphs to the left margin.
        public float LeftIndent
        {
            get
            {
                try
                {
                    // This unboxes a Single in points, with the same type rule as RightIndent.
                    return (float)value.GetType().InvokeMember("LeftIndent",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("LeftIndent",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets the indent distance in points of the first line of the
        // specified paragraphs.
        public float FirstLineIndent
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("FirstLineIndent",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // A negative first-line value puts the first line left of LeftIndent, giving a
                    // hanging layout.
                    this.value.GetType().InvokeMember("FirstLineIndent",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves a Single value that represents the spacing in points between
        // lines in the specified range.
        public float LineSpacing
        {
            get
            {
                try
                {
                    // The value is in points, and how the host reads it depends on
                    // LineSpacingRule. For example, 12 under a multiple rule means single spacing.
                    return (float)value.GetType().InvokeMember("LineSpacing",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("LineSpacing",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets the spacing between lines in a range. Can be one of the
        // WdLineSpacing constants: wdLineSpaceSingle, wdLineSpace1pt5, wdLineSpaceDouble,
        // wdLineSpaceAtLeast, wdLineSpaceExactly, or wdLineSpaceMultiple.
        public WdLineSpacing LineSpacingRule
        {
            get
            {
                try
                {
                    // This unboxes to int and then converts to WdLineSpacing, the same as
                    // Alignment.
                    return (WdLineSpacing)(int)value.GetType().InvokeMember("LineSpacingRule",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // The enum is sent as an int for the late-bound binder.
                    this.value.GetType().InvokeMember("LineSpacingRule",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { (int)value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets the amount of spacing before the specified paragraphs.
        public float SpaceBefore
        {
            get
            {
                try
                {
                    // This unboxes a Single spacing value in points.
                    return (float)value.GetType().InvokeMember("SpaceBefore",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("SpaceBefore",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets the amount of spacing, in points, after the specified
        // paragraphs.
        public float SpaceAfter
        {
            get
            {
                try
                {
                    // This unboxes a Single spacing value in points.
                    return (float)value.GetType().InvokeMember("SpaceAfter",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("SpaceAfter",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets a value that indicates whether Microsoft Word hyphenates
        // words in the specified paragraphs.
        public int Hyphenation
        {
            get
            {
                try
                {
                    // This is an integer flag, not a bool.
                    return (int)value.GetType().InvokeMember("Hyphenation",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Hyphenation",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets a value that indicates whether Microsoft Word controls
        // widows and orphans in the specified paragraphs.
        public int WidowControl
        {
            get
            {
                try
                {
                    // This is an integer flag, not a bool.
                    return (int)value.GetType().InvokeMember("WidowControl",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("WidowControl",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves a Shading object that represents the shading for the paragraphs.
        public Shading Shading
        {
            get
            {
                try
                {
                    // Shading has only a getter, so it is changed through the returned object's
                    // own members.
                    Object res = value.GetType().InvokeMember("Shading",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    if (res != null)
                        return new Shading(res);
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets a value which indicates whether line break control is
        // enabled for the specified paragraph.
        public int FarEastLineBreakControl
        {
            get
            {
                try
                {
                    // This is an integer flag, not a bool.
                    return (int)value.GetType().InvokeMember("FarEastLineBreakControl",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("FarEastLineBreakControl",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets a value which indicates whether word breaks are allowed
        // in the middle of words.
        //
        // Returns:
        //     Returns Long. True if words can be broken in the middle; False otherwise.
        public int WordWrap
        {
            get
            {
                try
                {
                    // The summary calls this a Long, but it is read here as a boxed Int32.
                    return (int)value.GetType().InvokeMember("WordWrap",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("WordWrap",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets a value which indicates whether the Far East line-breaking
        // rules collapse punctuation marks that fall at the beginning or end of a line.
        //
        // Returns:
        //     Long. True if punctuation marks are collapsed for the character.
        public int HangingPunctuation
        {
            get
            {
                try
                {
                    // This is an integer flag that is unboxed as Int32.
                    return (int)value.GetType().InvokeMember("HangingPunctuation",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("HangingPunctuation",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets a value which indicates whether punctuation characters
        // are compressed so they occupy only half their normal width on the first line when
        // a line of East Asian text begins with that character.
        public int HalfWidthPunctuationOnTopOfLine
        {
            get
            {
                try
                {
                    // This is an integer flag that is unboxed as Int32.
                    return (int)value.GetType().InvokeMember("HalfWidthPunctuationOnTopOfLine",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("HalfWidthPunctuationOnTopOfLine",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets a value which indicates whether standard East Asian alphabetic
        // and numbers layout is enabled for the document. It determines whether Microsoft
        // Word automatically adjusts the spacing between East Asian and alphanumeric characters.
        //
        // Returns:
        //     Returns Long. True if standard East Asian alphabetic and numbers layout is enabled
        //     for the document; False otherwise.
        public int AddSpaceBetweenFarEastAndAlpha
        {
            get
            {
                try
                {
                    // This is an integer flag that is unboxed as Int32.
                    return (int)value.GetType().InvokeMember("AddSpaceBetweenFarEastAndAlpha",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("AddSpaceBetweenFarEastAndAlpha",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets a value which indicates whether Microsoft Word automatically
        // adjusts the spacing between East Asian and numeric characters.
        public int AddSpaceBetweenFarEastAndDigit
        {
            get
            {
                try
                {
                    // This is an integer flag that is unboxed as Int32.
                    return (int)value.GetType().InvokeMember("AddSpaceBetweenFarEastAndDigit",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("AddSpaceBetweenFarEastAndDigit",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Gets or sets the type of text vertical alignment on the line.
        public WdBaselineAlignment BaseLineAlignment
        {
            get
            {
                try
                {
                    // This converts int to enum, the same as Alignment. Numbers the enum does not
                    // name still convert.
                    return (WdBaselineAlignment)(int)value.GetType().InvokeMember("BaseLineAlignment",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // The enum is sent as an int.
                    this.value.GetType().InvokeMember("BaseLineAlignment",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { (int)value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets a value which indicates whether right indents are adjusted
        // automatically when LeftIndent and FirstLineIndent are set.
        public int AutoAdjustRightIndent
        {
            get
            {
                try
                {
                    // This is an integer flag.
                    return (int)value.GetType().InvokeMember("AutoAdjustRightIndent",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("AutoAdjustRightIndent",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets a value which indicates whether the specified paragraphs
        // snap to the document grid.
        public int DisableLineHeightGrid
        {
            get
            {
                try
                {
                    // This is an integer flag. Check the summary's wording against the host's
                    // behaviour before you rely on which value means snapping.
                    return (int)value.GetType().InvokeMember("DisableLineHeightGrid",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DisableLineHeightGrid",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Gets or sets an outlining level.
        public WdOutlineLevel OutlineLevel
        {
            get
            {
                try
                {
                    // This converts int to enum, the same as the other enum getters.
                    return (WdOutlineLevel)(int)value.GetType().InvokeMember("OutlineLevel",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // The enum is sent as an int. The host may refuse outline changes on
                    // paragraphs that use built-in heading styles.
                    this.value.GetType().InvokeMember("OutlineLevel",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { (int)value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets the right indent, measured in characters.
        public Single CharacterUnitRightIndent
        {
            get
            {
                try
                {
                    // The value is in character units, not points, and is unboxed as Single.
                    return (Single)value.GetType().InvokeMember("CharacterUnitRightIndent",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("CharacterUnitRightIndent",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets the left indent, measured in characters.
        public Single CharacterUnitLeftIndent
        {
            get
            {
                try
                {
                    // The value is in character units, not points.
                    return (Single)value.GetType().InvokeMember("CharacterUnitLeftIndent",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("CharacterUnitLeftIndent",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets the first line indent, measured in characters.
        public float CharacterUnitFirstLineIndent
        {
            get
            {
                try
                {
                    // The value is in character units. The float type here is the same type as
                    // Single.
                    return (float)value.GetType().InvokeMember("CharacterUnitFirstLineIndent",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("CharacterUnitFirstLineIndent",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets the amount of spacing, measured in lines, before the
        // paragraphs.
        public float LineUnitBefore
        {
            get
            {
                try
                {
                    // The value is in line units, not points.
                    return (float)value.GetType().InvokeMember("LineUnitBefore",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("LineUnitBefore",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves or sets the amount of spacing, measured in lines, after the
        // specified paragraphs.
        public float LineUnitAfter
        {
            get
            {
                try
                {
                    // The value is in line units, not points.
                    return (float)value.GetType().InvokeMember("LineUnitAfter",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("LineUnitAfter",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Returns or sets the reading order of the paragraphs. Can be either
        // wdReadingOrderLtr or wdReadingOrderRtl.
        public WdReadingOrder ReadingOrder
        {
            get
            {
                try
                {
                    // This converts int to enum, the same as the other enum getters.
                    return (WdReadingOrder)(int)value.GetType().InvokeMember("ReadingOrder",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // The enum is sent as an int.
                    this.value.GetType().InvokeMember("ReadingOrder",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { (int)value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Returns or sets a value that indicates whether Microsoft Word should space
        // the paragraph before based on a formula determined by the currently specified
        // font.
        public int SpaceBeforeAuto
        {
            get
            {
                try
                {
                    // This is an integer flag.
                    return (int)value.GetType().InvokeMember("SpaceBeforeAuto",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("SpaceBeforeAuto",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Returns or sets a value that indicates whether Microsoft Word should space
        // the paragraph after based on a formula determined by the currently specified font.
        public int SpaceAfterAuto
        {
            get
            {
                try
                {
                    // This is an integer flag.
                    return (int)value.GetType().InvokeMember("SpaceAfterAuto",
                        BindingFlags.Default | BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("SpaceAfterAuto",
                        BindingFlags.Default | BindingFlags.SetProperty,
                        null,
                        this.value,
                        new Object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        // Summary: Retrieves a Paragraph object that represents a single paragraph in the specified
        // collection.
        //
        // Parameters:
        //   i:
        //     The index value for the paragraph to be returned, where index points to the
        //     i-th object in the specified collection.
        public Paragraph this[int i]
        {
            get
            {
                try
                {
                    // The host indexer is called as the method "Item", with InvokeMethod binding.
                    // The index is 1-based, so i = 1 is the first paragraph. An index out of range
                    // raises a host error, which is rethrown below. Unlike First and Last, this
                    // wraps the result without checking it for null.
                    return new Paragraph(value.GetType().InvokeMember("Item",
                        BindingFlags.Default | BindingFlags.InvokeMethod,
                        null,
                        value,
                        new Object[] { i }));
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
    }
}
