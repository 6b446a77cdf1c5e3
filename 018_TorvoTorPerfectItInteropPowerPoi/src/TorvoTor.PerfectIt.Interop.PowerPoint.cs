/*
 * Wraps late-bound PowerPoint automation objects for text ranges, ruler levels and tab stops in
 * typed classes, each holding the raw host object in an internal field. Every member forwards to
 * the host by name through Type.InvokeMember, which goes through IDispatch for a COM object, and
 * passes its arguments in an object array in the order they are declared. An object result is put
 * in a new wrapper of the matching class, or returned as null when the host gives null, so calls
 * can be chained from one wrapper to the next. When the host call fails, the
 * TargetInvocationException from reflection is unwrapped and its inner exception is rethrown, so
 * callers see the host's own error. Enumeration asks the host object for its enumerator and hands
 * it to a typed enumerator class.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    using Microsoft.Vbe.Interop;
    
    /// <summary>
    /// Typed facade over a host text range. It holds no state of its own beyond the wrapped object,
    /// so two wrappers around the same host object see the same text, and each property read is a
    /// fresh round trip to the host.
    /// </summary>
    public class TextRange : System.Collections.Generic.IEnumerable<TextRange>
    {
        /// <summary>
        /// The late-bound host object that every member dispatches to. It is set once by the
        /// constructor and is internal so that other wrappers in this assembly can reach it; a null
        /// here makes every member throw NullReferenceException at its GetType call.
        /// </summary>
        internal System.Object value;
        /// <summary>
        /// Gets the host's own enumerator by invoking GetEnumerator on it, casts that to the
        /// non-generic IEnumerator and wraps it, so a foreach yields TextRange items rather than
        /// raw objects.
        /// </summary>
        public System.Collections.Generic.IEnumerator<TextRange> GetEnumerator()
        {
            return new TextRangeEnumerator((System.Collections.IEnumerator)(this.value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null)));
        }
        /// <summary>
        /// The explicit non-generic implementation forwards to the generic one, so both enumeration
        /// paths share the same host enumerator logic.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        /// <summary>
        /// Stores the given reference without checking or copying it; callers pass the raw object
        /// they got from the host or from another wrapper.
        /// </summary>
        public TextRange(object value)
        {
            this.value = value;
        }
        /// <summary>
        /// Exposes the unwrapped host object for code that needs members this class does not
        /// forward. The Obsolete attribute makes every use raise a compiler warning.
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
        /// Invokes the host's _Index method with a single integer and hands back whatever it
        /// returns, unwrapped, because its type is not fixed here.
        /// </summary>
        public object _Index(
            [In, MarshalAsAttribute(UnmanagedType.Struct)] int Index)
        {
            // The argument array is built before the try block; InvokeMember reads it by position,
            // so the slot order has to match the host method's parameter order.
            object[] paramArray1 = new object[1] { Index,  };
            try
            {
                object returnItem;
                // Late-bound call by name: a misspelled name only fails at run time, where
                // reflection reports a missing member instead of a compile error.
                returnItem = this.value.GetType().InvokeMember(@"_Index", BindingFlags.InvokeMethod, null, this.value, paramArray1);
                // Both branches return the raw result as it came back, null included.
                if (returnItem != null)
                {
                    return returnItem;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                // Rethrowing the inner exception surfaces the host's error, such as a
                // COMException, instead of the reflection wrapper around it.
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Returns the paragraphs of this range as a new TextRange. Start and Length default to -1
        /// and are forwarded unchanged, so the host decides what that value selects.
        /// </summary>
        public TextRange Paragraphs(
            [In, MarshalAsAttribute(UnmanagedType.Struct)] int Start = -1, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] int Length = -1)
        {
            // For example, Paragraphs(2, 3) fills the array as {2, 3}; Start is always first and
            // Length second.
            object[] paramArray1 = new object[2] { Start, Length,  };
            try
            {
                object returnItem;
                returnItem = this.value.GetType().InvokeMember(@"Paragraphs", BindingFlags.InvokeMethod, null, this.value, paramArray1);
                // A non-null host result gets a new wrapper each call, so the caller never shares
                // a wrapper with this range.
                if (returnItem != null)
                {
                    return new TextRange(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Same pattern as Paragraphs, but calls the host's Sentences member with Start and Length
        /// in that order.
        /// </summary>
        public TextRange Sentences(
            [In, MarshalAsAttribute(UnmanagedType.Struct)] int Start = -1, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] int Length = -1)
        {
            object[] paramArray1 = new object[2] { Start, Length,  };
            try
            {
                object returnItem;
                // The -1 defaults reach the host as ordinary integers; nothing here substitutes a
                // missing argument.
                returnItem = this.value.GetType().InvokeMember(@"Sentences", BindingFlags.InvokeMethod, null, this.value, paramArray1);
                if (returnItem != null)
                {
                    return new TextRange(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Returns the words of this range through the host's Words member, wrapping the result as
        /// a TextRange or returning null.
        /// </summary>
        public TextRange Words(
            [In, MarshalAsAttribute(UnmanagedType.Struct)] int Start = -1, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] int Length = -1)
        {
            object[] paramArray1 = new object[2] { Start, Length,  };
            try
            {
                object returnItem;
                returnItem = this.value.GetType().InvokeMember(@"Words", BindingFlags.InvokeMethod, null, this.value, paramArray1);
                if (returnItem != null)
                {
                    return new TextRange(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Calls the host's Characters member; Start and Length are passed positionally as two
        /// boxed integers.
        /// </summary>
        public TextRange Characters(
            [In, MarshalAsAttribute(UnmanagedType.Struct)] int Start = -1, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] int Length = -1)
        {
            object[] paramArray1 = new object[2] { Start, Length,  };
            try
            {
                object returnItem;
                returnItem = this.value.GetType().InvokeMember(@"Characters", BindingFlags.InvokeMethod, null, this.value, paramArray1);
                if (returnItem != null)
                {
                    return new TextRange(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Calls the host's Lines member with the same two positional integers and the same null
        /// and error handling.
        /// </summary>
        public TextRange Lines(
            [In, MarshalAsAttribute(UnmanagedType.Struct)] int Start = -1, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] int Length = -1)
        {
            object[] paramArray1 = new object[2] { Start, Length,  };
            try
            {
                object returnItem;
                returnItem = this.value.GetType().InvokeMember(@"Lines", BindingFlags.InvokeMethod, null, this.value, paramArray1);
                if (returnItem != null)
                {
                    return new TextRange(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Calls the host's Runs member; the result is another TextRange wrapper, so run lookups
        /// can be chained, for example Runs(1, 1).Font.
        /// </summary>
        public TextRange Runs(
            [In, MarshalAsAttribute(UnmanagedType.Struct)] int Start = -1, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] int Length = -1)
        {
            object[] paramArray1 = new object[2] { Start, Length,  };
            try
            {
                object returnItem;
                returnItem = this.value.GetType().InvokeMember(@"Runs", BindingFlags.InvokeMethod, null, this.value, paramArray1);
                if (returnItem != null)
                {
                    return new TextRange(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Takes no arguments, so null is passed as the argument array, which InvokeMember treats
        /// as an empty argument list; the host's result becomes a new TextRange.
        /// </summary>
        public TextRange TrimText()
        {
            try
            {
                object returnItem;
                returnItem = this.value.GetType().InvokeMember(@"TrimText", BindingFlags.InvokeMethod, null, this.value, null);
                if (returnItem != null)
                {
                    return new TextRange(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Sends NewText to the host's InsertAfter and wraps the range the host returns; this
        /// range's wrapper is not updated by the call.
        /// </summary>
        public TextRange InsertAfter(
            [In, MarshalAsAttribute(UnmanagedType.Struct)] string NewText = @"")
        {
            // The default string is placed in the array like any caller-supplied value, so the
            // host always receives one argument.
            object[] paramArray1 = new object[1] { NewText,  };
            try
            {
                object returnItem;
                returnItem = this.value.GetType().InvokeMember(@"InsertAfter", BindingFlags.InvokeMethod, null, this.value, paramArray1);
                if (returnItem != null)
                {
                    return new TextRange(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Mirror of InsertAfter that calls the host's InsertBefore with the same single argument
        /// and result handling.
        /// </summary>
        public TextRange InsertBefore(
            [In, MarshalAsAttribute(UnmanagedType.Struct)] string NewText = @"")
        {
            object[] paramArray1 = new object[1] { NewText,  };
            try
            {
                object returnItem;
                returnItem = this.value.GetType().InvokeMember(@"InsertBefore", BindingFlags.InvokeMethod, null, this.value, paramArray1);
                if (returnItem != null)
                {
                    return new TextRange(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Inserts a date or time through the host. The format enum is cast to int before boxing,
        /// while InsertAsField, defaulting to 0, which is msoFalse in MsoTriState, is boxed as its
        /// enum type.
        /// </summary>
        public TextRange InsertDateTime(
            [In, MarshalAsAttribute(UnmanagedType.Struct)] PpDateTimeFormat DateTimeFormat, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState InsertAsField = 0)
        {
            // Argument order is format first, then InsertAsField, matching the declared parameter
            // order.
            object[] paramArray1 = new object[2] { (int)DateTimeFormat, InsertAsField,  };
            try
            {
                object returnItem;
                returnItem = this.value.GetType().InvokeMember(@"InsertDateTime", BindingFlags.InvokeMethod, null, this.value, paramArray1);
                if (returnItem != null)
                {
                    return new TextRange(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Parameterless host call whose returned range, if any, is wrapped in a new TextRange.
        /// </summary>
        public TextRange InsertSlideNumber()
        {
            try
            {
                object returnItem;
                returnItem = this.value.GetType().InvokeMember(@"InsertSlideNumber", BindingFlags.InvokeMethod, null, this.value, null);
                if (returnItem != null)
                {
                    return new TextRange(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Sends the font name, character code and Unicode flag to the host's InsertSymbol in that
        /// order. Unicode defaults to 0, msoFalse.
        /// </summary>
        public TextRange InsertSymbol(
            [In, MarshalAsAttribute(UnmanagedType.Struct)] string FontName, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] int CharNumber, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState Unicode = 0)
        {
            // Three slots, filled positionally; swapping FontName and CharNumber here would pass a
            // string where the host expects a number.
            object[] paramArray1 = new object[3] { FontName, CharNumber, Unicode,  };
            try
            {
                object returnItem;
                returnItem = this.value.GetType().InvokeMember(@"InsertSymbol", BindingFlags.InvokeMethod, null, this.value, paramArray1);
                if (returnItem != null)
                {
                    return new TextRange(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Void members ignore whatever InvokeMember returns; only the side effect in the host
        /// matters.
        /// </summary>
        public void Select()
        {
            try
            {
                this.value.GetType().InvokeMember(@"Select", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Calls the host's Cut with no arguments; any host failure comes back as the unwrapped
        /// inner exception.
        /// </summary>
        public void Cut()
        {
            try
            {
                this.value.GetType().InvokeMember(@"Cut", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Calls the host's Copy with no arguments and discards any result.
        /// </summary>
        public void Copy()
        {
            try
            {
                this.value.GetType().InvokeMember(@"Copy", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Calls the host's Delete. The wrapper keeps its reference afterwards, so later calls on
        /// it go to whatever the host does with a deleted range.
        /// </summary>
        public void Delete()
        {
            try
            {
                this.value.GetType().InvokeMember(@"Delete", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Calls the host's Paste and wraps the returned range, or returns null when the host
        /// returns nothing.
        /// </summary>
        public TextRange Paste()
        {
            try
            {
                object returnItem;
                returnItem = this.value.GetType().InvokeMember(@"Paste", BindingFlags.InvokeMethod, null, this.value, null);
                if (returnItem != null)
                {
                    return new TextRange(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Forwards a case change to the host; the PpChangeCase value travels as its underlying
        /// int.
        /// </summary>
        public void ChangeCase(
            [In, MarshalAsAttribute(UnmanagedType.Struct)] PpChangeCase Type)
        {
            // Casting to int before boxing puts a plain integer into the argument array instead of
            // the managed enum value.
            object[] paramArray1 = new object[1] { (int)Type,  };
            try
            {
                this.value.GetType().InvokeMember(@"ChangeCase", BindingFlags.InvokeMethod, null, this.value, paramArray1);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Parameterless host call with no return value, forwarded by name.
        /// </summary>
        public void AddPeriods()
        {
            try
            {
                this.value.GetType().InvokeMember(@"AddPeriods", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Counterpart of AddPeriods with the same pattern.
        /// </summary>
        public void RemovePeriods()
        {
            try
            {
                this.value.GetType().InvokeMember(@"RemovePeriods", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Runs the host's Find. After defaults to 0 and MatchCase and WholeWords to 0, msoFalse; a
        /// null from the host, returned here as null, is how a caller sees an empty result.
        /// </summary>
        public TextRange Find(
            [In, MarshalAsAttribute(UnmanagedType.Struct)] string FindWhat, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] int After = 0, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState MatchCase = 0, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState WholeWords = 0)
        {
            // Four arguments in fixed order: search text, After, MatchCase, WholeWords.
            object[] paramArray1 = new object[4] { FindWhat, After, MatchCase, WholeWords,  };
            try
            {
                object returnItem;
                returnItem = this.value.GetType().InvokeMember(@"Find", BindingFlags.InvokeMethod, null, this.value, paramArray1);
                if (returnItem != null)
                {
                    return new TextRange(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Runs the host's Replace and wraps whatever range the host returns, or returns null if it
        /// returns none.
        /// </summary>
        public TextRange Replace(
            [In, MarshalAsAttribute(UnmanagedType.Struct)] string FindWhat, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] string ReplaceWhat, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] int After = 0, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState MatchCase = 0, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState WholeWords = 0)
        {
            // Five arguments: FindWhat, ReplaceWhat, After, MatchCase, WholeWords; ReplaceWhat
            // sits second, so it must not be moved after After.
            object[] paramArray1 = new object[5] { FindWhat, ReplaceWhat, After, MatchCase, WholeWords,  };
            try
            {
                object returnItem;
                returnItem = this.value.GetType().InvokeMember(@"Replace", BindingFlags.InvokeMethod, null, this.value, paramArray1);
                if (returnItem != null)
                {
                    return new TextRange(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Passes eight floats to the host's RotatedBounds and discards any return value.
        /// </summary>
        public void RotatedBounds(
            [In, MarshalAsAttribute(UnmanagedType.Struct)] float X1, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] float Y1, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] float X2, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] float Y2, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] float X3, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] float Y3, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] float x4, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] float y4)
        {
            // Each float is boxed in the order X1, Y1, X2, Y2, X3, Y3, x4, y4, pairing X and Y per
            // point.
            object[] paramArray1 = new object[8] { X1, Y1, X2, Y2, X3, Y3, x4, y4,  };
            try
            {
                this.value.GetType().InvokeMember(@"RotatedBounds", BindingFlags.InvokeMethod, null, this.value, paramArray1);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Parameterless host call forwarded by name, with no result.
        /// </summary>
        public void RtlRun()
        {
            try
            {
                this.value.GetType().InvokeMember(@"RtlRun", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Same shape as RtlRun, calling the host's LtrRun instead.
        /// </summary>
        public void LtrRun()
        {
            try
            {
                this.value.GetType().InvokeMember(@"LtrRun", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Number of items in the host range, read fresh from the host on each access.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    // The result is unboxed straight to int, so it must be a boxed Int32; a boxed
                    // short or long would raise InvalidCastException, which the catch below does
                    // not handle.
                    return (int)(this.value.GetType().InvokeMember(@"Count", BindingFlags.GetProperty, null, this.value, null));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Wraps the host's Application object in this assembly's Application class, or returns
        /// null when the host gives none.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    object returnItem;
                    returnItem = this.value.GetType().InvokeMember(@"Application", BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new Application(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Parent is returned raw because its type depends on where the range lives.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object returnItem;
                    returnItem = this.value.GetType().InvokeMember(@"Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return returnItem;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Wraps the host's ActionSettings object; each read builds a new wrapper.
        /// </summary>
        public ActionSettings ActionSettings
        {
            get
            {
                try
                {
                    object returnItem;
                    returnItem = this.value.GetType().InvokeMember(@"ActionSettings", BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new ActionSettings(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-only start position reported by the host, unboxed as int.
        /// </summary>
        public int Start
        {
            get
            {
                try
                {
                    return (int)(this.value.GetType().InvokeMember(@"Start", BindingFlags.GetProperty, null, this.value, null));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-only length reported by the host; like Start, it is fetched on every access and not
        /// cached.
        /// </summary>
        public int Length
        {
            get
            {
                try
                {
                    return (int)(this.value.GetType().InvokeMember(@"Length", BindingFlags.GetProperty, null, this.value, null));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Unboxed directly to float, so the host must return a boxed Single; a boxed double would
        /// throw InvalidCastException.
        /// </summary>
        public float BoundLeft
        {
            get
            {
                try
                {
                    return (float)(this.value.GetType().InvokeMember(@"BoundLeft", BindingFlags.GetProperty, null, this.value, null));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Top of the bounding box, read and unboxed the same way as BoundLeft.
        /// </summary>
        public float BoundTop
        {
            get
            {
                try
                {
                    return (float)(this.value.GetType().InvokeMember(@"BoundTop", BindingFlags.GetProperty, null, this.value, null));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Width of the bounding box, read as a float on each access.
        /// </summary>
        public float BoundWidth
        {
            get
            {
                try
                {
                    return (float)(this.value.GetType().InvokeMember(@"BoundWidth", BindingFlags.GetProperty, null, this.value, null));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Height of the bounding box, read as a float on each access.
        /// </summary>
        public float BoundHeight
        {
            get
            {
                try
                {
                    return (float)(this.value.GetType().InvokeMember(@"BoundHeight", BindingFlags.GetProperty, null, this.value, null));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// The host's text for this range, returned as a string, or null if the host returns null.
        /// </summary>
        public string Text
        {
            get
            {
                try
                {
                    object returnItem;
                    returnItem = this.value.GetType().InvokeMember(@"Text", BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        // A cast rather than as, so a non-string result raises
                        // InvalidCastException instead of turning into null.
                        return (string)(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            // Inside this setter, value is the new string and this.value is the host object, so
            // the two must not be swapped.
            set
            {
                try
                {
                    // SetProperty with a one-element array sends the new text as the property's
                    // only argument.
                    this.value.GetType().InvokeMember(@"Text", BindingFlags.SetProperty, null, this.value, new object[1] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Wraps the host's Font object; changes made through it act on the host's font, since no
        /// copy is kept here.
        /// </summary>
        public Font Font
        {
            get
            {
                try
                {
                    object returnItem;
                    returnItem = this.value.GetType().InvokeMember(@"Font", BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new Font(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Wraps the host's ParagraphFormat object in a new wrapper on each read.
        /// </summary>
        public ParagraphFormat ParagraphFormat
        {
            get
            {
                try
                {
                    object returnItem;
                    returnItem = this.value.GetType().InvokeMember(@"ParagraphFormat", BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new ParagraphFormat(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Indent level as an int, read from and written to the host by name.
        /// </summary>
        public int IndentLevel
        {
            get
            {
                try
                {
                    return (int)(this.value.GetType().InvokeMember(@"IndentLevel", BindingFlags.GetProperty, null, this.value, null));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            // The int is boxed into a one-element array and sent to the host through SetProperty.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(@"IndentLevel", BindingFlags.SetProperty, null, this.value, new object[1] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// The host returns a boxed integer, and the CLR allows unboxing that straight to an enum
        /// whose underlying type is int.
        /// </summary>
        public Microsoft.Office.Core.MsoLanguageID LanguageID
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoLanguageID)(this.value.GetType().InvokeMember(@"LanguageID", BindingFlags.GetProperty, null, this.value, null));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            // The enum is boxed as its enum type when written, unlike the int casts used by
            // ChangeCase and InsertDateTime.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(@"LanguageID", BindingFlags.SetProperty, null, this.value, new object[1] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Typed facade over a host ruler-levels collection, supporting foreach, Count and an integer
    /// indexer.
    /// </summary>
    public class RulerLevels : System.Collections.Generic.IEnumerable<RulerLevel>
    {
        /// <summary>
        /// The raw host collection that every member dispatches to, set once in the constructor.
        /// </summary>
        internal System.Object value;
        public System.Collections.Generic.IEnumerator<RulerLevel> GetEnumerator()
        {
            // Gets the host's enumerator by invoking GetEnumerator and wraps it so that iteration
            // yields RulerLevel items.
            return new RulerLevelEnumerator((System.Collections.IEnumerator)(this.value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null)));
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        /// <summary>
        /// Stores the host collection without checks; null surfaces later as
        /// NullReferenceException.
        /// </summary>
        public RulerLevels(object value)
        {
            this.value = value;
        }
        /// <summary>
        /// Raw host object for members not forwarded here; any use raises an obsolete warning.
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
        /// Forwards _Index to the host and returns its raw result unwrapped.
        /// </summary>
        public object _Index(
            [In, MarshalAsAttribute(UnmanagedType.Struct)] int Index)
        {
            object[] paramArray1 = new object[1] { Index,  };
            try
            {
                object returnItem;
                returnItem = this.value.GetType().InvokeMember(@"_Index", BindingFlags.InvokeMethod, null, this.value, paramArray1);
                if (returnItem != null)
                {
                    return returnItem;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Item count reported by the host, unboxed as int.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    return (int)(this.value.GetType().InvokeMember(@"Count", BindingFlags.GetProperty, null, this.value, null));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Wraps the host's Application object, or returns null.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    object returnItem;
                    returnItem = this.value.GetType().InvokeMember(@"Application", BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new Application(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Parent is returned as the raw host object.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object returnItem;
                    returnItem = this.value.GetType().InvokeMember(@"Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return returnItem;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Indexer that calls the host's Item method with the given index; the index is passed as
        /// given, so its range and base follow the host's rules.
        /// </summary>
        public RulerLevel this[int i]
        {
            get
            {
                try
                {
                    // Item is called as a method, not read as a property, and its result is
                    // wrapped directly, without the null check the other members use.
                    return new RulerLevel(this.value.GetType().InvokeMember(@"Item", BindingFlags.InvokeMethod, null, this.value, new object[1] { i, }));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Typed facade over a host tab-stop collection: enumeration, Add, Count, default spacing and
    /// an indexer.
    /// </summary>
    public class TabStops : System.Collections.Generic.IEnumerable<TabStop>
    {
        /// <summary>
        /// The raw host collection, set by the constructor and read by every member.
        /// </summary>
        internal System.Object value;
        public System.Collections.Generic.IEnumerator<TabStop> GetEnumerator()
        {
            // Wraps the host's enumerator so foreach yields TabStop items.
            return new TabStopEnumerator((System.Collections.IEnumerator)(this.value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null)));
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        /// <summary>
        /// Keeps the given host reference as it is.
        /// </summary>
        public TabStops(object value)
        {
            this.value = value;
        }
        /// <summary>
        /// Raw host object for members not forwarded here; any use raises an obsolete warning.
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
        /// Forwards _Index to the host and returns its result unwrapped.
        /// </summary>
        public object _Index(
            [In, MarshalAsAttribute(UnmanagedType.Struct)] int Index)
        {
            object[] paramArray1 = new object[1] { Index,  };
            try
            {
                object returnItem;
                returnItem = this.value.GetType().InvokeMember(@"_Index", BindingFlags.InvokeMethod, null, this.value, paramArray1);
                if (returnItem != null)
                {
                    return returnItem;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Adds a tab stop through the host and wraps the new one. For example, Add(type, 72f)
        /// sends {(int)type, 72f}.
        /// </summary>
        public TabStop Add(
            [In, MarshalAsAttribute(UnmanagedType.Struct)] PpTabStopType Type, 
            
            [In, MarshalAsAttribute(UnmanagedType.Struct)] float Position)
        {
            // Type goes first as a plain int, then Position as a boxed float.
            object[] paramArray1 = new object[2] { (int)Type, Position,  };
            try
            {
                object returnItem;
                returnItem = this.value.GetType().InvokeMember(@"Add", BindingFlags.InvokeMethod, null, this.value, paramArray1);
                if (returnItem != null)
                {
                    return new TabStop(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Number of tab stops, read from the host on each access.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    return (int)(this.value.GetType().InvokeMember(@"Count", BindingFlags.GetProperty, null, this.value, null));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Wraps the host's Application object, or returns null.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    object returnItem;
                    returnItem = this.value.GetType().InvokeMember(@"Application", BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new Application(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Parent is handed back as the raw host object.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object returnItem;
                    returnItem = this.value.GetType().InvokeMember(@"Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return returnItem;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Default tab spacing from the host; the result must be a boxed Single for the unboxing
        /// cast to succeed.
        /// </summary>
        public float DefaultSpacing
        {
            get
            {
                try
                {
                    return (float)(this.value.GetType().InvokeMember(@"DefaultSpacing", BindingFlags.GetProperty, null, this.value, null));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            // Sends the new spacing to the host as a boxed float; inside this setter, value is the
            // new number and this.value is the host collection.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember(@"DefaultSpacing", BindingFlags.SetProperty, null, this.value, new object[1] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Indexer that calls the host's Item method with the index and wraps the result as a
        /// TabStop.
        /// </summary>
        public TabStop this[int i]
        {
            get
            {
                try
                {
                    // The wrapper is created even when the host returns null; a null result then
                    // fails on the wrapper's first member call.
                    return new TabStop(this.value.GetType().InvokeMember(@"Item", BindingFlags.InvokeMethod, null, this.value, new object[1] { i, }));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
