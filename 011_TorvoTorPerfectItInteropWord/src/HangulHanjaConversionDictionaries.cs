/*
 * Wraps a late-bound host object held in value and forwards every member to it by name through
 * reflection's InvokeMember, with no compile-time binding to the host type. Object results are
 * wrapped in Dictionary or Application so callers stay within this layer's types, while Creator,
 * Count and Maximum are unboxed straight to int. Each member catches TargetInvocationException and
 * rethrows its inner exception, so callers see the host's own error rather than the reflection
 * wrapper. The instance keeps no state beyond value, so its members can be called in any order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
  
      public class HangulHanjaConversionDictionaries : IEnumerable<Dictionary> {
        /// <summary>
        /// The raw host object that every member dispatches to; it is set once by the constructor
        /// and only read afterwards.
        /// </summary>
        internal Object value;
        public IEnumerator<Dictionary> GetEnumerator() {
          // The host's enumerator is cast with as, so a result that is not an IEnumerator reaches
          // DictionaryEnumerator as null instead of failing here.
          return new DictionaryEnumerator(value.GetType().InvokeMember("GetEnumerator",
            BindingFlags.InvokeMethod, null, value, null) as IEnumerator);
        }
        /// <summary>
        /// The non-generic route reuses the typed enumerator, so both kinds of foreach walk the
        /// same host sequence.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() {
          return this.GetEnumerator();
        }
        public HangulHanjaConversionDictionaries(Object value) {
          this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public Object VSTOObject {
          get {
            return this.value;
          }
        }
      		/// <summary>
		/// Adds a new dictionary to the list of dictionaries that can be used for the language conversion.
		/// </summary>
		/// <param name="FileName">
		/// Required String. The file name for the new dictionary. This is the file name that will appear in 
		/// a File Open dialog box. Can contain an absolute path or a path relative to the current folder.
		/// </param>
        public Dictionary Add([In,MarshalAs(UnmanagedType.Struct)] string FileName) {
          // The file name goes in as the only element of an object array because InvokeMember
          // takes its arguments positionally.
          var paramArray = new Object[] {
            FileName};
          try {
            var returnItem = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, paramArray);
            // A null from the host is returned as null rather than wrapped, so callers can test
            // the result directly.
            if (returnItem != null) {
              return new Dictionary(returnItem);
            }
            return null;
          } catch( System.Reflection.TargetInvocationException i ) {
            // Rethrowing the inner exception surfaces the host's own exception type and message
            // instead of the reflection wrapper.
            throw i.InnerException;
          }
        }
        public void ClearAll() {
          try {
            this.value.GetType().InvokeMember("ClearAll", BindingFlags.InvokeMethod, null, this.value, null);
          } catch( System.Reflection.TargetInvocationException i ) {
            throw i.InnerException;
          }
        }
        public Application Application { get {
              try {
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
        /// The cast unboxes, so the host must return a boxed int; any other type raises
        /// InvalidCastException.
        /// </summary>
        public int Creator { get {
              try {
                return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
        public Object Parent { get {
              try {
                var returnItem = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                if (returnItem != null) {
                  return returnItem;
                }
                return null;
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
        public int Count { get {
              try {
                return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
        public int Maximum { get {
              try {
                return (int)this.value.GetType().InvokeMember("Maximum", BindingFlags.GetProperty, null, this.value, null);
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
        public Dictionary ActiveCustomDictionary { get {
              try {
                var returnItem = this.value.GetType().InvokeMember("ActiveCustomDictionary", BindingFlags.GetProperty, null, this.value, null);
                if (returnItem != null) {
                  return new Dictionary(returnItem);
                }
                return null;
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            }
              set {
                try {
                  // The setter sends value.value, the host object inside the wrapper, because the
                  // host only knows its own objects; a null argument throws NullReferenceException
                  // before the host is called.
                  this.value.GetType().InvokeMember("ActiveCustomDictionary", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
                } catch(System.Reflection.TargetInvocationException i ) {
                  throw i.InnerException;
                }
              } }
        /// <summary>
        /// Same pattern as ActiveCustomDictionary's getter: the host property is read by name and a
        /// non-null result is wrapped in Dictionary.
        /// </summary>
        public Dictionary BuiltinDictionary { get {
              try {
                var returnItem = this.value.GetType().InvokeMember("BuiltinDictionary", BindingFlags.GetProperty, null, this.value, null);
                if (returnItem != null) {
                  return new Dictionary(returnItem);
                }
                return null;
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
        public Dictionary this[ int i ] { get {
              try {
                // The index is passed to the host's Item member unchanged, with no conversion
                // between zero- and one-based numbering, and the result is wrapped as it comes
                // back.
                return new Dictionary(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new Object[] {
                      i}));
              } catch( System.Reflection.TargetInvocationException e ) {
                throw e.InnerException;
              }
            } }
      }}
