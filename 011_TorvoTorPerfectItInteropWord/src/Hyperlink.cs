/*
 * Wraps an object held only as object and forwards methods and properties to it by name through
 * Type.InvokeMember. Methods use BindingFlags.InvokeMethod with their arguments packed into an
 * object array. Getters use GetProperty, and setters use SetProperty with a one-element array.
 * Returned objects are wrapped in new Application, Range or Shape instances, returned raw, unboxed
 * to int, bool or MsoHyperlinkType, or cast to string. Exceptions raised by the target reach
 * callers unwrapped from TargetInvocationException. Only the wrapped reference is kept between
 * calls.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
  public class Hyperlink
  {
    /// <summary>
    /// Target of every call below; inside setters it must be written this.value, since there the
    /// bare name value means the assigned value.
    /// </summary>
    internal object value;

    public Hyperlink(object value)
    {
      // No null check; a null here makes every member throw NullReferenceException at GetType().
      this.value = value;
    }

    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject
    {
      get
      {
        // Returns the same reference held in the field, not a copy.
        return this.value;
      }
    }
    public void Delete()
    {
      try
      {
        // A null argument array means the target method is called with no arguments.
        this.value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, this.value, null);
      }
      catch(TargetInvocationException e)
      {
        // Hands callers the target's own exception; its stack trace restarts at this rethrow.
        throw e.InnerException;
      }
    }
    public void Follow([Optional, MarshalAs(UnmanagedType.Struct), In]Object NewWindow, [Optional, MarshalAs(UnmanagedType.Struct), In]Object AddHistory, [Optional, MarshalAs(UnmanagedType.Struct), In]Object ExtraInfo, [Optional, MarshalAs(UnmanagedType.Struct), In]Object Method, [Optional, MarshalAs(UnmanagedType.Struct), In]Object HeaderInfo)
    {
      // Only position links these values to the target's parameters, so the array order must
      // follow the target method's parameter order; swapping two entries would silently pass each
      // value to the wrong parameter.
      Object[] oArgs = new Object [] {NewWindow, AddHistory, ExtraInfo, Method, HeaderInfo};
      try
      {
        this.value.GetType().InvokeMember("Follow", BindingFlags.InvokeMethod, null, this.value, oArgs);
      }
      catch(TargetInvocationException e)
      {
        throw e.InnerException;
      }
    }
    public void AddToFavorites()
    {
      try
      {
        this.value.GetType().InvokeMember("AddToFavorites", BindingFlags.InvokeMethod, null, this.value, null);
      }
      catch(TargetInvocationException e)
      {
        throw e.InnerException;
      }
    }
    public void CreateNewDocument([MarshalAs(UnmanagedType.Struct), In]string FileName, [MarshalAs(UnmanagedType.Struct), In]bool EditNow, [MarshalAs(UnmanagedType.Struct), In]bool Overwrite)
    {
      // Both bools are boxed into the array, and all three values are always sent because none of
      // these parameters is marked Optional.
      Object[] oArgs = new Object [] {FileName, EditNow, Overwrite};
      try
      {
        this.value.GetType().InvokeMember("CreateNewDocument", BindingFlags.InvokeMethod, null, this.value, oArgs);
      }
      catch(TargetInvocationException e)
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
          Object result = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
          if (result == null) return null;
          // A null result stays null rather than becoming an Application around null.
          return new Application(result);
        }
        catch(TargetInvocationException e)
        {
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
          // Passed back raw with no wrapper, unlike Application, Range and Shape.
          return result;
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
          // In a get accessor there is no implicit value parameter, so value here is the field.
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
    public string AddressOld
    {
      get
      {
        try
        {
          Object result = value.GetType().InvokeMember("AddressOld", BindingFlags.GetProperty, null, value, null);
          if (result == null) return null;
          return ((string)result);
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public Microsoft.Office.Core.MsoHyperlinkType Type
    {
      get
      {
        try
        {
          // The boxed result is unboxed straight to the enum, which the runtime allows when the
          // boxed type matches the enum's underlying type; a boxed value of 1, for example,
          // becomes the enum value 1 whether or not a member is named for it.
          return ((Microsoft.Office.Core.MsoHyperlinkType)(this.value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, this.value, null)));
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public Range Range
    {
      get
      {
        try
        {
          Object result = this.value.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, this.value, null);
          if (result == null) return null;
          // Wrapped only when not null, so callers test the Range itself for null.
          return new Range(result);
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public Shape Shape
    {
      get
      {
        try
        {
          Object result = this.value.GetType().InvokeMember("Shape", BindingFlags.GetProperty, null, this.value, null);
          if (result == null) return null;
          // Same null handling as Range: no Shape is built around a null result.
          return new Shape(result);
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public string SubAddressOld
    {
      get
      {
        try
        {
          Object result = value.GetType().InvokeMember("SubAddressOld", BindingFlags.GetProperty, null, value, null);
          if (result == null) return null;
          return ((string)result);
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public bool ExtraInfoRequired
    {
      get
      {
        try
        {
          // A null or non-bool result throws rather than reading as false.
          return ((bool)(this.value.GetType().InvokeMember("ExtraInfoRequired", BindingFlags.GetProperty, null, this.value, null)));
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public string Address
    {
      get
      {
        try
        {
          Object result = value.GetType().InvokeMember("Address", BindingFlags.GetProperty, null, value, null);
          if (result == null) return null;
          return ((string)result);
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
      set
      {
        try
        {
          // Here value is the setter's new string and this.value is the target; a null string is
          // sent as a null element of the one-element array.
          this.value.GetType().InvokeMember("Address", BindingFlags.SetProperty, null, this.value, new Object[] {value});
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public string SubAddress
    {
      get
      {
        try
        {
          Object result = value.GetType().InvokeMember("SubAddress", BindingFlags.GetProperty, null, value, null);
          if (result == null) return null;
            return ((string)result);
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
      set
      {
        try
        {
          // As in the Address setter, the target is this.value and the new string is the only
          // array element.
          this.value.GetType().InvokeMember("SubAddress", BindingFlags.SetProperty, null, this.value, new Object[] {value});
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public string EmailSubject
    {
      get
      {
        try
        {
          Object result = value.GetType().InvokeMember("EmailSubject", BindingFlags.GetProperty, null, value, null);
          if (result == null) return null;
          return ((string)result);
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
      set
      {
        try
        {
          // Follows the same set pattern; a failure inside the target surfaces as its own
          // exception.
          this.value.GetType().InvokeMember("EmailSubject", BindingFlags.SetProperty, null, this.value, new Object[] {value});
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public string ScreenTip
    {
      get
      {
        try
        {
          Object result = value.GetType().InvokeMember("ScreenTip", BindingFlags.GetProperty, null, value, null);
          if (result == null) return null;
          return ((string)result);
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
      set
      {
        try
        {
          // Same set pattern: this.value is the receiver, value the text sent.
          this.value.GetType().InvokeMember("ScreenTip", BindingFlags.SetProperty, null, this.value, new Object[] {value});
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public string TextToDisplay
    {
      get
      {
        try
        {
          Object result = value.GetType().InvokeMember("TextToDisplay", BindingFlags.GetProperty, null, value, null);
          if (result == null) return null;
          return ((string)result);
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
      set
      {
        try
        {
          // Same set pattern; the getter above can return null even after a set, since nothing is
          // cached here.
          this.value.GetType().InvokeMember("TextToDisplay", BindingFlags.SetProperty, null, this.value, new Object[] {value});
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
    public string Target
    {
      get
      {
        try
        {
          Object result = value.GetType().InvokeMember("Target", BindingFlags.GetProperty, null, value, null);
          if (result == null) return null;
          return ((string)result);
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
      set
      {
        try
        {
          // Last setter, same pattern: the bare value is the assigned string, not the wrapped
          // object.
          this.value.GetType().InvokeMember("Target", BindingFlags.SetProperty, null, this.value, new Object[] {value});
        }
        catch(TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }
  }
}
