/*
 * Drives a host progress bar in whole steps. SetRate gives one section a share of ValueOfTotalBar
 * spread over an expected count. AddValue adds fractional progress as a decimal and passes only
 * the rounded whole-number gain to the callback. SetRate has to run first, or valuePerCount stays
 * 0 and counts add nothing.
 */
using System;
using TorvoTor.PerfectIt.Core;

namespace PerfectIt.Legacy
{
    class ProgressUpdateService : IProgressUpdateService
    {
        private Action<int> AddToProgressBar;
        public decimal ValueOfTotalBar { get; set; } = 50;
        private int maxNumberOfMatches;
        private decimal valueOfBarForSection;
        private decimal valuePerCount;
        private decimal currentValue;
        private decimal maxValueOfSection;
        public ProgressUpdateService(Action<int> AddToProgressBar)
        {
            this.AddToProgressBar = AddToProgressBar ?? throw new ArgumentNullException(nameof(AddToProgressBar));
        }

        public void TrackProgress(int count = 0, int topValue = 0, int proportionOfBar = 0, int countDirect = 0)
        {
            // Within one call, the count is applied at the old rate before any new rate is set.
            if (count > 0) AddValue(count);
            if (topValue > 0 && proportionOfBar > 0) SetRate(topValue, proportionOfBar);
            if (countDirect > 0) AddToProgressBar(countDirect);
        }

        public void SetRate(int topValue, decimal proportionOfBar)
        {
            maxNumberOfMatches = topValue;
            // With topValue 200, proportionOfBar 20 and a total of 50, the section is worth 10 and
            // each count 0.05. A topValue of 0 makes the decimal division throw.
            valueOfBarForSection = proportionOfBar / 100 * ValueOfTotalBar;
            valuePerCount = valueOfBarForSection / maxNumberOfMatches;

            // Set the value of the start the the end of the bar section
            maxValueOfSection = currentValue + proportionOfBar;
        }

        public void AddValue(int count)
        {
            // With currentValue 0.4 and three counts at 0.05, the value becomes 0.55, which rounds
            // from 0 to 1, so the callback gets 1.
            var oldval = (int) Math.Round(currentValue);
            currentValue = currentValue + count * valuePerCount ;
            var newval = (int) Math.Round(currentValue);

            // Gains below one step stay in currentValue and are reported once they add up.
            if (newval - oldval < 1) return;
            // stop increasing the number after maxValueOfSection (which will happen
            // if endrange/startrange change or if some matches are filtered out)
            if(currentValue <= maxValueOfSection )
                AddToProgressBar(newval - oldval);
        }

        public void ResetProgressTracking()
        {
            // maxValueOfSection is left as it is, and the next SetRate recomputes it from the
            // reset currentValue.
            ValueOfTotalBar = 50;
            currentValue = 0;
            valuePerCount = 0;
            valueOfBarForSection = 0;
        }
    }
}
