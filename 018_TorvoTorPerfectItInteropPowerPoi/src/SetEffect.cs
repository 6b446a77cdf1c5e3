/*
 * Wraps an object and forwards property access to it by name through Type.InvokeMember. Property
 * crosses as an int and is converted to and from MsoAnimProperty here, while To is read and
 * written as a raw System.Object with no conversion. Application results are wrapped anew, Parent
 * is returned raw, and target exceptions are unwrapped from TargetInvocationException.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
  public class SetEffect
  {
    internal System.Object value;

    public SetEffect(System.Object value)
    {
      this.value = value;
    }

    [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public System.Object VSTOObject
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
          System.Object result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            return new Application(result);
          }
          return null;
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public System.Object Parent
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            return result;
          }
          return null;
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public MsoAnimProperty Property
    {
      get
      {
        try
        {
          // A boxed int 5 from the target becomes (MsoAnimProperty)5. Undefined numbers pass
          // through, and a non-int box throws InvalidCastException.
          return (MsoAnimProperty)(int)value.GetType().InvokeMember("Property", System.Reflection.BindingFlags.GetProperty, null, value, null);
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
      set { 
        try
        {
          // The enum is converted to int before boxing, so the target receives a plain integer.
          this.value.GetType().InvokeMember("Property", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public System.Object To
    {
      get
      {
        try
        {
          // To is returned exactly as the target gives it, with no cast or wrapper.
          System.Object result = value.GetType().InvokeMember("To", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            return result;
          }
          return null;
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
      set { 
        try
        {
          // Whatever object the caller supplies, null included, is sent without checks. Nothing
          // here compares it with Property, so the target alone decides whether it is acceptable.
          this.value.GetType().InvokeMember("To", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

  }
}
