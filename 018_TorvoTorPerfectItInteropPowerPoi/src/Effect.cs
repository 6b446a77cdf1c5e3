/*
 * Holds two enumerator adapters, for Sequence and Effect. Each turns a non-generic enumerator into
 * a typed one by forwarding MoveNext and Reset unchanged. Each builds a new wrapper object
 * whenever Current is read, and passes null elements through as null.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
      public class SequenceEnumerator : System.Collections.Generic.IEnumerator<Sequence> {
            private System.Collections.IEnumerator enumerator;
            
            public SequenceEnumerator(System.Collections.IEnumerator enumerator) {
                  this.enumerator = enumerator;
            }

            /// <summary>
            /// Empty, so disposing this adapter leaves the wrapped enumerator undisposed.
            /// </summary>
            public void Dispose() {}

            public bool MoveNext() {
                  return this.enumerator.MoveNext();
            }

            public void Reset()
            {
                  this.enumerator.Reset();
            }
            
            public Sequence Current {
                  get {
                        object current = this.enumerator.Current;
                        // A new Sequence is created on every read, so two reads of Current at one
                        // position are different objects.
                        return ((current == null) ? null : new Sequence(current));
                  }
            }

            /// <summary>
            /// The explicit non-generic Current returns the typed Sequence, so code using only
            /// IEnumerator still receives wrappers.
            /// </summary>
            object System.Collections.IEnumerator.Current {
                  get {
                        return this.Current;
                  }
            }
      }

      public class EffectEnumerator : System.Collections.Generic.IEnumerator<Effect> {
            private System.Collections.IEnumerator enumerator;
            
            public EffectEnumerator(System.Collections.IEnumerator enumerator) {
                  this.enumerator = enumerator;
            }

            /// <summary>
            /// Does nothing; the wrapped enumerator's lifetime is not managed here.
            /// </summary>
            public void Dispose() {}

            public bool MoveNext() {
                  return this.enumerator.MoveNext();
            }

            public void Reset()
            {
                  // Reset is forwarded as is, so its support and behavior come from the wrapped
                  // enumerator.
                  this.enumerator.Reset();
            }
            
            public Effect Current {
                  get {
                        object current = this.enumerator.Current;
                        // Null stays null; any other element is wrapped in a fresh Effect per
                        // read.
                        return ((current == null) ? null : new Effect(current));
                  }
            }

            object System.Collections.IEnumerator.Current {
                  get {
                        return this.Current;
                  }
            }
      }
}
