/*
 * A plain holder for one Status string, set and read freely.
 */
namespace PerfectIt.Licensing
{
	public class ActivationResponse
	{
		public string Status { get; set; }
	}
}
