namespace TorvoTor.PerfectIt.Core.Checks.Legacy
{
    /// <summary>
    /// One fix worked out for a text a check found: the text as found and the text that replaces it.
    /// </summary>
    public class TestResultCompilation
    {
        public TestResultCompilation(string oldWord, string fixWord)
        {
            OldWord = oldWord;
            FixWord = fixWord;
        }

        public string OldWord { get; }

        public string FixWord { get; }
    }
}
