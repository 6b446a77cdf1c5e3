/*
 * Wraps a late-bound collection object and forwards each call to it by name through
 * Type.InvokeMember, so no member is checked until run time. Every member follows the same path:
 * it packs the arguments into an array, invokes the stored object, and either wraps a non-null
 * result in Series or Application or hands it back raw. It also unwraps TargetInvocationException
 * so callers see the target's own exception. No state is kept besides the wrapped object, so every
 * read goes back to the target.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class SeriesCollection{
        /// <summary>
        /// The target of every call. The constructor stores it without a check, so a null here
        /// surfaces later as a NullReferenceException from value.GetType() in whichever member runs
        /// first.
        /// </summary>
        internal object value;
    
        public SeriesCollection(object value){
          this.value =value;
        }
    
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
          get { return this.value; }
        }
    
        public Object Extend([In][MarshalAs(UnmanagedType.Struct)] object Source,[Optional][In][MarshalAs(UnmanagedType.Struct)] object Rowcol,[Optional][In][MarshalAs(UnmanagedType.Struct)] object CategoryLabels){
          // Array positions must match the target's parameter order. Optional values are forwarded
          // as whatever the caller passed, null included.
          object[] paramArray = new object[]{Source,Rowcol,CategoryLabels};
          try {
            object returnItem = value.GetType().InvokeMember("Extend",BindingFlags.InvokeMethod,null,value,paramArray);
            if (returnItem != null) {
              return returnItem;
            } else {
              return null;
            }
          } catch (TargetInvocationException ex){
            // InvokeMember wraps anything the target throws in TargetInvocationException, and
            // rethrowing the inner exception gives callers the original type. Errors from the
            // lookup itself, such as an unknown member name, are not caught here.
            throw ex.InnerException;
          }
        }
    
        public Series Item([In][MarshalAs(UnmanagedType.Struct)] object Index){
          object[] paramArray = new object[]{Index};
          try {
            object returnItem = value.GetType().InvokeMember("Item",BindingFlags.InvokeMethod,null,value,paramArray);
            if (returnItem != null) {
              // A fresh Series wrapper is made on every call. Two lookups of the same index
              // therefore never return the same wrapper instance, and reference equality between
              // wrappers tells nothing about the target objects.
              return new Series(returnItem);
            } else {
              return null;
            }
          } catch (TargetInvocationException ex){
            throw ex.InnerException;
          }
        }
    
        public Series NewSeries(){
          try    {
            // A null argument array makes InvokeMember call the target with no arguments.
            object returnItem = value.GetType().InvokeMember("NewSeries",BindingFlags.InvokeMethod,null,value,null);
            if (returnItem != null) {
              return new Series(returnItem);
            } else {
              return null;
            }
          } catch (TargetInvocationException ex)   {
            throw ex.InnerException;
          }
        }
    
        public Series Add([In][MarshalAs(UnmanagedType.Struct)] object Source,[In][MarshalAs(UnmanagedType.Struct)] XlRowCol Rowcol,[Optional][In][MarshalAs(UnmanagedType.Struct)] object SeriesLabels,[Optional][In][MarshalAs(UnmanagedType.Struct)] object CategoryLabels,[Optional][In][MarshalAs(UnmanagedType.Struct)] object Replace){
          // Rowcol is cast to int so the target receives a plain integer instead of the managed
          // enum type; the other four values keep their positions unchanged.
          object[] paramArray = new object[]{Source, (int)Rowcol,SeriesLabels,CategoryLabels,Replace};
          try {
            object returnItem = value.GetType().InvokeMember("Add",BindingFlags.InvokeMethod,null,value,paramArray);
            if (returnItem != null) {
              return new Series(returnItem);
            } else {
              return null;
            }
          } catch (TargetInvocationException ex){
            throw ex.InnerException;
          }
        }
    
        public Series _Default([In][MarshalAs(UnmanagedType.Struct)] object Index){
          object[] paramArray = new object[]{Index};
          try {
            object returnItem = value.GetType().InvokeMember("_Default",BindingFlags.InvokeMethod,null,value,paramArray);
            if (returnItem != null) {
              return new Series(returnItem);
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
    
        public int Count {
          get {
            try {
              // Count is read from the target on each access and never cached. The unboxing cast
              // throws InvalidCastException if the target returns anything other than a boxed int,
              // and NullReferenceException if it returns null.
              return (int)(value.GetType().InvokeMember("Count",BindingFlags.GetProperty,null,value,null));
            } catch (TargetInvocationException ex) {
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
              throw ex.InnerException;
            }
          }
        }
      }
}
