using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
  
  		/// <summary>
		/// Methods and properties that apply to a Dictionaries collection, which represents the collection of 
		/// supplemental custom word lists that may be used in addition to the main dictionary. Dictionaries 
		/// is a collection of Dictionary objects where each object unto itself represents a custom word list.
		/// </summary>
      public class Dictionaries : IEnumerable<Dictionary> {
        /// <summary>
        /// Holds the late-bound custom-dictionaries collection that every member forwards to.
        /// </summary>
        internal Object value;
        public IEnumerator<Dictionary> GetEnumerator() {
          // The enumerator is adapted by DictionaryEnumerator; a non-IEnumerator result becomes
          // null.
          return new DictionaryEnumerator(value.GetType().InvokeMember("GetEnumerator",
            BindingFlags.InvokeMethod, null, value, null) as IEnumerator);
        }
        IEnumerator IEnumerable.GetEnumerator() {
          return this.GetEnumerator();
        }
        public Dictionaries(Object value) {
          // The value is not checked for null.
          this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public Object VSTOObject {
          get {
            return this.value;
          }
        }
      		/// <summary>
		/// Adds a new custom dictionary to the list of custom dictionaries.Useful for checking spelling in a 
		/// language that will not be included in the main dictionary.
		/// </summary>
		/// <param name="FileName">
		/// Required String.The file name for the new custom dictionary. This is the file name that will 
		/// appear in the Add Custom Dictionary dialog box (choose Add from the Tools menu to display the 
		/// dialog box). Can contain an absolute path or a path relative to the current folder. Paths must be 
		/// enclosed in quotation marks (").
		/// </param>
        public Dictionary Add([In,MarshalAs(UnmanagedType.Struct)] string FileName) {
          var paramArray = new Object[] {
            FileName};
          try {
            // A null from Word is returned as null rather than as a Dictionary wrapping null.
            var returnItem = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, paramArray);
            if (returnItem != null) {
              return new Dictionary(returnItem);
            }
            return null;
          } catch( System.Reflection.TargetInvocationException i ) {
            throw i.InnerException;
          }
        }
      		/// <summary>
		/// Deletes all ignored words and removes all custom dictionaries from the Microsoft Word spelling 
		/// checker.
		/// </summary>
        public void ClearAll() {
          try {
            // This call takes no arguments and returns nothing; any Word failure surfaces as its
            // COM exception.
            this.value.GetType().InvokeMember("ClearAll", BindingFlags.InvokeMethod, null, this.value, null);
          } catch( System.Reflection.TargetInvocationException i ) {
            throw i.InnerException;
          }
        }
        /// <summary>
        /// Returns an Application object that represents the Microsoft Office  Microsoft Word application. Read-only.
        /// </summary>
        public Application Application { get {
              try {
                // Application is wrapped only when Word returns non-null.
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
        /// Returns a 32-bit integer that indicates the application in which this object was created. Read-only long.
        /// </summary>
        public int Creator { get {
              try {
                // The unboxing cast assumes an int from Word.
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
                // Parent is returned raw.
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
                // The count is read from Word on each access.
                return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
        /// <summary>
        /// Returns the maximum number of custom dictionaries you can use. Read-only Long.
        /// </summary>
        public int Maximum { get {
              try {
                // The limit comes from Word on each read rather than being cached.
                return (int)this.value.GetType().InvokeMember("Maximum", BindingFlags.GetProperty, null, this.value, null);
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
        /// <summary>
        /// Returns or sets the active custom dictionary. This is the dictionary to which words are added when the user
        /// chooses the Add button (in the Spelling and Grammar dialog box) to add a selected word to the custom dictionary,
        /// and from which words are removed when the user chooses the Remove button (in the Custom Dictionaries dialog box)
        /// to remove a selected word. Read/write Dictionary.
        /// </summary>
        public Dictionary ActiveCustomDictionary { get {
              try {
                // A null from Word means no active custom dictionary and is returned as null.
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
                  // Inside the setter, "value" is the assigned Dictionary, not this wrapper's
                  // field; assigning null throws NullReferenceException before Word is called.
                  this.value.GetType().InvokeMember("ActiveCustomDictionary", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
                } catch( System.Reflection.TargetInvocationException i ) {
                  throw i.InnerException;
                }
              } }
      		/// <summary>
		/// Returns an object in the collection. The first dictionary has the index value 1.
		/// </summary>
        public Dictionary this[ int i ] { get {
              try {
                // Index i goes straight to Word, with the first dictionary at 1; the result is
                // wrapped without a null check.
                return new Dictionary(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new Object[] {
                      i}));
              } catch( System.Reflection.TargetInvocationException e ) {
                throw e.InnerException;
              }
            } }
      }}
