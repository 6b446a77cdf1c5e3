/*
 * Wraps an object held only as object and exposes a fixed set of its properties as read-only,
 * typed members. Each getter looks its member up by name at run time through Type.InvokeMember
 * with BindingFlags.GetProperty, so nothing checks in advance that the target has that member.
 * Results are unboxed to int or bool, cast to string, returned raw as object, or wrapped in a new
 * Application. Exceptions raised inside the target reach callers without their
 * TargetInvocationException wrapper. Only the wrapped reference is kept, so the getters can be
 * called in any order.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
  public class FileConverter
  {
    /// <summary>
    /// Target of every late-bound call; internal, so other code in this assembly can read it
    /// directly.
    /// </summary>
    internal object value;

    public FileConverter(object value)
    {
      // Stored as given with no null or type check; with null, every member below throws
      // NullReferenceException at value.GetType().
      this.value = value;
    }

    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject
    {
      get
      {
        // Returns the very reference held in the field, not a copy.
        return this.value;
      }
    }
    public Application Application
    {
      get
      {
        try
        {
          Object result = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
          // A null result stays null instead of becoming a wrapper around null.
          if (result == null) return null;
          return new Application(result);
        }
        catch(TargetInvocationException e)
        {
          // Rethrows the exception the target raised; because an existing exception object is
          // thrown again, its stack trace restarts here. Failures of InvokeMember itself, such as
          // a member that does not exist, are not TargetInvocationException and pass through
          // unchanged.
          throw e.InnerException;
        }
      }
    }
    public int Creator
    {
      get
      {
        try
        {
          // Unboxing needs the exact boxed type: a null result throws NullReferenceException, and
          // a boxed value of another type, such as short, throws InvalidCastException.
          return ((int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null)));
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public object Parent
    {
      get
      {
        try
        {
          Object result = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
          if (result == null) return null;
          // Returned unwrapped as object, unlike Application, so callers must inspect or cast it
          // themselves.
          return result;
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public string FormatName
    {
      get
      {
        try
        {
          Object result = value.GetType().InvokeMember("FormatName", BindingFlags.GetProperty, null, value, null);
          if (result == null) return null;
          // Reference cast: a result that is not a string throws InvalidCastException, while null
          // comes back as null.
          return ((string)result);
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public string ClassName
    {
      get
      {
        try
        {
          Object result = value.GetType().InvokeMember("ClassName", BindingFlags.GetProperty, null, value, null);
          if (result == null) return null;
          return ((string)result);
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public int SaveFormat
    {
      get
      {
        try
        {
          return ((int)(this.value.GetType().InvokeMember("SaveFormat", BindingFlags.GetProperty, null, this.value, null)));
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public int OpenFormat
    {
      get
      {
        try
        {
          return ((int)(this.value.GetType().InvokeMember("OpenFormat", BindingFlags.GetProperty, null, this.value, null)));
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public bool CanSave
    {
      get
      {
        try
        {
          // Same unboxing rule as Creator: a null or non-bool result throws rather than reading as
          // false.
          return ((bool)(this.value.GetType().InvokeMember("CanSave", BindingFlags.GetProperty, null, this.value, null)));
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public bool CanOpen
    {
      get
      {
        try
        {
          return ((bool)(this.value.GetType().InvokeMember("CanOpen", BindingFlags.GetProperty, null, this.value, null)));
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public string Path
    {
      get
      {
        try
        {
          Object result = value.GetType().InvokeMember("Path", BindingFlags.GetProperty, null, value, null);
          if (result == null) return null;
          return ((string)result);
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public string Name
    {
      get
      {
        try
        {
          Object result = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null);
          if (result == null) return null;
          return ((string)result);
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public string Extensions
    {
      get
      {
        try
        {
          Object result = value.GetType().InvokeMember("Extensions", BindingFlags.GetProperty, null, value, null);
          if (result == null) return null;
          return ((string)result);
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
  }
}
