/*
 * Exposes a late-bound object through reflection: each method and property passes its own name to
 * Type.InvokeMember on the stored object. Results of Select, Delete and Parent come back untyped.
 * Border, Format and Application results are wrapped in their wrapper classes, and Name is cast to
 * string. Any exception thrown by the target is rethrown without its TargetInvocationException
 * wrapper.
 */
using System;
using System.Reflection;
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class SeriesLines{
        /// <summary>
        /// Set once by the constructor and never reassigned. Every member reads it, so all calls
        /// from one instance go to the same target.
        /// </summary>
        internal object value;
    
        public SeriesLines(object value){
          this.value =value;
        }
    
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
          // Returns the stored object itself, giving direct access to the target.
          get { return this.value; }
        }
    
        public Object Select(){
          try {
            // The result is not wrapped; callers get the raw object the target returned.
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
    
        public string Name {
          get {
            try {
              object returnItem = value.GetType().InvokeMember("Name",BindingFlags.GetProperty,null,value,null);
              if (returnItem != null) {
                // A reference cast: a null result skips it and yields null, while a non-null value
                // that is not a string throws InvalidCastException.
                return (string)returnItem;
              } else {
                return null;
              }
            } catch (TargetInvocationException ex){
              throw ex.InnerException;
            }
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
                // Each read builds a new ChartBorder around the returned object. Wrappers from two
                // reads are therefore different instances even if the target hands back the same
                // object.
                return new TorvoTor.PerfectIt.Interop.PowerPoint.ChartBorder(returnItem);
              } else {
                return null;
              }
            } catch (TargetInvocationException ex){
              throw ex.InnerException;
            }
          }
        }
    
        public TorvoTor.PerfectIt.Interop.PowerPoint.ChartFormat Format {
          get {
            try {
              object returnItem = value.GetType().InvokeMember("Format",BindingFlags.GetProperty,null,value,null);
              if (returnItem != null) {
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
              // Unboxing to int throws InvalidCastException for any other boxed type and
              // NullReferenceException for null.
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
              // Unwrapping keeps the target's own exception type visible to callers; without it,
              // every failure would arrive as TargetInvocationException.
              throw ex.InnerException;
            }
          }
        }
      }
}
