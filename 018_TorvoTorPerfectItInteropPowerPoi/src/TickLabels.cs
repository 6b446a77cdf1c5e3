/*
 * Forwards reads and writes of a late-bound object's properties, plus two methods, by name through
 * Type.InvokeMember on the stored object. Getters unbox scalar results, cast strings, wrap Font,
 * Format and Application results in their wrapper classes, and pass other objects back raw.
 * Setters pack the new value into a one-element array and invoke it with SetProperty. Each access
 * goes to the target, so nothing read earlier is cached and writes take effect only on the target.
 * Exceptions from the target are rethrown without their TargetInvocationException wrapper.
 */
using System;
using System.Reflection;
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class TickLabels{
        /// <summary>
        /// Every member forwards to this object. It is assigned only in the constructor, which
        /// accepts null without complaint and leaves the failure to the first call.
        /// </summary>
        internal object value;
    
        public TickLabels(object value){
          this.value =value;
        }
    
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
          get { return this.value; }
        }
    
        public Object Delete(){
          try {
            // No arguments are passed: a null argument array means an empty argument list to
            // InvokeMember.
            object returnItem = value.GetType().InvokeMember("Delete",BindingFlags.InvokeMethod,null,value,null);
            if (returnItem != null) {
              return returnItem;
            } else {
              return null;
            }
          } catch (TargetInvocationException ex){
            throw ex.InnerException;
          }
        }
    
        public Object Select(){
          try {
            object returnItem = value.GetType().InvokeMember("Select",BindingFlags.InvokeMethod,null,value,null);
            if (returnItem != null) {
              return returnItem;
            } else {
              return null;
            }
          } catch (TargetInvocationException ex){
            throw ex.InnerException;
          }
        }
    
        public Object Parent {
          get {
            try {
              object returnItem = value.GetType().InvokeMember("Parent",BindingFlags.GetProperty,null,value,null);
              if (returnItem != null) {
                return returnItem;
              } else {
                return null;
              }
            } catch (TargetInvocationException ex){
              throw ex.InnerException;
            }
          }
        }
    
        public TorvoTor.PerfectIt.Interop.PowerPoint.ChartFont Font {
          get {
            try {
              // Font results are wrapped in a new ChartFont on each read. A null from the target
              // is passed back as null rather than wrapped.
              object returnItem = value.GetType().InvokeMember("Font",BindingFlags.GetProperty,null,value,null);
              if (returnItem != null) {
                return new TorvoTor.PerfectIt.Interop.PowerPoint.ChartFont(returnItem);
              } else {
                return null;
              }
            } catch (TargetInvocationException ex){
              throw ex.InnerException;
            }
          }
        }
    
        public string Name {
          get {
            try {
              object returnItem = value.GetType().InvokeMember("Name",BindingFlags.GetProperty,null,value,null);
              if (returnItem != null) {
                return (string)returnItem;
              } else {
                return null;
              }
            } catch (TargetInvocationException ex){
              throw ex.InnerException;
            }
          }
        }
    
        public string NumberFormat {
          get {
            try {
              // A null from the target stays null; any other non-string result makes the cast
              // throw InvalidCastException.
              object returnItem = value.GetType().InvokeMember("NumberFormat",BindingFlags.GetProperty,null,value,null);
              if (returnItem != null) {
                return (string)returnItem;
              } else {
                return null;
              }
            } catch (TargetInvocationException ex){
              throw ex.InnerException;
            }
          }
          // Inside a setter, value is the incoming property value and hides the field of the same
          // name, which is why the target is reached through this.value. Dropping this. would send
          // the call to the new value's own type instead of the target.
          set {
            try {
              this.value.GetType().InvokeMember("NumberFormat",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex){
              throw ex.InnerException;
            }
          }
        }
    
        public bool NumberFormatLinked {
          get {
            try {
              // Unboxing to bool needs the target to return a boxed bool. A null result throws
              // NullReferenceException and any other type throws InvalidCastException.
              return (bool)(value.GetType().InvokeMember("NumberFormatLinked",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
          set {
            try {
              this.value.GetType().InvokeMember("NumberFormatLinked",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
    
        /// <summary>
        /// Typed as object in both directions, so any value is forwarded to the target unchanged
        /// and any result comes back unconverted.
        /// </summary>
        public Object NumberFormatLocal {
          get {
            try {
              object returnItem = value.GetType().InvokeMember("NumberFormatLocal",BindingFlags.GetProperty,null,value,null);
              if (returnItem != null) {
                return returnItem;
              } else {
                return null;
              }
            } catch (TargetInvocationException ex){
              throw ex.InnerException;
            }
          }
          set {
            try {
              // The new value is passed as the single element of the argument array; no conversion
              // or check is done before the target sees it.
              this.value.GetType().InvokeMember("NumberFormatLocal",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex){
              throw ex.InnerException;
            }
          }
        }
    
        public XlTickLabelOrientation Orientation {
          get {
            try {
              // The result is unboxed to int and then cast, so any integer comes back as
              // XlTickLabelOrientation even when the enum has no member with that value. A boxed
              // type other than int throws InvalidCastException.
              return (XlTickLabelOrientation)(int)(value.GetType().InvokeMember("Orientation",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
          set {
            try {
              // The enum is cast to int so the target receives a plain integer. No check limits it
              // to the enum's defined members.
              this.value.GetType().InvokeMember("Orientation",BindingFlags.SetProperty,null,this.value,new object[]{(int)value});
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
    
        public Object AutoScaleFont {
          get {
            try {
              object returnItem = value.GetType().InvokeMember("AutoScaleFont",BindingFlags.GetProperty,null,value,null);
              if (returnItem != null) {
                return returnItem;
              } else {
                return null;
              }
            } catch (TargetInvocationException ex){
              throw ex.InnerException;
            }
          }
          set {
            try {
              this.value.GetType().InvokeMember("AutoScaleFont",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex){
              throw ex.InnerException;
            }
          }
        }
    
        public int Depth {
          get {
            try {
              // Read-only through this class; the value is fetched from the target on each access.
              return (int)(value.GetType().InvokeMember("Depth",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
    
        public int Offset {
          get {
            try {
              return (int)(value.GetType().InvokeMember("Offset",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
          set {
            try {
              // No range check is made here. A value the target rejects surfaces as the target's
              // own exception, unwrapped by the catch below.
              this.value.GetType().InvokeMember("Offset",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
    
        public bool MultiLevel {
          get {
            try {
              return (bool)(value.GetType().InvokeMember("MultiLevel",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
          set {
            try {
              // The write goes straight to the target, and a later MultiLevel read asks the target
              // again rather than returning this value.
              this.value.GetType().InvokeMember("MultiLevel",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
    
        public TorvoTor.PerfectIt.Interop.PowerPoint.ChartFormat Format {
          get {
            try {
              object returnItem = value.GetType().InvokeMember("Format",BindingFlags.GetProperty,null,value,null);
              if (returnItem != null) {
                // Format is wrapped afresh on each read, so wrapper identity does not carry across
                // reads.
                return new TorvoTor.PerfectIt.Interop.PowerPoint.ChartFormat(returnItem);
              } else {
                return null;
              }
            } catch (TargetInvocationException ex){
              throw ex.InnerException;
            }
          }
        }
    
        public int Creator {
          get {
            try {
              return (int)(value.GetType().InvokeMember("Creator",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
    
        public TorvoTor.PerfectIt.Interop.PowerPoint.Application Application {
          get {
            try {
              object returnItem = value.GetType().InvokeMember("Application",BindingFlags.GetProperty,null,value,null);
              if (returnItem != null) {
                return new TorvoTor.PerfectIt.Interop.PowerPoint.Application(returnItem);
              } else {
                return null;
              }
            } catch (TargetInvocationException ex){
              // Rethrowing the inner exception lets callers catch the target's own exception type
              // rather than TargetInvocationException.
              throw ex.InnerException;
            }
          }
        }
    
        public int Alignment {
          get {
            try {
              // Alignment is an int in both directions. Whatever integer the target holds is
              // returned without mapping to a named value.
              return (int)(value.GetType().InvokeMember("Alignment",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
          set {
            try {
              this.value.GetType().InvokeMember("Alignment",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
    
        public int ReadingOrder {
          get {
            try {
              return (int)(value.GetType().InvokeMember("ReadingOrder",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
          set {
            try {
              // ReadingOrder is forwarded as a boxed int with no check against any set of allowed
              // values.
              this.value.GetType().InvokeMember("ReadingOrder",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
      }
}
