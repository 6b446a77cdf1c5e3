using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
  /// <summary>
  /// Contains methods and properties for an object moved over the document by the 
  ///           expression returned by the <c>Type</c> property. Each browser object has its 
  ///           own starting point in the document. This object is a member of the <c>BrowserTargets</c> 
  ///           collection.
  /// </summary>
	public class Browser
  {
    /// <summary>
    /// Raw automation browser object. Every member below forwards to it by name.
    /// </summary>
    internal object value;

    /// <summary>
    /// Initializes a new instance of the <c>Browser</c> class.
    /// </summary>
    /// <param name="value">The VSTO object to initialize the browser with.</param>
	public Browser(object value){
			// No null check is made. A null surfaces on first use as a NullReferenceException.
			this.value = value;	
		}

    /// <summary>
    /// The underlying VSTO <c>Browser</c> object.
    /// </summary>
    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject => value;

    /// <summary>
    /// Moves to the next object in the document specified by the <c>Target</c> property.
    /// </summary>
    public void Next()
    {
      try
      {
        // Moves within the document, so the selection changes as a side effect.
        value.GetType()
        .InvokeMember(@"Next", BindingFlags.InvokeMethod,
        null, value, null);
      }

      catch(TargetInvocationException ex)
      {
        // Unwrapped so callers see the automation error rather than the reflection wrapper.
        throw ex.InnerException;
      }
    }

    /// <summary>
    /// Moves to the previous object in the document specified by the <c>Target</c> property.
    /// </summary>
    public void Previous()
    {
      try
      {
        // Moves backwards through the kind of object currently set in Target.
        value.GetType()
        .InvokeMember(@"Previous", BindingFlags.InvokeMethod,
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
          // Wrapped on each read. A null result is returned as null.
          object result = value.GetType()
          .InvokeMember("Application", BindingFlags.GetProperty,
          null, value, null);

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
    /// Returns a 32-bit integer that identifies the application that created the 
    ///           <c>Browser</c> object.
    /// </summary>
    public int Creator
    {
      get
      {
        try
        {
          // Unboxed to int, and any other boxed type throws InvalidCastException.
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
    /// Returns the parent object for the specified object.
    /// </summary>
    public object Parent
    {
      get
      {
        try
        {
          // Returned unwrapped. The null test below leaves the value unchanged, so null and
          // non-null both come back as received.
          object result = value.GetType()
          .InvokeMember("Parent", BindingFlags.GetProperty,
          null, value, null);

          if (result != null) return result;
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets a <c>WdBrowseTarget</c> constant that determines what type of object is 
    ///           being browsed. Read/write.
    /// </summary>
    public WdBrowseTarget Target
    {
      get
      {
        try
        {
          // The boxed int is unboxed directly into the enum. Values with no named member are kept
          // as raw numbers.
          return (WdBrowseTarget)value.GetType()
          .InvokeMember("Target", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      // Changing the target changes which kind of object Next and Previous move between.
      set
      {
        try
        {
          // Cast to int so that the late-binding layer receives a plain integer instead of a
          // managed enum type it would have to marshal.
          this.value.GetType()
          .InvokeMember("Target", BindingFlags.SetProperty,
          null, this.value, new object[] { (int)value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }
  }
}
