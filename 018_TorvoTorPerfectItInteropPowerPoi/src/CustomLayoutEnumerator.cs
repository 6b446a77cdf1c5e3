/*
 * Wraps a non-generic enumerator so it yields CustomLayout objects. Position and reset stay with
 * the wrapped enumerator, and this class only converts elements as they are read.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
      public class CustomLayoutEnumerator : System.Collections.Generic.IEnumerator<CustomLayout> {
            private System.Collections.IEnumerator enumerator;
            
            public CustomLayoutEnumerator(System.Collections.IEnumerator enumerator) {
                  this.enumerator = enumerator;
            }

            /// <summary>
            /// Intentionally empty here; the wrapped enumerator is not disposed.
            /// </summary>
            public void Dispose() {}

            public bool MoveNext() {
                  return this.enumerator.MoveNext();
            }

            public void Reset()
            {
                  this.enumerator.Reset();
            }
            
            public CustomLayout Current {
                  get {
                        object current = this.enumerator.Current;
                        // Constructs a new CustomLayout on each read, and yields null when the
                        // wrapped element is null.
                        return ((current == null) ? null : new CustomLayout(current));
                  }
            }

            object System.Collections.IEnumerator.Current {
                  get {
                        return this.Current;
                  }
            }
      }
}
