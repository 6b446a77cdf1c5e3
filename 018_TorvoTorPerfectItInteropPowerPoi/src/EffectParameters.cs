/*
 * Exposes readable and, for most members, writable properties of a wrapped object by name through
 * reflection. Instances are created by Effect.EffectParameters, which wraps whatever the effect
 * object returns for that property. Each getter is one InvokeMember call with
 * BindingFlags.GetProperty, and each setter is one call with BindingFlags.SetProperty and a
 * single-element argument array. Values are converted but never range-checked or validated here.
 * Any limits belong to the wrapped object and reach callers as its own exception, unwrapped from
 * TargetInvocationException.
 */
using System;
using System.Reflection;
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class EffectParameters
    {
        /// <summary>
        /// The object every member reads and writes. It is internal so that other wrappers in the
        /// assembly can hand it on.
        /// </summary>
        internal object value;
        /// <summary>
        /// Keeps the reference without checking it. A null object makes the first member access
        /// throw NullReferenceException from GetType().
        /// </summary>
        public EffectParameters (object value)
        {
            this.value = value;
        }
        
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
        public object VSTOObject
        {
            get
            {
                return value;
            }
        }
        
        public Application Application
        {
            get
            {
                try
                {
                    object property = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        return new Application(property);
                    }
                    return null;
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
                    object property = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        return property;
                    }
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public MsoAnimDirection Direction
        {
            get
            {
                try
                {
                    // The boxed result must be an Int32, which is then converted to
                    // MsoAnimDirection without checking that the value is a named member.
                    return (MsoAnimDirection) (Int32) value.GetType().InvokeMember("Direction", BindingFlags.GetProperty, null, value, null);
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
                    // Inside a setter, this.value is the wrapped object and value is the incoming
                    // enum. The enum is converted to Int32 before sending, matching the Int32 the
                    // getter expects back.
                    this.value.GetType().InvokeMember("Direction", BindingFlags.SetProperty, null, this.value, new object[] {(Int32) value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public float Amount
        {
            get
            {
                try
                {
                    // Unboxing to float needs a boxed Single. A boxed double such as 0.5 throws
                    // InvalidCastException instead of being narrowed to 0.5f.
                    return (float) value.GetType().InvokeMember("Amount", BindingFlags.GetProperty, null, value, null);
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
                    // The float is boxed and sent as is. There is no clamping, so a value such as
                    // -1 reaches the wrapped object unchanged.
                    this.value.GetType().InvokeMember("Amount", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public float Size
        {
            get
            {
                try
                {
                    // Same exact-Single unboxing rule as Amount.
                    return (float) value.GetType().InvokeMember("Size", BindingFlags.GetProperty, null, value, null);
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
                    // Sent unchecked, like Amount, so any range rules for Size are applied only by
                    // the wrapped object.
                    this.value.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public ColorFormat Color2
        {
            get
            {
                try
                {
                    object property = value.GetType().InvokeMember("Color2", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        // Read-only. A non-null result is wrapped in a new ColorFormat on each
                        // read, and null is returned as null.
                        return new ColorFormat(property);
                    }
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState Relative
        {
            get
            {
                try
                {
                    // Unboxed directly to MsoTriState, with no Int32 step, unlike Direction.
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("Relative", BindingFlags.GetProperty, null, value, null);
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
                    // The tri-state is sent boxed as the enum itself rather than converted to
                    // Int32 as in the Direction setter.
                    this.value.GetType().InvokeMember("Relative", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public string FontName
        {
            get
            {
                try
                {
                    object property = value.GetType().InvokeMember("FontName", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        // A non-null result that is not a string throws InvalidCastException here.
                        return (string) property;
                    }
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
                    // A null font name is passed through as a null argument. Nothing here rejects
                    // it.
                    this.value.GetType().InvokeMember("FontName", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
    }
}
