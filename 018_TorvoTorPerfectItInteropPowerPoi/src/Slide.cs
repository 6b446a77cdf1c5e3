/*
 * Three enumerator adapters, for MediaBookmark, ThemeVariant and Guide, each turn a non-generic
 * enumerator into a typed one. Each forwards MoveNext and Reset unchanged. Each builds a new
 * wrapper object whenever Current is read, and passes null elements through as null.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    public class MediaBookmarkEnumerator : System.Collections.Generic.IEnumerator<MediaBookmark>
    {
        private System.Collections.IEnumerator enumerator;

        public MediaBookmarkEnumerator(System.Collections.IEnumerator enumerator)
        {
            this.enumerator = enumerator;
        }

        /// <summary>
        /// Does nothing; the wrapped enumerator stays undisposed.
        /// </summary>
        public void Dispose() { }

        public bool MoveNext()
        {
            return this.enumerator.MoveNext();
        }

        public void Reset()
        {
            this.enumerator.Reset();
        }

        public MediaBookmark Current
        {
            get
            {
                var current = this.enumerator.Current;
                // A fresh MediaBookmark is built per read, so storing the result avoids building
                // it again.
                return ((current == null) ? null : new MediaBookmark(current));
            }
        }

        /// <summary>
        /// The explicit non-generic Current returns the typed wrapper too, so foreach over the
        /// non-generic interface sees MediaBookmark objects.
        /// </summary>
        object System.Collections.IEnumerator.Current
        {
            get
            {
                return this.Current;
            }
        }
    }

    public class ThemeVariantEnumerator : System.Collections.Generic.IEnumerator<ThemeVariant>
    {
        private System.Collections.IEnumerator enumerator;

        public ThemeVariantEnumerator(System.Collections.IEnumerator enumerator)
        {
            // No null check: a null argument fails at the first MoveNext, Reset or Current.
            this.enumerator = enumerator;
        }

        public void Dispose() { }

        public bool MoveNext()
        {
            return this.enumerator.MoveNext();
        }

        public void Reset()
        {
            this.enumerator.Reset();
        }

        public ThemeVariant Current
        {
            get
            {
                var current = this.enumerator.Current;
                // Null stays null; any other element becomes a new ThemeVariant on each read.
                return ((current == null) ? null : new ThemeVariant(current));
            }
        }

        object System.Collections.IEnumerator.Current
        {
            get
            {
                return this.Current;
            }
        }
    }

    public class GuideEnumerator : System.Collections.Generic.IEnumerator<Guide>
    {
        private System.Collections.IEnumerator enumerator;

        public GuideEnumerator(System.Collections.IEnumerator enumerator)
        {
            this.enumerator = enumerator;
        }

        public void Dispose() { }

        public bool MoveNext()
        {
            return this.enumerator.MoveNext();
        }

        public void Reset()
        {
            // Reset support depends on the wrapped enumerator, which receives the call unchanged.
            this.enumerator.Reset();
        }

        public Guide Current
        {
            get
            {
                var current = this.enumerator.Current;
                // Returns null for a null element, and otherwise a newly built Guide per read.
                return ((current == null) ? null : new Guide(current));
            }
        }

        object System.Collections.IEnumerator.Current
        {
            get
            {
                return this.Current;
            }
        }
    }
}
