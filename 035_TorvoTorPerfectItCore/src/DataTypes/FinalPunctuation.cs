/*
 * Names how a list item or cell ends; each named value equals the same-named Punctuation constant,
 * and the emptyCode members hold the numbers that carry no name here.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes
{
    public enum FinalPunctuation
    {
        emptyCode = 0,
        Unknown = 1,
        FullStop = 2,
        emptyCode3 = 3,
        emptyCode4 = 4,
        Colon = 5,
        emptyCode6 = 6,
        SemiColon = 7,
        AndAtEnd = 8,
        Comma = 9,
        Or = 10,
        NoPunctuation = 11
    }
}
