/*
 * Exposes a late-bound object as a typed, enumerable collection of CustomLabel items. Each member
 * calls the member of the same name on the stored object through Type.InvokeMember and wraps
 * object results in the matching wrapper class. A TargetInvocationException is replaced by its
 * inner exception, so callers see the target's own error instead of the reflection wrapper. The
 * constructor stores the object, and every member shares it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
  public class CustomLabels : IEnumerable<CustomLabel>
  {
    /// <summary>
    /// Target of every reflective call. It is internal so that other wrappers in the assembly can
    /// unwrap it and pass it as an argument.
    /// </summary>
    internal object value;

    #region IEnumerable

    public IEnumerator<CustomLabel> GetEnumerator()
    {
      // Asks the target for its own enumerator and hands it to CustomLabelEnumerator; the cast
      // throws InvalidCastException if the result is not an IEnumerator.
      return new CustomLabelEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    #endregion

    /// <summary>
    /// There is no null check here, so a null value only fails later, at value.GetType() on the
    /// first member call.
    /// </summary>
    public CustomLabels(object value)
    {
      this.value = value;
    }

    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject { get { return value; } }

    public CustomLabel Add([In, MarshalAs(UnmanagedType.Struct)] string Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DotMatrix)
    {
      // The array order must match the target's Add parameters: Name first, then DotMatrix, which
      // is passed on unchanged.
      object[] InvokeArgs = { Name, DotMatrix };
      try
      {
        object ret = value.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, value, InvokeArgs);
        // A null result is returned as null rather than being wrapped.
        return ret != null ? new CustomLabel(ret) : null;
      }
      catch (System.Reflection.TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    public Application Application {
      get {
        try
        {
          object ret = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
          // This is an unboxing cast, so a result that is not a boxed int throws
          // InvalidCastException.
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

    public CustomLabel this[int i] {
      get
      {
        try
        {
          // The index reaches Item unchecked, so the target decides the valid range; the result is
          // wrapped without a null check.
          return new CustomLabel(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { i }));
        }
        catch (System.Reflection.TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }
  }
}
