// Replacement for the PDFBox build for .NET that Runner and MainForm were written against (not
// served to this machine). It holds only the members they call and hands the work on to the
// NuGet package PdfPig.
using System.Collections.Generic;
using System.IO;
using System.Text;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace java.io
{
    public class StringReader : System.IO.StringReader
    {
        public StringReader(string text) : base(text)
        {
        }
    }
}

namespace org.pdfbox.pdmodel
{
    /// <summary>
    /// A PDF file's bytes, whether loaded from disk (then also opened for reading) or made by
    /// TextToPDF.
    /// </summary>
    public class PDDocument
    {
        private readonly byte[] bytes;
        internal PdfDocument pdf;

        internal PDDocument(byte[] bytes)
        {
            this.bytes = bytes;
        }

        /// <summary>
        /// Throws when the file is no PDF.
        /// </summary>
        public static PDDocument load(string path)
        {
            PDDocument document = new PDDocument(File.ReadAllBytes(path));
            document.pdf = PdfDocument.Open(document.bytes);
            return document;
        }

        public void save(string path)
        {
            File.WriteAllBytes(path, bytes);
        }

        /// <summary>
        /// Releases the opened PDF, if any.
        /// </summary>
        public void close()
        {
            if (pdf != null)
            {
                pdf.Dispose();
            }
        }
    }
}

namespace org.pdfbox.util
{
    public class PDFTextStripper
    {
        /// <summary>
        /// The text page after page, words separated by spaces and lines by new lines; empty when
        /// the document holds none.
        /// </summary>
        public string getText(org.pdfbox.pdmodel.PDDocument document)
        {
            StringBuilder text = new StringBuilder();
            foreach (Page page in document.pdf.GetPages())
            {
                string pageText = ContentOrderTextExtractor.GetText(page);
                if (pageText.Length > 0)
                {
                    text.Append(pageText).Append('\n');
                }
            }
            return text.ToString();
        }
    }
}

namespace org.pdfbox
{
    public class TextToPDF
    {
        private const double FontSize = 10;
        private const double Margin = 40;

        /// <summary>
        /// Writes the text's lines in Helvetica on A4 pages, wrapping long lines at word breaks to
        /// the page width and adding a page whenever one is full.
        /// </summary>
        public org.pdfbox.pdmodel.PDDocument createPDFFromText(java.io.StringReader reader)
        {
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
            PdfPageBuilder page = builder.AddPage(PageSize.A4);
            double width = page.PageSize.Width - 2 * Margin;
            double y = page.PageSize.Height - Margin;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                foreach (string part in Wrap(page, font, line, width))
                {
                    if (y < Margin)
                    {
                        page = builder.AddPage(PageSize.A4);
                        y = page.PageSize.Height - Margin;
                    }
                    page.AddText(part, FontSize, new PdfPoint(Margin, y), font);
                    y -= FontSize * 1.4;
                }
            }
            return new org.pdfbox.pdmodel.PDDocument(builder.Build());
        }

        private static List<string> Wrap(PdfPageBuilder page, PdfDocumentBuilder.AddedFont font, string line, double width)
        {
            List<string> parts = new List<string>();
            string current = string.Empty;
            foreach (string word in line.Split(' '))
            {
                string candidate = current.Length == 0 ? word : current + " " + word;
                if (current.Length > 0 && Measure(page, font, candidate) > width)
                {
                    parts.Add(current);
                    candidate = word;
                }
                current = candidate;
            }
            parts.Add(current);
            return parts;
        }

        private static double Measure(PdfPageBuilder page, PdfDocumentBuilder.AddedFont font, string text)
        {
            IReadOnlyList<Letter> letters = page.MeasureText(text, FontSize, new PdfPoint(0, 0), font);
            return letters.Count == 0 ? 0 : letters[letters.Count - 1].EndBaseLine.X;
        }
    }
}
