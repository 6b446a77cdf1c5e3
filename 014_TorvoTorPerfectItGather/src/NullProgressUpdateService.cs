/*
 * Implements IProgressUpdateService with no effect: every tracking method body is empty, and
 * ValueOfTotalBar always reads zero.
 */
using TorvoTor.PerfectIt.Core;

namespace TorvoTor.PerfectIt.Gather
{
    public class NullProgressUpdateService : IProgressUpdateService
    {
        private decimal _valueOfTotalBar;

        public NullProgressUpdateService()
        {
        }

        public decimal ValueOfTotalBar
        {
            get { return 0.0m; }
            set
            {
                this._valueOfTotalBar = value;
            }
        }

        public void AddValue(int count)
        {
        }

        public void ResetProgressTracking()
        {
        }

        public void SetRate(int topValue, decimal proportionOfBar)
        {
        }

        /// <summary>
        /// All four arguments are accepted and discarded, so callers can pass any values, including
        /// zero or negatives.
        /// </summary>
        public void TrackProgress(int count, int topValue, int proportionOfBar, int countDirect)
        {
        }
    }
}
