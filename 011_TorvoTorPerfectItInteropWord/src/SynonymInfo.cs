/*
 * Wraps an object held only as object and exposes a fixed set of its properties as read-only
 * members. Each member is read by name at run time through Type.InvokeMember with
 * BindingFlags.GetProperty. Word is cast to string, Creator, Found and MeaningCount are unboxed to
 * int or bool, and Application is wrapped in a new Application. Parent and the five list
 * properties are returned unwrapped as object. Exceptions from the target reach callers without
 * their TargetInvocationException wrapper. Only the wrapped reference is kept between calls.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
  public class SynonymInfo
  {
    /// <summary>
    /// Receiver of every call below; internal, so other code in this assembly can read it directly.
    /// </summary>
    internal object value;

    public SynonymInfo(object value)
    {
      // No null check; a null value makes every member throw NullReferenceException at GetType().
      this.value = value;
    }

    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject
    {
      get
      {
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
          if (result == null) return null;
          // Wrapped only when not null, so callers test the Application itself for null.
          return new Application(result);
        }
        catch(TargetInvocationException e)
        {
          // Rethrows the target's own exception, whose stack trace restarts here; errors from
          // InvokeMember itself pass through unchanged.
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
          // Unboxing needs an exact int: a null result throws NullReferenceException, and another
          // boxed type throws InvalidCastException.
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
          return result;
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public string Word
    {
      get
      {
        try
        {
          // In a get accessor, value is the field; a result that is not a string throws
          // InvalidCastException on the cast below.
          Object result = value.GetType().InvokeMember("Word", BindingFlags.GetProperty, null, value, null);
          if (result == null) return null;
          return ((string)result);
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public bool Found
    {
      get
      {
        try
        {
          // A null result throws on unboxing rather than reading as false.
          return ((bool)(this.value.GetType().InvokeMember("Found", BindingFlags.GetProperty, null, this.value, null)));
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public int MeaningCount
    {
      get
      {
        try
        {
          // Same exact-int unboxing rule as Creator.
          return ((int)(this.value.GetType().InvokeMember("MeaningCount", BindingFlags.GetProperty, null, this.value, null)));
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public object MeaningList
    {
      get
      {
        try
        {
          // Returned as given, with no cast or wrapper, so the caller must know its shape; the
          // four list getters below do the same.
          Object result = this.value.GetType().InvokeMember("MeaningList", BindingFlags.GetProperty, null, this.value, null);
          if (result == null) return null;
          return result;
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public object PartOfSpeechList
    {
      get
      {
        try
        {
          Object result = this.value.GetType().InvokeMember("PartOfSpeechList", BindingFlags.GetProperty, null, this.value, null);
          if (result == null) return null;
          return result;
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public object AntonymList
    {
      get
      {
        try
        {
          Object result = this.value.GetType().InvokeMember("AntonymList", BindingFlags.GetProperty, null, this.value, null);
          if (result == null) return null;
          return result;
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public object RelatedExpressionList
    {
      get
      {
        try
        {
          Object result = this.value.GetType().InvokeMember("RelatedExpressionList", BindingFlags.GetProperty, null, this.value, null);
          if (result == null) return null;
          return result;
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public object RelatedWordList
    {
      get
      {
        try
        {
          // As with the other list getters, a null result comes back as null, so callers check it
          // before indexing or iterating.
          Object result = this.value.GetType().InvokeMember("RelatedWordList", BindingFlags.GetProperty, null, this.value, null);
          if (result == null) return null;
          return result;
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
  }
}
