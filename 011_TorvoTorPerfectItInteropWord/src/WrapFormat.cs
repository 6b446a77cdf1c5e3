/*
 * Wraps an object held as a plain Object and reads or writes its properties by name through
 * Type.InvokeMember. The two enum properties travel as Int32 in both directions and are converted
 * to and from WdWrapType and WdWrapSideType at this layer. The four distance properties move as
 * Single, and AllowOverlap moves as a plain Int32. Application results get a typed wrapper, while
 * Parent is returned raw. Each accessor rethrows the InnerException of any
 * TargetInvocationException.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Reflection;
    
    public class WrapFormat
    {
        /// <summary>
        /// Every call in this class uses this field as its receiver. The constructor stores it
        /// without a check, so a null here surfaces as NullReferenceException from the first
        /// accessor used.
        /// </summary>
        internal Object value;

        public WrapFormat(Object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the wrapped reference itself. The Obsolete attribute only warns at compile time.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public Object VSTOObject
        {
            get { return value; }
        }

        public TorvoTor.PerfectIt.Interop.Word.Application Application
        {
            get
            {
                try
                {
                    // A new Application wrapper is built for each non-null read, and a null result
                    // stays null.
                    Object ret = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    if( ret != null )
                        return new TorvoTor.PerfectIt.Interop.Word.Application(ret);
                    else
                        return null;
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }
        }

        public Int32 Creator
        {
            get
            {
                try
                {
                    return (Int32)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }
        }

        public Object Parent
        {
            get
            {
                try
                {
                    // The parent is not wrapped, so callers get the raw object or null.
                    Object ret = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    if( ret != null )
                        return ret;
                    else
                        return null;
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }
        }

        public TorvoTor.PerfectIt.Interop.Word.WdWrapType Type
        {
            get
            {
                try
                {
                    // The result is first unboxed as Int32 and then converted. Enum conversion
                    // does not check names, so a returned 99 becomes (WdWrapType)99 without error,
                    // while a null result throws NullReferenceException.
                    return (TorvoTor.PerfectIt.Interop.Word.WdWrapType)((Int32)value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, value, null));
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

            set
            {
                try
                {
                    // The enum is converted to its Int32 number before boxing, so the wrapped
                    // object receives a plain integer rather than a WdWrapType instance.
                    // this.value is needed because value here is the incoming argument.
                    this.value.GetType().InvokeMember("Type", BindingFlags.SetProperty, null, this.value, new Object[1] { (Int32)value });
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public TorvoTor.PerfectIt.Interop.Word.WdWrapSideType Side
        {
            get
            {
                try
                {
                    // This uses the same two-step conversion as Type: unbox to Int32, then cast to
                    // WdWrapSideType with no range check.
                    return (TorvoTor.PerfectIt.Interop.Word.WdWrapSideType)((Int32)value.GetType().InvokeMember("Side", BindingFlags.GetProperty, null, value, null));
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

            set
            {
                try
                {
                    // Sent as the Int32 behind the WdWrapSideType, matching the Type setter.
                    this.value.GetType().InvokeMember("Side", BindingFlags.SetProperty, null, this.value, new Object[1] { (Int32)value });
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public Single DistanceTop
        {
            get
            {
                try
                {
                    // The result is unboxed directly as Single, so a result boxed as Double or
                    // Int32 throws InvalidCastException rather than converting.
                    return (Single)value.GetType().InvokeMember("DistanceTop", BindingFlags.GetProperty, null, value, null);
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

            set
            {
                try
                {
                    // The incoming float is boxed as Single and sent as the only set argument.
                    this.value.GetType().InvokeMember("DistanceTop", BindingFlags.SetProperty, null, this.value, new Object[1] { value });
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public Single DistanceBottom
        {
            get
            {
                try
                {
                    // DistanceBottom, DistanceLeft and DistanceRight follow the same Single path
                    // as DistanceTop in both directions.
                    return (Single)value.GetType().InvokeMember("DistanceBottom", BindingFlags.GetProperty, null, value, null);
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DistanceBottom", BindingFlags.SetProperty, null, this.value, new Object[1] { value });
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public Single DistanceLeft
        {
            get
            {
                try
                {
                    return (Single)value.GetType().InvokeMember("DistanceLeft", BindingFlags.GetProperty, null, value, null);
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DistanceLeft", BindingFlags.SetProperty, null, this.value, new Object[1] { value });
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public Single DistanceRight
        {
            get
            {
                try
                {
                    return (Single)value.GetType().InvokeMember("DistanceRight", BindingFlags.GetProperty, null, value, null);
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DistanceRight", BindingFlags.SetProperty, null, this.value, new Object[1] { value });
                }
                catch( TargetInvocationException tie )
                {
                    // Only TargetInvocationException is unwrapped here. Other failures from
                    // InvokeMember propagate as thrown.
                    throw tie.InnerException;
                }
            }

        }

        public Int32 AllowOverlap
        {
            get
            {
                try
                {
                    // AllowOverlap is exposed as a raw Int32 with no enum or Boolean conversion,
                    // so callers must supply the numeric form the wrapped object accepts.
                    return (Int32)value.GetType().InvokeMember("AllowOverlap", BindingFlags.GetProperty, null, value, null);
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

            set
            {
                try
                {
                    // The Int32 is boxed and forwarded unchanged. Out-of-range numbers are not
                    // checked here, and any rejection arrives as the object's own exception.
                    this.value.GetType().InvokeMember("AllowOverlap", BindingFlags.SetProperty, null, this.value, new Object[1] { value });
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

    }

}
