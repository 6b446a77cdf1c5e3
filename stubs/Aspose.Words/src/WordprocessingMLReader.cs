// Part of the Aspose.Words stand-in: reads WordprocessingML into the node tree. It takes a .docx package (a zip with
// word/document.xml) or XML holding a w:body (document.xml itself, or the flat package Word's WordOpenXML gives).
// Read: paragraphs (style, alignment, indents), runs (text, tabs, breaks, bold/italic/caps/hidden/size/font),
// tables, fields, footnote marks, comments marks, inserted/deleted text (as revisions), smart tags and content controls.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Aspose.Words.Fields;
using Aspose.Words.Markup;
using Aspose.Words.Notes;
using Aspose.Words.Tables;

namespace Aspose.Words
{
    internal static class WordprocessingMLReader
    {
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        internal static void Load(Document doc, Stream stream)
        {
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            buffer.Position = 0;
            XDocument xml;
            if (buffer.Length > 1 && buffer.GetBuffer()[0] == 'P' && buffer.GetBuffer()[1] == 'K')
            {
                using (var zip = new ZipArchive(buffer, ZipArchiveMode.Read))
                {
                    var entry = zip.GetEntry("word/document.xml") ?? throw new InvalidDataException("The package has no word/document.xml");
                    using (var part = entry.Open()) xml = XDocument.Load(part);
                }
            }
            else
            {
                xml = XDocument.Load(buffer);
            }

            // Only the first w:body is read, and it goes into one section. Aspose.Words makes a
            // section for each section break and also loads headers, footers, styles and numbering
            // from the package's other parts; this stub reads no other part.
            var body = xml.Descendants(W + "body").FirstOrDefault() ?? throw new InvalidDataException("No WordprocessingML body found");
            var section = new Section(doc);
            doc.AppendChild(section);
            var story = new Body(doc);
            section.AppendChild(story);
            ReadBlocks(doc, story, body);
        }

        private static void ReadBlocks(Document doc, CompositeNode parent, XElement container)
        {
            foreach (var element in container.Elements())
            {
                if (element.Name == W + "p")
                {
                    parent.AppendChild(ReadParagraph(doc, element));
                }
                else if (element.Name == W + "tbl")
                {
                    var table = new Table(doc);
                    parent.AppendChild(table);
                    foreach (var tr in element.Elements(W + "tr"))
                    {
                        var row = new Row(doc);
                        table.AppendChild(row);
                        foreach (var tc in tr.Elements(W + "tc"))
                        {
                            var cell = new Cell(doc);
                            row.AppendChild(cell);
                            var fill = tc.Element(W + "tcPr")?.Element(W + "shd")?.Attribute(W + "fill")?.Value;
                            if (fill != null && fill != "auto") cell.CellFormat.Shading.BackgroundPatternColor = ParseColor(fill);
                            ReadBlocks(doc, cell, tc);
                        }
                    }
                }
                else if (element.Name == W + "sdt")
                {
                    var content = element.Element(W + "sdtContent");
                    if (content != null) ReadBlocks(doc, parent, content);
                }
            }
        }

        private static Paragraph ReadParagraph(Document doc, XElement p)
        {
            var paragraph = new Paragraph(doc);
            var pPr = p.Element(W + "pPr");
            if (pPr != null)
            {
                var style = Val(pPr.Element(W + "pStyle"));
                if (style != null) paragraph.ParagraphFormat.StyleName = style;
                switch (Val(pPr.Element(W + "jc")))
                {
                    case "center": paragraph.ParagraphFormat.Alignment = ParagraphAlignment.Center; break;
                    case "right":
                    case "end": paragraph.ParagraphFormat.Alignment = ParagraphAlignment.Right; break;
                    case "both": paragraph.ParagraphFormat.Alignment = ParagraphAlignment.Justify; break;
                    case "distribute": paragraph.ParagraphFormat.Alignment = ParagraphAlignment.Distributed; break;
                }
                var ind = pPr.Element(W + "ind");
                if (ind != null)
                {
                    paragraph.ParagraphFormat.LeftIndent = Twips(ind.Attribute(W + "left") ?? ind.Attribute(W + "start"));
                    paragraph.ParagraphFormat.FirstLineIndent = Twips(ind.Attribute(W + "firstLine")) - Twips(ind.Attribute(W + "hanging"));
                }
                var numPr = pPr.Element(W + "numPr");
                if (numPr != null)
                {
                    paragraph.ListFormat.IsListItem = true;
                    paragraph.ListFormat.ListLevelNumber = int.TryParse(Val(numPr.Element(W + "ilvl")), out var level) ? level : 0;
                    // Every list item gets Arabic numbering, whatever its numbering definition
                    // says. Aspose.Words takes the number style from the document's list
                    // definitions.
                    paragraph.ListFormat.ListLevel.NumberStyle = Lists.NumberStyle.Arabic;
                }
                var markFont = pPr.Element(W + "rPr");
                if (markFont != null) ReadFont(paragraph.ParagraphBreakFont, markFont);
            }
            ReadInlines(doc, paragraph, p, null);
            return paragraph;
        }

        private static void ReadInlines(Document doc, CompositeNode parent, XElement container, RevisionType? revision)
        {
            foreach (var element in container.Elements())
            {
                var name = element.Name.LocalName;
                if (element.Name.Namespace != W) continue;
                switch (name)
                {
                    case "r":
                        ReadRun(doc, parent, element, revision);
                        break;
                    case "ins":
                        ReadInlines(doc, parent, element, RevisionType.Insertion);
                        break;
                    case "del":
                        ReadInlines(doc, parent, element, RevisionType.Deletion);
                        break;
                    case "hyperlink":
                    // Hyperlinks and simple fields keep only their runs here, while Aspose.Words
                    // turns them into fields with start, separator and end nodes.
                    case "fldSimple":
                        ReadInlines(doc, parent, element, revision);
                        break;
                    case "smartTag":
                        var tag = new SmartTag(doc);
                        parent.AppendChild(tag);
                        ReadInlines(doc, tag, element, revision);
                        break;
                    case "sdt":
                        var sdt = new StructuredDocumentTag(doc);
                        parent.AppendChild(sdt);
                        var content = element.Element(W + "sdtContent");
                        if (content != null) ReadInlines(doc, sdt, content, revision);
                        break;
                    case "commentRangeStart":
                        parent.AppendChild(new CommentRangeStart(doc, IdOf(element)));
                        break;
                    case "commentRangeEnd":
                        parent.AppendChild(new CommentRangeEnd(doc, IdOf(element)));
                        break;
                }
            }
        }

        private static void ReadRun(Document doc, CompositeNode parent, XElement r, RevisionType? revision)
        {
            var font = new Font();
            var rPr = r.Element(W + "rPr");
            if (rPr != null) ReadFont(font, rPr);
            foreach (var element in r.Elements())
            {
                Node node = null;
                var name = element.Name.LocalName;
                if (name == "t" || name == "delText")
                    node = new Run(doc, element.Value) { Font = font };
                else if (name == "tab")
                    node = new Run(doc, "\t") { Font = font };
                else if (name == "br" || name == "cr")
                    node = new SpecialChar(doc, (string)element.Attribute(W + "type") == "page" ? "\f" : "\v");
                else if (name == "noBreakHyphen")
                    node = new SpecialChar(doc, "\u001e");
                else if (name == "softHyphen")
                    node = new SpecialChar(doc, "\u001f");
                else if (name == "fldChar")
                {
                    // Field code in w:instrText is not read, so a field here holds only its result
                    // runs. Aspose.Words keeps the code as runs between FieldStart and
                    // FieldSeparator.
                    switch ((string)element.Attribute(W + "fldCharType"))
                    {
                        case "begin": node = new FieldStart(doc); break;
                        case "separate": node = new FieldSeparator(doc); break;
                        case "end": node = new FieldEnd(doc); break;
                    }
                }
                else if (name == "footnoteReference" || name == "endnoteReference")
                    node = new Footnote(doc);
                else if (name == "commentReference")
                    node = new Comment(doc) { Id = IdOf(element) };

                // A footnote, endnote or comment made above is empty, because the notes and
                // comments parts are never read. Aspose.Words fills these nodes with their text.
                if (node == null) continue;
                parent.AppendChild(node);
                if (revision.HasValue) doc.Revisions.Items.Add(new Revision(doc.Revisions, revision.Value, node));
            }
        }

        private static void ReadFont(Font font, XElement rPr)
        {
            font.Bold = On(rPr.Element(W + "b"));
            font.Italic = On(rPr.Element(W + "i"));
            font.AllCaps = On(rPr.Element(W + "caps"));
            font.SmallCaps = On(rPr.Element(W + "smallCaps"));
            font.Hidden = On(rPr.Element(W + "vanish"));
            var u = Val(rPr.Element(W + "u"));
            font.Underline = u == null || u == "none" ? Underline.None : Underline.Single;
            var vertAlign = Val(rPr.Element(W + "vertAlign"));
            font.Superscript = vertAlign == "superscript";
            font.Subscript = vertAlign == "subscript";
            if (double.TryParse(Val(rPr.Element(W + "sz")), out var halfPoints)) font.Size = halfPoints / 2;
            var fonts = rPr.Element(W + "rFonts");
            var fontName = (string)fonts?.Attribute(W + "ascii") ?? (string)fonts?.Attribute(W + "hAnsi");
            if (fontName != null) font.Name = fontName;
            var color = Val(rPr.Element(W + "color"));
            if (color != null && color != "auto") font.Color = ParseColor(color);
        }

        private static string Val(XElement element) => (string)element?.Attribute(W + "val");

        private static bool On(XElement element) => element != null && Val(element) != "0" && Val(element) != "false";

        private static int IdOf(XElement element) => int.TryParse((string)element.Attribute(W + "id"), out var id) ? id : 0;

        private static double Twips(XAttribute attribute) => attribute != null && double.TryParse(attribute.Value, out var twips) ? twips / 20 : 0;

        private static System.Drawing.Color ParseColor(string hex) =>
            hex.Length == 6 ? System.Drawing.Color.FromArgb(Convert.ToInt32(hex, 16) | unchecked((int)0xFF000000)) : System.Drawing.Color.Empty;
    }
}
