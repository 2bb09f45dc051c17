// Part of the stand-in for the DocX library: see DocX.cs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    /// <summary>
    /// A paragraph of the document. Bold, FontSize and Font format the text that the last Append,
    /// AppendLine or InsertParagraphBeforeSelf added.
    /// </summary>
    public class Paragraph
    {
        private readonly W.Paragraph element;
        private W.Run lastRun;

        internal Paragraph(W.Paragraph element)
        {
            this.element = element;
        }

        public Alignment Alignment
        {
            set
            {
                if (element.ParagraphProperties == null)
                {
                    element.ParagraphProperties = new W.ParagraphProperties();
                }
                element.ParagraphProperties.Justification = new W.Justification
                {
                    Val = value == Alignment.center ? W.JustificationValues.Center : W.JustificationValues.Left
                };
            }
        }

        /// <summary>
        /// The positions in the paragraph's text where the text is found.
        /// </summary>
        public List<int> FindAll(string text)
        {
            List<int> found = new List<int>();
            string all = TextOf(element);
            for (int at = all.IndexOf(text, StringComparison.Ordinal); at >= 0; at = all.IndexOf(text, at + text.Length, StringComparison.Ordinal))
            {
                found.Add(at);
            }
            return found;
        }

        public void ReplaceText(string search, string replace)
        {
            Replace(element, search, replace);
        }

        public Paragraph InsertParagraphBeforeSelf(string text)
        {
            return new Paragraph(element.InsertBeforeSelf(new W.Paragraph())).Append(text);
        }

        public Table InsertTableBeforeSelf(Table table)
        {
            element.InsertBeforeSelf(table.element);
            return table;
        }

        /// <summary>
        /// Adds the text at the end of the paragraph; each "\n" becomes a line break and each "\t" a
        /// tab.
        /// </summary>
        public Paragraph Append(string text)
        {
            lastRun = new W.Run();
            string[] lines = text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                if (i > 0)
                {
                    lastRun.AppendChild(new W.Break());
                }
                string[] parts = lines[i].Split('\t');
                for (int j = 0; j < parts.Length; j++)
                {
                    if (j > 0)
                    {
                        lastRun.AppendChild(new W.TabChar());
                    }
                    if (parts[j].Length > 0)
                    {
                        lastRun.AppendChild(new W.Text(parts[j]) { Space = SpaceProcessingModeValues.Preserve });
                    }
                }
            }
            element.AppendChild(lastRun);
            return this;
        }

        public Paragraph AppendLine(string text)
        {
            return Append(text + "\n");
        }

        public Paragraph Bold()
        {
            Format().Bold = new W.Bold();
            return this;
        }

        public Paragraph FontSize(double size)
        {
            // Word keeps sizes in half points.
            Format().FontSize = new W.FontSize { Val = ((int)Math.Round(size * 2)).ToString() };
            return this;
        }

        public Paragraph Font(FontFamily family)
        {
            Format().RunFonts = new W.RunFonts { Ascii = family.Name, HighAnsi = family.Name, ComplexScript = family.Name };
            return this;
        }

        private W.RunProperties Format()
        {
            if (lastRun.RunProperties == null)
            {
                lastRun.RunProperties = new W.RunProperties();
            }
            return lastRun.RunProperties;
        }

        private static string TextOf(W.Paragraph paragraph)
        {
            return string.Concat(paragraph.Descendants<W.Text>().Select(t => t.Text));
        }

        /// <summary>
        /// Replaces every occurrence in the paragraph, also one that Word split over several runs:
        /// the new text goes where the match starts, and the rest of the match is cut from the
        /// runs after it, so the runs keep their formatting.
        /// </summary>
        internal static void Replace(W.Paragraph paragraph, string search, string replace)
        {
            List<W.Text> texts = paragraph.Descendants<W.Text>().ToList();
            string all = TextOf(paragraph);

            for (int at = all.IndexOf(search, StringComparison.Ordinal); at >= 0;)
            {
                int end = at + search.Length;
                int position = 0;
                bool placed = false;

                foreach (W.Text text in texts)
                {
                    int start = position;
                    position += text.Text.Length;
                    if (position <= at || start >= end)
                    {
                        continue;
                    }

                    int from = Math.Max(at, start) - start;
                    int to = Math.Min(end, position) - start;
                    text.Text = text.Text.Substring(0, from) + (placed ? "" : replace) + text.Text.Substring(to);
                    text.Space = SpaceProcessingModeValues.Preserve;
                    placed = true;
                }

                all = TextOf(paragraph);
                at = all.IndexOf(search, at + replace.Length, StringComparison.Ordinal);
            }
        }
    }
}
