/*
 * Turns a non-generic enumerator into IEnumerator<Comment>. Stepping and resetting go to the
 * wrapped enumerator, and Current wraps its element in a Comment.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
      public class CommentEnumerator : System.Collections.Generic.IEnumerator<Comment> {
            private System.Collections.IEnumerator enumerator;
            
            /// <summary>
            /// The argument isn't checked, so a null one fails with NullReferenceException at the
            /// first MoveNext, Reset or Current.
            /// </summary>
            public CommentEnumerator(System.Collections.IEnumerator enumerator) {
                  this.enumerator = enumerator;
            }

            public void Dispose() {}

            public bool MoveNext() {
                  return this.enumerator.MoveNext();
            }

            public void Reset()
            {
                  this.enumerator.Reset();
            }
            
            public Comment Current {
                  get {
                        object current = this.enumerator.Current;
                        return ((current == null) ? null : new Comment(current));
                  }
            }

            /// <summary>
            /// Non-generic callers also get the Comment wrapper, not the raw element.
            /// </summary>
            object System.Collections.IEnumerator.Current {
                  get {
                        return this.Current;
                  }
            }
      }
}
