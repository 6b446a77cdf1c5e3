/*
 * Progress-bar contract: set a rate, add counts, track progress and reset, with ValueOfTotalBar
 * exposed as a settable decimal.
 */
namespace TorvoTor.PerfectIt.Core
{
	public interface IProgressUpdateService
	{
		void TrackProgress(int count = 0, int topValue = 0, int proportionOfBar = 0, int countDirect = 0);
		decimal ValueOfTotalBar { get; set; }
		void SetRate(int topValue, decimal proportionOfBar);
		void AddValue(int count);
		void ResetProgressTracking();
	}
}
