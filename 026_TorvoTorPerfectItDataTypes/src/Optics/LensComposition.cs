using System;
using LanguageExt;

namespace TorvoTor.Optics
{
    public static class LensComposition
    {
        public static Optional<S, A> Compose<S, M, A>(this Lens<S, S, M, M> lens, Optional<M, A> optional) =>
            Optional<S, A>.New(
                s => optional.Get(lens.Get(s)),
                a => s => lens.Set(s, optional.Set(lens.Get(s), a)));

        public static Traversal<S, A> Compose<S, M, A>(this Lens<S, S, M, M> lens, Traversal<M, A> traversal) =>
            Traversal<S, A>.New(
                s => traversal.GetAll(lens.Get(s)),
                f => s => lens.Set(s, traversal.Update(lens.Get(s), f)));
    }

    public static class OptionalComposition
    {
        public static Optional<S, A> Compose<S, M, A>(this Optional<S, M> optional, Lens<M, M, A, A> lens) =>
            Optional<S, A>.New(
                s => optional.Get(s).Map(lens.Get),
                a => s => optional.Get(s).Match(m => optional.Set(s, lens.Set(m, a)), () => s));
    }

    public static class LanguageExtLensExtensions
    {
        /// <summary>
        /// Wraps a LanguageExt lens, whose Set takes the value first, as a lens whose Set takes the
        /// source first.
        /// </summary>
        public static Lens<S, S, A, A> ToLens<S, A>(this LanguageExt.Lens<S, A> lens) =>
            new Lens<S, S, A, A>(lens.Get, a => s => lens.Set(a, s));
    }

    public static class Lst
    {
        /// <summary>
        /// Focus on every item of a list, in order.
        /// </summary>
        public static Traversal<Lst<A>, A> traverse<A>() =>
            Traversal<Lst<A>, A>.New(a => a.ToSeq(), f => a => a.Map(f));
    }
}
