/*
 * Extension methods turn a Try, or a Try wrapping an Either, into an Either of Failure. Any
 * failure message gets the caller's text put in front of it.
 */
using System;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Utilities;
using LanguageExt;

namespace PerfectIt.PowerPoint.Ranges
{
	[Obsolete("Move to TorvoTor.Utilities.ExceptionHelpers")]
	public static class ExceptionHelpersOverride
	{
		private static LoggerAdapter _Log = LogManagerAdapter.GetLogger(typeof(ExceptionHelpersOverride));
		
		public static Either<Failure, T> ToFailureEither<T>(this Try<T> tryT, string message)
		{ using (_Log.TraceScope("tryT={tryT}, message={message}")) {
			string message1 = message;
			// On a Left, the caller's text and the failure message are joined with "; ", so "Load
			// shape" and "null ref" give "Load shape; null ref". A Right passes through unchanged.
			return tryT.ToFailureEither().BindLeft<Failure>(a => Failure.New("" + message1 + "; " + a.Message));
		}}
		
		public static Either<Failure, T> ToFailureEither<T>(this Try<Either<Failure, T>> tryT, string message)
		{ using (_Log.TraceScope("tryT={tryT}, message={message}")) {
			string message1 = message;
			// The nested Either comes back already flattened to Either of Failure and T, so the
			// same prefixing applies.
			return tryT.ToFailureEither().BindLeft<Failure>(a => Failure.New("" + message1 + "; " + a.Message));
		}}
	}
}
