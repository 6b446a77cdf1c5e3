/*
 * Adapts an untyped IEnumerator to IEnumerator<RecentFile>: MoveNext and Reset pass straight
 * through, and Current wraps each item.
 */
using System.Collections;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class RecentFileEnumerator : IEnumerator<RecentFile> {
		private IEnumerator enumerator;

		public RecentFileEnumerator(IEnumerator enumerator) {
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

		public RecentFile Current {
			get {
				object v = enumerator.Current;
				// Every read builds a new RecentFile, so two reads give distinct wrappers; a null
				// item stays null.
				return v == null ? null : new RecentFile(v);
			}
		}

		object IEnumerator.Current {
			get { return Current; }
		}
	}
}
