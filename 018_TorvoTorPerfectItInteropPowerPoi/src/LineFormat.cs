/*
 * Wraps a line-format object held as a plain Object and exposes its properties by name through
 * reflection, reading with GetProperty and writing with SetProperty. Each accessor follows the
 * same path: call InvokeMember on the wrapped object's runtime type, cast or wrap the result, and
 * replace a TargetInvocationException with its inner exception. Color properties cross the
 * boundary as ColorFormat wrappers, which are unwrapped to their value field when set and
 * rewrapped when read. Enum, float and tri-state values are boxed and unboxed directly. The class
 * keeps no state besides the wrapped object, so every read goes back to the target.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
  public  class LineFormat
  {
          /// <summary>
          /// Target of every property access. It is set once by the constructor and read by each
          /// accessor through GetType and InvokeMember.
          /// </summary>
          internal Object value;
  
      /// <summary>
      /// Accepts any object, including null. With null, every accessor except VSTOObject throws
      /// NullReferenceException.
      /// </summary>
      public LineFormat(Object value)
      {
          this.value = value;
      }

      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject
      {
          // Hands back the wrapped object by reference, not a copy.
          get
          {
              return value;
          }
      }

      public object Application
      {
          get
          {
              try
              {
                  // The result is passed through untyped, without a wrapper; a null result stays
                  // null.
                  object retVal = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value,  null);
                  if (retVal != null)
                      return retVal;
                  return null;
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
                  // The unboxing cast needs a boxed int exactly; any other type throws
                  // InvalidCastException, which is not caught here.
                  return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value,  null);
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
                  // Same pass-through as Application: no wrapping, and null comes back as null.
                  object retVal = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value,  null);
                  if (retVal != null)
                      return retVal;
                  return null;
              }
              catch (TargetInvocationException ex)
              {
                  throw ex.InnerException;
              }
          }
      }

      public ColorFormat BackColor
      {
          get
          {
              try
              {
                  // Each read builds a new ColorFormat around the returned object, so two reads
                  // give two distinct wrapper instances even when they wrap the same target. A
                  // null result is returned as null.
                  Object retVal = value.GetType().InvokeMember("BackColor", BindingFlags.GetProperty, null, value,  null);
                  if (retVal != null)
                      return new ColorFormat(retVal);
                  return null;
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
                  // value.value unwraps the incoming ColorFormat, so the target receives its inner
                  // object. Assigning null throws NullReferenceException here, before InvokeMember
                  // runs.
                  this.value.GetType().InvokeMember("BackColor", BindingFlags.SetProperty, null, this.value, new Object[] {value.value });
              }
              catch (TargetInvocationException ex)
              {
                  throw ex.InnerException;
              }
          }
      }

    public Microsoft.Office.Core.MsoArrowheadLength BeginArrowheadLength
    {
        get
        {
            try
            {
                // The boxed result is unboxed to MsoArrowheadLength. This succeeds for that enum
                // or its underlying integer type, and anything else throws InvalidCastException.
                return (Microsoft.Office.Core.MsoArrowheadLength)value.GetType().InvokeMember("BeginArrowheadLength", BindingFlags.GetProperty, null, value,  null);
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
                // The enum is boxed into a one-element array. SetProperty takes that single
                // element as the new property value.
                this.value.GetType().InvokeMember("BeginArrowheadLength", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public Microsoft.Office.Core.MsoArrowheadStyle BeginArrowheadStyle
    {
        get
        {
            try
            {
                // Same unboxing rule as BeginArrowheadLength, here with MsoArrowheadStyle.
                return (Microsoft.Office.Core.MsoArrowheadStyle)value.GetType().InvokeMember("BeginArrowheadStyle", BindingFlags.GetProperty, null, value,  null);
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
                // The boxed enum is passed as is; this wrapper does no range check, so any value
                // the enum type can hold reaches the target.
                this.value.GetType().InvokeMember("BeginArrowheadStyle", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public Microsoft.Office.Core.MsoArrowheadWidth BeginArrowheadWidth
    {
        get
        {
            try
            {
                // Unboxed to MsoArrowheadWidth under the same rule as the other arrowhead reads.
                return (Microsoft.Office.Core.MsoArrowheadWidth)value.GetType().InvokeMember("BeginArrowheadWidth", BindingFlags.GetProperty, null, value,  null);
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
                // One-element array holding the boxed width enum, handed to SetProperty unchanged.
                this.value.GetType().InvokeMember("BeginArrowheadWidth", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public Microsoft.Office.Core.MsoLineDashStyle DashStyle
    {
        get
        {
            try
            {
                // Reads the dash style by name and unboxes it to MsoLineDashStyle.
                return (Microsoft.Office.Core.MsoLineDashStyle)value.GetType().InvokeMember("DashStyle", BindingFlags.GetProperty, null, value,  null);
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
                // Writes the dash style with no validation, so rejection of a value can only come
                // from the target, surfacing as its own exception after unwrapping.
                this.value.GetType().InvokeMember("DashStyle", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public Microsoft.Office.Core.MsoArrowheadLength EndArrowheadLength
    {
        get
        {
            try
            {
                // The End arrowhead members mirror the Begin ones, differing only in the property
                // name sent to InvokeMember.
                return (Microsoft.Office.Core.MsoArrowheadLength)value.GetType().InvokeMember("EndArrowheadLength", BindingFlags.GetProperty, null, value,  null);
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
                // Same single-element array as BeginArrowheadLength.
                this.value.GetType().InvokeMember("EndArrowheadLength", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public Microsoft.Office.Core.MsoArrowheadStyle EndArrowheadStyle
    {
        get
        {
            try
            {
                // Unboxed to MsoArrowheadStyle; a mismatched boxed type throws
                // InvalidCastException outside the catch.
                return (Microsoft.Office.Core.MsoArrowheadStyle)value.GetType().InvokeMember("EndArrowheadStyle", BindingFlags.GetProperty, null, value,  null);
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
                // The boxed style enum is forwarded unchanged.
                this.value.GetType().InvokeMember("EndArrowheadStyle", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public Microsoft.Office.Core.MsoArrowheadWidth EndArrowheadWidth
    {
        get
        {
            try
            {
                // Same unboxing rule as BeginArrowheadWidth.
                return (Microsoft.Office.Core.MsoArrowheadWidth)value.GetType().InvokeMember("EndArrowheadWidth", BindingFlags.GetProperty, null, value,  null);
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
                // Forwards the width enum in a one-element array.
                this.value.GetType().InvokeMember("EndArrowheadWidth", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public ColorFormat ForeColor
    {
        get
        {
            try
            {
                // Wraps a non-null result in a new ColorFormat on each read, as BackColor does;
                // null stays null.
                Object retVal = value.GetType().InvokeMember("ForeColor", BindingFlags.GetProperty, null, value,  null);
                if (retVal != null)
                    return new ColorFormat(retVal);
                return null;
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
                // Unwraps the incoming ColorFormat to its value field, so a null assignment fails
                // before the target is touched.
                this.value.GetType().InvokeMember("ForeColor", BindingFlags.SetProperty, null, this.value, new Object[] {value.value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public Microsoft.Office.Core.MsoPatternType Pattern
    {
        get
        {
            try
            {
                // Unboxed to MsoPatternType; the cast does not convert between unrelated numeric
                // types.
                return (Microsoft.Office.Core.MsoPatternType)value.GetType().InvokeMember("Pattern", BindingFlags.GetProperty, null, value,  null);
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
                // Pattern enum is boxed and sent as the only element of the argument array.
                this.value.GetType().InvokeMember("Pattern", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public Microsoft.Office.Core.MsoLineStyle Style
    {
        get
        {
            try
            {
                // Unboxed to MsoLineStyle under the same rule as the other enum reads.
                return (Microsoft.Office.Core.MsoLineStyle)value.GetType().InvokeMember("Style", BindingFlags.GetProperty, null, value,  null);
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
                // Line style written with no local check.
                this.value.GetType().InvokeMember("Style", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public float Transparency
    {
        get
        {
            try
            {
                // The cast unboxes to float only. A boxed double or int from the target throws
                // InvalidCastException rather than being converted.
                return (float)value.GetType().InvokeMember("Transparency", BindingFlags.GetProperty, null, value,  null);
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
                // The float is boxed as float, so the target receives a single-precision value.
                this.value.GetType().InvokeMember("Transparency", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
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
                // Unboxed to MsoTriState, which holds the tri-state flag rather than a bool.
                return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("Visible", BindingFlags.GetProperty, null, value,  null);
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
                // The tri-state enum is forwarded as is. A bool is not accepted here because the
                // property type is MsoTriState.
                this.value.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public float Weight
    {
        get
        {
            try
            {
                // Same float-only unboxing as Transparency.
                return (float)value.GetType().InvokeMember("Weight", BindingFlags.GetProperty, null, value,  null);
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
                // The boxed float weight is sent unchanged; zero or negative values are not
                // filtered here.
                this.value.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public Microsoft.Office.Core.MsoTriState InsetPen
    {
        get
        {
            try
            {
                // Another tri-state read, unboxed to MsoTriState.
                return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("InsetPen", BindingFlags.GetProperty, null, value,  null);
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
                // Last setter in the class; it follows the same boxed one-element array pattern as
                // every other setter.
                this.value.GetType().InvokeMember("InsetPen", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

  }
}
