/*
 * Converts LanguageExt Validation results and plain values into Either results that carry a
 * Failure on the left.
 */
using System;
using TorvoTor.DataTypes;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.Utilities
{
  public static class EitherHelpers
  {
    public static Either<Failure, T> ToFlatEither<T>(this Validation<Failure, T> validation)
    {
      // Every failure message is appended with a newline, and the last newline is trimmed to give
      // one Failure.
      return validation.Match<Either<Failure, T>>(
        Right<Failure, T>,
        failures => Failure.New(failures.Fold(string.Empty, (current, failure) => current + failure.Message + Environment.NewLine).TrimEnd()));
    }

    public static Either<Failure, T> ToEither<T>(this T value, Func<T, bool> predicate, Failure failure)
    {
      return predicate(value) ? Right<Failure, T>(value) : failure;
    }
  }
}
