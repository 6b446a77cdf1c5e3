/*
 * Wraps a late-bound paragraph-format object and exposes alignment, bullet, spacing, line-break
 * and direction settings as typed properties. Every accessor calls the same-named member of the
 * wrapped object through Type.InvokeMember and throws the inner exception when a
 * TargetInvocationException occurs. Child objects come back wrapped: Application in Application
 * and Bullet in BulletFormat. Parent is returned raw. Setters for the Pp enums convert to int,
 * while MsoTriState and float values are passed boxed as they are.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class ParagraphFormat
    {
        /// <summary>
        /// The object all properties forward to. It is internal, so it is visible across the
        /// assembly, and it is assigned only in the constructor.
        /// </summary>
        internal object value;
        /// <summary>
        /// Stores the argument without a null check. A null here makes each property throw
        /// NullReferenceException at value.GetType().
        /// </summary>
        public ParagraphFormat(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the raw object passed to the constructor. The Obsolete attribute makes each
        /// caller compile with a warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }

        public Application Application
        {
            get
            {
                try
                {
                    // Builds a new Application wrapper on each read of a non-null result and
                    // passes a null result through as null.
                    object returnObject = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
                    if (returnObject != null)
                        return new Application(returnObject);
                    else
                        return null;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    // The parent is returned as a plain object with no wrapping.
                    object returnObject = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
                    if (returnObject != null)
                        return returnObject;
                    else
                        return null;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public PpParagraphAlignment Alignment
        {
            get
            {
                try
                {
                    // Unboxes the result to PpParagraphAlignment. The setter below sends the same
                    // enum as an int instead.
                    return (PpParagraphAlignment)value.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Converts to int before the call, so the target always receives an integer.
                    // No check is made that the value is one of the enum's named members.
                    this.value.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public BulletFormat Bullet
        {
            get
            {
                try
                {
                    // Wraps the target's Bullet object in a new BulletFormat, which links this
                    // class to the BulletFormat wrapper. Each read creates a separate BulletFormat
                    // instance around whatever the target returns.
                    object returnObject = value.GetType().InvokeMember("Bullet", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
                    // A null bullet object is returned as null, so callers chaining into
                    // BulletFormat members must check it first.
                    if (returnObject != null)
                        return new BulletFormat(returnObject);
                    else
                        return null;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState LineRuleBefore
        {
            get
            {
                try
                {
                    // Unboxes the returned value to MsoTriState. A boxed value of another type
                    // throws InvalidCastException, which is not caught here.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("LineRuleBefore", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The setter's own value is the assigned MsoTriState, so the field is reached
                    // through this.value. The enum is boxed as is, not converted to int.
                    this.value.GetType().InvokeMember("LineRuleBefore", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState LineRuleAfter
        {
            get
            {
                try
                {
                    // Same tri-state read as LineRuleBefore, for the LineRuleAfter member.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("LineRuleAfter", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("LineRuleAfter", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState LineRuleWithin
        {
            get
            {
                try
                {
                    // Same tri-state read as LineRuleBefore, for the LineRuleWithin member.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("LineRuleWithin", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("LineRuleWithin", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float SpaceBefore
        {
            get
            {
                try
                {
                    // Unboxing requires a boxed float from the target. A boxed double or int would
                    // throw InvalidCastException instead of being converted.
                    return (float)value.GetType().InvokeMember("SpaceBefore", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The float is boxed as a float and sent unchanged. No range check is applied,
                    // so negative or very large values reach the target as given.
                    this.value.GetType().InvokeMember("SpaceBefore", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float SpaceAfter
        {
            get
            {
                try
                {
                    // Same float unboxing rule as SpaceBefore.
                    return (float)value.GetType().InvokeMember("SpaceAfter", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("SpaceAfter", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float SpaceWithin
        {
            get
            {
                try
                {
                    // Same float unboxing rule as SpaceBefore, for SpaceWithin.
                    return (float)value.GetType().InvokeMember("SpaceWithin", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Passes the boxed float through unchecked, like the other spacing setters.
                    this.value.GetType().InvokeMember("SpaceWithin", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public PpBaselineAlignment BaseLineAlignment
        {
            get
            {
                try
                {
                    // Unboxes to PpBaselineAlignment, while the setter sends an int. Reading back
                    // a value just written therefore relies on the target returning a type that
                    // unboxes to the enum.
                    return (PpBaselineAlignment)value.GetType().InvokeMember("BaseLineAlignment", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Converts the enum to int so the target gets a plain integer argument.
                    this.value.GetType().InvokeMember("BaseLineAlignment", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState FarEastLineBreakControl
        {
            get
            {
                try
                {
                    // Tri-state read by name and unboxed, following the same rule as the line-rule
                    // properties.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("FarEastLineBreakControl", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Passes the boxed MsoTriState directly, like every MsoTriState setter in this
                    // class.
                    this.value.GetType().InvokeMember("FarEastLineBreakControl", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState WordWrap
        {
            get
            {
                try
                {
                    // Unboxes the returned tri-state, following the same cast rule as the other
                    // MsoTriState getters.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("WordWrap", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("WordWrap", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState HangingPunctuation
        {
            get
            {
                try
                {
                    // Unboxes the returned tri-state, following the same cast rule as the other
                    // MsoTriState getters.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("HangingPunctuation", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("HangingPunctuation", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public PpDirection TextDirection
        {
            get
            {
                try
                {
                    // Unboxes to PpDirection. A returned value that does not match the enum's
                    // underlying type throws InvalidCastException outside the catch.
                    return (PpDirection)value.GetType().InvokeMember("TextDirection", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Converts PpDirection to int before sending it, matching the other Pp enum
                    // setters in this class.
                    this.value.GetType().InvokeMember("TextDirection", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
