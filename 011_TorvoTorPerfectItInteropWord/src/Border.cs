/*
 * Exposes a late-bound object's properties as typed C# members, mostly enum-typed. Each getter
 * calls Type.InvokeMember with GetProperty, unboxes the result to int, and casts it to the enum.
 * Each setter casts the enum back to int and passes it with SetProperty. Nothing is cached, so
 * every access is a separate call. Failures inside the target surface as the inner exception of
 * the TargetInvocationException.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Reflection;

#pragma warning disable 1591

    public  class Border
    {
        /// <summary>
        /// Target of every InvokeMember call. A null reference makes each member throw
        /// NullReferenceException from GetType.
        /// </summary>
        internal object value;

        public Border(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Exposes the same reference used by this wrapper; it is not a copy. Uses are flagged by
        /// the Obsolete attribute.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return this.value; } }

        public Application Application
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember(
                        "Application", BindingFlags.GetProperty, null, this.value, null);
                    // Each read builds a new Application around the returned object. A null result
                    // is returned as null rather than wrapped.
                    return val == null ? null : new Application(val);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public int Creator
        {
            get
            {
                try
                {
                    // Direct unboxing: the property must come back as a boxed int. A null result
                    // throws NullReferenceException.
                    return (int)this.value.GetType().InvokeMember(
                        "Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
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
                    object val = this.value.GetType().InvokeMember(
                        "Parent", BindingFlags.GetProperty, null, this.value, null);
                    // The conditional returns val in both cases, so the raw parent object is
                    // handed out unwrapped.
                    return val == null ? null : val;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool Visible
        {
            get
            {
                try
                {
                    // Unboxes to bool, so a null or non-bool result throws instead of being
                    // treated as false.
                    return (bool)this.value.GetType().InvokeMember(
                        "Visible", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The bool is boxed into a one-element array as the single argument of the
                    // property set.
                    this.value.GetType().InvokeMember(
                        "Visible", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdColorIndex ColorIndex
        {
            get
            {
                try
                {
                    // The value is unboxed to int first and then cast to the enum. Enum casts do
                    // not check range, so a returned 7 yields (WdColorIndex)7 whether or not the
                    // enum names that value.
                    return (WdColorIndex)(int)this.value.GetType().InvokeMember(
                        "ColorIndex", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Casting to int means the target receives a plain boxed integer, not a boxed
                    // enum. For example, an enum member whose value is 3 arrives as the integer 3.
                    this.value.GetType().InvokeMember(
                        "ColorIndex", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool Inside
        {
            get
            {
                try
                {
                    // Read-only here: no setter is defined, so Inside can only be queried.
                    return (bool)this.value.GetType().InvokeMember(
                        "Inside", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdLineStyle LineStyle
        {
            get
            {
                try
                {
                    // Unboxes to int before the enum cast, so the target must return a boxed int.
                    // An undefined integer is kept as an unnamed WdLineStyle value.
                    return (WdLineStyle)(int)this.value.GetType().InvokeMember(
                        "LineStyle", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the underlying integer of the chosen line style, so the target sees
                    // only the number.
                    this.value.GetType().InvokeMember(
                        "LineStyle", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdLineWidth LineWidth
        {
            get
            {
                try
                {
                    // Unlike the enum-typed color and style members, the width still arrives as an
                    // int. Any integer is accepted, including one that no WdLineWidth member
                    // names.
                    return (WdLineWidth)(int)this.value.GetType().InvokeMember(
                        "LineWidth", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Converted to int before the call, following the same rule as the other enum
                    // setters in this class.
                    this.value.GetType().InvokeMember(
                        "LineWidth", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdPageBorderArt ArtStyle
        {
            get
            {
                try
                {
                    // Same int-then-enum conversion. A returned 0 becomes (WdPageBorderArt)0,
                    // named or not.
                    return (WdPageBorderArt)(int)this.value.GetType().InvokeMember(
                        "ArtStyle", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The target receives the integer behind the WdPageBorderArt value.
                    this.value.GetType().InvokeMember(
                        "ArtStyle", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public int ArtWidth
        {
            get
            {
                try
                {
                    // Plain int property: the result is unboxed directly, with no enum involved.
                    return (int)this.value.GetType().InvokeMember(
                        "ArtWidth", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The int is boxed as is. No range check is made here, so any limits are
                    // enforced only by the target, and a rejected value surfaces as the unwrapped
                    // inner exception.
                    this.value.GetType().InvokeMember(
                        "ArtWidth", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdColor Color
        {
            get
            {
                try
                {
                    // The color comes back as a boxed int and is cast to WdColor. Because it is an
                    // int, values above Int32.MaxValue cannot be represented.
                    return (WdColor)(int)this.value.GetType().InvokeMember(
                        "Color", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The WdColor value is narrowed to its int representation before the set.
                    this.value.GetType().InvokeMember(
                        "Color", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }

#pragma warning restore 1591
}
