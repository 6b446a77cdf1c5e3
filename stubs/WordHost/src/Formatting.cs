// Stand-in for Microsoft Word's Font, ParagraphFormat, Style, Borders and Shading objects. A Font
// reads and writes the per-character formatting of its range; a mixed value reads as wdUndefined. A ListFormat
// gives the list label a line of the text file opens with ("\u2022 " or "1. "), which is not in the paragraph's text.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace WordHost
{
    public class Font
    {
        private const int Undefined = 9999999;
        private readonly Range range;
        private readonly Dictionary<string, object> criteria;

        internal Font(Range range)
        {
            this.range = range;
        }

        /// <summary>The font of a Find or Replacement: what is set is kept as formatting to look for.</summary>
        internal Font(Dictionary<string, object> criteria)
        {
            this.criteria = criteria;
        }

        private object Value(string key)
        {
            if (criteria != null) return criteria.TryGetValue(key, out var v) ? v : null;
            return range == null ? 0 : range.doc.Story.GetFormat(range.start, range.end, key);
        }

        private int GetInt(string key) => Value(key) is object v ? Convert.ToInt32(v) : Undefined;

        private void Set(string key, object value)
        {
            if (criteria != null) criteria[key] = value;
            else if (range != null) range.doc.Story.SetFormat(range.start, range.end, key, value);
        }

        private float GetFloat(string key) => Value(key) is object v ? Convert.ToSingle(v) : Undefined;

        public int Creator => 1297307460;

        public int Bold { get => GetInt("Bold"); set => Set("Bold", value); }
        public int Italic { get => GetInt("Italic"); set => Set("Italic", value); }
        public int Underline { get => GetInt("Underline"); set => Set("Underline", value); }
        public int Hidden { get => GetInt("Hidden"); set => Set("Hidden", value); }
        public int SmallCaps { get => GetInt("SmallCaps"); set => Set("SmallCaps", value); }
        public int AllCaps { get => GetInt("AllCaps"); set => Set("AllCaps", value); }
        public int StrikeThrough { get => GetInt("StrikeThrough"); set => Set("StrikeThrough", value); }
        public int DoubleStrikeThrough { get => GetInt("DoubleStrikeThrough"); set => Set("DoubleStrikeThrough", value); }
        public int Subscript { get => GetInt("Subscript"); set => Set("Subscript", value); }
        public int Superscript { get => GetInt("Superscript"); set => Set("Superscript", value); }
        public int Shadow { get => GetInt("Shadow"); set => Set("Shadow", value); }
        public int Outline { get => GetInt("Outline"); set => Set("Outline", value); }
        public int Emboss { get => GetInt("Emboss"); set => Set("Emboss", value); }
        public int Engrave { get => GetInt("Engrave"); set => Set("Engrave", value); }
        public int ColorIndex { get => GetInt("ColorIndex"); set => Set("ColorIndex", value); }
        public int Color { get => GetInt("Color"); set => Set("Color", value); }
        public int UnderlineColor { get => GetInt("UnderlineColor"); set => Set("UnderlineColor", value); }
        public int DiacriticColor { get => GetInt("DiacriticColor"); set => Set("DiacriticColor", value); }
        public int Position { get => GetInt("Position"); set => Set("Position", value); }
        public int Scaling { get => range == null ? 100 : GetInt("Scaling") == 0 ? 100 : GetInt("Scaling"); set => Set("Scaling", value); }
        public int Animation { get => GetInt("Animation"); set => Set("Animation", value); }
        public int EmphasisMark { get => GetInt("EmphasisMark"); set => Set("EmphasisMark", value); }
        public float Size { get => GetFloat("Size"); set => Set("Size", value); }
        public float Spacing { get => GetFloat("Spacing"); set => Set("Spacing", value); }
        public float Kerning { get => GetFloat("Kerning"); set => Set("Kerning", value); }

        public string Name
        {
            get => Value("Name") as string ?? "";
            set => Set("Name", value);
        }

        public Borders Borders { get => new Borders(); set { } }

        public Shading Shading => new Shading();

        /// <summary>
        /// Sets only these nine keys to 0 and leaves size, name, colour and the rest untouched,
        /// whereas Word's Font.Reset removes all manual character formatting, back to the style's
        /// font.
        /// </summary>
        public void Reset()
        {
            foreach (var key in new[] { "Bold", "Italic", "Underline", "Hidden", "SmallCaps", "AllCaps", "StrikeThrough", "Subscript", "Superscript" })
                Set(key, 0);
        }
    }

    public class ParagraphFormat
    {
        public int Alignment { get; set; }
        public float LeftIndent { get; set; }
        public float RightIndent { get; set; }
        public float FirstLineIndent { get; set; }
        public float SpaceBefore { get; set; }
        public float SpaceAfter { get; set; }
        public float LineSpacing { get; set; } = 12f;
        public int LineSpacingRule { get; set; }
        public int OutlineLevel { get; set; } = 10;
        public int KeepWithNext { get; set; }
        public int KeepTogether { get; set; }
        public int PageBreakBefore { get; set; }
        public int WidowControl { get; set; } = -1;
        public object Style { get; set; } = new Style("Normal");
        public Borders Borders { get => new Borders(); set { } }
        public Shading Shading => new Shading();
    }

    /// <summary>
    /// A line of the text file that starts with "• " or a number and a full stop ("1. ") is a list paragraph: on
    /// opening the marker and its space leave the paragraph's text, as Word keeps a list label out of it, and the marker
    /// is kept with the paragraph's characters as its ListString (saving writes it back); other paragraphs carry no list
    /// numbering (wdListNoNumbering = 0).
    /// </summary>
    public class ListFormat
    {
        private static readonly Regex Marker = new Regex(@"^(\u2022|\d+\.) ");
        private readonly Range range;

        internal ListFormat(Range range)
        {
            this.range = range;
        }

        /// <summary>Takes each list paragraph's marker out of its text and keeps it as the paragraph's ListString.</summary>
        internal static void Attach(Document doc)
        {
            foreach (Paragraph para in doc.Paragraphs)
            {
                var r = para.Range;
                var m = Marker.Match(r.Text);
                if (!m.Success) continue;
                doc.Story.Replace(r.start, r.start + m.Length, "");
                doc.Story.SetFormat(r.start, r.end, "ListString", m.Groups[1].Value);
            }
        }

        /// <summary>wdListBullet = 2, wdListSimpleNumbering = 3.</summary>
        public int ListType => ListString.Length == 0 ? 0 : char.IsDigit(ListString[0]) ? 3 : 2;

        public string ListString => range.doc.Story.GetFormat(range.start, range.start, "ListString") as string ?? "";

        public int ListLevelNumber { get; set; } = 1;

        /// <summary>
        /// Always 0 here; Word gives the item's number in its list, such as 3 for a paragraph
        /// labelled "3.".
        /// </summary>
        public int ListValue => 0;
    }

    public class Style
    {
        internal Style(string name)
        {
            NameLocal = name;
        }

        public string NameLocal { get; set; }

        /// <summary>
        /// Fixed: every style reports built-in and in use here, while Word reports false for
        /// user-defined or unused styles.
        /// </summary>
        public bool BuiltIn => true;

        public bool InUse => true;

        /// <summary>wdStyleTypeParagraph = 1.</summary>
        public int Type => 1;

        /// <summary>
        /// A Font with no range: every numeric property reads 0 (Scaling 100), Name reads empty and
        /// settings are dropped, where Word's Style.Font reads and changes the style's font.
        /// </summary>
        public Font Font => new Font((Range)null);

        /// <summary>
        /// A new ParagraphFormat on each read, so changes to it are lost, unlike Word's
        /// Style.ParagraphFormat, which changes the style.
        /// </summary>
        public ParagraphFormat ParagraphFormat => new ParagraphFormat();

        public object BaseStyle => "";

        public override string ToString() => NameLocal;
    }

    public class Borders
    {
        public int Count => 0;
        public int Enable { get; set; }
        public bool AlwaysInFront { get; set; }
        public bool EnableFirstPageInSection { get; set; }
        public bool EnableOtherPagesInSection { get; set; }
        public bool HasHorizontal => false;
        public bool HasVertical => false;
        public bool JoinBorders { get; set; }
        public bool Shadow { get; set; }
        public bool SurroundFooter { get; set; }
        public bool SurroundHeader { get; set; }
        public int DistanceFrom { get; set; }
        public int InsideColor { get; set; } = -16777216;
        public int OutsideColor { get; set; } = -16777216;
        public int InsideColorIndex { get; set; }
        public int OutsideColorIndex { get; set; }
        public int InsideLineStyle { get; set; }
        public int OutsideLineStyle { get; set; }
        public int InsideLineWidth { get; set; } = 4;
        public int OutsideLineWidth { get; set; } = 4;
        public System.Collections.IEnumerator GetEnumerator() => new object[0].GetEnumerator();
    }

    public class Shading
    {
        public int BackgroundPatternColor { get; set; } = -16777216;
        public int BackgroundPatternColorIndex { get; set; }
        public int ForegroundPatternColor { get; set; } = -16777216;
        public int ForegroundPatternColorIndex { get; set; }
        public int Texture { get; set; }
    }
}
