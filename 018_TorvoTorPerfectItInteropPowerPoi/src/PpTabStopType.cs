namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Stands for the kind of a tab stop. A plain enum, unlike the wrapper classes beside it: the
	/// getters that return it unbox the host's integer straight to it.
	/// </summary>
	public enum PpTabStopType
	{
	}
}
