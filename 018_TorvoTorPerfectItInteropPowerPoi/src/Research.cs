/*
 * Forwards two methods and two properties to the object held in value by name through
 * Type.InvokeMember. Method arguments are packed into an object array in declaration order.
 * Results are unboxed, wrapped in a new Application, or returned raw for Parent, and exceptions
 * thrown by the target are unwrapped from TargetInvocationException.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
  public class Research
  {
    internal System.Object value;

    public Research(System.Object value)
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

    public void SetLanguagePair([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object Language1, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]System.Object Language2)
    {
      object[] paramsArray = new object[2];
      // Arguments bind by position, so index 0 carries Language1 and index 1 carries Language2.
      // Both objects are passed untouched, with no type or null check.
      paramsArray[0] = Language1;
      paramsArray[1] = Language2;

      try
      {
        value.GetType().InvokeMember("SetLanguagePair", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
      }
      catch(System.Reflection.TargetInvocationException e)
      {
        throw e.InnerException;
      }
    }

    public bool IsResearchService([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]string ServiceID)
    {
      object[] paramsArray = new object[1];
      // ServiceID is passed as given, null included.
      paramsArray[0] = ServiceID;

      try
      {
        // The result must be a boxed bool. A null result throws NullReferenceException and another
        // boxed type throws InvalidCastException, and the catch block intercepts neither.
        return (bool)value.GetType().InvokeMember("IsResearchService", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
      }
      catch(System.Reflection.TargetInvocationException e)
      {
        throw e.InnerException;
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

  }
}
