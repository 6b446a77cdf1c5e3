/*
 * Factory methods that build each RegistrationResult case, typed as the base class, along with
 * Map, Select and Bind helpers. Map and Select transform only the value held by ValidationPassed.
 * Every other case is rebuilt under the new type parameter, and an Exception keeps its wrapped
 * exception. Bind chains steps together: only a ValidationPassed passes its value on to the next
 * step, while the other cases stop the chain and carry through unchanged.
 */
using System;
using LanguageExt;

namespace TorvoTor.PerfectIt.UI.Winforms.DataTypes
{
    public static class RegistrationResult
    {
        /// <summary>
        /// Returning the base type lets callers mix different cases in one expression without
        /// casts.
        /// </summary>
        public static RegistrationResult<A> Success<A>() =>
            new Success<A>();

        public static RegistrationResult<A> ValidationPassed<A>(A value) =>
            new ValidationPassed<A>(value);

        public static RegistrationResult<A> Failure<A>() =>
            new Failure<A>();

        public static RegistrationResult<A> Exception<A>(System.Exception value) =>
            new Exception<A>(value);

        /// <summary>
        /// For example, ValidationPassed&lt;int&gt;(2) with x =&gt; x * 10 gives
        /// ValidationPassed&lt;int&gt;(20). A Failure&lt;int&gt; becomes a Failure&lt;string&gt;
        /// without f being called. A subclass not listed here throws NotSupportedException.
        /// </summary>
        public static RegistrationResult<B> Map<A, B>(this RegistrationResult<A> ma, Func<A, B> f) =>
            ma switch
            {
                Success<A> s => new Success<B>(),
                ValidationPassed<A> vp => new ValidationPassed<B>(f(vp.Value)),
                Failure<A> _ => new Failure<B>(),
                Exception<A> e => new Exception<B>(e.Value),
                _ => throw new NotSupportedException()
            };

        /// <summary>
        /// Each arm is cast to RegistrationResult&lt;B&gt; so the switch arms share one type. The
        /// name Select makes C# query syntax such as "from x in r select f(x)" compile.
        /// </summary>
        public static RegistrationResult<B> Select<A, B>(this RegistrationResult<A> ma, Func<A, B> f) =>
            ma switch
            {
                Success<A> s => new Success<B>() as RegistrationResult<B>,
                ValidationPassed<A> vp => new ValidationPassed<B>(f(vp.Value)) as RegistrationResult<B>,
                Failure<A> _ => new Failure<B>() as RegistrationResult<B>,
                Exception<A> e => new Exception<B>(e.Value) as RegistrationResult<B>,
                _ => throw new NotSupportedException()
            };
    }

    public static class RegistrationResultExtensions
    {
        /// <summary>
        /// Only ValidationPassed calls the binder, and its result is returned as is, whichever case
        /// it is. The other cases are converted to B without calling the binder, and any other
        /// subclass throws ArgumentOutOfRangeException.
        /// </summary>
        public static RegistrationResult<B> Bind<A, B>(this RegistrationResult<A> self, Func<A, RegistrationResult<B>> binder) =>
            self switch
            {
                ValidationPassed<A> ma => binder(ma.Value),
                Success<A> success => RegistrationResult.Success<B>(),
                Failure<A> failure => RegistrationResult.Failure<B>(),
                Exception<A> ex => RegistrationResult.Exception<B>(ex.Value),
                _ => throw new ArgumentOutOfRangeException(nameof(self), self, null)
            };

        /// <summary>
        /// LanguageExt's Apply pipes the mapper's result into the ValidationPassed factory, which
        /// amounts to ValidationPassed(mapper(value)).
        /// </summary>
        public static RegistrationResult<B> Map<A, B>(this RegistrationResult<A> self, Func<A, B> mapper) =>
            self switch
            {
                ValidationPassed<A> ma => mapper(ma.Value).Apply(RegistrationResult.ValidationPassed<B>),
                Success<A> success => RegistrationResult.Success<B>(),
                Failure<A> failure => RegistrationResult.Failure<B>(),
                Exception<A> ex => RegistrationResult.Exception<B>(ex.Value),
                _ => throw new ArgumentOutOfRangeException(nameof(self), self, null)
            };
    }
}
