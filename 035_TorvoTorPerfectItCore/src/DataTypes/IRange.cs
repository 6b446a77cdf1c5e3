/*
 * Smallest contract for a span of text: one readable and writable Text.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes
{
	public interface IRange 
	{
		string Text { get; set; }
	}
}
