/*
 * Wraps an object and forwards property reads and writes to it by name through Type.InvokeMember.
 * Type and Subtype cross as ints in both directions and are converted to and from their enums
 * here, while Reveal is passed as the MsoTriState itself. Application is wrapped anew on each read
 * and Parent is returned raw. Every forwarded call rethrows the inner exception of a
 * TargetInvocationException.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
  public class FilterEffect
  {
    /// <summary>
    /// This is the single target of every call, and this class never reassigns it after
    /// construction.
    /// </summary>
    internal System.Object value;

    public FilterEffect(System.Object value)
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

    public MsoAnimFilterEffectType Type
    {
      get
      {
        try
        {
          // Uses a two-step cast: unbox to int, then convert to the enum, so a boxed 2 yields
          // (MsoAnimFilterEffectType)2. An undefined number is not rejected, and a non-int box
          // throws InvalidCastException.
          return (MsoAnimFilterEffectType)(int)value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, value, null);
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
      set { 
        try
        {
          this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public MsoAnimFilterEffectSubtype Subtype
    {
      get
      {
        try
        {
          return (MsoAnimFilterEffectSubtype)(int)value.GetType().InvokeMember("Subtype", System.Reflection.BindingFlags.GetProperty, null, value, null);
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
      set { 
        try
        {
          // Subtype is written on its own. Nothing here checks it against Type, so only the target
          // can refuse a combination.
          this.value.GetType().InvokeMember("Subtype", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public Microsoft.Office.Core.MsoTriState Reveal
    {
      get
      {
        try
        {
          return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("Reveal", System.Reflection.BindingFlags.GetProperty, null, value, null);
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
      set { 
        try
        {
          // Reveal is boxed as MsoTriState rather than converted to int. The keyword value here is
          // the new state, and the field is reached through this.value.
          this.value.GetType().InvokeMember("Reveal", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

  }
}
