/*
 * Exposes an object held as a plain Object, forwarding each method call and each property read or
 * write by member name through Type.InvokeMember. Methods pack their single argument into a
 * one-element Object array. Getters unbox or cast the returned object to the declared type, and
 * setters send the incoming value the same way. Every member catches TargetInvocationException and
 * rethrows its InnerException, so callers handle the wrapped object's own exception instead of the
 * reflection wrapper. No state is kept beyond the wrapped reference.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    
    public class CalloutFormat
    {
        /// <summary>
        /// Every InvokeMember call uses this field as its receiver. The constructor sets it once
        /// without a null check, and VSTOObject reads it directly.
        /// </summary>
        internal Object value;

        public CalloutFormat(Object value)
        {
            this.value = value;
        }

        /// <summary>
        /// The Obsolete attribute has no error flag, so callers compile with only a warning. They
        /// get the raw wrapped object, which bypasses the exception unwrapping the other members
        /// do.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public Object VSTOObject
        {
            get { return value; }
        }

        public void AutomaticLength()
        {
            try
            {
                // Passing null as the argument array calls the member with no arguments. Any
                // return value from the member is discarded.
                value.GetType().InvokeMember("AutomaticLength", BindingFlags.InvokeMethod, null, value, null);
            }
            catch( TargetInvocationException tie )
            {
                // Rethrowing the inner exception strips the reflection wrapper. Exceptions raised
                // by InvokeMember itself are not of this type and propagate unchanged.
                throw tie.InnerException;
            }
        }

        public void CustomDrop([In][MarshalAs(UnmanagedType.Struct)] Single Drop)
        {
            // The Single is boxed into a one-element array, so the object receives it as its only
            // positional argument. The In and MarshalAs attributes describe this method's own
            // parameter and do not change what goes into the array.
            Object[] paramArray = new Object[1];
            paramArray[0] = Drop;
            try
            {
                value.GetType().InvokeMember("CustomDrop", BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch( TargetInvocationException tie )
            {
                throw tie.InnerException;
            }
        }

        public void CustomLength([In][MarshalAs(UnmanagedType.Struct)] Single Length)
        {
            Object[] paramArray = new Object[1];
            paramArray[0] = Length;
            try
            {
                value.GetType().InvokeMember("CustomLength", BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch( TargetInvocationException tie )
            {
                throw tie.InnerException;
            }
        }

        public void PresetDrop([In][MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoCalloutDropType DropType)
        {
            Object[] paramArray = new Object[1];
            // The enum is boxed as MsoCalloutDropType itself, not converted to an integer as the
            // WrapFormat setters do, so the reflective call sees the enum type.
            paramArray[0] = DropType;
            try
            {
                value.GetType().InvokeMember("PresetDrop", BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch( TargetInvocationException tie )
            {
                throw tie.InnerException;
            }
        }

        public TorvoTor.PerfectIt.Interop.Word.Application Application
        {
            get
            {
                try
                {
                    // Each non-null read is wrapped in a fresh Application, so comparing two reads
                    // by reference gives false. A null result is returned as null without
                    // wrapping.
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
                    // Unlike Application, the parent comes back as the raw object with no wrapper,
                    // so callers must cast or wrap it themselves.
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

        public Microsoft.Office.Core.MsoTriState Accent
        {
            get
            {
                try
                {
                    // The direct cast unboxes the result as MsoTriState. A null result throws
                    // NullReferenceException rather than returning a default.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("Accent", BindingFlags.GetProperty, null, value, null);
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
                    // Inside a setter, the bare name value means the incoming argument, so the
                    // field must be reached as this.value. Writing value alone would call the
                    // member on the argument itself.
                    this.value.GetType().InvokeMember("Accent", BindingFlags.SetProperty, null, this.value, new Object[1] { value });
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public Microsoft.Office.Core.MsoCalloutAngleType Angle
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoCalloutAngleType)value.GetType().InvokeMember("Angle", BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("Angle", BindingFlags.SetProperty, null, this.value, new Object[1] { value });
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public Microsoft.Office.Core.MsoTriState AutoAttach
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("AutoAttach", BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("AutoAttach", BindingFlags.SetProperty, null, this.value, new Object[1] { value });
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public Microsoft.Office.Core.MsoTriState AutoLength
        {
            get
            {
                try
                {
                    // The class has no setter for AutoLength, so it is read-only here. Code that
                    // needs to change it must go through one of the invoked methods or through
                    // VSTOObject.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("AutoLength", BindingFlags.GetProperty, null, value, null);
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public Microsoft.Office.Core.MsoTriState Border
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("Border", BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("Border", BindingFlags.SetProperty, null, this.value, new Object[1] { value });
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public Single Drop
        {
            get
            {
                try
                {
                    // Drop is read-only here. CustomDrop and PresetDrop are the only members that
                    // send a drop value or drop type to the object.
                    return (Single)value.GetType().InvokeMember("Drop", BindingFlags.GetProperty, null, value, null);
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public Microsoft.Office.Core.MsoCalloutDropType DropType
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoCalloutDropType)value.GetType().InvokeMember("DropType", BindingFlags.GetProperty, null, value, null);
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public Single Gap
        {
            get
            {
                try
                {
                    // Gap is read and written as Single. The setter boxes the incoming float, and
                    // the getter requires a boxed Single back, so a result boxed as Double throws
                    // InvalidCastException.
                    return (Single)value.GetType().InvokeMember("Gap", BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("Gap", BindingFlags.SetProperty, null, this.value, new Object[1] { value });
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public Single Length
        {
            get
            {
                try
                {
                    // Length is read-only here. CustomLength is the member that sends a Single
                    // length to the object.
                    return (Single)value.GetType().InvokeMember("Length", BindingFlags.GetProperty, null, value, null);
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public Microsoft.Office.Core.MsoCalloutType Type
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoCalloutType)value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, value, null);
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
                    // The MsoCalloutType enum is boxed directly and sent as the single set
                    // argument, the same way PresetDrop passes its enum.
                    this.value.GetType().InvokeMember("Type", BindingFlags.SetProperty, null, this.value, new Object[1] { value });
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

    }

}
