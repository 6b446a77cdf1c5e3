/*
 * Adapts an untyped IEnumerator to IEnumerator<Document>, forwarding MoveNext and Reset and
 * wrapping each item on read.
 */
using System.Collections;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class DocumentEnumerator : IEnumerator<Document> {
		private IEnumerator enumerator;

		public DocumentEnumerator(IEnumerator enumerator) {
			this.enumerator = enumerator;
		}

		/// <summary>
		/// Does nothing, so the wrapped enumerator is not disposed here.
		/// </summary>
		public void Dispose() {
		}

		public bool MoveNext() {
			return enumerator.MoveNext();
		}

		public void Reset() {
			enumerator.Reset();
		}

		public Document Current {
			get {
				object v = enumerator.Current;
				// A null item is returned as null rather than wrapped; otherwise each read makes a
				// new Document.
				return v == null ? null : new Document(v);
			}
		}

		object IEnumerator.Current {
			get { return Current; }
		}
	}
}
