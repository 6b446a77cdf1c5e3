/*
 * Turns code that may throw into LanguageExt results, where a thrown exception becomes a Left
 * Failure and a value becomes a Right. The TryRunProcess and TryTaskRun entry points wrap a
 * delegate in Try or TryAsync, then convert it with ToFailureEither. The handler overloads pass
 * the exception to a caller-supplied callback before building the Failure.
 */
using System;
using System.Threading.Tasks;
using TorvoTor.DataTypes;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.Utilities
{
    public static partial class ExceptionHelpers
    {
        /// <summary>
        /// Only a Left is changed: the message is prefixed to its text, so "Load failed:" with
        /// failure "timeout" gives "Load failed: timeout".
        /// </summary>
        public static Either<Failure, T> ToFailureEither<T>(this Try<T> tryT, string message) =>
            ToFailureEither(tryT)
                .BindLeft<Failure>(failure => Failure.New($"{message} {failure.Message}"));

        public static Either<Failure, T> ToFailureEither<T>(
            this Try<Either<Failure, T>> tryT, string message) =>
            ToFailureEither(tryT)
                .BindLeft<Failure>(failure => Failure.New($"{message} {failure.Message}"));

        /// <summary>
        /// Flattens a nested result: an inner Left passes through unchanged, and only a thrown
        /// exception becomes a new Left.
        /// </summary>
        public static Either<Failure, T> ToFailureEither<T>(
            this Try<Either<Failure, T>> tryT) =>
            tryT.Match(
                eitherOut => eitherOut,
                ex => Left<Failure, T>(Failure.New(ex)));

        public static Either<Failure, T> ToFailureEither<T>(
            this Try<T> tryT) =>
            tryT.Match(
                Right<Failure, T>,
                ex => Left<Failure, T>(Failure.New(ex)));

        public static Task<Either<Failure, T>> ToFailureEither<T>(
            this TryAsync<T> tryT, Action<Exception> exceptionHandler) =>
            tryT.Match(
                setInBrand => Right<Failure, T>(setInBrand),
                ex => exceptionHandler.ProcessException<T>(ex));

        /// <summary>
        /// The callback runs first and the Failure is built after it, so the handler always sees
        /// the original exception.
        /// </summary>
        private static Either<Failure, T> ProcessException<T>(
            this Action<Exception> exceptionHandler, Exception ex)
        {
            exceptionHandler(ex);
            return Failure.New(ex);
        }

        /// <summary>
        /// Drops the exception entirely: a throw gives None, and Optional also maps a null result
        /// to None.
        /// </summary>
        public static Option<T> TryRunOptional<T>(Func<T> process) =>
            Try(process).Match(
                Optional,
                _ => default(Option<T>));
        
        public static Either<Failure, T> TryRunProcess<T>(
            Action<Exception> exceptionHandler, Func<T> process) =>
            Try(process).ToFailureEither(exceptionHandler);

        public static Either<Failure, Unit> TryRunProcess(
            Action<Exception> exceptionHandler, Action process) =>
            Try(process.ToFunc()).ToFailureEither(exceptionHandler);

        public static async Task<Either<Failure, Unit>> TryRunProcess(
            Action<Exception> exceptionHandler, Func<Task> process) =>
            await TryAsync(process.ToUnitTask()).ToFailureEither(exceptionHandler);

        public static async Task<Either<Failure, T>> TryRunProcess<T>(
            Action<Exception> exceptionHandler, Func<Task<T>> process) =>
                await TryAsync(process).ToFailureEither(exceptionHandler);
        
        /// <summary>
        /// Task.Run moves the synchronous work to the thread pool. Any exception is still caught
        /// inside TryRunProcess and returned as a Left.
        /// </summary>
        public static async Task<Either<Failure, Unit>> TryTaskRun(
            Action<Exception> exceptionHandler, Action process) =>
            await Task.Run(() => TryRunProcess(exceptionHandler, process));
        public static async Task<Either<Failure, T>> TryTaskRun<T>(
            Action<Exception> exceptionHandler, Func<Task<T>> process) =>
            await Task.Run(async () =>
                    await TryRunProcess(exceptionHandler, process));
        
        public static async Task<Either<Failure, T>> TryTaskRun<T>(
            Action<Exception> exceptionHandler, Func<T> process) =>
            await Task.Run(() =>
                TryRunProcess(exceptionHandler, process));
        
        /// <summary>
        /// Adapts a Func&lt;Task&gt; to a Task&lt;Unit&gt; so that TryAsync, which needs a result
        /// type, can wrap it.
        /// </summary>
        private static async Task<Unit> ToUnitTask(this Func<Task> process)
        {
            await process();
            return unit;
        }
    }
}
