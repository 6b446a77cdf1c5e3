// Written new: the findings of the term, pattern, abbreviation and prefix checks that the Word task pane's comments
// report marks in the document (PerfectItTaskPane.FixTestAndReportButtons.cs: CommentLocations); the first commit does not hold them.
// Each holds what was looked for and where it was found; CommentLocations puts a Word comment on each location.
using System.Collections.Generic;
using Word = TorvoTor.PerfectIt.Interop.Word;

namespace PerfectIt
{
    public abstract class CommentedLocations
    {
        protected CommentedLocations(string text, IEnumerable<Word::Range> locations)
        {
            Text = text;
            Locations = new List<Word::Range>(locations ?? new Word::Range[0]);
        }

        /// <summary>What was looked for: the term, pattern, abbreviation or prefix.</summary>
        public string Text { get; }

        public List<Word::Range> Locations { get; }

        public void CommentLocations()
        {
            foreach (var location in Locations)
            {
                location.Comments.Add(location, Text);
            }
        }
    }

    public class TermCase : CommentedLocations
    {
        public TermCase(string text, IEnumerable<Word::Range> locations) : base(text, locations) { }
    }

    public class RegExFormula : CommentedLocations
    {
        public RegExFormula(string text, IEnumerable<Word::Range> locations) : base(text, locations) { }
    }

    public class Acronyms : CommentedLocations
    {
        public Acronyms(string text, IEnumerable<Word::Range> locations) : base(text, locations) { }
    }

    public class Prefix : CommentedLocations
    {
        public Prefix(string text, IEnumerable<Word::Range> locations) : base(text, locations) { }
    }
}
