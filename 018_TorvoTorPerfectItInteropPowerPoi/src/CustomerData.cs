/*
 * Forwards calls to the object held in value by name through Type.InvokeMember. Results are
 * returned raw, cast to a Microsoft.Office.Core interface, or wrapped in a new Application. _Index
 * and Delete box their single argument into a one-element array, while Add and the properties pass
 * none. The held object is set once in the constructor and used by every call, and target
 * exceptions are unwrapped from TargetInvocationException before reaching the caller.
 */
using System;
using Microsoft.Office.Core;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
  public class CustomerData
  {
    internal System.Object value;

    public CustomerData(System.Object value)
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

    public System.Object _Index([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]int Index)
    {
      object[] paramsArray = new object[1];
      // The int is boxed as the only argument. _Index is invoked as a method, not read as an
      // indexed property, and its result comes back unwrapped as System.Object.
      paramsArray[0] = Index;

      try
      {
        System.Object result = value.GetType().InvokeMember("_Index", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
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

    public Microsoft.Office.Core.CustomXMLPart Add()
    {
      try
      {
        System.Object result = value.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
        if(result != null)
        {
          // The new item is cast to the CustomXMLPart interface rather than wrapped. Null comes
          // back as null, and an object that does not implement the interface throws
          // InvalidCastException.
          return (Microsoft.Office.Core.CustomXMLPart)(result);
        }
        return null;
      }
      catch(System.Reflection.TargetInvocationException e)
      {
        throw e.InnerException;
      }
    }

    public void Delete([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]string Id)
    {
      object[] paramsArray = new object[1];
      // Id is passed as given, null included. The target decides how it is handled, and any error
      // it throws surfaces unwrapped.
      paramsArray[0] = Id;

      try
      {
        value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
      }
      catch(System.Reflection.TargetInvocationException e)
      {
        throw e.InnerException;
      }
    }

    public int Count
    {
      get
      {
        try
        {
          // Count must return a boxed int, and a null result throws NullReferenceException at the
          // unboxing.
          return (int)value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, value, null);
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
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
