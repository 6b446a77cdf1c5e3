/*
 * Turns a Validation into an Either, keeping a success as Right and merging every failure into one
 * Left failure.
 */
using TorvoTor.DataTypes;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class EitherExtensions
    {
        public static Either<Failure, T> ToFlatEither<T>(this Validation<Failure, T> validation)
        {
            return validation
                .Match(
                a => Prelude.Right<Failure,T>(a),
                a => (Either<Failure, T>)a.Fold(Failure.New(string.Empty), (acc, b) => Failure.New(acc.Message + b.Message + System.Environment.NewLine)));
        }
    }
}
