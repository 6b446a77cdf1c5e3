/*
 * Exposes an object's members as typed properties by forwarding each read or write, by member
 * name, through Type.InvokeMember at run time. The object passed to the constructor is the only
 * state and the target of every call. Object results come back raw for Parent, or inside a new
 * wrapper for Application. The Type value crosses as an int in both directions.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
  public class CommandEffect
  {
    internal System.Object value;

    public CommandEffect(System.Object value)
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
          // Reflection wraps anything thrown inside the target member in
          // TargetInvocationException, so rethrowing the inner exception gives callers the
          // member's own error. Failures of the reflection call itself are not caught and pass
          // through unchanged.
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

    public MsoAnimCommandType Type
    {
      get
      {
        try
        {
          // Unboxes to int and then converts, so a boxed 3 becomes (MsoAnimCommandType)3. The
          // getter throws InvalidCastException if the target returns any other boxed type.
          return (MsoAnimCommandType)(int)value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, value, null);
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
      set { 
        try
        {
          // In a setter the keyword value is the incoming enum, so the field has to be written as
          // this.value. The enum goes out as its int.
          this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public string Command
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("Command", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            // Null passes through as null, and a non-string result throws InvalidCastException at
            // this cast.
            return (string)(result);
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
          this.value.GetType().InvokeMember("Command", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public string bookmark
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("bookmark", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            return (string)(result);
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
          this.value.GetType().InvokeMember("bookmark", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

  }
}
