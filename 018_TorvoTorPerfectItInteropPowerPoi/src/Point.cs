/*
 * Presents a chart data point as a typed object. It forwards each property read, property write
 * and method call by name to a wrapped late-bound object through reflection's InvokeMember.
 * Results that are objects come back wrapped in new Application, ChartBorder, DataLabel, Interior,
 * ChartFillFormat or ChartFormat wrappers. Numbers and flags are unboxed with direct casts, and
 * enumerations travel as plain integers in both directions. Each forwarding member catches
 * TargetInvocationException and rethrows its InnerException, so callers see the error raised by
 * the target rather than the reflection wrapper. The wrapped reference is the only state, so
 * members can be called in any order.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{

  /// <summary>
  /// Holds no cache or copy of the target's values, so every read reflects the target as it is at
  /// that moment and every write goes straight through.
  /// </summary>
  public class Point {

    /// <summary>
    /// The wrapped target, internal so code elsewhere in the same assembly can reach it directly.
    /// Each member looks up its runtime type with GetType on every call rather than storing a type
    /// or member lookup.
    /// </summary>
    internal object value;

    /// <summary>
    /// Stores the reference as given with no check. If it is null, each forwarding member throws
    /// NullReferenceException at its GetType call, and that exception escapes uncaught because only
    /// TargetInvocationException is handled.
    /// </summary>
    public Point(object value)
    {
      this.value = value;
    }

    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject {
      get {
        return value;
      }
    }

    public Application Application {
      get {
        try {
          // Returns null when the target reports null, and otherwise a fresh Application wrapper.
          // Two reads give two distinct wrapper instances, so comparing them by reference says
          // nothing about what they wrap.
          object returnItem = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
          if (returnItem != null) {
            return new Application(returnItem);
          }
          return null;
        }
        catch (TargetInvocationException tie) {
          // Only an exception raised inside the target arrives wrapped this way. An exception
          // thrown by reflection itself passes out unchanged without reaching this handler.
          throw tie.InnerException;
        } 
      }
    }

    public double PictureUnit2 {
      get {
        try {
          // The direct cast is an unboxing conversion, so it succeeds only when the target returns
          // a boxed double. A boxed float or int throws InvalidCastException, and a null result
          // throws NullReferenceException, instead of being converted.
          return (double)this.value.GetType().InvokeMember("PictureUnit2", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
      set {
        try {
          // The new value is the single element of the argument array; with SetProperty,
          // InvokeMember treats the last array element as the value to assign.
          this.value.GetType().InvokeMember("PictureUnit2", BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        }
      }
    }

    public int PictureUnit {
      get {
        try {
          // The same unboxing rule applies with int: only a boxed int succeeds, so a target that
          // reports this value as a short or a double makes the getter throw.
          return (int)this.value.GetType().InvokeMember("PictureUnit", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
      set {
        try {
          this.value.GetType().InvokeMember("PictureUnit", BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        }
      }
    }

    public string Name {
      get {
        try {
          object returnItem = this.value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, this.value, null);
          if (returnItem != null) {
            // The string cast is a reference conversion and throws InvalidCastException if the
            // target returns anything other than a string; a null result skips the cast and comes
            // back as null.
            return (string)returnItem;
          }
          return null;
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
    }

    /// <summary>
    /// Height, Width, Left and Top have getters only, so position and size can be read through this
    /// class but not changed.
    /// </summary>
    public double Height {
      get {
        try {
          return (double)this.value.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
    }

    public double Width {
      get {
        try {
          return (double)this.value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
    }

    public double Left {
      get {
        try {
          return (double)this.value.GetType().InvokeMember("Left", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
    }

    public double Top {
      get {
        try {
          return (double)this.value.GetType().InvokeMember("Top", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
    }

    public object Parent {
      get {
        try {
          // Returned raw and typed as object, so callers must cast or wrap it themselves; a null
          // from the target comes back as null.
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

    public ChartBorder Border {
      get {
        try {
          object returnItem = this.value.GetType().InvokeMember("Border", BindingFlags.GetProperty, null, this.value, null);
          if (returnItem != null) {
            // Wrapped in a new ChartBorder on every read, like Application above; a null border
            // yields null rather than an empty wrapper.
            return new ChartBorder(returnItem);
          }
          return null;
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
    }

    public DataLabel DataLabel {
      get {
        try {
          object returnItem = this.value.GetType().InvokeMember("DataLabel", BindingFlags.GetProperty, null, this.value, null);
          if (returnItem != null) {
            // Returns a new DataLabel wrapper on each read, or null when the target reports none.
            return new DataLabel(returnItem);
          }
          return null;
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
    }

    public object ClearFormats()
    {
      try {
        // Passing null as the argument array calls the target method with no arguments. Its return
        // value is handed back unwrapped, and a target method that returns nothing yields null
        // here.
        object returnItem = this.value.GetType().InvokeMember("ClearFormats", BindingFlags.InvokeMethod, null, this.value, null);
        if (returnItem != null) {
          return returnItem;
        }
        return null;
      }
      catch (TargetInvocationException tie) {
        throw tie.InnerException;
      } 
    }

    public object Copy()
    {
      try {
        object returnItem = this.value.GetType().InvokeMember("Copy", BindingFlags.InvokeMethod, null, this.value, null);
        if (returnItem != null) {
          return returnItem;
        }
        return null;
      }
      catch (TargetInvocationException tie) {
        throw tie.InnerException;
      } 
    }

    public object Delete()
    {
      try {
        // Nothing in this wrapper changes after Delete. Later calls are still forwarded to the
        // same target, which decides how to respond to them.
        object returnItem = this.value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, this.value, null);
        if (returnItem != null) {
          return returnItem;
        }
        return null;
      }
      catch (TargetInvocationException tie) {
        throw tie.InnerException;
      } 
    }

    public object Paste()
    {
      try {
        object returnItem = this.value.GetType().InvokeMember("Paste", BindingFlags.InvokeMethod, null, this.value, null);
        if (returnItem != null) {
          return returnItem;
        }
        return null;
      }
      catch (TargetInvocationException tie) {
        throw tie.InnerException;
      } 
    }

    public object Select()
    {
      try {
        object returnItem = this.value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, this.value, null);
        if (returnItem != null) {
          return returnItem;
        }
        return null;
      }
      catch (TargetInvocationException tie) {
        throw tie.InnerException;
      } 
    }

    public object _ApplyDataLabels([In, MarshalAs(UnmanagedType.Struct)] XlDataLabelsType Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LegendKey, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object HasLeaderLines)
    {
      // Arguments are passed by position in declaration order. Type is converted to its underlying
      // int, so the target receives a plain integer rather than this assembly's enum type, while
      // the optional object arguments are forwarded exactly as received.
      object[] paramArray = new object[4];
      paramArray[0] = (int)Type;
      paramArray[1] = LegendKey;
      paramArray[2] = AutoText;
      paramArray[3] = HasLeaderLines;
      try {
        object returnItem = this.value.GetType().InvokeMember("_ApplyDataLabels", BindingFlags.InvokeMethod, null, this.value, paramArray);
        if (returnItem != null) {
          return returnItem;
        }
        return null;
      }
      catch (TargetInvocationException tie) {
        throw tie.InnerException;
      } 
    }

    public object ApplyDataLabels([In, MarshalAs(UnmanagedType.Struct)] XlDataLabelsType Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LegendKey, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object HasLeaderLines, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ShowSeriesName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ShowCategoryName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ShowValue, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ShowPercentage, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ShowBubbleSize, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Separator)
    {
      // The first four positions match those of _ApplyDataLabels, and six more follow. Order
      // matters because InvokeMember is given no parameter names, so reordering these assignments
      // would send values to the wrong parameters.
      object[] paramArray = new object[10];
      paramArray[0] = (int)Type;
      paramArray[1] = LegendKey;
      paramArray[2] = AutoText;
      paramArray[3] = HasLeaderLines;
      paramArray[4] = ShowSeriesName;
      paramArray[5] = ShowCategoryName;
      paramArray[6] = ShowValue;
      paramArray[7] = ShowPercentage;
      paramArray[8] = ShowBubbleSize;
      paramArray[9] = Separator;
      try {
        object returnItem = this.value.GetType().InvokeMember("ApplyDataLabels", BindingFlags.InvokeMethod, null, this.value, paramArray);
        if (returnItem != null) {
          return returnItem;
        }
        return null;
      }
      catch (TargetInvocationException tie) {
        throw tie.InnerException;
      } 
    }

    public bool HasDataLabel {
      get {
        try {
          // Succeeds only when the target returns a boxed bool; any other boxed type, including an
          // integer flag, makes the unboxing cast throw.
          return (bool)this.value.GetType().InvokeMember("HasDataLabel", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
      set {
        try {
          // The bool is boxed into the argument array and assigned as the new value; the target
          // raises its own error if it rejects the change.
          this.value.GetType().InvokeMember("HasDataLabel", BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        }
      }
    }

    public double PieSliceLocation([In, MarshalAs(UnmanagedType.Struct)] XlPieSliceLocation loc, [In, MarshalAs(UnmanagedType.Struct)] XlPieSliceIndex Index)
    {
      object[] paramArray = new object[2];
      // Both enumerations go across as ints, and the result must come back as a boxed double for
      // the unboxing cast on the return line to succeed.
      paramArray[0] = (int)loc;
      paramArray[1] = (int)Index;
      try {
        return (double)this.value.GetType().InvokeMember("PieSliceLocation", BindingFlags.InvokeMethod, null, this.value, paramArray);
      }
      catch (TargetInvocationException tie) {
        throw tie.InnerException;
      } 
    }

    public int Explosion {
      get {
        try {
          // Read and written as an int; any int is accepted by the setter and passed through,
          // leaving range checks to the target.
          return (int)this.value.GetType().InvokeMember("Explosion", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
      set {
        try {
          this.value.GetType().InvokeMember("Explosion", BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        }
      }
    }

    public Interior Interior {
      get {
        try {
          object returnItem = this.value.GetType().InvokeMember("Interior", BindingFlags.GetProperty, null, this.value, null);
          if (returnItem != null) {
            // Wrapped in a new Interior on each read; a null result comes back as null.
            return new Interior(returnItem);
          }
          return null;
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
    }

    public bool InvertIfNegative {
      get {
        try {
          return (bool)this.value.GetType().InvokeMember("InvertIfNegative", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
      set {
        try {
          this.value.GetType().InvokeMember("InvertIfNegative", BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        }
      }
    }

    public int MarkerBackgroundColor {
      get {
        try {
          return (int)this.value.GetType().InvokeMember("MarkerBackgroundColor", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
      set {
        try {
          this.value.GetType().InvokeMember("MarkerBackgroundColor", BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        }
      }
    }

    public int MarkerForegroundColor {
      get {
        try {
          return (int)this.value.GetType().InvokeMember("MarkerForegroundColor", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
      set {
        try {
          this.value.GetType().InvokeMember("MarkerForegroundColor", BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        }
      }
    }

    public int MarkerSize {
      get {
        try {
          return (int)this.value.GetType().InvokeMember("MarkerSize", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
      set {
        try {
          this.value.GetType().InvokeMember("MarkerSize", BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        }
      }
    }

    public XlMarkerStyle MarkerStyle {
      get {
        try {
          // The getter unboxes to int first and then converts to the enum. That conversion never
          // validates, so an integer with no matching named member is returned as-is rather than
          // throwing: a boxed 99 with no member of that value yields (XlMarkerStyle)99.
          return (XlMarkerStyle)(int)this.value.GetType().InvokeMember("MarkerStyle", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
      set {
        try {
          // Cast back to int so the target receives a plain integer. Any value held in the enum,
          // named or not, is sent unchecked.
          this.value.GetType().InvokeMember("MarkerStyle", BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        }
      }
    }

    public XlColorIndex MarkerBackgroundColorIndex {
      get {
        try {
          return (XlColorIndex)(int)this.value.GetType().InvokeMember("MarkerBackgroundColorIndex", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
      set {
        try {
          // The same int round trip as MarkerStyle: the enum goes out as an int, and an unnamed
          // integer read back is kept, not rejected.
          this.value.GetType().InvokeMember("MarkerBackgroundColorIndex", BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        }
      }
    }

    public XlColorIndex MarkerForegroundColorIndex {
      get {
        try {
          return (XlColorIndex)(int)this.value.GetType().InvokeMember("MarkerForegroundColorIndex", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
      set {
        try {
          this.value.GetType().InvokeMember("MarkerForegroundColorIndex", BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        }
      }
    }

    public XlChartPictureType PictureType {
      get {
        try {
          return (XlChartPictureType)(int)this.value.GetType().InvokeMember("PictureType", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
      set {
        try {
          // Sent as an int like the other enumeration setters; the getter above accepts only a
          // boxed int from the target.
          this.value.GetType().InvokeMember("PictureType", BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        }
      }
    }

    public bool ApplyPictToSides {
      get {
        try {
          return (bool)this.value.GetType().InvokeMember("ApplyPictToSides", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
      set {
        try {
          this.value.GetType().InvokeMember("ApplyPictToSides", BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        }
      }
    }

    public bool ApplyPictToFront {
      get {
        try {
          return (bool)this.value.GetType().InvokeMember("ApplyPictToFront", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
      set {
        try {
          this.value.GetType().InvokeMember("ApplyPictToFront", BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        }
      }
    }

    public bool ApplyPictToEnd {
      get {
        try {
          return (bool)this.value.GetType().InvokeMember("ApplyPictToEnd", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
      set {
        try {
          this.value.GetType().InvokeMember("ApplyPictToEnd", BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        }
      }
    }

    public bool Shadow {
      get {
        try {
          // Flags such as Shadow, SecondaryPlot and Has3DEffect share one pattern: unbox a bool on
          // read, box the given bool on write.
          return (bool)this.value.GetType().InvokeMember("Shadow", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
      set {
        try {
          this.value.GetType().InvokeMember("Shadow", BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        }
      }
    }

    public bool SecondaryPlot {
      get {
        try {
          return (bool)this.value.GetType().InvokeMember("SecondaryPlot", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
      set {
        try {
          this.value.GetType().InvokeMember("SecondaryPlot", BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        }
      }
    }

    public ChartFillFormat Fill {
      get {
        try {
          // Wrapped in a new ChartFillFormat on each read, or null when the target gives null.
          object returnItem = this.value.GetType().InvokeMember("Fill", BindingFlags.GetProperty, null, this.value, null);
          if (returnItem != null) {
            return new ChartFillFormat(returnItem);
          }
          return null;
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
    }

    public bool Has3DEffect {
      get {
        try {
          return (bool)this.value.GetType().InvokeMember("Has3DEffect", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
      set {
        try {
          this.value.GetType().InvokeMember("Has3DEffect", BindingFlags.SetProperty, null, this.value, new object[]{value});
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        }
      }
    }

    public ChartFormat Format {
      get {
        try {
          // Wrapped in a new ChartFormat on each read, or null when the target gives null.
          object returnItem = this.value.GetType().InvokeMember("Format", BindingFlags.GetProperty, null, this.value, null);
          if (returnItem != null) {
            return new ChartFormat(returnItem);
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
          // Read-only; the raw int is returned without interpretation and must arrive as a boxed
          // int.
          return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
        }
        catch (TargetInvocationException tie) {
          throw tie.InnerException;
        } 
      }
    }
  }
}
