using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
  /// <summary>
  /// Represents a single field in a paragraph.
  /// </summary>
	public class Field
  {
    /// <summary>
    /// Raw automation object that every member forwards to by name through late binding. It is
    /// never replaced after construction, so all calls on one wrapper reach the same underlying
    /// field.
    /// </summary>
    internal object value;

    /// <summary>
    /// Initializes a new instance of the <c>Field</c> class.
    /// </summary>
    /// <param name="value">The VSTO object to initialize the field with.</param>
    public Field(object value)	{
      // Stored as given with no null check. A null here surfaces only on the first member call, as
      // a NullReferenceException from GetType rather than as an automation error.
      this.value = value;
    }

    /// <summary>
    /// The underlying VSTO <c>Field</c> object.
    /// </summary>
    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject => value;

    /// <summary>
    /// Selects the field.
    /// </summary>
    public void Select()
    {
      try
      {
        // Members are resolved by name at run time, so a misspelt member name compiles and fails
        // only when called, with a MissingMethodException.
        value.GetType()
        .InvokeMember(@"Select", BindingFlags.InvokeMethod,
        null, value, null);
      }

      catch(TargetInvocationException ex)
      {
        // Reflection wraps any error raised by the automation call. Rethrowing the inner exception
        // lets callers catch the automation error type directly rather than the reflection
        // wrapper.
        throw ex.InnerException;
      }
    }

    /// <summary>
    /// Updates the field.
    /// </summary>
    public bool Update()
    {
      try
      {
        // The call's return value is unboxed straight to bool. A result of any other boxed type
        // raises InvalidCastException, which is not unwrapped because it does not come from inside
        // the call.
        return (bool)value.GetType()
        .InvokeMember(@"Update", BindingFlags.InvokeMethod,
        null, value, null);
      }

      catch(TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    /// <summary>
    /// Permanently converts the field to text or graphics.
    /// </summary>
    public void Unlink()
    {
      try
      {
        // Once this returns, the field is plain text or graphics, so this wrapper no longer points
        // at a live field.
        value.GetType()
        .InvokeMember(@"Unlink", BindingFlags.InvokeMethod,
        null, value, null);
      }

      catch(TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    /// <summary>
    /// Updates the field from any external files.
    /// </summary>
    public void UpdateSource()
    {
      try
      {
        value.GetType()
        .InvokeMember(@"UpdateSource", BindingFlags.InvokeMethod,
        null, value, null);
      }

      catch(TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    /// <summary>
    /// Simulates executing a macro when the specified field is chosen.
    /// </summary>
    public void DoClick()
    {
      try
      {
        value.GetType()
        .InvokeMember(@"DoClick", BindingFlags.InvokeMethod,
        null, value, null);
      }

      catch(TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    /// <summary>
    /// Copies the field to the Clipboard.
    /// </summary>
    public void Copy()
    {
      try
      {
        value.GetType()
        .InvokeMember(@"Copy", BindingFlags.InvokeMethod,
        null, value, null);
      }

      catch(TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    /// <summary>
    /// Removes the field from the document and moves the field to the Clipboard.
    /// </summary>
    public void Cut()
    {
      try
      {
        // The field leaves the document as well as going to the Clipboard, so this wrapper should
        // not be used afterwards.
        value.GetType()
        .InvokeMember(@"Cut", BindingFlags.InvokeMethod,
        null, value, null);
      }

      catch(TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    /// <summary>
    /// Deletes the field.
    /// </summary>
    public void Delete()
    {
      try
      {
        // After deletion the wrapped object no longer refers to a field in the document, so later
        // calls through this wrapper are expected to fail.
        value.GetType()
        .InvokeMember(@"Delete", BindingFlags.InvokeMethod,
        null, value, null);
      }

      catch(TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    /// <summary>
    /// The parent application
    /// </summary>
    public Application Application
    {
      get
      {
        try
        {
          // A fresh wrapper is built on every read, so two reads give distinct wrapper instances
          // over the underlying object.
          object result = value.GetType()
          .InvokeMember("Application", BindingFlags.GetProperty,
          null, value, null);

          // A null result stays null rather than becoming a wrapper around null, so callers can
          // test the result directly.
          if (result != null) return new Application(result);
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns a 32-bit integer that identifies the application that created the field.
    /// </summary>
    public int Creator
    {
      get
      {
        try
        {
          // Unboxed to int. A boxed value of any other numeric type would fail the cast even if it
          // fits in 32 bits.
          return (int)value.GetType()
          .InvokeMember("Creator", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Parent object
    /// </summary>
    public object Parent
    {
      get
      {
        try
        {
          // Handed back unwrapped, because the parent can be of more than one kind and no single
          // wrapper type fits.
          return value.GetType()
          .InvokeMember("Parent", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns a <c>Range</c> object that represents the field code.
    /// </summary>
    public Range Code
    {
      get
      {
        try
        {
          // The range is wrapped anew on each read. Edits made through it act on the document, not
          // on a copy held here.
          object result = value.GetType()
          .InvokeMember(@"Code", BindingFlags.GetProperty,
          null, value, null);
          
          if (result != null) return new Range(result);
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          // The wrapper's inner object is sent, not the wrapper itself, because the automation
          // side only understands raw objects. Assigning null throws NullReferenceException before
          // the call is made.
          this.value.GetType()
          .InvokeMember(@"Code", BindingFlags.SetProperty,
          null, this.value, new object[] { value.value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns the field type, as listed in the <c>wdFieldType</c> enumeration.
    /// </summary>
    public WdFieldType Type
    {
      get
      {
        try
        {
          // The boxed integer is unboxed straight into the enum. This works because the enum's
          // underlying type is int, and a value with no named member still passes through
          // unchecked.
          return (WdFieldType)value.GetType()
          .InvokeMember(@"Type", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets a value that indicates whether the field is locked.
    /// </summary>
    public bool Locked
    {
      get
      {
        try
        {
          return (bool)value.GetType()
          .InvokeMember(@"Locked", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          // A bool is passed as is and marshalled by the late-binding layer.
          this.value.GetType()
          .InvokeMember(@"Locked", BindingFlags.SetProperty,
          null, this.value, new object[] { value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns whether the specified field is a regular field or a 
    ///           locked field.
    /// </summary>
    public WdFieldKind Kind
    {
      get
      {
        try
        {
          // Unboxed to the enum like Type. Values outside the named members are kept as raw
          // numbers.
          return (WdFieldKind)value.GetType()
          .InvokeMember(@"Kind", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns a <c>Range</c> object that represents the field result.
    /// </summary>
    public Range Result
    {
      get
      {
        try
        {
          object result = value.GetType()
          .InvokeMember(@"Result", BindingFlags.GetProperty,
          null, value, null);
          
          if (result != null) return new Range(result);
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          // Unwraps the assigned Range in the same way as the Code setter, with the same
          // NullReferenceException on null.
          this.value.GetType()
          .InvokeMember(@"Result", BindingFlags.SetProperty,
          null, this.value, new object[] { value.value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets the data used to format the field result.
    /// </summary>
    public string Data
    {
      get
      {
        try
        {
          // Only a null result is mapped to null. Any non-string value makes the cast throw
          // InvalidCastException.
          object result = value.GetType()
          .InvokeMember(@"Data", BindingFlags.GetProperty,
          null, value, null);

          if (result != null) return (string)result;
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          // A null string is forwarded unchanged to the automation object.
          this.value.GetType()
          .InvokeMember(@"Data", BindingFlags.SetProperty,
          null, this.value, new object[] { value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns the next <c>Field</c> object.
    /// </summary>
    public Field Next
    {
      get
      {
        try
        {
          // A null result marks the end of the field sequence and is returned as null, so callers
          // can loop until null.
          object result = value.GetType()
          .InvokeMember("Next", BindingFlags.GetProperty,
          null, value, null);

          if (result != null) return new Field(result);
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns the previous <c>Field</c> object.
    /// </summary>
    public Field Previous
    {
      get
      {
        try
        {
          // Null at the first field, mirroring Next.
          object result = value.GetType()
          .InvokeMember("Previous", BindingFlags.GetProperty,
          null, value, null);

          if (result != null) return new Field(result);
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns the index value for the field.
    /// </summary>
    public int Index
    {
      get
      {
        try
        {
          // The index is reported by the automation object and is not checked against any range
          // here.
          return (int)value.GetType()
          .InvokeMember("Index", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets a value that determines whether the field is displayed 
    ///           with the field codes or field results.
    /// </summary>
    public bool ShowCodes
    {
      get
      {
        try
        {
          // Reflects only this field's display state, not document-wide display settings.
          return (bool)value.GetType()
          .InvokeMember("ShowCodes", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          this.value.GetType()
          .InvokeMember("ShowCodes", BindingFlags.SetProperty,
          null, this.value, new object[] { value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns a <c>LinkFormat</c> object that represents link information about 
    ///           a specified OLE or DDE field.
    /// </summary>
    public LinkFormat LinkFormat
    {
      get
      {
        try
        {
          // Built from whatever the automation object returns. Fields without link information may
          // give null, which is passed on as null.
          object result = value.GetType()
          .InvokeMember("LinkFormat", BindingFlags.GetProperty,
          null, value, null);

          if (result != null) return new LinkFormat(result);
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns an <c>OLEFormat</c> object that represents OLE-specific 
    ///           attributes of the specified field.
    /// </summary>
    public OLEFormat OLEFormat
    {
      get
      {
        try
        {
          // Wrapped only when non-null, like the other object-valued properties.
          object result = value.GetType()
          .InvokeMember("OLEFormat", BindingFlags.GetProperty,
          null, value, null);

          if (result != null) return new OLEFormat(result);
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns an <c>InlineShape</c> object that represents the shape within 
    ///           the specified field.
    /// </summary>
    public InlineShape InlineShape
    {
      get
      {
        try
        {
          // Null results pass through as null, as for the other wrapped properties.
          object result = value.GetType()
          .InvokeMember("InlineShape", BindingFlags.GetProperty,
          null, value, null);

          if (result != null) return new InlineShape(result);
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }
  }
}
