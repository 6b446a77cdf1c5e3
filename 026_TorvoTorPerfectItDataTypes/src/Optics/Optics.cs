using System;
using LanguageExt;

namespace TorvoTor.Optics
{
    /// <summary>
    /// Focus on exactly one A inside an S; setting a B turns the S into a T.
    /// </summary>
    public class Lens<S, T, A, B>
    {
        private readonly Func<S, A> get;
        private readonly Func<B, Func<S, T>> set;

        public Lens(Func<S, A> get, Func<B, Func<S, T>> set)
        {
            this.get = get;
            this.set = set;
        }

        public A Get(S source) => get(source);

        public T Set(S source, B value) => set(value)(source);
    }

    /// <summary>
    /// Focus on at most one A inside an S: Get yields None where there is nothing to focus on.
    /// </summary>
    public class Optional<S, T, A, B>
    {
        private readonly Func<S, Option<A>> get;
        private readonly Func<B, Func<S, T>> set;

        public Optional(Func<S, Option<A>> get, Func<B, Func<S, T>> set)
        {
            this.get = get;
            this.set = set;
        }

        public Option<A> Get(S source) => get(source);

        public T Set(S source, B value) => set(value)(source);
    }

    public class Optional<S, A> : Optional<S, S, A, A>
    {
        private Optional(Func<S, Option<A>> get, Func<A, Func<S, S>> set) : base(get, set)
        {
        }

        public static Optional<S, A> New(Func<S, Option<A>> get, Func<A, Func<S, S>> set) =>
            new Optional<S, A>(get, set);
    }

    /// <summary>
    /// Focus on every A inside an S.
    /// </summary>
    public class Traversal<S, A>
    {
        private readonly Func<S, Seq<A>> getAll;
        private readonly Func<Func<A, A>, Func<S, S>> update;

        private Traversal(Func<S, Seq<A>> getAll, Func<Func<A, A>, Func<S, S>> update)
        {
            this.getAll = getAll;
            this.update = update;
        }

        public static Traversal<S, A> New(Func<S, Seq<A>> getAll, Func<Func<A, A>, Func<S, S>> update) =>
            new Traversal<S, A>(getAll, update);

        public Seq<A> GetAll(S source) => getAll(source);

        public S Update(S source, Func<A, A> f) => update(f)(source);

        public S Set(S source, A value) => update(_ => value)(source);

        /// <summary>
        /// Narrows each focus to the Optional's focus; foci where the Optional finds nothing are
        /// skipped on reading and left unchanged on writing.
        /// </summary>
        public Traversal<S, B> Compose<B>(Optional<A, B> optional) =>
            Traversal<S, B>.New(
                s => GetAll(s).Bind(a => optional.Get(a).ToSeq()),
                f => s => Update(s, a => optional.Get(a).Match(b => optional.Set(a, f(b)), () => a)));
    }
}
