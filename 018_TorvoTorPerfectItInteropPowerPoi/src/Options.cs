/*
 * Exposes three settings of a wrapped object as typed properties, each read or written by name
 * through Type.InvokeMember on the object held in value. Reads unbox the result straight to the
 * declared type, and writes send the incoming value boxed as it is. Target exceptions are
 * unwrapped from TargetInvocationException.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
  public class Options
  {
    internal System.Object value;

    public Options(System.Object value)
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

    public Microsoft.Office.Core.MsoTriState DisplayPasteOptions
    {
      get
      {
        try
        {
          // Direct unboxing to MsoTriState works when the box holds the enum or an int, so a boxed
          // 0 reads as (MsoTriState)0. Any other boxed type throws InvalidCastException.
          return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("DisplayPasteOptions", System.Reflection.BindingFlags.GetProperty, null, value, null);
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
      set { 
        try
        {
          this.value.GetType().InvokeMember("DisplayPasteOptions", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public Microsoft.Office.Core.MsoTriState DoNotPromptForConvert
    {
      get
      {
        try
        {
          return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("DoNotPromptForConvert", System.Reflection.BindingFlags.GetProperty, null, value, null);
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
      set { 
        try
        {
          this.value.GetType().InvokeMember("DoNotPromptForConvert", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public bool ShowCoauthoringMergeChanges
    {
      get
      {
        try
        {
          // This member is a plain bool, not MsoTriState, so the getter needs a boxed bool. A null
          // result throws NullReferenceException, and a non-bool result throws
          // InvalidCastException.
          return (bool)value.GetType().InvokeMember("ShowCoauthoringMergeChanges", System.Reflection.BindingFlags.GetProperty, null, value, null);
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
      set { 
        try
        {
          // The bool goes out boxed, and any rejection by the target surfaces unwrapped.
          this.value.GetType().InvokeMember("ShowCoauthoringMergeChanges", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

  }
}
