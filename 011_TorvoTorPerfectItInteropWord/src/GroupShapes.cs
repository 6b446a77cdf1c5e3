using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
  
      /// <summary>
      /// Wraps a late-bound group-shapes object; every member forwards to it by reflection, so a
      /// misspelled member name fails only at run time.
      /// </summary>
      public class GroupShapes : IEnumerable<Shape> {
        internal Object value;
        public IEnumerator<Shape> GetEnumerator() {
          // The wrapped object's own enumerator is adapted; if it does not return an IEnumerator,
          // the "as" cast hands ShapeEnumerator a null.
          return new ShapeEnumerator(value.GetType().InvokeMember("GetEnumerator",
            BindingFlags.InvokeMethod, null, value, null) as IEnumerator);
        }
        IEnumerator IEnumerable.GetEnumerator() {
          return this.GetEnumerator();
        }
        public GroupShapes(Object value) {
          // The wrapped object is stored as given; a null value makes every later member throw
          // NullReferenceException from GetType.
          this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public Object VSTOObject {
          get {
            return this.value;
          }
        }
      		/// <summary>
		/// Represents the range of items specified by the index argument.
		/// </summary>
        public ShapeRange Range([In,MarshalAs(UnmanagedType.Struct)] Object Index) {
          // Index is passed through untouched, so Word decides whether it is a number, a name or
          // an array of them.
          var paramArray = new Object[] {
            Index};
          try {
            var returnItem = this.value.GetType().InvokeMember("Range", BindingFlags.InvokeMethod, null, this.value, paramArray);
            if (returnItem != null) {
              return new ShapeRange(returnItem);
            }
            return null;
          } catch( System.Reflection.TargetInvocationException i ) {
            // Rethrowing the inner exception surfaces the Word or COM error instead of the
            // reflection wrapper, though its original stack trace is reset.
            throw i.InnerException;
          }
        }
        		/// <summary>
		/// Returns an Application object that represents the Microsoft Office  Microsoft Word application. Read-only.
		/// </summary>
        public Application Application { get {
              try {
                // A null from Word is returned as null rather than wrapped, so callers never get
                // an Application around nothing.
                var returnItem = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                if (returnItem != null) {
                  return new Application(returnItem);
                }
                return null;
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
        		/// <summary>
		/// Returns a 32-bit integer that indicates the application in which this object was created. Read-only 
		/// long.
		/// </summary>
        public int Creator { get {
              try {
                // The unboxing cast assumes Word returns a boxed int; any other boxed type throws
                // InvalidCastException.
                return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
        		/// <summary>
		/// Returns the parent object for the specified shape, shape range, or group of shapes. Read-only Object.
		/// </summary>
        public Object Parent { get {
              try {
                // Parent is returned raw because its type depends on where the group sits.
                var returnItem = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                if (returnItem != null) {
                  return returnItem;
                }
                return null;
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
        		/// <summary>
		/// Returns the number of shapes in the group. Read-only long.
		/// </summary>
        public int Count { get {
              try {
                // Count is read from Word on every access, so it reflects shapes added or removed
                // since the last read.
                return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
        public Shape this[int i] { get {
              try {
                // Unlike the other getters, the result is wrapped without a null check, so a null
                // from Word yields a Shape holding null.
                return new Shape(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new Object[] {
                      i}));
              } catch( System.Reflection.TargetInvocationException e ) {
                throw e.InnerException;
              }
            } }
      }}
