// Written new: the progress steps of the wait form that the Word task pane calls and the first
// commit does not hold.
using System.Runtime.CompilerServices;
using TorvoTor.Controls.Forms;

namespace PerfectIt
{
    /// <summary>
    /// Runs the wait form's bar in a given number of equal steps. The bar spans 0 to 100, so each
    /// of 4 steps adds 25.
    /// </summary>
    internal static class WaitFormExtensions
    {
        private const int ProgressRange = 100;

        private static readonly ConditionalWeakTable<WaitForm, StrongBox<int>> stepSizes = new ConditionalWeakTable<WaitForm, StrongBox<int>>();

        /// <summary>
        /// Sets the bar up for the given number of steps, from where it stands.
        /// </summary>
        internal static void Initialize(this WaitForm waitForm, int steps)
        {
            stepSizes.GetOrCreateValue(waitForm).Value = ProgressRange / steps;
        }

        /// <summary>
        /// Sets the bar up for the given number of steps, starting from zero.
        /// </summary>
        internal static void InitializeZero(this WaitForm waitForm, int steps)
        {
            waitForm.ResetProgress();
            waitForm.Initialize(steps);
        }

        /// <summary>
        /// Shows the instruction and moves the bar on by one step.
        /// </summary>
        internal static void StepProgressBar(this WaitForm waitForm, string instruction)
        {
            waitForm.AddInstruction(instruction);
            waitForm.AddToProgress(stepSizes.GetOrCreateValue(waitForm).Value);
        }
    }
}
