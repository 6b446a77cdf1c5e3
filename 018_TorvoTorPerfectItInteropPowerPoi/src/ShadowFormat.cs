/*
 * Wraps a shadow-format object held as a plain Object and reaches its methods and properties by
 * name through reflection. Methods use InvokeMethod, getters use GetProperty and setters use
 * SetProperty, all against the wrapped object's runtime type. Every call unwraps
 * TargetInvocationException so callers receive the target's own exception. ForeColor converts
 * between ColorFormat wrappers and their inner objects, while float, enum and tri-state values are
 * boxed and unboxed directly. The class holds only the wrapped object and caches nothing, so a
 * read after an increment goes back to the target.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
  public  class ShadowFormat
  {
          /// <summary>
          /// Target of every call. It is set once by the constructor and read by every member.
          /// </summary>
          internal Object value;
  
      /// <summary>
      /// No null check. With null, every member except VSTOObject throws NullReferenceException at
      /// GetType.
      /// </summary>
      public ShadowFormat(Object value)
      {
          this.value = value;
      }

      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject
      {
          // Returns the wrapped object by reference, so callers can reach members this class does
          // not expose.
          get
          {
              return value;
          }
      }

      public void IncrementOffsetX([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
float Increment)
      {
          // One boxed float forms the argument array. For example, IncrementOffsetX(2.5f) sends
          // {2.5f}; any resulting change in position is made by the target, not by this wrapper.
          Object[] args = new Object[] {Increment};

          try
          {
              // Method lookup happens by name at run time; a failed lookup is thrown by
              // InvokeMember and not caught here.
              value.GetType().InvokeMember("IncrementOffsetX", BindingFlags.InvokeMethod, null, value, args);
          }
          catch (TargetInvocationException ex)
          {
              // The inner exception is rethrown so callers see what the target raised instead of
              // the reflection wrapper.
              throw ex.InnerException;
          }
      }

      public void IncrementOffsetY([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
float Increment)
      {
          // Same single-float array as IncrementOffsetX, sent to the Y-axis method.
          Object[] args = new Object[] {Increment};

          try
          {
              // Unlike the OffsetY setter, this invokes a method and passes the increment as an
              // argument. It does not assign the value directly.
              value.GetType().InvokeMember("IncrementOffsetY", BindingFlags.InvokeMethod, null, value, args);
          }
          catch (TargetInvocationException ex)
          {
              throw ex.InnerException;
          }
      }

      public object Application
      {
          get
          {
              try
              {
                  // The result is passed through untyped, without a wrapper; a null result comes
                  // back as null.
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
                  // Requires the target to return a boxed int exactly, or InvalidCastException is
                  // thrown outside the catch.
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
                  // Same pass-through as Application.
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

      public ColorFormat ForeColor
      {
          get
          {
              try
              {
                  // A non-null result is wrapped in a new ColorFormat on every read, so two reads
                  // yield distinct wrapper instances; null stays null.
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
                  // value.value unwraps the incoming ColorFormat, so assigning null throws
                  // NullReferenceException before InvokeMember runs.
                  this.value.GetType().InvokeMember("ForeColor", BindingFlags.SetProperty, null, this.value, new Object[] {value.value });
              }
              catch (TargetInvocationException ex)
              {
                  throw ex.InnerException;
              }
          }
      }

    public Microsoft.Office.Core.MsoTriState Obscured
    {
        get
        {
            try
            {
                // Unboxed to MsoTriState; a boxed value of another type throws
                // InvalidCastException.
                return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("Obscured", BindingFlags.GetProperty, null, value,  null);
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
                // The tri-state enum is boxed into a one-element array for SetProperty.
                this.value.GetType().InvokeMember("Obscured", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public float OffsetX
    {
        get
        {
            try
            {
                // Unboxes to float only; a boxed double from the target would throw
                // InvalidCastException rather than convert.
                return (float)value.GetType().InvokeMember("OffsetX", BindingFlags.GetProperty, null, value,  null);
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
                // Sets the offset outright. IncrementOffsetX changes it relative to its current
                // value through a method call.
                this.value.GetType().InvokeMember("OffsetX", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public float OffsetY
    {
        get
        {
            try
            {
                // Same float-only unboxing as OffsetX.
                return (float)value.GetType().InvokeMember("OffsetY", BindingFlags.GetProperty, null, value,  null);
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
                // Direct assignment counterpart of IncrementOffsetY.
                this.value.GetType().InvokeMember("OffsetY", BindingFlags.SetProperty, null, this.value, new Object[] {value });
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
                // Float read under the same exact-type unboxing rule.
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
                // The float is forwarded with no range check, so out-of-range values are left to
                // the target to reject.
                this.value.GetType().InvokeMember("Transparency", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public Microsoft.Office.Core.MsoShadowType Type
    {
        get
        {
            try
            {
                // Unboxed to MsoShadowType, which accepts that enum or its underlying integer
                // type.
                return (Microsoft.Office.Core.MsoShadowType)value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, value,  null);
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
                // Shadow type enum forwarded as is.
                this.value.GetType().InvokeMember("Type", BindingFlags.SetProperty, null, this.value, new Object[] {value });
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
                // Tri-state read, unboxed to MsoTriState.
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
                // The tri-state value is forwarded unchanged; this wrapper does not map it to a
                // bool.
                this.value.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public Microsoft.Office.Core.MsoShadowStyle Style
    {
        get
        {
            try
            {
                // Unboxed to MsoShadowStyle.
                return (Microsoft.Office.Core.MsoShadowStyle)value.GetType().InvokeMember("Style", BindingFlags.GetProperty, null, value,  null);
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
                // Style enum boxed into a single-element array.
                this.value.GetType().InvokeMember("Style", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public float Blur
    {
        get
        {
            try
            {
                // Float read; the target must return a boxed float.
                return (float)value.GetType().InvokeMember("Blur", BindingFlags.GetProperty, null, value,  null);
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
                // Blur amount forwarded with no local validation.
                this.value.GetType().InvokeMember("Blur", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public float Size
    {
        get
        {
            try
            {
                // Same float unboxing rule as Blur.
                return (float)value.GetType().InvokeMember("Size", BindingFlags.GetProperty, null, value,  null);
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
                // Size sent as a boxed float; zero and negative values are not filtered here.
                this.value.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public Microsoft.Office.Core.MsoTriState RotateWithShape
    {
        get
        {
            try
            {
                // Tri-state read, unboxed to MsoTriState.
                return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("RotateWithShape", BindingFlags.GetProperty, null, value,  null);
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
                // Final setter. Like every setter here, it relies on this.value for the target,
                // because the bare name value means the incoming tri-state.
                this.value.GetType().InvokeMember("RotateWithShape", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

  }
}
