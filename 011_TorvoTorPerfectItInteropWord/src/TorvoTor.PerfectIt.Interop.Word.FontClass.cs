/*
 * Exposes the font-related members of a late-bound object as typed C# members, forwarding every
 * call by name through reflection on the wrapped object's runtime type. Getters fetch the member
 * with InvokeMember and convert the boxed result: numbers and booleans are unboxed, and enum
 * members are unboxed as int and then cast. Object-valued members are wrapped in another wrapper
 * class, or come back as null. Setters work in reverse: they unwrap wrapper arguments through
 * their internal value field and pass enums as int. All members share the one wrapped object, and
 * each rethrows the target's own exception in place of TargetInvocationException.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
/// <summary>
/// The only state is the wrapped object, so several wrappers built over the same object read and
/// write the same underlying target. The class caches nothing, so every property read goes back to
/// the target and reflects any change made elsewhere.
/// </summary>
public class FontClass {
  /// <summary>
  /// Internal rather than private, so code in the same assembly can reach the wrapped object. The
  /// setters below rely on this when they read the value field of the Borders, GlowFormat and other
  /// wrappers they are given.
  /// </summary>
  internal object value;
  
  /// <summary>
  /// No null check is made. A null argument is stored as is, and the first member call then fails
  /// with NullReferenceException from value.GetType(). The catch clauses do not intercept that
  /// exception, because they only handle TargetInvocationException.
  /// </summary>
  public FontClass(object value)
  {
    this.value = value;
  }

  /// <summary>
  /// Returns the raw wrapped object, the same instance given to the constructor, for callers that
  /// need a member this class does not expose. The Obsolete attribute makes any use of it produce a
  /// compiler warning.
  /// </summary>
  [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
  public object VSTOObject {
    get {
      return value;
    }
  }
  /// <summary>
  /// Calls the target's Reset method with no arguments and discards any return value. Because the
  /// binder and the argument array are null, the member is matched by name with an empty parameter
  /// list, and that lookup is repeated on every call.
  /// </summary>
  public void Reset() {
    // TargetInvocationException wraps whatever the invoked member threw, and rethrowing
    // InnerException gives callers that original exception type. Exceptions raised by reflection
    // itself are not wrapped and pass straight through. One example is MissingMethodException when
    // no member by this name exists.
    try {
      value.GetType().InvokeMember("Reset", BindingFlags.InvokeMethod, null, value, null);
    } catch(TargetInvocationException e) {
      throw e.InnerException;
    }
  }
  /// <summary>
  /// Follows the same forwarding as Reset. The name string must match the target member exactly,
  /// because lookup happens at run time; a misspelling only shows up as an exception when the
  /// method is called.
  /// </summary>
  public void SetAsTemplateDefault() {
    try {
      value.GetType().InvokeMember("SetAsTemplateDefault", BindingFlags.InvokeMethod, null, value, null);
    } catch(TargetInvocationException e) {
      throw e.InnerException;
    }
  }
  /// <summary>
  /// Forwards with no arguments and discards any return value, as Reset does. Shrink below is built
  /// the same way; any change in size comes only from what the target does.
  /// </summary>
  public void Grow() {
    try {
      value.GetType().InvokeMember("Grow", BindingFlags.InvokeMethod, null, value, null);
    } catch(TargetInvocationException e) {
      throw e.InnerException;
    }
  }
  public void Shrink() {
    try {
      value.GetType().InvokeMember("Shrink", BindingFlags.InvokeMethod, null, value, null);
    } catch(TargetInvocationException e) {
      throw e.InnerException;
    }
  }
  /// <summary>
  /// Both branches of the null test return _result unchanged, so the method returns the target's
  /// result, or null, as is. The result is never wrapped in another class.
  /// </summary>
  public object GetLifetimeService() {
    try {
      object _result = value.GetType().InvokeMember("GetLifetimeService", BindingFlags.InvokeMethod, null, value, null);
      if ((_result != null)) {
        return _result;
      } else {
        return null;
      }
    } catch(TargetInvocationException e) {
      throw e.InnerException;
    }
  }
  /// <summary>
  /// Works like GetLifetimeService: the raw result is handed back unwrapped, so callers receive the
  /// target's own object and must cast it themselves.
  /// </summary>
  public object InitializeLifetimeService() {
    try {
      object _result = value.GetType().InvokeMember("InitializeLifetimeService", BindingFlags.InvokeMethod, null, value, null);
      if ((_result != null)) {
        return _result;
      } else {
        return null;
      }
    } catch(TargetInvocationException e) {
      throw e.InnerException;
    }
  }

  /// <summary>
  /// Object-valued members follow one pattern. Every read that gets a non-null result builds a new
  /// wrapper around it, so two reads give two distinct wrappers. A null result stays null and is
  /// never turned into a wrapper around null.
  /// </summary>
  public Application Application {
    get {
      try {
        object _result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
        if ((_result != null)) {
          return new Application(_result);
        } else {
          return null;
        }
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// The boxed result is unboxed straight to int. A result of any other boxed type raises
  /// InvalidCastException, and a null result raises NullReferenceException; the catch clause
  /// intercepts neither of them.
  /// </summary>
  public int Creator {
    get {
      try {
        return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// The result is returned as a plain object, not wrapped the way Application is, so callers must
  /// inspect or cast it themselves.
  /// </summary>
  public object Parent {
    get {
      try {
        object _result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
        if ((_result != null)) {
          return _result;
        } else {
          return null;
        }
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// Read through GetProperty rather than InvokeMethod, and wrapped in Font rather than FontClass.
  /// Each read asks the target again and builds a new Font wrapper.
  /// </summary>
  public Font Duplicate {
    get {
      try {
        object _result = value.GetType().InvokeMember("Duplicate", BindingFlags.GetProperty, null, value, null);
        if ((_result != null)) {
          return new Font(_result);
        } else {
          return null;
        }
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// The int toggles from Bold through Superscript pass the integer through unchanged in both
  /// directions. No range is enforced here, so whatever the target accepts or rejects decides the
  /// outcome.
  /// </summary>
  public int Bold {
    get {
      try {
        return (int)value.GetType().InvokeMember("Bold", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    // Inside a setter, the keyword value is the incoming argument and hides the field, so the
    // wrapped object is reached as this.value. The argument is boxed into a one-element array,
    // which matches a property set that takes a single parameter.
    set {
      try {
        this.value.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public int Italic {
    get {
      try {
        return (int)value.GetType().InvokeMember("Italic", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Italic", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public int Hidden {
    get {
      try {
        return (int)value.GetType().InvokeMember("Hidden", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Hidden", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public int SmallCaps {
    get {
      try {
        return (int)value.GetType().InvokeMember("SmallCaps", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("SmallCaps", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public int AllCaps {
    get {
      try {
        return (int)value.GetType().InvokeMember("AllCaps", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("AllCaps", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public int StrikeThrough {
    get {
      try {
        return (int)value.GetType().InvokeMember("StrikeThrough", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("StrikeThrough", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public int DoubleStrikeThrough {
    get {
      try {
        return (int)value.GetType().InvokeMember("DoubleStrikeThrough", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("DoubleStrikeThrough", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// Enum members unbox the result as int first, because unboxing must name the exact boxed type,
  /// and then convert it to the enum. Any int converts: a target returning a boxed 5 yields
  /// (WdColorIndex)5 whether or not that value has a named member.
  /// </summary>
  public WdColorIndex ColorIndex {
    get {
      try {
        return (WdColorIndex)(int)value.GetType().InvokeMember("ColorIndex", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    // Converts the enum back to int, so the target receives a plain integer rather than the
    // wrapper's enum type.
    set {
      try {
        this.value.GetType().InvokeMember("ColorIndex", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public int Subscript {
    get {
      try {
        return (int)value.GetType().InvokeMember("Subscript", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Subscript", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public int Superscript {
    get {
      try {
        return (int)value.GetType().InvokeMember("Superscript", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Superscript", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public WdUnderline Underline {
    get {
      try {
        return (WdUnderline)(int)value.GetType().InvokeMember("Underline", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Underline", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// Unboxed as float, so the target must return a boxed single-precision value. A boxed double,
  /// for instance, would raise InvalidCastException instead of being converted.
  /// </summary>
  public float Size {
    get {
      try {
        return (float)value.GetType().InvokeMember("Size", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    // The float argument is boxed as float and passed on unchanged. A value such as 10.5f reaches
    // the target as 10.5, with no rounding or range check here.
    set {
      try {
        this.value.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// A non-null result is cast to string, so a result of any other type raises
  /// InvalidCastException; null passes through as null. The setter forwards null as well, leaving
  /// its handling to the target.
  /// </summary>
  public string Name {
    get {
      try {
        object _result = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null);
        if ((_result != null)) {
          return (string)_result;
        } else {
          return null;
        }
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// Position is a signed int, so negative values are passed to the target unchanged. Conversion
  /// applies only to the result read back, which must be a boxed int.
  /// </summary>
  public int Position {
    get {
      try {
        return (int)value.GetType().InvokeMember("Position", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Position", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// Follows the same float rules as Size: the target must return a boxed float, and values are
  /// written without any conversion.
  /// </summary>
  public float Spacing {
    get {
      try {
        return (float)value.GetType().InvokeMember("Spacing", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Spacing", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// Scaling, Shadow, Outline, Emboss and Engrave below repeat the int pattern of Bold, with no
  /// conversion or check of their own.
  /// </summary>
  public int Scaling {
    get {
      try {
        return (int)value.GetType().InvokeMember("Scaling", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Scaling", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public int Shadow {
    get {
      try {
        return (int)value.GetType().InvokeMember("Shadow", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Shadow", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public int Outline {
    get {
      try {
        return (int)value.GetType().InvokeMember("Outline", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Outline", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public int Emboss {
    get {
      try {
        return (int)value.GetType().InvokeMember("Emboss", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Emboss", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// Kerning is float like Size and Spacing, so reading it fails with InvalidCastException if the
  /// target returns any other numeric type.
  /// </summary>
  public float Kerning {
    get {
      try {
        return (float)value.GetType().InvokeMember("Kerning", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Kerning", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public int Engrave {
    get {
      try {
        return (int)value.GetType().InvokeMember("Engrave", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Engrave", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// Animation round-trips through int in the same way as ColorIndex.
  /// </summary>
  public WdAnimation Animation {
    get {
      try {
        return (WdAnimation)(int)value.GetType().InvokeMember("Animation", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Animation", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// The getter wraps a non-null result in a new Borders instance.
  /// </summary>
  public Borders Borders {
    get {
      try {
        object _result = value.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, value, null);
        if ((_result != null)) {
          return new Borders(_result);
        } else {
          return null;
        }
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    // value.value reads the internal field of the incoming Borders wrapper, so the target receives
    // the raw object rather than the wrapper. Assigning null throws NullReferenceException before
    // InvokeMember runs, and the TargetInvocationException handler does not catch it.
    set {
      try {
        this.value.GetType().InvokeMember("Borders", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// Shading has only a getter, so assigning to it does not compile; changes can only be made
  /// through the object it returns.
  /// </summary>
  public Shading Shading {
    get {
      try {
        object _result = value.GetType().InvokeMember("Shading", BindingFlags.GetProperty, null, value, null);
        if ((_result != null)) {
          return new Shading(_result);
        } else {
          return null;
        }
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public WdEmphasisMark EmphasisMark {
    get {
      try {
        return (WdEmphasisMark)(int)value.GetType().InvokeMember("EmphasisMark", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("EmphasisMark", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// This is the only member here unboxed as bool. The target must return a boxed Boolean; an
  /// integer result would raise InvalidCastException.
  /// </summary>
  public bool DisableCharacterSpaceGrid {
    get {
      try {
        return (bool)value.GetType().InvokeMember("DisableCharacterSpaceGrid", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("DisableCharacterSpaceGrid", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// NameFarEast, NameAscii, NameOther and NameBi follow the same string pattern as Name. Each
  /// forwards to the target member of the identical name.
  /// </summary>
  public string NameFarEast {
    get {
      try {
        object _result = value.GetType().InvokeMember("NameFarEast", BindingFlags.GetProperty, null, value, null);
        if ((_result != null)) {
          return (string)_result;
        } else {
          return null;
        }
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("NameFarEast", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public string NameAscii {
    get {
      try {
        object _result = value.GetType().InvokeMember("NameAscii", BindingFlags.GetProperty, null, value, null);
        if ((_result != null)) {
          return (string)_result;
        } else {
          return null;
        }
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("NameAscii", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public string NameOther {
    get {
      try {
        object _result = value.GetType().InvokeMember("NameOther", BindingFlags.GetProperty, null, value, null);
        if ((_result != null)) {
          return (string)_result;
        } else {
          return null;
        }
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("NameOther", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// Color also maps through int. Unboxing needs a boxed int, and the cast to WdColor keeps any bit
  /// pattern, including negative values, without checking it against named members.
  /// </summary>
  public WdColor Color {
    get {
      try {
        return (WdColor)(int)value.GetType().InvokeMember("Color", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Color", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// BoldBi and ItalicBi use the same unconverted int pattern as Bold, but forward to their own
  /// target members.
  /// </summary>
  public int BoldBi {
    get {
      try {
        return (int)value.GetType().InvokeMember("BoldBi", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("BoldBi", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public int ItalicBi {
    get {
      try {
        return (int)value.GetType().InvokeMember("ItalicBi", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("ItalicBi", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// SizeBi follows the float rules of Size.
  /// </summary>
  public float SizeBi {
    get {
      try {
        return (float)value.GetType().InvokeMember("SizeBi", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("SizeBi", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public string NameBi {
    get {
      try {
        object _result = value.GetType().InvokeMember("NameBi", BindingFlags.GetProperty, null, value, null);
        if ((_result != null)) {
          return (string)_result;
        } else {
          return null;
        }
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("NameBi", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// ColorIndexBi round-trips through int like ColorIndex.
  /// </summary>
  public WdColorIndex ColorIndexBi {
    get {
      try {
        return (WdColorIndex)(int)value.GetType().InvokeMember("ColorIndexBi", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("ColorIndexBi", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// DiacriticColor and UnderlineColor below use the same int mapping as Color.
  /// </summary>
  public WdColor DiacriticColor {
    get {
      try {
        return (WdColor)(int)value.GetType().InvokeMember("DiacriticColor", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("DiacriticColor", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public WdColor UnderlineColor {
    get {
      try {
        return (WdColor)(int)value.GetType().InvokeMember("UnderlineColor", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("UnderlineColor", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// Pairs wrapping and unwrapping as Borders does. The getter returns a new GlowFormat around the
  /// target's object. The setter passes on the object held by whatever GlowFormat is assigned, so
  /// assigning one read from another font passes that font's underlying object.
  /// </summary>
  public GlowFormat Glow {
    get {
      try {
        object _result = value.GetType().InvokeMember("Glow", BindingFlags.GetProperty, null, value, null);
        if ((_result != null)) {
          return new GlowFormat(_result);
        } else {
          return null;
        }
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Glow", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public ReflectionFormat Reflection {
    get {
      try {
        object _result = value.GetType().InvokeMember("Reflection", BindingFlags.GetProperty, null, value, null);
        if ((_result != null)) {
          return new ReflectionFormat(_result);
        } else {
          return null;
        }
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Reflection", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// Read as ShadowFormat. This member is separate from the int Shadow property above, which
  /// forwards to a different target member.
  /// </summary>
  public ShadowFormat TextShadow {
    get {
      try {
        object _result = value.GetType().InvokeMember("TextShadow", BindingFlags.GetProperty, null, value, null);
        if ((_result != null)) {
          return new ShadowFormat(_result);
        } else {
          return null;
        }
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("TextShadow", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// Fill, Line and ThreeD below use the same wrap-on-read, unwrap-on-write pairing as Glow, and a
  /// null assignment fails the same way.
  /// </summary>
  public FillFormat Fill {
    get {
      try {
        object _result = value.GetType().InvokeMember("Fill", BindingFlags.GetProperty, null, value, null);
        if ((_result != null)) {
          return new FillFormat(_result);
        } else {
          return null;
        }
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Fill", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public LineFormat Line {
    get {
      try {
        object _result = value.GetType().InvokeMember("Line", BindingFlags.GetProperty, null, value, null);
        if ((_result != null)) {
          return new LineFormat(_result);
        } else {
          return null;
        }
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Line", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public ThreeDFormat ThreeD {
    get {
      try {
        object _result = value.GetType().InvokeMember("ThreeD", BindingFlags.GetProperty, null, value, null);
        if ((_result != null)) {
          return new ThreeDFormat(_result);
        } else {
          return null;
        }
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("ThreeD", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// TextColor is read-only like Shading, so the only way to change it is through the ColorFormat
  /// wrapper it returns.
  /// </summary>
  public ColorFormat TextColor {
    get {
      try {
        object _result = value.GetType().InvokeMember("TextColor", BindingFlags.GetProperty, null, value, null);
        if ((_result != null)) {
          return new ColorFormat(_result);
        } else {
          return null;
        }
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// Ligatures, NumberForm and NumberSpacing below round-trip through int, as ColorIndex does.
  /// </summary>
  public WdLigatures Ligatures {
    get {
      try {
        return (WdLigatures)(int)value.GetType().InvokeMember("Ligatures", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("Ligatures", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public WdNumberForm NumberForm {
    get {
      try {
        return (WdNumberForm)(int)value.GetType().InvokeMember("NumberForm", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("NumberForm", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  public WdNumberSpacing NumberSpacing {
    get {
      try {
        return (WdNumberSpacing)(int)value.GetType().InvokeMember("NumberSpacing", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("NumberSpacing", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// ContextualAlternates is a plain int, unlike its enum-typed neighbours, so its value is passed
  /// through with no cast.
  /// </summary>
  public int ContextualAlternates {
    get {
      try {
        return (int)value.GetType().InvokeMember("ContextualAlternates", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("ContextualAlternates", BindingFlags.SetProperty, null, this.value, new object[] {value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
  /// <summary>
  /// Round-trips through int in both directions, so a value that is read and then written back
  /// unchanged reaches the target as the same integer.
  /// </summary>
  public WdStylisticSet StylisticSet {
    get {
      try {
        return (WdStylisticSet)(int)value.GetType().InvokeMember("StylisticSet", BindingFlags.GetProperty, null, value, null);
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
    set {
      try {
        this.value.GetType().InvokeMember("StylisticSet", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
      } catch(TargetInvocationException e) {
        throw e.InnerException;
      }
    }
  }
}

}
