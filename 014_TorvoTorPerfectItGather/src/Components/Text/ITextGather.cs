/*
 * Declares text helpers for extracting a first word and a paragraph's punctuation code.
 */
namespace TorvoTor.PerfectIt.Gather.Components.Text
{
    using Aspose.Words;

    public interface ITextGather
    {
        string GatherFirstWord(string splitFirstWord);
        int PunctuationCodeFor(Paragraph para);
    }
}
