/*
 * Exposes a late-bound object as an enumerable collection of MailMergeField items. It also offers
 * one Add method for each kind of field the target can insert. Each Add method builds a positional
 * argument array, unwraps Range to its internal value and calls the same-named target method
 * through Type.InvokeMember. A non-null result is wrapped as a MailMergeField. Any
 * TargetInvocationException is replaced by its inner exception, so callers see the target's error
 * directly.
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
  public class MailMergeFields : IEnumerable<MailMergeField>
  {
    /// <summary>
    /// Target of every call. It is internal so that other wrappers can read it, just as these
    /// methods read Range.value.
    /// </summary>
    internal object value;

    #region IEnumerable

    public IEnumerator<MailMergeField> GetEnumerator()
    {
      // Adapts the target's own enumerator, so this class keeps no iteration state.
      return new MailMergeFieldEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    #endregion

    /// <summary>
    /// Stores the object without validation; a null fails at value.GetType() on the first call.
    /// </summary>
    public MailMergeFields(object value)
    {
      this.value = value;
    }

    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject { get { return value; } }

    public MailMergeField Add([In, MarshalAs(UnmanagedType.Struct)] Range Range, [In, MarshalAs(UnmanagedType.Struct)] string Name)
    {
      // Range.value is read while the array is built, before the try, so a null Range throws
      // NullReferenceException, which the catch does not handle. Array order must match the
      // target's parameters: Range, then Name.
      object[] InvokeArgs = { Range.value, Name };
      try
      {
        object ret = value.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, value, InvokeArgs);
        // A null from the target is passed back as null rather than wrapped.
        return ret != null ? new MailMergeField(ret) : null;
      }
      catch (System.Reflection.TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    public MailMergeField AddAsk([In, MarshalAs(UnmanagedType.Struct)] Range Range, [In, MarshalAs(UnmanagedType.Struct)] string Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Prompt, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DefaultAskText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AskOnce)
    {
      // Five positional entries in target order: Range, Name, Prompt, DefaultAskText, AskOnce. The
      // optional objects are passed on unchanged.
      object[] InvokeArgs = { Range.value, Name, Prompt, DefaultAskText, AskOnce };
      try
      {
        object ret = value.GetType().InvokeMember("AddAsk", System.Reflection.BindingFlags.InvokeMethod, null, value, InvokeArgs);
        return ret != null ? new MailMergeField(ret) : null;
      }
      catch (System.Reflection.TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    public MailMergeField AddFillIn([In, MarshalAs(UnmanagedType.Struct)] Range Range, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Prompt, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DefaultFillInText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AskOnce)
    {
      // Unlike AddAsk there is no Name, so the array has four entries: Range, Prompt,
      // DefaultFillInText, AskOnce.
      object[] InvokeArgs = { Range.value, Prompt, DefaultFillInText, AskOnce };
      try
      {
        object ret = value.GetType().InvokeMember("AddFillIn", System.Reflection.BindingFlags.InvokeMethod, null, value, InvokeArgs);
        return ret != null ? new MailMergeField(ret) : null;
      }
      catch (System.Reflection.TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    public MailMergeField AddIf([In, MarshalAs(UnmanagedType.Struct)] Range Range, [In, MarshalAs(UnmanagedType.Struct)] string MergeField, [In, MarshalAs(UnmanagedType.Struct)] WdMailMergeComparison Comparison, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CompareTo, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TrueAutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TrueText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FalseAutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FalseText)
    {
      // The comparison enum is converted to its int value before the call. The eight entries
      // follow the target's order, for example Range, MergeField, Comparison, CompareTo, then the
      // true AutoText and text, then the false AutoText and text.
      object[] InvokeArgs = { Range.value, MergeField, (int)Comparison, CompareTo, TrueAutoText, TrueText, FalseAutoText, FalseText };
      try
      {
        object ret = value.GetType().InvokeMember("AddIf", System.Reflection.BindingFlags.InvokeMethod, null, value, InvokeArgs);
        return ret != null ? new MailMergeField(ret) : null;
      }
      catch (System.Reflection.TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    public MailMergeField AddMergeRec([In, MarshalAs(UnmanagedType.Struct)] Range Range)
    {
      // Takes only the unwrapped range; AddMergeSeq and AddNext build the same one-entry array.
      object[] InvokeArgs = { Range.value };
      try
      {
        object ret = value.GetType().InvokeMember("AddMergeRec", System.Reflection.BindingFlags.InvokeMethod, null, value, InvokeArgs);
        return ret != null ? new MailMergeField(ret) : null;
      }
      catch (System.Reflection.TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    public MailMergeField AddMergeSeq([In, MarshalAs(UnmanagedType.Struct)] Range Range)
    {
      object[] InvokeArgs = { Range.value };
      try
      {
        object ret = value.GetType().InvokeMember("AddMergeSeq", System.Reflection.BindingFlags.InvokeMethod, null, value, InvokeArgs);
        return ret != null ? new MailMergeField(ret) : null;
      }
      catch (System.Reflection.TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    public MailMergeField AddNext([In, MarshalAs(UnmanagedType.Struct)] Range Range)
    {
      object[] InvokeArgs = { Range.value };
      try
      {
        object ret = value.GetType().InvokeMember("AddNext", System.Reflection.BindingFlags.InvokeMethod, null, value, InvokeArgs);
        return ret != null ? new MailMergeField(ret) : null;
      }
      catch (System.Reflection.TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    public MailMergeField AddNextIf([In, MarshalAs(UnmanagedType.Struct)] Range Range, [In, MarshalAs(UnmanagedType.Struct)] string MergeField, [In, MarshalAs(UnmanagedType.Struct)] WdMailMergeComparison Comparison, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CompareTo)
    {
      // Same layout as the first four entries of AddIf: Range, MergeField, the comparison as int,
      // CompareTo.
      object[] InvokeArgs = { Range.value, MergeField, (int)Comparison, CompareTo };
      try
      {
        object ret = value.GetType().InvokeMember("AddNextIf", System.Reflection.BindingFlags.InvokeMethod, null, value, InvokeArgs);
        return ret != null ? new MailMergeField(ret) : null;
      }
      catch (System.Reflection.TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    public MailMergeField AddSet([In, MarshalAs(UnmanagedType.Struct)] Range Range, [In, MarshalAs(UnmanagedType.Struct)] string Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ValueText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ValueAutoText)
    {
      // Four entries: Range, Name, ValueText, ValueAutoText; a swap of the two optional values
      // would not be caught at compile time.
      object[] InvokeArgs = { Range.value, Name, ValueText, ValueAutoText };
      try
      {
        object ret = value.GetType().InvokeMember("AddSet", System.Reflection.BindingFlags.InvokeMethod, null, value, InvokeArgs);
        return ret != null ? new MailMergeField(ret) : null;
      }
      catch (System.Reflection.TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    public MailMergeField AddSkipIf([In, MarshalAs(UnmanagedType.Struct)] Range Range, [In, MarshalAs(UnmanagedType.Struct)] string MergeField, [In, MarshalAs(UnmanagedType.Struct)] WdMailMergeComparison Comparison, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CompareTo)
    {
      // Built exactly like AddNextIf; only the invoked member name differs.
      object[] InvokeArgs = { Range.value, MergeField, (int)Comparison, CompareTo };
      try
      {
        object ret = value.GetType().InvokeMember("AddSkipIf", System.Reflection.BindingFlags.InvokeMethod, null, value, InvokeArgs);
        return ret != null ? new MailMergeField(ret) : null;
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
          // Wraps a non-null result in Application and returns null otherwise.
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
          // Unboxing cast, so a result that is not a boxed int throws InvalidCastException.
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
          // Returned raw, because the parent object is not wrapped in any class.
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

    public MailMergeField this[int i] {
      get
      {
        try
        {
          // The index goes straight to Item, so the target decides its range; the result is
          // wrapped without a null check.
          return new MailMergeField(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { i }));
        }
        catch (System.Reflection.TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }
  }
}
