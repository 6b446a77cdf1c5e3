/*
 * Adapts an untyped IEnumerator to IEnumerator<Language>: MoveNext and Reset pass straight
 * through, and Current wraps each item.
 */
using System.Collections;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class LanguageEnumerator : IEnumerator<Language> {
		private IEnumerator enumerator;

		public LanguageEnumerator(IEnumerator enumerator) {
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

		public Language Current {
			get {
				object v = enumerator.Current;
				// Every read builds a new Language, so two reads give distinct wrappers; a null
				// item stays null.
				return v == null ? null : new Language(v);
			}
		}

		object IEnumerator.Current {
			get { return Current; }
		}
	}
}
