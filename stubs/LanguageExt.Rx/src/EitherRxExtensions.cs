// Stand-in for LanguageExt.Rx: MatchObservable on Either, as the PowerPoint view models call it.
using System;
using System.Reactive.Linq;

namespace LanguageExt
{
    public static class EitherRxExtensions
    {
        /// <summary>
        /// Matches the Either: the Right case gives an observable, the Left case one value.
        /// </summary>
        public static IObservable<R2> MatchObservable<L, R, R2>(this Either<L, R> ma, Func<R, IObservable<R2>> Right, Func<L, R2> Left) =>
            ma.Match(Right: Right, Left: l => Observable.Return(Left(l)));
    }
}
