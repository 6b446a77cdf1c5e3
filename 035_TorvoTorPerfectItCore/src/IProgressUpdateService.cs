namespace TorvoTor.PerfectIt.Core
{
	/// <summary>
	/// Progress bar updates; call the reset before a new run.
	/// </summary>
	public interface IProgressUpdateService
	{
		void TrackProgress(int count, int topValue, int proportionOfBar, int countDirect);
		decimal ValueOfTotalBar { get; set; }
		void SetRate(int topValue, decimal proportionOfBar);
		void AddValue(int count);
		void ResetProgressTracking();
	}
}
