/*
 * Wraps a late-bound object and forwards three methods and a set of typed properties to it by name
 * through Type.InvokeMember. Reads unbox scalars to int, bool or double, cast Name to string, and
 * wrap Border, DataLabel, Format and Application results in new wrapper objects. The Type result
 * becomes XlTrendlineType, and writes pack the value into a one-element array. The class holds no
 * state beyond the stored object, so values such as Intercept and InterceptIsAuto are kept
 * consistent only by the target, if at all. Exceptions raised by the target reach callers without
 * their TargetInvocationException wrapper.
 */
using System;
using System.Reflection;
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class Trendline{
        /// <summary>
        /// Assigned only in the constructor. A null stored here makes each later call throw
        /// NullReferenceException at value.GetType().
        /// </summary>
        internal object value;
    
        public Trendline(object value){
          this.value =value;
        }
    
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
          // Hands out the stored object itself, so changes made through it are the same changes
          // this wrapper's members see.
          get { return this.value; }
        }
    
        public Object ClearFormats(){
          try {
            // ClearFormats, Delete and Select pass a null argument array, meaning no arguments,
            // and return the target's result untyped.
            object returnItem = value.GetType().InvokeMember("ClearFormats",BindingFlags.InvokeMethod,null,value,null);
            if (returnItem != null) {
              return returnItem;
            } else {
              return null;
            }
          } catch (TargetInvocationException ex){
            throw ex.InnerException;
          }
        }
    
        public Object Delete(){
          try {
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
    
        public TorvoTor.PerfectIt.Interop.PowerPoint.ChartBorder Border {
          get {
            try {
              object returnItem = value.GetType().InvokeMember("Border",BindingFlags.GetProperty,null,value,null);
              if (returnItem != null) {
                return new TorvoTor.PerfectIt.Interop.PowerPoint.ChartBorder(returnItem);
              } else {
                return null;
              }
            } catch (TargetInvocationException ex){
              // Border is wrapped in a new ChartBorder on each read; a null result passes through
              // as null.
              throw ex.InnerException;
            }
          }
        }
    
        public TorvoTor.PerfectIt.Interop.PowerPoint.DataLabel DataLabel {
          get {
            try {
              // DataLabel results are wrapped in a new DataLabel object on each read; a null from
              // the target is returned as null.
              object returnItem = value.GetType().InvokeMember("DataLabel",BindingFlags.GetProperty,null,value,null);
              if (returnItem != null) {
                return new TorvoTor.PerfectIt.Interop.PowerPoint.DataLabel(returnItem);
              } else {
                return null;
              }
            } catch (TargetInvocationException ex){
              throw ex.InnerException;
            }
          }
        }
    
        public bool DisplayEquation {
          get {
            try {
              return (bool)(value.GetType().InvokeMember("DisplayEquation",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
          set {
            try {
              // In a setter, the name value means the new property value and hides the field, so
              // the target is reached through this.value. Removing this. would send the call to
              // the boxed bool instead.
              this.value.GetType().InvokeMember("DisplayEquation",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
    
        public bool DisplayRSquared {
          get {
            try {
              return (bool)(value.GetType().InvokeMember("DisplayRSquared",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
          set {
            try {
              this.value.GetType().InvokeMember("DisplayRSquared",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
    
        public int Index {
          get {
            try {
              // Index is read-only here and fetched from the target on every access. A result that
              // is not a boxed int throws InvalidCastException when unboxed.
              return (int)(value.GetType().InvokeMember("Index",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
    
        public double Intercept {
          get {
            try {
              // Unboxing to double succeeds only for a boxed double. A boxed float or int from the
              // target throws InvalidCastException rather than being widened.
              return (double)(value.GetType().InvokeMember("Intercept",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
          set {
            try {
              // The double is written as is. This class does not switch InterceptIsAuto off when
              // Intercept is set, so any such coupling is left to the target.
              this.value.GetType().InvokeMember("Intercept",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
    
        public bool InterceptIsAuto {
          get {
            try {
              return (bool)(value.GetType().InvokeMember("InterceptIsAuto",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
          set {
            try {
              this.value.GetType().InvokeMember("InterceptIsAuto",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
    
        public string Name {
          get {
            try {
              object returnItem = value.GetType().InvokeMember("Name",BindingFlags.GetProperty,null,value,null);
              if (returnItem != null) {
                // A null name stays null, and any non-string result throws InvalidCastException
                // from the cast.
                return (string)returnItem;
              } else {
                return null;
              }
            } catch (TargetInvocationException ex){
              throw ex.InnerException;
            }
          }
          set {
            try {
              // Name may be set to null; it is forwarded in the argument array like any other
              // value.
              this.value.GetType().InvokeMember("Name",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex){
              throw ex.InnerException;
            }
          }
        }
    
        public bool NameIsAuto {
          get {
            try {
              return (bool)(value.GetType().InvokeMember("NameIsAuto",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
          set {
            try {
              // NameIsAuto is written on its own; nothing here ties it to Name.
              this.value.GetType().InvokeMember("NameIsAuto",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
    
        public int Order {
          get {
            try {
              return (int)(value.GetType().InvokeMember("Order",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
          set {
            try {
              // Order is passed as a boxed int with no range check. A value the target refuses
              // comes back as the target's own exception.
              this.value.GetType().InvokeMember("Order",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
    
        public int Period {
          get {
            try {
              return (int)(value.GetType().InvokeMember("Period",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
          set {
            try {
              // Period likewise goes to the target unchecked; zero or negative values are not
              // filtered here.
              this.value.GetType().InvokeMember("Period",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
    
        public XlTrendlineType Type {
          get {
            try {
              // The result is unboxed to int and then cast, so any integer the target returns
              // becomes an XlTrendlineType, even one with no named member. A non-int result throws
              // InvalidCastException.
              return (XlTrendlineType)(int)(value.GetType().InvokeMember("Type",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
          set {
            try {
              // The enum is cast to int before packing so the target receives a plain integer.
              this.value.GetType().InvokeMember("Type",BindingFlags.SetProperty,null,this.value,new object[]{(int)value});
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
                // Format is wrapped anew on each read, so two reads give different ChartFormat
                // instances.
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
    
        public double Backward2 {
          get {
            try {
              // Backward2 and Backward, like Forward2 and Forward, are distinct names on the
              // target, one read as double and one as int. This class keeps no link between the
              // two members of each pair.
              return (double)(value.GetType().InvokeMember("Backward2",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
          set {
            try {
              // The double goes to the target unchanged, so a fractional value such as 1.5 reaches
              // it as 1.5. The int Backward property cannot carry a fraction at all.
              this.value.GetType().InvokeMember("Backward2",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
    
        public double Forward2 {
          get {
            try {
              return (double)(value.GetType().InvokeMember("Forward2",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
          set {
            try {
              this.value.GetType().InvokeMember("Forward2",BindingFlags.SetProperty,null,this.value,new object[]{value});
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
              // Unwrapping gives callers the target's exception type directly.
              throw ex.InnerException;
            }
          }
        }
    
        public int Backward {
          get {
            try {
              // Read as int: if the target returns the value as a boxed double, the unboxing cast
              // throws InvalidCastException instead of converting.
              return (int)(value.GetType().InvokeMember("Backward",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
          set {
            try {
              this.value.GetType().InvokeMember("Backward",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
    
        public int Forward {
          get {
            try {
              return (int)(value.GetType().InvokeMember("Forward",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
          set {
            try {
              // Written as a boxed int. No check against Period, Order or any other property is
              // made before the target sees it.
              this.value.GetType().InvokeMember("Forward",BindingFlags.SetProperty,null,this.value,new object[]{value});
            } catch (TargetInvocationException ex) {
              throw ex.InnerException;
            }
          }
        }
      }
}
