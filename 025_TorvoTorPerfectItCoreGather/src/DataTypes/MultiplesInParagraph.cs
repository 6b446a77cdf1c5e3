/*
 * Value 3 is the bitwise union of 1 and 2, meaning both conditions hold at once.
 */
namespace TorvoTor.PerfectIt.Core.Gather.DataTypes
{
    public enum MultiplesInParagraph
    {
        None = 0,
        MultipleSentences = 1,
        MoreThanTwoLines = 2,
        MultipleSentencesAndMoreThanTwoLines = 3,
    }
}
