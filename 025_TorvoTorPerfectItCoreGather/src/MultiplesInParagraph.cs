/*
 * Enumerates whether a paragraph has several sentences, more than two lines, both, or neither.
 */
namespace TorvoTor.PerfectIt.Core.Gather
{
    public enum MultiplesInParagraph
    {
        None,
        MultipleSentences,
        MoreThanTwoLines,
        MultipleSentencesAndMoreThanTwoLines,
    }
}
