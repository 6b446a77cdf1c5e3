using System;
using TorvoTor.DataTypes;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.Utilities
{
    public static partial class ExceptionHelpers
    {
        /// <summary>
        /// A thrown exception goes to the handler first and then becomes a Left.
        /// </summary>
        public static Either<Failure, T> ToFailureEither<T>(
            this Try<T> tryT, Action<Exception> exceptionHandler) =>
            tryT.Match(
                Right<Failure, T>,
                ex => exceptionHandler.ProcessException<T>(ex));

        private static Func<Unit> ToFunc(this Action action) => fun(action);
    }
}
