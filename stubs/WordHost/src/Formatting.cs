// Stand-in for Microsoft Word's Font, ParagraphFormat, Style, Borders and Shading objects. A Font
// reads and writes the per-character formatting of its range; a mixed value reads as wdUndefined.
using System;
using System.Collections.Generic;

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

    /// <summary>Plain text paragraphs carry no list numbering (wdListNoNumbering = 0).</summary>
    public class ListFormat
    {
        public int ListType => 0;

        public string ListString => "";

        public int ListLevelNumber { get; set; } = 1;

        public int ListValue => 0;
    }

    public class Style
    {
        internal Style(string name)
        {
            NameLocal = name;
        }

        public string NameLocal { get; set; }

        public bool BuiltIn => true;

        public bool InUse => true;

        /// <summary>wdStyleTypeParagraph = 1.</summary>
        public int Type => 1;

        public Font Font => new Font((Range)null);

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
