namespace TorvoTor.Spelling
{
    /// <summary>
    /// Spell checker used by the checks; implemented by TorvoTor.Spelling.Hunspell and TorvoTor.Spelling.NetSpell.
    /// </summary>
    public interface ISpellingService
    {
        bool TestWord(string word);
    }
}
