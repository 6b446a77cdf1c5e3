/*
 * Wraps a late-bound object as an enumerable collection of MailMergeFieldName items. Every
 * property and the indexer call the same-named member on the stored object through
 * Type.InvokeMember. Results are wrapped where a wrapper class exists, and reflection's
 * TargetInvocationException is swapped for its inner exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
  public class MailMergeFieldNames : IEnumerable<MailMergeFieldName>
  {
    /// <summary>
    /// Shared target of all reflective calls; internal, so that sibling wrappers can unwrap it.
    /// </summary>
    internal object value;

    #region IEnumerable

    public IEnumerator<MailMergeFieldName> GetEnumerator()
    {
      // The target supplies the enumerator, and MailMergeFieldNameEnumerator only adapts it; a
      // non-IEnumerator result fails at the cast.
      return new MailMergeFieldNameEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    #endregion

    /// <summary>
    /// Accepts any object, including null; errors appear only when a member is first used.
    /// </summary>
    public MailMergeFieldNames(object value)
    {
      this.value = value;
    }

    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject { get { return value; } }

    public Application Application {
      get {
        try
        {
          object ret = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
          // The result is wrapped in Application only when non-null.
          return ret != null ? new Application(ret) : null;
        }
        catch (System.Reflection.TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    public int Creator {
      get {
        try
        {
          // The result must be a boxed int, or the cast throws InvalidCastException.
          return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
        }
        catch (System.Reflection.TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    public object Parent {
      get {
        try
        {
          object ret = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
          // Returns the target's Parent unchanged, since no single wrapper type applies.
          return ret != null ? ret : null;
        }
        catch (System.Reflection.TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    public int Count {
      get {
        try
        {
          return (int)value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, value, null);
        }
        catch (System.Reflection.TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    public MailMergeFieldName this[int i] {
      get
      {
        try
        {
          // No range check and no null check: the target validates i, and whatever Item returns is
          // wrapped.
          return new MailMergeFieldName(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { i }));
        }
        catch (System.Reflection.TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }
  }
}
