/*
 * Exposes two read-only string properties of a wrapped object. Each is fetched by name through
 * Type.InvokeMember on the object held in value, and exceptions the target throws are unwrapped
 * from TargetInvocationException.
 */
using System;
using Microsoft.Office.Core;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
  public class TableStyle
  {
    internal System.Object value;

    public TableStyle(System.Object value)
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

    public string Name
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            // Null stays null, and any non-string result throws InvalidCastException at this cast,
            // which the catch block does not intercept.
            return (string)(result);
          }
          return null;
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public string Id
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("Id", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            // Follows the same null and cast rules as Name.
            return (string)(result);
          }
          return null;
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

  }
}
