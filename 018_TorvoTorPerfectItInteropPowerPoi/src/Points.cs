/*
 * Presents a collection of chart data points by forwarding Count, Item, _Default and the other
 * members by name to a wrapped late-bound object through reflection. Each element it returns is
 * wrapped in a new Point, and errors raised by the target are unwrapped from
 * TargetInvocationException and rethrown.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{

  public class Points {

    internal object value;

    public Points(object value)
    {
      this.value = value;
    }

    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject {
      get {
        return value;
      }
    }

    public Point Item([In, MarshalAs(UnmanagedType.Struct)] int Index)
    {
      object[] paramArray = new object[1];
      // The index is boxed and passed as the only argument. Its range, and whether counting starts
      // at 0 or 1, are left to the target, whose error for a rejected index is rethrown.
      paramArray[0] = Index;
      try {
        object returnItem = this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, paramArray);
        if (returnItem != null) {
          // Each call builds a new Point, so fetching the same index twice gives two distinct
          // wrapper instances.
          return new Point(returnItem);
        }
        return null;
      }
      catch (TargetInvocationException tie) {
        throw tie.InnerException;
      } 
    }

    public Application Application {
      get {
        try {
          object returnItem = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
          if (returnItem != null) {
            return new Application(returnItem);
          }
          return null;
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
    }

    public int Creator {
      get {
        try {
          return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
    }

    public int Count {
      get {
        try {
          // Read from the target on each access and never cached, so it reflects points added or
          // removed after this wrapper was created.
          return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
    }

    public Point _Default([In, MarshalAs(UnmanagedType.Struct)] int Index)
    {
      object[] paramArray = new object[1];
      paramArray[0] = Index;
      try {
        // Takes the same index and wraps its result the same way as Item, but calls the target
        // member named _Default.
        object returnItem = this.value.GetType().InvokeMember("_Default", BindingFlags.InvokeMethod, null, this.value, paramArray);
        if (returnItem != null) {
          return new Point(returnItem);
        }
        return null;
      }
      catch (TargetInvocationException tie) {
        throw tie.InnerException;
      } 
    }

    public object Parent {
      get {
        try {
          object returnItem = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
          if (returnItem != null) {
            return returnItem;
          }
          return null;
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
    }
  }
}
