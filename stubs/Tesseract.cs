// Replacement for the tessnet2 OCR wrapper (a Windows-only native build that this machine can't
// have). It hands the work on to Debian's `tesseract` program and holds only the members that
// Runner calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace tessnet2
{
    public class Word
    {
        public string Text;
        public int Confidence;
    }

    public class Tesseract : IDisposable
    {
        private string language;

        /// <summary>
        /// tessdata names are lower case, while the program names its languages in upper case.
        /// </summary>
        public void Init(string language, bool numericMode)
        {
            this.language = language.ToLowerInvariant();
        }

        /// <summary>
        /// OCRs the area of the image (Rectangle.Empty: the whole image) with `tesseract ... tsv`;
        /// throws with tesseract's message when it fails.
        /// </summary>
        public List<Word> DoOCR(Bitmap image, Rectangle area)
        {
            string png = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            Bitmap part = area.IsEmpty ? image : image.Clone(area, image.PixelFormat);
            part.Save(png, ImageFormat.Png);
            try
            {
                ProcessStartInfo start = new ProcessStartInfo("tesseract", "\"" + png + "\" stdout -l " + language + " tsv");
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
                start.RedirectStandardError = true;
                using (Process process = Process.Start(start))
                {
                    System.Threading.Tasks.Task<string> errors = process.StandardError.ReadToEndAsync();
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        throw new InvalidOperationException(errors.Result.Trim());
                    }
                    return ReadWords(output);
                }
            }
            finally
            {
                File.Delete(png);
            }
        }

        /// <summary>
        /// TSV columns: level, page, block, paragraph, line, word, left, top, width, height,
        /// confidence, text. Level 5 rows are words.
        /// </summary>
        private static List<Word> ReadWords(string tsv)
        {
            List<Word> words = new List<Word>();
            foreach (string line in tsv.Split('\n'))
            {
                string[] columns = line.TrimEnd('\r').Split('\t');
                if (columns.Length == 12 && columns[0] == "5" && columns[11].Trim().Length > 0)
                {
                    Word word = new Word();
                    word.Text = columns[11];
                    word.Confidence = (int)double.Parse(columns[10], System.Globalization.CultureInfo.InvariantCulture);
                    words.Add(word);
                }
            }
            return words;
        }

        public void Dispose()
        {
        }
    }
}
