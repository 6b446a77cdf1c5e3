using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
  		/// <summary>
		/// SpellingSuggestions is a collection of SpellingSuggestion objects. You can use the SpellingSuggestions 
		/// collection, which contains SpellingSuggestion objects, to return information about spelling 
		/// suggestions provided by Microsoft Word.
		/// </summary>
      public class SpellingSuggestions : IEnumerable<SpellingSuggestion> {
        /// <summary>
        /// Holds the late-bound suggestions collection that every member forwards to.
        /// </summary>
        internal Object value;
        public IEnumerator<SpellingSuggestion> GetEnumerator() {
          // The enumerator from Word is adapted by SpellingSuggestionEnumerator; a result that is
          // not an IEnumerator reaches it as null.
          return new SpellingSuggestionEnumerator(value.GetType().InvokeMember("GetEnumerator",
            BindingFlags.InvokeMethod, null, value, null) as IEnumerator);
        }
        IEnumerator IEnumerable.GetEnumerator() {
          return this.GetEnumerator();
        }
        public SpellingSuggestions(Object value) {
          // The value is kept as given, without validation.
          this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public Object VSTOObject {
          get {
            return this.value;
          }
        }
      		/// <summary>
		/// Returns an Application object that represents the Microsoft Office  Microsoft Word application. Read-only.
		/// </summary>
        public Application Application { get {
              try {
                // A null from Word gives null instead of an empty wrapper.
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
                // The unboxing cast requires Word to return a boxed int.
                return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
        		/// <summary>
		/// Returns the parent object for this object.
		/// </summary>
        public Object Parent { get {
              try {
                // The parent is returned unwrapped because its type is not fixed.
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
		/// Returns a long value representing the number of objects in the collection.
		/// </summary>
        public int Count { get {
              try {
                // The count is read live from Word.
                return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
        public WdSpellingErrorType SpellingErrorType { get {
              try {
                // The boxed value is cast straight to the enum, so a number not defined in
                // WdSpellingErrorType passes through without an error.
                return (WdSpellingErrorType)this.value.GetType().InvokeMember("SpellingErrorType", BindingFlags.GetProperty, null, this.value, null);
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
      		/// <summary>
		/// Returns an object in the collection. The index corresponds to the location of the spelling 
		/// suggestion in the list of corrections for that word. The first item of each spelling suggestion 
		/// list has an index value of 1.
		/// </summary>
        public SpellingSuggestion this[ int i ] { get {
              try {
                // Index i is forwarded as is; per the summary above, the first suggestion is 1, so
                // 0 reaches Word and fails there.
                return new SpellingSuggestion(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new Object[] {
                      i}));
              } catch( System.Reflection.TargetInvocationException e ) {
                throw e.InnerException;
              }
            } }
      }}
