/*
 * Exposes four read-only parts of a wrapped object, each fetched by name through Type.InvokeMember
 * on the object held in value. Three results are put inside this assembly's wrappers, built fresh
 * on every read, while Reflection is cast to the Microsoft.Office.Core interface. Target
 * exceptions are unwrapped from TargetInvocationException.
 */
using System;
using Microsoft.Office.Core;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
  public class TableBackground
  {
    /// <summary>
    /// Set once by the constructor, which accepts null, and read by every getter here.
    /// </summary>
    internal System.Object value;

    public TableBackground(System.Object value)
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

    public FillFormat Fill
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("Fill", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            // A new FillFormat wraps the result on every read, so wrappers from two reads are
            // different instances. A null result gives null, not an empty wrapper.
            return new FillFormat(result);
          }
          return null;
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public PictureFormat Picture
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("Picture", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            return new PictureFormat(result);
          }
          return null;
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public Microsoft.Office.Core.ReflectionFormat Reflection
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("Reflection", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            // This result is not wrapped: it is cast to Microsoft.Office.Core.ReflectionFormat,
            // which throws InvalidCastException if the object does not implement that interface.
            // Null stays null.
            return (Microsoft.Office.Core.ReflectionFormat)(result);
          }
          return null;
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public ShadowFormat Shadow
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("Shadow", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            return new ShadowFormat(result);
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
