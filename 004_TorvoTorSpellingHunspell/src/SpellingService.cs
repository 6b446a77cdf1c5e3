/*
 * Loads a Hunspell word list from one dictionary file at construction, then reports whether single
 * words are spelled correctly.
 */
using System.IO;
using WeCantSpell.Hunspell;

namespace TorvoTor.Spelling.Hunspell {
	public class SpellingService : ISpellingService {
		private readonly WordList dictionary;

		public SpellingService(string dictionaryPath) {
			// A missing path fails early, with the path attached to the exception.
			if (!File.Exists(dictionaryPath)) {
				throw new FileNotFoundException("Dictionary not found", dictionaryPath);
			}

			dictionary = WordList.CreateFromFiles(dictionaryPath);
		}

		public bool TestWord(string word) {
			return dictionary.Check(word);
		}
	}
}
