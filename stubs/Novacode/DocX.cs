// Stand-in for the DocX library (namespace Novacode), which no package registry serves here: only
// the members that GestaoMesas calls, doing the work on .docx files through DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    /// <summary>
    /// A .docx document loaded into memory; the file it came from is left as it is.
    /// </summary>
    public class DocX : IDisposable
    {
        private readonly MemoryStream stream = new MemoryStream();
        private readonly WordprocessingDocument package;

        private DocX(string path)
        {
            using (FileStream file = File.OpenRead(path))
            {
                file.CopyTo(stream);
            }
            package = WordprocessingDocument.Open(stream, true);
        }

        public static DocX Load(string path)
        {
            return new DocX(path);
        }

        /// <summary>
        /// Every paragraph of the body, those in tables included, in document order.
        /// </summary>
        public List<Paragraph> Paragraphs
        {
            get { return package.MainDocumentPart.Document.Body.Descendants<W.Paragraph>().Select(p => new Paragraph(p)).ToList(); }
        }

        /// <summary>
        /// Replaces the text in the body, the headers and the footers.
        /// </summary>
        public void ReplaceText(string search, string replace)
        {
            MainDocumentPart main = package.MainDocumentPart;
            IEnumerable<OpenXmlElement> roots = new OpenXmlElement[] { main.Document }
                .Concat(main.HeaderParts.Select(h => h.Header))
                .Concat(main.FooterParts.Select(f => f.Footer));

            foreach (W.Paragraph paragraph in roots.SelectMany(r => r.Descendants<W.Paragraph>()).ToList())
            {
                Paragraph.Replace(paragraph, search, replace);
            }
        }

        /// <summary>
        /// A new table that is not yet in the document; InsertTableBeforeSelf places it.
        /// </summary>
        public Table AddTable(int rowCount, int columnCount)
        {
            return new Table(rowCount, columnCount);
        }

        public void SaveAs(string path)
        {
            package.Clone(path).Dispose();
        }

        public void Dispose()
        {
            package.Dispose();
            stream.Dispose();
        }
    }

    public enum Alignment
    {
        left,
        center
    }

    public enum AutoFit
    {
        Contents
    }
}
