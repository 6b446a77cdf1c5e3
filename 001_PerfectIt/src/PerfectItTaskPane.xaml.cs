namespace PerfectIt
{
#region Using directives

using AddinExpress.WD;
using LanguageExt;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using TorvoTor.DataTypes;
using PerfectIt.Shared.Extensions;
using PerfectIt.Shared.ExceptionHandling;
using TracerAttributes;
using MessageBox = System.Windows.MessageBox;

#endregion

	[TraceOn(Target = TraceTarget.Private)]
	public partial class PerfectItTaskPane : ADXWordTaskPane, IDocNamedTaskPane
	{
		#region Methods

		/// <summary>
		/// Dispatches the process delegate to the UI thread. This does catching for exceptions but
		/// also performs a dispatch to UI thread after the specified continueAction. This is required
		/// as HostInvokeDependentTaskAsync can prevent subsequent calls to BeginInvoke from working.
		/// </summary>
		/// <param name="process">The code to execute.</param>
		/// <param name="continueAction">The action to execute after an exception has been handled.</param>
		/// <returns>The result of the process delegate, or failure should exceptions occur.</returns>
		private async Task<Either<Failure,LanguageExt.Unit>> DispatchAndCatchWithContinue(Func<Task> process, Action continueAction)
		{
			// A failure comes back as the left side of the result rather than being rethrown to
			// the caller.
			Either<Failure, LanguageExt.Unit> result = await ExceptionHelpers.TryDispatcherInvoke(exception =>
			{
				// The exception is reported before the follow-up runs, so the follow-up always
				// sees a failure that has been handled.
				CatchUnhandledException(exception);
				// Try to force next events to fire by doing the CloseErrorPane() call via the dispatcher.
				// Set things off in a new task, otherwise we end up blocking the next Invoke/BeginInvoke.
				Task.Run(() => ExceptionHelpers.InvokeOnDispatcher(dispatcher, continueAction));
			}, dispatcher, process);
			return result;
		}
		
		/// <summary>
		/// Same as the non-generic overload, but the process returns a value that is passed through
		/// as the right side of the Either.
		/// </summary>
		private async Task<Either<Failure,T>> DispatchAndCatchWithContinue<T>(Func<Task<T>> process, Action continueAction)
		{
			Either<Failure, T> result = await ExceptionHelpers.TryDispatcherInvoke<T>(exception =>
			{
				CatchUnhandledException(exception);
				// Try to force next events to fire by doing the CloseErrorPane() call via the dispatcher.
				// Set things off in a new task, otherwise we end up blocking the next Invoke/BeginInvoke.
				Task.Run(() => ExceptionHelpers.InvokeOnDispatcher(dispatcher, continueAction));
			}, dispatcher, process);
			return result;
		}

		/// <summary>
		/// Moves back to the previous point in the function in which the document cursor resides
		/// and displays it. Nothing happens when the first point is on screen.
		/// </summary>
		private async Task DisplayPrevious()
		{
			// At index zero nothing is displayed, so the first point is never stepped below zero.
			if (Model.PointInFunctionOnScreen > 0)
			{
				// The index steps back by two because DisplayResults moves it forward again, so
				// the net move is back by one; with a definition point the extra forward step
				// makes it land past that point.
				Model.PointInFunctionOnScreen -= 2;
				// For definition points, this decrements by 2 as DisplayResults will increment by 1 and if the last was a definition point it will increment by one more.

				await DispatchAndCatch(DisplayResults);
			}

			return;
		}

		#endregion
	}
}
