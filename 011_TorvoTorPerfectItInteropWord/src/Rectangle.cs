/*
 * Wraps one late-bound object and reads its properties by name through reflection. The getters
 * return an enum, four ints, the raw parent, or new Application, Range and Lines wrappers. Each
 * getter calls InvokeMember on the stored object at the moment it is read, so no values are
 * cached. A TargetInvocationException is unwrapped so that the wrapped object's own exception
 * reaches the caller.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class Rectangle
    {
        /// <summary>
        /// Internal, so wrappers elsewhere in this assembly can pass the raw object into their own
        /// late-bound calls; a null here makes every member throw NullReferenceException.
        /// </summary>
        internal System.Object value = null;

        public Rectangle(System.Object value)
        {
            this.value = value;
        }
        /// <summary>
        /// Returns the stored object itself, and calls made on it directly do not get this
        /// wrapper's exception unwrapping.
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
                    // Throwing the inner exception replaces the reflection wrapper with the error
                    // raised by the wrapped object.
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
                    // Unboxes to int, so the wrapped object must return a boxed Int32; anything
                    // else throws InvalidCastException, which the catch does not handle.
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
                    // Parent is passed through raw with no type check, so the caller decides which
                    // wrapper, if any, fits.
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
        public WdRectangleType RectangleType
        {
            get
            {
                try
                {
                    // Unboxes to int first, then casts to WdRectangleType: a boxed 1 gives
                    // (WdRectangleType)1, and an int outside the enum's named values still
                    // converts without error.
                    return (WdRectangleType)(int)value.GetType().InvokeMember("RectangleType", BindingFlags.GetProperty,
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
                    // Left, Top, Width and Height share this pattern and the same Int32
                    // requirement; a boxed 100 gives 100.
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
                    // A new Range wrapper is made on each read, and null stays null.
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
        public Lines Lines
        {
            get
            {
                try
                {
                    // The property name is looked up at run time, so a name the wrapped object
                    // lacks fails only when this getter runs.
                    System.Object retVal = value.GetType().InvokeMember("Lines", BindingFlags.GetProperty,
                        null, value, null);
                    // Each read yields a new Lines wrapper instance around the returned object.
                    if (retVal != null)
                        return new Lines(retVal);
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
