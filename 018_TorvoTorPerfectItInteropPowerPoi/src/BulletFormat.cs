/*
 * Wraps a late-bound bullet-formatting object and exposes its members as typed C# properties plus
 * one method. Each member calls the wrapped object's member of the same name through
 * Type.InvokeMember, so nothing is bound at compile time. A wrong name or a mismatched type
 * therefore only shows up when that member is used. Getters that return child objects wrap them in
 * the matching wrapper class (Application, Font), and setters for the Pp enums send the value as
 * an int. An exception raised inside the target comes out of TargetInvocationException and is
 * thrown again as its inner exception.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class BulletFormat
    {
        /// <summary>
        /// The object every member of this class forwards to. It is internal, so code elsewhere in
        /// the assembly can reach the underlying object directly; it is set once in the constructor
        /// and never reassigned in this class.
        /// </summary>
        internal object value;
        /// <summary>
        /// Stores the argument as given, with no null check. A null is accepted here, but every
        /// later member would then fail at value.GetType() with a NullReferenceException.
        /// </summary>
        public BulletFormat(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Hands back the raw wrapped object. Because of the Obsolete attribute, every caller that
        /// uses it compiles with a warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }

        /// <summary>
        /// Calls a method named Picture on the wrapped object with the string as its only argument.
        /// No result is returned, and the string is passed unchecked, null included.
        /// </summary>
        public void Picture(string Picture)
        {
            object[] args = new object[] { Picture };
            try
            {
                // With InvokeMethod the method is found by name when the call runs, so the call
                // succeeds only if the wrapped object's runtime type accepts a Picture call with
                // one string argument.
                value.GetType().InvokeMember("Picture", System.Reflection.BindingFlags.InvokeMethod, null, value, args)
                ;
             
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Reflection wraps anything the invoked member throws in
                // TargetInvocationException. Throwing the inner exception lets callers catch the
                // target's own exception type instead. Other reflection errors are not caught here
                // and pass through unchanged.
                throw ex.InnerException;
            }
        }

        public Application Application
        {
            get
            {
                try
                {
                    // Reads the target's Application property and, when it is non-null, wraps it
                    // in a new Application object. Each read builds a fresh wrapper, so two reads
                    // give two distinct wrapper instances.
                    object returnObject = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
                    // A null from the target is returned as null rather than wrapped, so callers
                    // must check the result before using it.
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

        /// <summary>
        /// Unlike Application, the parent is handed back as a plain object with no wrapper, so
        /// callers must cast or wrap it themselves.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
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

        public Microsoft.Office.Core.MsoTriState Visible
        {
            get
            {
                try
                {
                    // The cast unboxes the returned object, so it only works if the target returns
                    // a boxed value that can unbox to MsoTriState. Any other value throws
                    // InvalidCastException, which the catch below does not intercept.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.GetProperty, null, value, null)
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
                    // Inside a setter the keyword value is the incoming argument, so the wrapped
                    // object has to be reached as this.value. The MsoTriState is boxed and passed
                    // as an enum, not converted to int as the Pp enum setters in this class do.
                    this.value.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public int Character
        {
            get
            {
                try
                {
                    // Unboxing to int requires the target to return a boxed int. A value of
                    // another numeric type, such as a short or a double, would throw
                    // InvalidCastException rather than being converted.
                    return (int)value.GetType().InvokeMember("Character", System.Reflection.BindingFlags.GetProperty, null, value, null)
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
                    this.value.GetType().InvokeMember("Character", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float RelativeSize
        {
            get
            {
                try
                {
                    // The same unboxing rule applies to float: a boxed double from the target
                    // would not cast to float here and would throw InvalidCastException.
                    return (float)value.GetType().InvokeMember("RelativeSize", System.Reflection.BindingFlags.GetProperty, null, value, null)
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
                    this.value.GetType().InvokeMember("RelativeSize", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState UseTextColor
        {
            get
            {
                try
                {
                    // Same pattern as Visible: a tri-state flag read by name and unboxed, with the
                    // setter below passing the enum boxed as is.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("UseTextColor", System.Reflection.BindingFlags.GetProperty, null, value, null)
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
                    this.value.GetType().InvokeMember("UseTextColor", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState UseTextFont
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("UseTextFont", System.Reflection.BindingFlags.GetProperty, null, value, null)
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
                    this.value.GetType().InvokeMember("UseTextFont", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Font Font
        {
            get
            {
                try
                {
                    // Wraps a non-null result in a new Font object and returns null unchanged,
                    // following the same rule as Application.
                    object returnObject = value.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
                    if (returnObject != null)
                        return new Font(returnObject);
                    else
                        return null;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public PpBulletType Type
        {
            get
            {
                try
                {
                    // The getter unboxes straight to PpBulletType, while the setter below converts
                    // to int. The two directions therefore hand the target different forms of the
                    // same value.
                    return (PpBulletType)value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, value, null)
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
                    // Converts the enum to its int value before the call, so the target receives a
                    // plain integer argument rather than a boxed PpBulletType.
                    this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public PpNumberedBulletStyle Style
        {
            get
            {
                try
                {
                    return (PpNumberedBulletStyle)value.GetType().InvokeMember("Style", System.Reflection.BindingFlags.GetProperty, null, value, null)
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
                    // As with Type, the PpNumberedBulletStyle is sent as an int. A value outside
                    // the enum's named members is still passed through, because the cast does no
                    // range check.
                    this.value.GetType().InvokeMember("Style", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public int StartValue
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("StartValue", System.Reflection.BindingFlags.GetProperty, null, value, null)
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
                    this.value.GetType().InvokeMember("StartValue", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Only a getter is defined, so this wrapper offers no way to assign Number, unlike
        /// StartValue above.
        /// </summary>
        public int Number
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Number", System.Reflection.BindingFlags.GetProperty, null, value, null)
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
