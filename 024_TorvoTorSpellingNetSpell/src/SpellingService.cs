using System.IO;
using NetSpell.SpellChecker;
using NetSpell.SpellChecker.Dictionary;

namespace TorvoTor.Spelling.NetSpell
{
    public class SpellingService: ISpellingService
    {
        /// <summary>
        /// The global:: prefix is needed because this namespace ends in NetSpell, so a bare
        /// NetSpell here would resolve relative to TorvoTor.Spelling.NetSpell.
        /// </summary>
        private readonly global::NetSpell.SpellChecker.Spelling spell;


        public SpellingService(string dictionaryPath)
        {
            // Fails at construction rather than on the first word check.
            if(File.Exists(dictionaryPath) == false)
            {
                throw new FileNotFoundException("Dictionary not found", dictionaryPath);
            }

            spell = new global::NetSpell.SpellChecker.Spelling();
            var dictionary = new WordDictionary
            {
                DictionaryFile = dictionaryPath
            };
            // Initialize loads the word list before the dictionary is handed to the checker.
            dictionary.Initialize();
            spell.Dictionary = dictionary;
        }


        public bool TestWord(string word)
        {
            return spell.TestWord(word);
        }
    }
}
