/*
 * Wraps a late-bound list level object with read-write properties. Getters call Type.InvokeMember
 * with GetProperty and convert the result; setters call it with SetProperty and a one-element
 * argument array. Both rethrow the inner exception of a TargetInvocationException. Enum properties
 * are exchanged as ints in both directions, and int, float and bool results are unboxed exactly.
 * The Font setter unwraps its argument to the raw object. Nothing is cached: a value read right
 * after a set comes from the target, not from the wrapper.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ListLevel
    {
        /// <summary>
        /// The level object all members call into. It is internal for unwrapping by sibling
        /// wrappers.
        /// </summary>
        internal object value;
        /// <summary>
        /// The reference is kept as given, with no null check.
        /// </summary>
        public ListLevel(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Raw access to the level object; each use produces an Obsolete warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return value;
            }
        }

        public InlineShape ApplyPictureBullet(string FileName)
        {
            // FileName is passed unchanged; no path check is made here.
            object[] _p_ = { FileName };
            try
            {
                object _result_ = value.GetType().InvokeMember("ApplyPictureBullet", System.Reflection.BindingFlags.InvokeMethod, null, value, _p_);
                // The result is wrapped as an InlineShape, or null if the target returns null.
                return _result_ == null ? null : new InlineShape(_result_);
            }
            catch (System.Reflection.TargetInvocationException _e_)
            {
                throw _e_.InnerException;
            }
        }

        public int Index
        {
            get
            {
                try
                {
                    // The index must come back as a boxed int.
                    return (int)value.GetType().InvokeMember("Index", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public string NumberFormat
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("NumberFormat", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return _property_ == null ? null : (string)_property_;
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
            set
            {
                try
                {
                    // Inside a setter the keyword value is the incoming property value and shadows
                    // the field, so this.value names the wrapped object. Without this., GetType
                    // would run on the string being assigned.
                    this.value.GetType().InvokeMember("NumberFormat", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public WdTrailingCharacter TrailingCharacter
        {
            get
            {
                try
                {
                    // The result is unboxed to int first and then converted, because the target
                    // returns an int, not this enum type.
                    return (WdTrailingCharacter)(int)value.GetType().InvokeMember("TrailingCharacter", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
            set
            {
                try
                {
                    // The enum is cast to int before boxing, so the target receives an int rather
                    // than a boxed enum of this assembly's type.
                    this.value.GetType().InvokeMember("TrailingCharacter", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public WdListNumberStyle NumberStyle
        {
            get
            {
                try
                {
                    return (WdListNumberStyle)(int)value.GetType().InvokeMember("NumberStyle", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
            set
            {
                try
                {
                    // Any int cast of the enum is sent, including values with no named member;
                    // only the target can reject them.
                    this.value.GetType().InvokeMember("NumberStyle", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public float NumberPosition
        {
            get
            {
                try
                {
                    // The result must be a boxed float exactly. A boxed double would throw
                    // InvalidCastException even when the number fits.
                    return (float)value.GetType().InvokeMember("NumberPosition", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
            set
            {
                try
                {
                    // The float is boxed as given, with no range check on this side.
                    this.value.GetType().InvokeMember("NumberPosition", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public WdListLevelAlignment Alignment
        {
            get
            {
                try
                {
                    return (WdListLevelAlignment)(int)value.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sent as an int, like the other enum setters.
                    this.value.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public float TextPosition
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("TextPosition", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("TextPosition", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public float TabPosition
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("TabPosition", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("TabPosition", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public bool ResetOnHigherOld
        {
            get
            {
                try
                {
                    // Strict bool unboxing; null or another type throws.
                    return (bool)value.GetType().InvokeMember("ResetOnHigherOld", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ResetOnHigherOld", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public int StartAt
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("StartAt", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
            set
            {
                try
                {
                    // StartAt is sent without validation; for example, 0 or a negative number
                    // reaches the target unchanged.
                    this.value.GetType().InvokeMember("StartAt", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public string LinkedStyle
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("LinkedStyle", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A null result reads back as null.
                    return _property_ == null ? null : (string)_property_;
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
            set
            {
                try
                {
                    // A null string is sent as a null argument, not as an empty string.
                    this.value.GetType().InvokeMember("LinkedStyle", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public Font Font
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A new Font wrapper is built on each read, so two reads give distinct wrapper
                    // instances over the same call pattern.
                    return _property_ == null ? null : new Font(_property_);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
            set
            {
                try
                {
                    // Here value is the incoming Font wrapper and .value is its raw object. A null
                    // Font throws NullReferenceException inside the try, but it is not a
                    // TargetInvocationException, so it propagates as is.
                    this.value.GetType().InvokeMember("Font", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value });
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public Application Application
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return _property_ == null ? null : new Application(_property_);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public int Creator
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return _property_ == null ? null : _property_;
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public int ResetOnHigher
        {
            get
            {
                try
                {
                    // ResetOnHigher is an int, unlike the bool ResetOnHigherOld; both are read
                    // from the target independently.
                    return (int)value.GetType().InvokeMember("ResetOnHigher", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
            set
            {
                try
                {
                    // The int is sent unchanged.
                    this.value.GetType().InvokeMember("ResetOnHigher", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public InlineShape PictureBullet
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("PictureBullet", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A null bullet result reads as null, not as an empty InlineShape.
                    return _property_ == null ? null : new InlineShape(_property_);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }
    }
}
