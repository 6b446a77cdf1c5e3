/*
 * Exposes a host readability-statistics collection through reflection, forwarding each member by
 * name to the object held in value. Enumeration is handed to ReadabilityStatisticEnumerator,
 * single items are fetched through the host's Item member and wrapped as ReadabilityStatistic, and
 * host exceptions are unwrapped from TargetInvocationException before being rethrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
      public class ReadabilityStatistics : IEnumerable<ReadabilityStatistic> {
        /// <summary>
        /// The raw host object; every member reads it and nothing replaces it after construction.
        /// </summary>
        internal Object value;
        public IEnumerator<ReadabilityStatistic> GetEnumerator() {
          // A host enumerator that is not an IEnumerator arrives at ReadabilityStatisticEnumerator
          // as null because of the as cast.
          return new ReadabilityStatisticEnumerator(value.GetType().InvokeMember("GetEnumerator",
            BindingFlags.InvokeMethod, null, value, null) as IEnumerator);
        }
        IEnumerator IEnumerable.GetEnumerator() {
          return this.GetEnumerator();
        }
        public ReadabilityStatistics(Object value) {
          this.value = value;
        }
        /// <summary>
        /// Returns the raw object so callers can reach host members this class does not wrap.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public Object VSTOObject {
          get {
            return this.value;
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
        /// <summary>
        /// The count is unboxed to int, so a host value of any other boxed type raises
        /// InvalidCastException.
        /// </summary>
        public int Count { get {
              try {
                return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
        public ReadabilityStatistic this[ int i ] { get {
              try {
                // The index goes to Item unchanged, without converting between zero- and one-based
                // numbering.
                return new ReadabilityStatistic(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new Object[] {
                      i}));
              } catch( System.Reflection.TargetInvocationException e ) {
                throw e.InnerException;
              }
            } }
      }}
