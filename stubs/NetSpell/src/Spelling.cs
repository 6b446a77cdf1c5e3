// Stand-in for NetSpell's Spelling and WordDictionary: the members 024 (SpellingService) calls.
// A NetSpell .dic file is a text file of [Sections]; the [Words] section lists one word a line as
// word/affixKeys|phoneticCode. This stand-in knows the listed words (affix rules are not applied).
using System;
using System.Collections.Generic;
using System.IO;
using NetSpell.SpellChecker.Dictionary;

namespace NetSpell.SpellChecker.Dictionary
{
    public class WordDictionary
    {
        private readonly HashSet<string> words = new HashSet<string>(StringComparer.Ordinal);

        public string DictionaryFile { get; set; }

        public bool Initialized { get; private set; }

        public void Initialize()
        {
            words.Clear();
            var lines = File.ReadAllLines(DictionaryFile);
            var hasSections = Array.Exists(lines, l => l.Trim().StartsWith("["));
            var inWords = !hasSections;
            foreach (var raw in lines)
            {
                var line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inWords = string.Equals(line, "[Words]", StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                if (!inWords || line.Length == 0) continue;
                var end = line.IndexOfAny(new[] { '/', '|' });
                words.Add(end < 0 ? line : line.Substring(0, end));
            }
            Initialized = true;
        }

        public bool Contains(string word) => words.Contains(word);
    }
}

namespace NetSpell.SpellChecker
{
    public class Spelling
    {
        public WordDictionary Dictionary { get; set; }

        /// <summary>True when the word, or its lower-case form, is in the dictionary.</summary>
        public bool TestWord(string word)
        {
            if (Dictionary == null) throw new InvalidOperationException("No dictionary");
            if (!Dictionary.Initialized) Dictionary.Initialize();
            return Dictionary.Contains(word) || Dictionary.Contains(word.ToLowerInvariant());
        }
    }
}
