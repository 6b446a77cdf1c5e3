/*
 * Adapts an untyped IEnumerator to IEnumerator<Bookmark>: MoveNext and Reset pass straight
 * through, and Current wraps each item.
 */
using System.Collections;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class BookmarkEnumerator : IEnumerator<Bookmark> {
		private IEnumerator enumerator;

		public BookmarkEnumerator(IEnumerator enumerator) {
			this.enumerator = enumerator;
		}

		public void Dispose() {
		}

		public bool MoveNext() {
			return enumerator.MoveNext();
		}

		public void Reset() {
			enumerator.Reset();
		}

		public Bookmark Current {
			get {
				object v = enumerator.Current;
				// Every read builds a new Bookmark, so two reads give distinct wrappers; a null
				// item stays null.
				return v == null ? null : new Bookmark(v);
			}
		}

		object IEnumerator.Current {
			get { return Current; }
		}
	}
}
