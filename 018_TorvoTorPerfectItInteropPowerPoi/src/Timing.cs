/*
 * Exposes the timing-related properties of a wrapped object as typed members. Each get or set is a
 * single InvokeMember call by property name. Effect.Timing creates instances of this class.
 * Because no state is kept apart from the wrapped reference, a read right after a write returns
 * whatever the wrapped object now reports. Conversions follow fixed rules. Floats are unboxed only
 * from a boxed Single. Integer-backed enums pass through Int32 in both directions. MsoTriState
 * values are unboxed and sent as the enum itself. TriggerShape is unwrapped through the Shape
 * wrapper's internal field before sending. No value is checked or clamped here, so out-of-range
 * input reaches the wrapped object, and any exception it raises is rethrown unwrapped from
 * TargetInvocationException.
 */
using System;
using System.Reflection;
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class Timing
    {
        /// <summary>
        /// The object all members forward to. It is internal so other wrappers in the assembly can
        /// reach it.
        /// </summary>
        internal object value;
        /// <summary>
        /// Keeps the reference without a null check. Effect.Timing passes only non-null objects,
        /// but direct callers may not, and then the first member access throws
        /// NullReferenceException.
        /// </summary>
        public Timing (object value)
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
                        // A new Application wrapper is created on each read, and a null result
                        // stays null.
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
                        // Returned without a wrapper because no specific parent type is applied.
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

        public float Duration
        {
            get
            {
                try
                {
                    // Unboxing requires a boxed Single. A boxed double 2.0 throws
                    // InvalidCastException rather than becoming 2.0f.
                    return (float) value.GetType().InvokeMember("Duration", BindingFlags.GetProperty, null, value, null);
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
                    // this.value is the wrapped object and value is the incoming float. A zero or
                    // negative duration is sent unchanged, so only the wrapped object can refuse
                    // it.
                    this.value.GetType().InvokeMember("Duration", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public MsoAnimTriggerType TriggerType
        {
            get
            {
                try
                {
                    // The result is converted from Int32. Integers with no named member still
                    // yield an enum value.
                    return (MsoAnimTriggerType) (Int32) value.GetType().InvokeMember("TriggerType", BindingFlags.GetProperty, null, value, null);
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
                    // Converted to Int32 before sending, so the getter and setter use the same
                    // integer form.
                    this.value.GetType().InvokeMember("TriggerType", BindingFlags.SetProperty, null, this.value, new object[] {(Int32) value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public float TriggerDelayTime
        {
            get
            {
                try
                {
                    // Same exact-Single unboxing rule as Duration.
                    return (float) value.GetType().InvokeMember("TriggerDelayTime", BindingFlags.GetProperty, null, value, null);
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
                    // The delay is sent unchecked. For example, -1.5 reaches the wrapped object as
                    // -1.5.
                    this.value.GetType().InvokeMember("TriggerDelayTime", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Shape TriggerShape
        {
            get
            {
                try
                {
                    object property = value.GetType().InvokeMember("TriggerShape", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        // A non-null result becomes a new Shape wrapper on each read.
                        return new Shape(property);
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
                    // value.value is the incoming Shape's wrapped object. A null Shape throws
                    // NullReferenceException while the argument array is built, and that is not
                    // caught here.
                    this.value.GetType().InvokeMember("TriggerShape", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Int32 RepeatCount
        {
            get
            {
                try
                {
                    // The boxed result must be an Int32.
                    return (Int32) value.GetType().InvokeMember("RepeatCount", BindingFlags.GetProperty, null, value, null);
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
                    // Any int, including 0 or a negative number, is boxed and sent as is.
                    this.value.GetType().InvokeMember("RepeatCount", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public float RepeatDuration
        {
            get
            {
                try
                {
                    // Float read with the same Single-only unboxing rule.
                    return (float) value.GetType().InvokeMember("RepeatDuration", BindingFlags.GetProperty, null, value, null);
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
                    // Sent without range checking, like every setter in this class.
                    this.value.GetType().InvokeMember("RepeatDuration", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public float Speed
        {
            get
            {
                try
                {
                    // Read as a boxed Single. Any other numeric type fails the cast.
                    return (float) value.GetType().InvokeMember("Speed", BindingFlags.GetProperty, null, value, null);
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
                    // No lower bound is applied, so a speed of 0 is passed through unchanged.
                    this.value.GetType().InvokeMember("Speed", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public float Accelerate
        {
            get
            {
                try
                {
                    // Float read with the exact Single requirement.
                    return (float) value.GetType().InvokeMember("Accelerate", BindingFlags.GetProperty, null, value, null);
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
                    // Not checked here against Decelerate or any range, so any combination of the
                    // two reaches the wrapped object.
                    this.value.GetType().InvokeMember("Accelerate", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public float Decelerate
        {
            get
            {
                try
                {
                    // Float read with the exact Single requirement.
                    return (float) value.GetType().InvokeMember("Decelerate", BindingFlags.GetProperty, null, value, null);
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
                    // Sent independently of Accelerate. Each setter is its own call, so setting
                    // both means two separate writes.
                    this.value.GetType().InvokeMember("Decelerate", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState AutoReverse
        {
            get
            {
                try
                {
                    // Unboxed directly to MsoTriState, which needs the boxed value to be that enum
                    // or its underlying integer type.
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("AutoReverse", BindingFlags.GetProperty, null, value, null);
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
                    // The tri-state is sent boxed as the enum, unlike TriggerType and Restart,
                    // which convert to Int32 first.
                    this.value.GetType().InvokeMember("AutoReverse", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState SmoothStart
        {
            get
            {
                try
                {
                    // Same direct MsoTriState unboxing as AutoReverse.
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("SmoothStart", BindingFlags.GetProperty, null, value, null);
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
                    // Sent boxed as MsoTriState, without conversion.
                    this.value.GetType().InvokeMember("SmoothStart", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState SmoothEnd
        {
            get
            {
                try
                {
                    // Same direct MsoTriState unboxing as AutoReverse.
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("SmoothEnd", BindingFlags.GetProperty, null, value, null);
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
                    // Sent boxed as MsoTriState, without conversion.
                    this.value.GetType().InvokeMember("SmoothEnd", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState RewindAtEnd
        {
            get
            {
                try
                {
                    // Same direct MsoTriState unboxing as AutoReverse.
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("RewindAtEnd", BindingFlags.GetProperty, null, value, null);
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
                    // Sent boxed as MsoTriState, without conversion.
                    this.value.GetType().InvokeMember("RewindAtEnd", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public MsoAnimEffectRestart Restart
        {
            get
            {
                try
                {
                    // Read through Int32 like TriggerType, so the boxed result must be exactly an
                    // Int32.
                    return (MsoAnimEffectRestart) (Int32) value.GetType().InvokeMember("Restart", BindingFlags.GetProperty, null, value, null);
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
                    // Converted to Int32 before sending to match the getter's integer form.
                    this.value.GetType().InvokeMember("Restart", BindingFlags.SetProperty, null, this.value, new object[] {(Int32) value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState BounceEnd
        {
            get
            {
                try
                {
                    // Same direct MsoTriState unboxing as AutoReverse.
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("BounceEnd", BindingFlags.GetProperty, null, value, null);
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
                    // Sent boxed as MsoTriState, without conversion.
                    this.value.GetType().InvokeMember("BounceEnd", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public float BounceEndIntensity
        {
            get
            {
                try
                {
                    // Float read that requires a boxed Single.
                    return (float) value.GetType().InvokeMember("BounceEndIntensity", BindingFlags.GetProperty, null, value, null);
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
                    // The intensity is sent unchecked, so any limits on it come only from the
                    // wrapped object.
                    this.value.GetType().InvokeMember("BounceEndIntensity", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public string TriggerBookmark
        {
            get
            {
                try
                {
                    object property = value.GetType().InvokeMember("TriggerBookmark", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        // A non-null, non-string result throws InvalidCastException here. A null
                        // result is returned as null.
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
                    // Passes null or any string straight through as the single argument, with no
                    // check for empty text.
                    this.value.GetType().InvokeMember("TriggerBookmark", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
    }
}
