// Stand-in for Microsoft Word's Comment object. In the text file a comment is written right after the words it
// marks: [marked words]{Author: comment text}. On opening, the brackets and the braces go, the marked words stay in
// the paragraph and become the comment's Scope; the comment's own text is its Range.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace WordHost
{
    public class Comment
    {
        private static readonly Regex Markup = new Regex(@"\[([^\[\]\r]*)\]\{([^{}:\r]*):\s*([^{}\r]*)\}");
        private readonly Document doc;
        internal readonly Range scope;
        private readonly Document text;

        private Comment(Document doc, Range scope, string author, string text)
        {
            this.doc = doc;
            this.scope = scope;
            Author = author.Trim();
            this.text = new Document(doc.Application, "Comment", text.Trim());
        }

        /// <summary>Takes the comment markup out of the text and gives the comments it wrote, over the text left.</summary>
        internal static string Read(string content, List<(int Start, int End, string Author, string Text)> comments)
        {
            var result = new StringBuilder();
            int last = 0;
            foreach (Match m in Markup.Matches(content))
            {
                result.Append(content, last, m.Index - last);
                int start = result.Length;
                result.Append(m.Groups[1].Value);
                comments.Add((start, result.Length, m.Groups[2].Value, m.Groups[3].Value));
                last = m.Index + m.Length;
            }
            return result.Append(content, last, content.Length - last).ToString();
        }

        internal static void Attach(Document doc, List<(int Start, int End, string Author, string Text)> comments)
        {
            foreach (var c in comments)
                doc.comments.Add(new Comment(doc, new Range(doc, c.Start, c.End), c.Author, c.Text));
        }

        public Application Application => doc.Application;

        public object Parent => doc;

        public int Creator => 1297307460;

        /// <summary>The comment's number in the document, in the order of the text it marks.</summary>
        public int Index => doc.comments.OrderBy(c => c.scope.start).ToList().IndexOf(this) + 1;

        public string Author { get; set; }

        public string Initial => new string(Author.Split(' ').Where(w => w.Length > 0).Select(w => w[0]).ToArray());

        /// <summary>The text the comment marks.</summary>
        public Range Scope => scope.Duplicate;

        /// <summary>The comment's own text (without its closing paragraph mark).</summary>
        public Range Range => text.Range(0, text.Story.Length - 1);

        public void Delete() => doc.comments.Remove(this);
    }
}
