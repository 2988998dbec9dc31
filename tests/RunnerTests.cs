using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using MoreDataWIthInstaller;
using Xunit;

public class RunnerTests
{
    private static readonly string AppDirectory = Path.GetDirectoryName(typeof(Runner).Assembly.Location);
    private static readonly string IndexFile = Path.Combine(AppDirectory, "ocrdataset.xml");
    private static readonly string LogFile = Path.Combine(AppDirectory, "log_more_data.txt");

    /// <summary>
    /// Both files sit beside the assembly and are shared by every test, so each test starts without
    /// an index or log.
    /// </summary>
    public RunnerTests()
    {
        File.Delete(IndexFile);
        File.Delete(LogFile);
    }

    private static string NewFolder()
    {
        // A fresh folder per test keeps one run from picking up another test's files.
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    private static void WritePdf(string path, string text)
    {
        new org.pdfbox.TextToPDF().createPDFFromText(new java.io.StringReader(text)).save(path);
    }

    private static void WriteImage(string path, string text)
    {
        // Large black text on white and an uncompressed BMP keep the OCR result predictable.
        using (Bitmap image = new Bitmap(900, 160))
        using (Graphics graphics = Graphics.FromImage(image))
        using (Font font = new Font("DejaVu Sans", 40))
        {
            graphics.Clear(Color.White);
            graphics.DrawString(text, font, Brushes.Black, 20, 40);
            image.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
        }
    }

    private static DataRow[] IndexRows()
    {
        DataSet dataSet = new DataSet();
        dataSet.ReadXml(IndexFile);
        return dataSet.Tables[0].Rows.Cast<DataRow>().ToArray();
    }

    [Fact]
    public void IndexFolderOcrsImagesAndReadsPdfsAndAppendsOnTheNextRun()
    {
        string folder = NewFolder();
        WriteImage(Path.Combine(folder, "note.bmp"), "quick brown fox");
        Directory.CreateDirectory(Path.Combine(folder, "sub"));
        WritePdf(Path.Combine(folder, "sub", "letter.pdf"), "invoice number seven");

        new Runner(folder, 160);

        DataRow[] rows = IndexRows();
        Assert.Equal(2, rows.Length);
        DataRow ocr = rows.Single(row => (string)row[2] == "ENG");
        Assert.Equal("note.bmp", ocr[0]);
        // The stored OCR text starts with a space, so the expected value includes it.
        Assert.Equal(" quick brown fox", ((string)ocr[3]).ToLowerInvariant());
        DataRow pdf = rows.Single(row => (string)row[2] == "PDF");
        Assert.Equal(Path.Combine(folder, "sub", "letter.pdf"), pdf[4]);
        Assert.Contains("invoice number seven", (string)pdf[3]);

        // A second run appends to the existing index instead of replacing it, so two rows become
        // four.
        new Runner(folder, 160);

        Assert.Equal(4, IndexRows().Length);
    }

    [Fact]
    public void FolderRunOcrsImagesOfTheSameNameInDifferentSubfolders()
    {
        string folder = NewFolder();
        Directory.CreateDirectory(Path.Combine(folder, "a"));
        Directory.CreateDirectory(Path.Combine(folder, "b"));
        WriteImage(Path.Combine(folder, "a", "scan.bmp"), "quick brown fox");
        WriteImage(Path.Combine(folder, "b", "scan.bmp"), "lazy dog");

        new Runner(folder, 160);

        // Images with the same name in different subfolders each give their own row.
        Assert.Equal(2, IndexRows().Length);
    }

    [Fact]
    public void FolderRunLogsAPdfThatFailsToLoadAndReadsTheRest()
    {
        string folder = NewFolder();
        File.WriteAllText(Path.Combine(folder, "broken.pdf"), "not a pdf");
        Directory.CreateDirectory(Path.Combine(folder, "sub"));
        WritePdf(Path.Combine(folder, "sub", "letter.pdf"), "invoice number seven");

        new Runner(folder, 160);

        Assert.Equal("letter.pdf", Assert.Single(IndexRows())[0]);
        // The unreadable PDF is logged by its full path, and the run still indexes the rest.
        Assert.Contains(Path.Combine(folder, "broken.pdf"), File.ReadAllText(LogFile));
    }

    [Fact]
    public void IndexFileGivesOnePdfRow()
    {
        string pdf = Path.Combine(NewFolder(), "report.pdf");
        WritePdf(pdf, "annual report text");

        new Runner(pdf, true, "ENG", 160);

        DataRow row = Assert.Single(IndexRows());
        Assert.Equal("PDF", row[2]);
        Assert.Contains("annual report text", (string)row[3]);
    }

    [Fact]
    public void ImageInAnUnknownLanguageLeavesNoRowAndLogsTesseractsError()
    {
        string image = Path.Combine(NewFolder(), "scan.bmp");
        WriteImage(image, "some words");

        new Runner(image, true, "XYZ", 160);

        // A failed OCR writes no index file, and the log holds Tesseract's error naming the
        // language in lower case.
        Assert.False(File.Exists(IndexFile));
        Assert.Contains("xyz", File.ReadAllText(LogFile));
    }
}
