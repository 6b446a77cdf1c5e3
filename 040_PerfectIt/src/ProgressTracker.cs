/*
 * Turns counts of finished steps into whole-number progress increments passed to a callback.
 * SetRate splits a share of ValueOfTotalBar across a number of steps, and AddValue accumulates
 * decimal progress and reports only the change in its rounded value, so a rate must be set before
 * steps count for anything.
 */
using System;
using TorvoTor.PerfectIt.Core;

/// <summary>
/// Converts step counts into progress bar increments and reports them to a callback.
/// </summary>
internal sealed class ProgressTracker : IProgressUpdateService
{
    private Action<int> updateProgress;
    private int totalSteps;
    private decimal allocatedValue;
    private decimal valuePerStep;
    private decimal currentValue;
    private decimal maximumValue;

    public ProgressTracker(Action<int> updateProgress)
    {
        if (updateProgress == null) throw new ArgumentNullException(nameof(updateProgress));
        this.updateProgress = updateProgress;
    }

    public void TrackProgress(int steps = 0, int stepCount = 0, int percentage = 0, int directValue = 0)
    {
        // Zero or negative arguments are ignored.
        if (steps > 0) AddValue(steps);
        if (stepCount > 0 && percentage > 0) SetRate(stepCount, percentage);
        if (directValue > 0) updateProgress(directValue);
    }

    public decimal ValueOfTotalBar { get; set; } = 50m;

    public void SetRate(int stepCount, decimal percentage)
    {
        totalSteps = stepCount;
        // With the default bar of 50, SetRate(10, 20) gives 10 allocated and 1 per step; stepCount
        // must be nonzero or the division throws.
        allocatedValue = percentage / 100m * ValueOfTotalBar;
        valuePerStep = allocatedValue / totalSteps;
        maximumValue = currentValue + percentage;
    }

    public void AddValue(int steps)
    {
        int previous = (int)Math.Round(currentValue);
        currentValue += steps * valuePerStep;
        int current = (int)Math.Round(currentValue);

        // Fractions carry over between calls: at 0.4 per step, the first call reports nothing and
        // the second reports 1.
        if (current - previous >= 1 && currentValue <= maximumValue)
        {
            updateProgress(current - previous);
        }
    }

    public void ResetProgressTracking()
    {
        ValueOfTotalBar = 50m;
        currentValue = 0m;
        valuePerStep = 0m;
        allocatedValue = 0m;
    }
}
