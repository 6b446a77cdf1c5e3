/*
 * Advances a WaitForm by one step and then runs a piece of work, returning its result as an
 * Either. The two Unit overloads wrap their action, or a no-op, as Right and pass it to the
 * generic overload. They then collapse either outcome to Unit.Default, so any Failure is
 * discarded.
 */
using TorvoTor.Controls.Forms;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using LanguageExt;
using System;
using System.Windows.Forms;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    public static class WaitFormExtensions
	{
        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(WaitFormExtensions));

		public static Unit TrackProgress(this WaitForm waitForm, Action action, string instruction, int increaseProgressBy, TimeSpan? displayInstructionsFor = null)
		{
            // A null action is tolerated through ?.Invoke, and the lambda itself is never null, so
            // the null-func Failure cannot arise here.
            return waitForm.TrackProgress(() => { action?.Invoke(); return Right<Failure, Unit>(Unit.Default); },
                    instruction, increaseProgressBy, displayInstructionsFor).Match(m => m, m => Unit.Default);
        }

		public static Unit TrackProgress(this WaitForm waitForm, string instruction, int increaseProgressBy, TimeSpan? displayInstructionsFor = null)
		{
            return waitForm
                .TrackProgress(() => Right<Failure, Unit>(Unit.Default), instruction, increaseProgressBy, displayInstructionsFor)
                .Match(m => m, m => Unit.Default);
        }

		public static Either<Failure, T> TrackProgress<T>(this WaitForm waitForm, Func<Either<Failure, T>> func, string instruction,
			int increaseProgressBy, TimeSpan? displayInstructionsFor = null)
		{
            // The form is updated before func runs, so the instruction and progress appear even
            // when func is null and a Failure is returned.
            waitForm.AddInstruction(instruction);
            waitForm.AddToProgress(increaseProgressBy);
            waitForm.Refresh();
            // A null duration sleeps for zero time. A positive one blocks the calling thread so
            // the instruction stays visible.
            System.Threading.Thread.Sleep(displayInstructionsFor ?? TimeSpan.Zero);
            // DoEvents processes pending window messages so the form repaints while the caller's
            // thread is busy.
            Application.DoEvents();
            return func == null
                ? (Either<Failure, T>)Failure.New("Attempt to Track Progress with null Action.")
                : func();
        }
	}
}
