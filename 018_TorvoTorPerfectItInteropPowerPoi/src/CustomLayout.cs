/*
 * Wraps an object and forwards a wide set of its methods and properties, each by name through
 * Type.InvokeMember on the single object held in value. Delete, Select, Cut and Copy pass no
 * arguments, MoveTo passes one boxed int, and Duplicate returns its result inside a new
 * CustomLayout. Property reads take three shapes: object results are put in this assembly's
 * wrapper types or cast to Microsoft.Office.Core interfaces, strings are cast, and value types are
 * unboxed, which needs an exact boxed type. Every forwarded call unwraps
 * TargetInvocationException, so callers see the target's own exception.
 */
using System;
using Microsoft.Office.Core;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
  public class CustomLayout
  {
    /// <summary>
    /// This class never reassigns it after construction. It is internal, so other types in the same
    /// assembly can read the underlying object.
    /// </summary>
    internal System.Object value;

    /// <summary>
    /// There is no null check here. With a null value, every later member fails at value.GetType()
    /// with a NullReferenceException, and that exception reaches the caller directly because it is
    /// not the caught type.
    /// </summary>
    public CustomLayout(System.Object value)
    {
      this.value = value;
    }

    /// <summary>
    /// Returns the held object itself with no wrapping, and any use of it draws a compiler warning
    /// from the attribute.
    /// </summary>
    [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public System.Object VSTOObject
    {
      get
      {
        return value;
      }
    }

    public void Delete()
    {
      try
      {
        // A null argument array selects the parameterless member. Nothing is returned, and this
        // wrapper keeps its reference afterwards.
        value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
      }
      catch(System.Reflection.TargetInvocationException e)
      {
        // Only TargetInvocationException is unwrapped, and its inner exception is what the target
        // raised. Any other exception from InvokeMember, such as a failed member lookup,
        // propagates as it is.
        throw e.InnerException;
      }
    }

    public void Select()
    {
      try
      {
        value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
      }
      catch(System.Reflection.TargetInvocationException e)
      {
        throw e.InnerException;
      }
    }

    public void Cut()
    {
      try
      {
        value.GetType().InvokeMember("Cut", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
      }
      catch(System.Reflection.TargetInvocationException e)
      {
        throw e.InnerException;
      }
    }

    public void Copy()
    {
      try
      {
        value.GetType().InvokeMember("Copy", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
      }
      catch(System.Reflection.TargetInvocationException e)
      {
        throw e.InnerException;
      }
    }

    public CustomLayout Duplicate()
    {
      try
      {
        // A non-null result is wrapped in a fresh CustomLayout that is independent of this one. A
        // null result yields null, not a wrapper around null that would fail on first use.
        System.Object result = value.GetType().InvokeMember("Duplicate", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
        if(result != null)
        {
          return new CustomLayout(result);
        }
        return null;
      }
      catch(System.Reflection.TargetInvocationException e)
      {
        throw e.InnerException;
      }
    }

    public void MoveTo([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]int toPos)
    {
      object[] paramsArray = new object[1];
      // The int is boxed as the single argument, so toPos reaches the target's MoveTo unchanged.
      paramsArray[0] = toPos;

      try
      {
        value.GetType().InvokeMember("MoveTo", System.Reflection.BindingFlags.InvokeMethod, null, value, paramsArray);
      }
      catch(System.Reflection.TargetInvocationException e)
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
          System.Object result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            // Each read builds a new Application wrapper, so two reads give different instances.
            // Compare the underlying objects rather than the wrappers when identity matters.
            return new Application(result);
          }
          return null;
        }
        catch(System.Reflection.TargetInvocationException e)
        {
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
            // Parent comes back raw as System.Object, so the caller must inspect or wrap it; null
            // stays null.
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

    public Shapes Shapes
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("Shapes", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            return new Shapes(result);
          }
          return null;
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public HeadersFooters HeadersFooters
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("HeadersFooters", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            return new HeadersFooters(result);
          }
          return null;
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public ShapeRange Background
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("Background", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            // The result is exposed through a ShapeRange wrapper with no type check before
            // wrapping.
            return new ShapeRange(result);
          }
          return null;
        }
        catch(System.Reflection.TargetInvocationException e)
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
          System.Object result = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
          // The new name goes out as given, null included. The target decides whether it is
          // accepted, and any exception it throws surfaces unwrapped.
          this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public float Height
    {
      get
      {
        try
        {
          // Unboxing to float needs the target to return a boxed float exactly. A boxed 540f
          // yields 540, while a boxed double such as 540.0 throws InvalidCastException instead of
          // converting.
          return (float)value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.GetProperty, null, value, null);
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public float Width
    {
      get
      {
        try
        {
          // Uses the same exact-float unboxing as Height, so a boxed double throws here too.
          return (float)value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.GetProperty, null, value, null);
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public Hyperlinks Hyperlinks
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("Hyperlinks", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            return new Hyperlinks(result);
          }
          return null;
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public Design Design
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("Design", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            return new Design(result);
          }
          return null;
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public TimeLine TimeLine
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("TimeLine", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            return new TimeLine(result);
          }
          return null;
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public SlideShowTransition SlideShowTransition
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("SlideShowTransition", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            return new SlideShowTransition(result);
          }
          return null;
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public string MatchingName
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("MatchingName", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            // A non-string result throws InvalidCastException at this cast; null stays null.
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
          this.value.GetType().InvokeMember("MatchingName", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public Microsoft.Office.Core.MsoTriState Preserved
    {
      get
      {
        try
        {
          // The result is unboxed straight to the enum. The runtime allows this when the box holds
          // the enum or its underlying int, so a boxed 0 becomes (MsoTriState)0, while a box of
          // any other type throws InvalidCastException.
          return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("Preserved", System.Reflection.BindingFlags.GetProperty, null, value, null);
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
      set { 
        try
        {
          // The enum is boxed as MsoTriState itself, not converted to int first, and the target
          // receives that box as its argument.
          this.value.GetType().InvokeMember("Preserved", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public int Index
    {
      get
      {
        try
        {
          // Index must come back as a boxed int. A null result throws NullReferenceException at
          // the unboxing, and a box of another numeric type throws InvalidCastException.
          return (int)value.GetType().InvokeMember("Index", System.Reflection.BindingFlags.GetProperty, null, value, null);
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public Microsoft.Office.Core.MsoTriState DisplayMasterShapes
    {
      get
      {
        try
        {
          return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("DisplayMasterShapes", System.Reflection.BindingFlags.GetProperty, null, value, null);
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
      set { 
        try
        {
          this.value.GetType().InvokeMember("DisplayMasterShapes", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public Microsoft.Office.Core.MsoTriState FollowMasterBackground
    {
      get
      {
        try
        {
          return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("FollowMasterBackground", System.Reflection.BindingFlags.GetProperty, null, value, null);
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
      set { 
        try
        {
          this.value.GetType().InvokeMember("FollowMasterBackground", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public Microsoft.Office.Core.ThemeColorScheme ThemeColorScheme
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("ThemeColorScheme", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            // This Core type is not wrapped: the raw result is cast to the
            // Microsoft.Office.Core.ThemeColorScheme interface, which throws InvalidCastException
            // if the object does not implement it.
            return (Microsoft.Office.Core.ThemeColorScheme)(result);
          }
          return null;
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public CustomerData CustomerData
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("CustomerData", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            // CustomerData gets its own wrapper, built fresh on each read like the other wrapped
            // results.
            return new CustomerData(result);
          }
          return null;
        }
        catch(System.Reflection.TargetInvocationException e)
        {
          throw e.InnerException;
        }
      }
    }

    public Guides Guides
    {
      get
      {
        try
        {
          System.Object result = value.GetType().InvokeMember("Guides", System.Reflection.BindingFlags.GetProperty, null, value, null);
          if(result != null)
          {
            return new Guides(result);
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
