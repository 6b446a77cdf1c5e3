namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Stands for the baseline a paragraph's text is aligned to. A plain enum, unlike the wrapper classes beside it: the
	/// getters that return it unbox the host's integer straight to it.
	/// </summary>
	public enum PpBaselineAlignment
	{
	}
}
