/*
 * Loads small dictionaries written to the temp folder into the Hunspell and NetSpell services. It
 * checks word lookups through ISpellingService and the exception both raise when the dictionary
 * file is missing.
 */
using System.IO;
using TorvoTor.Spelling;
using Xunit;
using HunspellService = TorvoTor.Spelling.Hunspell.SpellingService;
using NetSpellService = TorvoTor.Spelling.NetSpell.SpellingService;

namespace PerfectIt.Tests.Checks
{
    public class SpellingServiceTests
    {
        private static string Write(string name, string text)
        {
            // Files share the "pi-spell-" prefix in the temp folder and are overwritten on each
            // run.
            var path = Path.Combine(Path.GetTempPath(), "pi-spell-" + name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void HunspellDictionaryChecksWords()
        {
            // The affix file is written under the same base name as the .dic file. Its S rule adds
            // "s", so "colour/S" also accepts "colours".
            Write("en.aff", "SET UTF-8\nSFX S Y 1\nSFX S 0 s .\n");
            ISpellingService speller = new HunspellService(Write("en.dic", "2\ncolour/S\norganise\n"));
            Assert.True(speller.TestWord("colours"));
            Assert.True(speller.TestWord("organise"));
            // Only the listed spelling is known, so the other one is rejected.
            Assert.False(speller.TestWord("organize"));
        }

        [Fact]
        public void NetSpellDictionaryChecksWords()
        {
            // NetSpell's file format lists its words under a "[Words]" section.
            ISpellingService speller = new NetSpellService(Write("ns.dic", "[Words]\ncolour/S|KLR\n"));
            Assert.True(speller.TestWord("colour"));
            Assert.False(speller.TestWord("color"));
        }

        [Fact]
        public void MissingDictionaryFailsWithItsPath()
        {
            var missing = Path.Combine(Path.GetTempPath(), "pi-spell-none.dic");
            // Both constructors throw FileNotFoundException, and its FileName is the path they
            // were given.
            Assert.Equal(missing, Assert.Throws<FileNotFoundException>(() => new HunspellService(missing)).FileName);
            Assert.Equal(missing, Assert.Throws<FileNotFoundException>(() => new NetSpellService(missing)).FileName);
        }
    }
}
