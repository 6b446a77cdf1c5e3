/*
 * Apart from VSTOObject, which hands back the stored object, each member forwards to a
 * paragraph-format object held by the wrapper, calling the member of the same name through
 * reflection's InvokeMember, so nothing is bound to a compile-time interface. Each member packs
 * its arguments, makes the call, then converts the boxed result: numbers are unboxed, enums take a
 * round trip through int, and results that have their own wrapper types are wrapped in a new
 * instance. A TargetInvocationException from the call is unwrapped so callers see the target's own
 * exception. The wrapped object is the only state, and no member depends on another having been
 * called first.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    
    /// <summary>
    /// Holds nothing but a reference to the target and caches no values, so two instances built
    /// over the same object act on the same formatting, and a change made through one is visible
    /// through the other at once.
    /// </summary>
    public class ParagraphFormatClass
    {
        
        /// <summary>
        /// Every forwarded call targets this object. It is internal rather than private so other
        /// code in the assembly can unwrap an instance, just as the setters below read the
        /// same-named field of Style, TabStops and Borders to pass the raw object on.
        /// </summary>
        internal object value;
        
        /// <summary>
        /// Stores the object as given, with no type or null check. A null here is noticed only
        /// later: the first forwarded member calls GetType on it, and the resulting
        /// NullReferenceException escapes because only TargetInvocationException is caught.
        /// </summary>
        public ParagraphFormatClass(object value)
        {
            this.value = value;
        }
        
        /// <summary>
        /// The Obsolete attribute makes every use of this property raise a compiler warning, while
        /// the getter itself does no forwarding.
        /// </summary>
        [global::System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                // Returns the very reference stored by the constructor, so anything done through
                // it acts on the same object this wrapper forwards to.
                return this.value;
            }
        }
        
        // Shim for Application
        public TorvoTor.PerfectIt.Interop.Word.Application Application
        {
            // Reads the target's Application property, passing an empty argument array, and wraps
            // a non-null result; a null result is returned as null, so callers must check before
            // use.
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, new Object[] {});
                    if (result != null)
                    {
                        // A fresh wrapper is built on every read, so two reads give two distinct
                        // wrapper instances even when both wrap the same underlying object; where
                        // identity matters, compare the wrapped objects, not the wrappers.
                        return new Application(result);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException e)
                {
                    // Reflection wraps any exception thrown inside the target member in a
                    // TargetInvocationException, and throwing the inner one lets callers catch the
                    // target's own exception type. Exceptions of other types, such as those
                    // InvokeMember raises before it reaches the target, are not caught and pass up
                    // unchanged. Rethrowing the inner object this way makes its recorded stack
                    // trace begin at this throw.
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Puts Count, boxed as a short, into a one-element array and invokes TabIndent as a method
        /// with it. For example, TabIndent(2) sends a boxed Int16 of 2. No range check is made
        /// here, so whatever the target does with an odd count is what happens.
        /// </summary>
        public void TabIndent([In, MarshalAs(UnmanagedType.Struct)] short Count)
        {
            object[] paramArray1;
            paramArray1 = new object[] {
                Count};
            try
            {
                this.value.GetType().InvokeMember("TabIndent", BindingFlags.InvokeMethod, null, this.value, paramArray1);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        
        // Shim for Creator
        public int Creator
        {
            get
            {
                try
                {
                    // Unboxes the result straight to int. This succeeds only when the target
                    // returns a boxed Int32; a boxed Int16 or Int64 raises InvalidCastException,
                    // which is not caught. The property is read-only, as it has no setter.
                    return (int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, new Object[] {}));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for Parent
        public object Parent
        {
            // Returns the parent untyped and unwrapped, unlike Application, so the caller chooses
            // what wrapper, if any, to put around it.
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, new Object[] {});
                    // Both branches of this test return the result as it is, so a null parent
                    // simply comes back as null.
                    if (result != null)
                    {
                        return result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Passes null as the argument array, which InvokeMember takes as no arguments, the same as
        /// the empty arrays the property getters send. Any return value is discarded, so an effect
        /// shows only on later reads of the other properties.
        /// </summary>
        public void Reset()
        {
            try
            {
                this.value.GetType().InvokeMember("Reset", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// A parameterless call forwarded by name, like Reset. It returns nothing to the caller.
        /// </summary>
        public void Space1()
        {
            try
            {
                this.value.GetType().InvokeMember("Space1", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// The name string must match the target's member exactly, because InvokeMember resolves it
        /// at run time; a mismatch surfaces only when this line runs, never at compile time.
        /// </summary>
        public void Space15()
        {
            try
            {
                this.value.GetType().InvokeMember("Space15", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Same shape as Space1 and Space15; the three differ only in the member name they send.
        /// </summary>
        public void Space2()
        {
            try
            {
                this.value.GetType().InvokeMember("Space2", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Same argument handling as TabIndent, with one boxed short in the array. Because the
        /// parameter is short, callers holding an int must cast it, and a count outside -32768 to
        /// 32767 cannot be passed at all.
        /// </summary>
        public void IndentCharWidth([In, MarshalAs(UnmanagedType.Struct)] short Count)
        {
            object[] paramArray1;
            paramArray1 = new object[] {
                Count};
            try
            {
                this.value.GetType().InvokeMember("IndentCharWidth", BindingFlags.InvokeMethod, null, this.value, paramArray1);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Shares its argument packing with IndentCharWidth, TabIndent and TabHangingIndent, so a
        /// change to how the count is passed has to be made in all four.
        /// </summary>
        public void IndentFirstLineCharWidth([In, MarshalAs(UnmanagedType.Struct)] short Count)
        {
            object[] paramArray1;
            paramArray1 = new object[] {
                Count};
            try
            {
                this.value.GetType().InvokeMember("IndentFirstLineCharWidth", BindingFlags.InvokeMethod, null, this.value, paramArray1);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// A no-argument method call. CloseUp, OpenUp and OpenOrCloseUp each send only their own
        /// name, so the target alone decides what each one changes.
        /// </summary>
        public void CloseUp()
        {
            try
            {
                this.value.GetType().InvokeMember("CloseUp", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        
        public void OpenUp()
        {
            try
            {
                this.value.GetType().InvokeMember("OpenUp", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Sends only the name OpenOrCloseUp, with no flag saying which way to go; the choice is
        /// left to the target.
        /// </summary>
        public void OpenOrCloseUp()
        {
            try
            {
                this.value.GetType().InvokeMember("OpenOrCloseUp", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// The fourth short-count forwarder. TabHangingIndent(-1), for example, passes a boxed
        /// Int16 of -1 through untouched, leaving any check on negative counts to the target.
        /// </summary>
        public void TabHangingIndent([In, MarshalAs(UnmanagedType.Struct)] short Count)
        {
            object[] paramArray1;
            paramArray1 = new object[] {
                Count};
            try
            {
                this.value.GetType().InvokeMember("TabHangingIndent", BindingFlags.InvokeMethod, null, this.value, paramArray1);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Calls a method named GetLifetimeService on the wrapped object by reflection, not on this
        /// wrapper, and returns the result untyped, null included. Because the lookup is by name,
        /// it works only if the target's runtime type exposes a member with that name.
        /// </summary>
        public object GetLifetimeService()
        {
            try
            {
                object result = this.value.GetType().InvokeMember("GetLifetimeService", BindingFlags.InvokeMethod, null, this.value, null);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Same pattern as GetLifetimeService. Nothing is cached, so each call here is a new call
        /// on the target.
        /// </summary>
        public object InitializeLifetimeService()
        {
            try
            {
                object result = this.value.GetType().InvokeMember("InitializeLifetimeService", BindingFlags.InvokeMethod, null, this.value, null);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        
        // Shim for Duplicate
        public TorvoTor.PerfectIt.Interop.Word.ParagraphFormat Duplicate
        {
            // Reads Duplicate and wraps a non-null result in ParagraphFormat, a different wrapper
            // type from this class. Each read makes a new call to the target and builds a new
            // wrapper.
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Duplicate", BindingFlags.GetProperty, null, this.value, new Object[] {});
                    if (result != null)
                    {
                        return new ParagraphFormat(result);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for PredefinedStyle
        public object PredefinedStyle
        {
            // A write-only property that sets the target's Style member, not a member named
            // PredefinedStyle, and passes the caller's object as is. Unlike the Style setter it
            // does no unwrapping, so handing it a Style wrapper would send the wrapper itself
            // rather than its inner object.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Style", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for Style
        public TorvoTor.PerfectIt.Interop.Word.Style Style
        {
            // Reads Style and wraps a non-null result in a new Style wrapper; a null result stays
            // null.
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Style", BindingFlags.GetProperty, null, this.value, new Object[] {});
                    if (result != null)
                    {
                        return new Style(result);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // Unwraps the given Style by reading its internal value field and writes that raw
            // object to the target. A null argument makes value.value throw NullReferenceException
            // before any call is made, so null is never forwarded through this setter;
            // PredefinedStyle, by contrast, sends whatever it is given, null included.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Style", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value.value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for Alignment
        public WdParagraphAlignment Alignment
        {
            // Converts in two steps: the boxed result is unboxed to int, then cast to
            // WdParagraphAlignment. The unbox needs exactly a boxed Int32, while the enum cast
            // accepts any int. A boxed 1 becomes the enum value numbered 1, and a boxed 7 becomes
            // an enum value numbered 7 even if no named member has that number.
            get
            {
                try
                {
                    return (WdParagraphAlignment)(int)(this.value.GetType().InvokeMember("Alignment", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            // Sends the enum's number as a boxed int rather than the enum itself; a value numbered
            // 3, for example, goes out as a boxed Int32 of 3. Nothing checks that the value is a
            // defined member.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Alignment", BindingFlags.SetProperty, null, this.value, new Object[] {
                        ((int)(value))});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for KeepTogether
        public int KeepTogether
        {
            get
            {
                try
                {
                    // Unboxes directly to int, so it works only while the target hands back a
                    // boxed Int32; a boxed Boolean or Int16 fails with InvalidCastException rather
                    // than being converted.
                    return (int)(this.value.GetType().InvokeMember("KeepTogether", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    // Boxes the caller's int and writes it unchanged. Values are not limited to
                    // any set here, so 5, for example, is forwarded as 5 and the target accepts or
                    // rejects it.
                    this.value.GetType().InvokeMember("KeepTogether", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for KeepWithNext
        public int KeepWithNext
        {
            // Same int get/set pattern as KeepTogether. A write and a later read are separate
            // calls, and nothing is cached, so a read shows whatever the target stored, which need
            // not be the number written.
            get
            {
                try
                {
                    return (int)(this.value.GetType().InvokeMember("KeepWithNext", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("KeepWithNext", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for PageBreakBefore
        public int PageBreakBefore
        {
            // An int round trip with no conversion either way: the getter unboxes and the setter
            // boxes. Every read is a fresh call to the target.
            get
            {
                try
                {
                    return (int)(this.value.GetType().InvokeMember("PageBreakBefore", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("PageBreakBefore", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for NoLineNumber
        public int NoLineNumber
        {
            // Same int forwarding as the flags above; reads fail with InvalidCastException unless
            // the result is a boxed Int32.
            get
            {
                try
                {
                    return (int)(this.value.GetType().InvokeMember("NoLineNumber", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("NoLineNumber", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for RightIndent
        public float RightIndent
        {
            get
            {
                try
                {
                    // Unboxes straight to float, so it succeeds only for a boxed Single. A boxed
                    // Double such as 36.0 raises InvalidCastException instead of being narrowed to
                    // 36f.
                    return (float)(this.value.GetType().InvokeMember("RightIndent", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    // Boxes the float as a Single, so 18.5f goes out as a boxed Single of 18.5.
                    // There is no unit conversion here; the number means whatever unit the target
                    // uses.
                    this.value.GetType().InvokeMember("RightIndent", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for LeftIndent
        public float LeftIndent
        {
            // Same float pattern as RightIndent. A negative value is forwarded just like a
            // positive one, since nothing here inspects the number.
            get
            {
                try
                {
                    return (float)(this.value.GetType().InvokeMember("LeftIndent", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("LeftIndent", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for FirstLineIndent
        public float FirstLineIndent
        {
            // Float get/set with no link to LeftIndent enforced here. Setting the two one after
            // the other means two separate calls, and any interplay between them is up to the
            // target.
            get
            {
                try
                {
                    return (float)(this.value.GetType().InvokeMember("FirstLineIndent", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("FirstLineIndent", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for LineSpacing
        public float LineSpacing
        {
            // A float forwarded both ways. Writing it and writing LineSpacingRule are independent
            // calls, so the caller picks their order and this class imposes none.
            get
            {
                try
                {
                    return (float)(this.value.GetType().InvokeMember("LineSpacing", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("LineSpacing", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for LineSpacingRule
        public WdLineSpacing LineSpacingRule
        {
            get
            {
                try
                {
                    // Unboxes to int, then casts to WdLineSpacing. As with Alignment, any integer
                    // the target returns becomes an enum value, defined or not.
                    return (WdLineSpacing)(int)(this.value.GetType().InvokeMember("LineSpacingRule", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    // Forwards the rule's number as a boxed Int32, not as the enum type.
                    this.value.GetType().InvokeMember("LineSpacingRule", BindingFlags.SetProperty, null, this.value, new Object[] {
                        ((int)(value))});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for SpaceBefore
        public float SpaceBefore
        {
            // A float forwarded both ways. The int-typed SpaceBeforeAuto is a separate member with
            // its own call, and nothing here keeps the two in step.
            get
            {
                try
                {
                    return (float)(this.value.GetType().InvokeMember("SpaceBefore", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("SpaceBefore", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for SpaceAfter
        public float SpaceAfter
        {
            // Mirrors SpaceBefore: a float here, with SpaceAfterAuto as a separate int member
            // written by its own call.
            get
            {
                try
                {
                    return (float)(this.value.GetType().InvokeMember("SpaceAfter", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("SpaceAfter", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for Hyphenation
        public int Hyphenation
        {
            // An int read and written without conversion; reading it needs the target to return a
            // boxed Int32.
            get
            {
                try
                {
                    return (int)(this.value.GetType().InvokeMember("Hyphenation", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("Hyphenation", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for WidowControl
        public int WidowControl
        {
            // Same int pattern. The setter does not read the current value first, so writing the
            // same number twice makes two calls.
            get
            {
                try
                {
                    return (int)(this.value.GetType().InvokeMember("WidowControl", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("WidowControl", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for FarEastLineBreakControl
        public int FarEastLineBreakControl
        {
            // Int forwarded both ways under this exact member name; as with every member here, a
            // name the target lacks shows up only at run time.
            get
            {
                try
                {
                    return (int)(this.value.GetType().InvokeMember("FarEastLineBreakControl", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("FarEastLineBreakControl", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for WordWrap
        public int WordWrap
        {
            // Same int get/set shape as the flags above.
            get
            {
                try
                {
                    return (int)(this.value.GetType().InvokeMember("WordWrap", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("WordWrap", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for HangingPunctuation
        public int HangingPunctuation
        {
            // Int forwarded unchanged; the getter's unbox and the setter's box both assume Int32.
            get
            {
                try
                {
                    return (int)(this.value.GetType().InvokeMember("HangingPunctuation", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("HangingPunctuation", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for HalfWidthPunctuationOnTopOfLine
        public int HalfWidthPunctuationOnTopOfLine
        {
            // Int forwarded unchanged in both directions.
            get
            {
                try
                {
                    return (int)(this.value.GetType().InvokeMember("HalfWidthPunctuationOnTopOfLine", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("HalfWidthPunctuationOnTopOfLine", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for AddSpaceBetweenFarEastAndAlpha
        public int AddSpaceBetweenFarEastAndAlpha
        {
            // Int round trip; no default is supplied if the target fails, because any failure
            // surfaces as the target's exception.
            get
            {
                try
                {
                    return (int)(this.value.GetType().InvokeMember("AddSpaceBetweenFarEastAndAlpha", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("AddSpaceBetweenFarEastAndAlpha", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for AddSpaceBetweenFarEastAndDigit
        public int AddSpaceBetweenFarEastAndDigit
        {
            // Same as AddSpaceBetweenFarEastAndAlpha, but under its own member name.
            get
            {
                try
                {
                    return (int)(this.value.GetType().InvokeMember("AddSpaceBetweenFarEastAndDigit", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("AddSpaceBetweenFarEastAndDigit", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for BaseLineAlignment
        public WdBaselineAlignment BaseLineAlignment
        {
            get
            {
                try
                {
                    // Reads the number through an int unbox and casts it, so a boxed 2, for
                    // example, becomes the WdBaselineAlignment value numbered 2.
                    return (WdBaselineAlignment)(int)(this.value.GetType().InvokeMember("BaseLineAlignment", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    // Writes the enum as its int number, matching the other enum setters.
                    this.value.GetType().InvokeMember("BaseLineAlignment", BindingFlags.SetProperty, null, this.value, new Object[] {
                        ((int)(value))});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for AutoAdjustRightIndent
        public int AutoAdjustRightIndent
        {
            get
            {
                try
                {
                    // Int forwarded both ways, with an unbox on read and a box on write.
                    return (int)(this.value.GetType().InvokeMember("AutoAdjustRightIndent", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("AutoAdjustRightIndent", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for DisableLineHeightGrid
        public int DisableLineHeightGrid
        {
            get
            {
                try
                {
                    // Same int get/set shape as AutoAdjustRightIndent.
                    return (int)(this.value.GetType().InvokeMember("DisableLineHeightGrid", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("DisableLineHeightGrid", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for TabStops
        public TorvoTor.PerfectIt.Interop.Word.TabStops TabStops
        {
            get
            {
                try
                {
                    // Wraps a non-null result in a new TabStops wrapper on every read, so keeping
                    // one wrapper and reusing it saves a reflection call per access; null passes
                    // through as null.
                    object result = this.value.GetType().InvokeMember("TabStops", BindingFlags.GetProperty, null, this.value, new Object[] {});
                    if (result != null)
                    {
                        return new TabStops(result);
                    }
                    else
                    {
                        return null;
                    }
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
                    // Unwraps the given TabStops and writes its raw object to the target. A null
                    // argument throws NullReferenceException from value.value before any call is
                    // made.
                    this.value.GetType().InvokeMember("TabStops", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value.value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for Borders
        public TorvoTor.PerfectIt.Interop.Word.Borders Borders
        {
            get
            {
                try
                {
                    // Reads Borders and builds a new wrapper around a non-null result; a null
                    // result is returned as null.
                    object result = this.value.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, this.value, new Object[] {});
                    if (result != null)
                    {
                        return new Borders(result);
                    }
                    else
                    {
                        return null;
                    }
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
                    // Mirrors the TabStops setter: the target receives the inner object, not the
                    // wrapper, and a null argument fails before the call.
                    this.value.GetType().InvokeMember("Borders", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value.value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for Shading
        public TorvoTor.PerfectIt.Interop.Word.Shading Shading
        {
            get
            {
                try
                {
                    // Getter only, so through this class shading can be changed only by way of the
                    // returned wrapper, never replaced outright.
                    object result = this.value.GetType().InvokeMember("Shading", BindingFlags.GetProperty, null, this.value, new Object[] {});
                    if (result != null)
                    {
                        return new Shading(result);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for OutlineLevel
        public WdOutlineLevel OutlineLevel
        {
            get
            {
                try
                {
                    // An int unbox followed by a cast to WdOutlineLevel; an integer with no named
                    // member still yields an enum value.
                    return (WdOutlineLevel)(int)(this.value.GetType().InvokeMember("OutlineLevel", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    // Sends the level's number as a boxed Int32.
                    this.value.GetType().InvokeMember("OutlineLevel", BindingFlags.SetProperty, null, this.value, new Object[] {
                        ((int)(value))});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for CharacterUnitRightIndent
        public float CharacterUnitRightIndent
        {
            get
            {
                try
                {
                    // Float get/set; like RightIndent, the getter needs exactly a boxed Single.
                    return (float)(this.value.GetType().InvokeMember("CharacterUnitRightIndent", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("CharacterUnitRightIndent", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for CharacterUnitLeftIndent
        public float CharacterUnitLeftIndent
        {
            get
            {
                try
                {
                    // Same float pattern, with no link to LeftIndent kept here.
                    return (float)(this.value.GetType().InvokeMember("CharacterUnitLeftIndent", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("CharacterUnitLeftIndent", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for CharacterUnitFirstLineIndent
        public float CharacterUnitFirstLineIndent
        {
            get
            {
                try
                {
                    // Float forwarded both ways; reads made after a write are fresh calls, not
                    // cached copies.
                    return (float)(this.value.GetType().InvokeMember("CharacterUnitFirstLineIndent", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("CharacterUnitFirstLineIndent", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for LineUnitBefore
        public float LineUnitBefore
        {
            get
            {
                try
                {
                    // Float forwarded both ways; a boxed Double from the target would fail the
                    // unbox.
                    return (float)(this.value.GetType().InvokeMember("LineUnitBefore", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("LineUnitBefore", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for LineUnitAfter
        public float LineUnitAfter
        {
            get
            {
                try
                {
                    // Same float pattern as LineUnitBefore, under its own member name.
                    return (float)(this.value.GetType().InvokeMember("LineUnitAfter", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("LineUnitAfter", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for ReadingOrder
        public WdReadingOrder ReadingOrder
        {
            get
            {
                try
                {
                    // Unboxes to int and casts to WdReadingOrder; any integer becomes an enum
                    // value.
                    return (WdReadingOrder)(int)(this.value.GetType().InvokeMember("ReadingOrder", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    // Writes the order as its int number.
                    this.value.GetType().InvokeMember("ReadingOrder", BindingFlags.SetProperty, null, this.value, new Object[] {
                        ((int)(value))});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for SpaceBeforeAuto
        public int SpaceBeforeAuto
        {
            get
            {
                try
                {
                    // The int companion to SpaceBefore, read and written through its own call.
                    return (int)(this.value.GetType().InvokeMember("SpaceBeforeAuto", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("SpaceBeforeAuto", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for SpaceAfterAuto
        public int SpaceAfterAuto
        {
            get
            {
                try
                {
                    // The int companion to SpaceAfter, forwarded the same way as SpaceBeforeAuto.
                    return (int)(this.value.GetType().InvokeMember("SpaceAfterAuto", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("SpaceAfterAuto", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for MirrorIndents
        public int MirrorIndents
        {
            get
            {
                try
                {
                    // Int forwarded both ways, with no conversion.
                    return (int)(this.value.GetType().InvokeMember("MirrorIndents", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    this.value.GetType().InvokeMember("MirrorIndents", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for TextboxTightWrap
        public WdTextboxTightWrap TextboxTightWrap
        {
            get
            {
                try
                {
                    // Unboxes to int and casts to WdTextboxTightWrap, like the other enum getters.
                    return (WdTextboxTightWrap)(int)(this.value.GetType().InvokeMember("TextboxTightWrap", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    // Sends the enum's number as a boxed int.
                    this.value.GetType().InvokeMember("TextboxTightWrap", BindingFlags.SetProperty, null, this.value, new Object[] {
                        ((int)(value))});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        // Shim for CollapsedByDefault
        public int CollapsedByDefault
        {
            get
            {
                try
                {
                    // The last int flag, read by unboxing a boxed Int32; any other boxed type
                    // raises InvalidCastException.
                    return (int)(this.value.GetType().InvokeMember("CollapsedByDefault", BindingFlags.GetProperty, null, this.value, new Object[] {
                    }));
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
                    // Boxes the int and writes it; a failure inside the target surfaces as the
                    // target's own exception through the catch below.
                    this.value.GetType().InvokeMember("CollapsedByDefault", BindingFlags.SetProperty, null, this.value, new Object[] {
                        value});
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
