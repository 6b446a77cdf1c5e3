/*
 * Wraps one late-bound object and exposes its properties through reflective lookups by name. Each
 * getter calls InvokeMember on the wrapped object, then unboxes the result to int, converts it to
 * WdLineType, hands it back raw, or wraps it in Application, Range or Rectangles. No state besides
 * the wrapped object is kept, so every read queries it again and no value is a stale copy. Errors
 * raised inside the wrapped object surface as the inner exception of the TargetInvocationException
 * that reflection throws.
 */
using System;
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.Word
{
    public class Line
    {
        /// <summary>
        /// Set by the constructor and read by every member; internal so code elsewhere in this
        /// assembly can reach the raw object.
        /// </summary>
        internal System.Object value = null;


        public Line(System.Object value)
        {
            // Stored without a check, so a null makes each later member call throw
            // NullReferenceException from GetType().
            this.value = value;
        }
        /// <summary>
        /// Gives back the very object passed to the constructor, letting callers reach members this
        /// class does not wrap.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        {
            get
            {
                return value;
            }
        }

        #region Properties
        public Application Application
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("Application", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return new Application(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    // Rethrowing the inner exception removes the reflection wrapper, so callers
                    // catch the wrapped object's own error type.
                    throw tie.InnerException;
                }
            }
        }
        public int Creator
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty,
                        null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public object Parent
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return retVal;
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public WdLineType LineType
        {
            get
            {
                try
                {
                    // Converts in two steps, unboxing to int and then casting to the enum; a
                    // returned 2 becomes (WdLineType)2 whether or not that value is a named
                    // member.
                    return (WdLineType)(int)value.GetType().InvokeMember("LineType", BindingFlags.GetProperty,
                        null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public int Left
        {
            get
            {
                try
                {
                    // Left, Top, Width and Height all unbox straight to int, so the wrapped object
                    // must return a boxed Int32; a boxed 12.5 or 12L throws InvalidCastException,
                    // which the catch does not handle.
                    return (int)value.GetType().InvokeMember("Left", BindingFlags.GetProperty,
                        null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public int Top
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Top", BindingFlags.GetProperty,
                        null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public int Width
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Width", BindingFlags.GetProperty,
                        null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public int Height
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Height", BindingFlags.GetProperty,
                        null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public Range Range
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                        null, value, null);
                    // Null passes through as null; otherwise a fresh Range wrapper is made on
                    // every read.
                    if (retVal != null)
                        return new Range(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public Rectangles Rectangles
        {
            get
            {
                try
                {
                    // Because binding is late, a member name the wrapped object lacks is only
                    // detected when this getter runs, not at build time.
                    System.Object retVal = value.GetType().InvokeMember("Rectangles", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return new Rectangles(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        #endregion
    }
}
