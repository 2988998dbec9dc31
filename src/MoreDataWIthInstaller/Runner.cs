/*
 * Extracts text from files under a folder, or from one file, and appends each result as a row to
 * the dataset file ocrdataset.xml beside the assembly. For image files, it runs tessnet2 OCR once
 * per language in the languages list. For PDFs, it reads the embedded text with pdfbox, and a PDF
 * with no text is also sent through LoadSingleFile. Each successful extraction becomes a
 * FileImageData in the shared results list. The constructors do all the work in a fixed order:
 * they set accuracyValue, add one language, store the folder or file path in dir, fill results
 * through Loader or LoadSingleFile, and then call SaveResults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using tessnet2;
using System.Reflection;
using System.Windows.Forms;
using System.Data;
using System.Xml.Serialization;
using System.Drawing;

using org.pdfbox.pdmodel;
using org.pdfbox.util;

namespace MoreDataWIthInstaller
{
    class DoubleCheck
    {
    }
    public class Runner
    {
        private delegate void LoaderCaller();
        private delegate void LoadSingleFileCaller(string file);

        /// <summary>
        /// The file name is joined to the assembly's folder, and SaveResults reads and rewrites
        /// that file.
        /// </summary>
        private const string fileDataName = "ocrdataset.xml"; 

        /// <summary>
        /// Every OCR pass runs once per entry; each working constructor adds exactly one language
        /// code.
        /// </summary>
        List<string> languages = new List<string>();
        string dir;
        /// <summary>
        /// These five headers are used only when a new dataset is created; rows are always filled
        /// by position 0–4, so their order must match the order of the row assignments.
        /// </summary>
        string fileNameColumn = "Origin File Name";
        string dateColumn = "Date job";
        string languageColumn = "Language applied";
        string textColumn = "Extracted Text";
        string pathColumn = "Origin File Path";

        /// <summary>
        /// The extraction methods add to this list, and SaveResults turns each item into one
        /// dataset row.
        /// </summary>
        List<FileImageData> results = new List<FileImageData>();
        /// <summary>
        /// Each working constructor replaces this default with its accuracy argument.
        /// </summary>
        public int accuracyValue = 380;
        bool doubleCheck;

        /// <summary>
        /// Scans the whole directory with English only; for example, Runner(@"C:\scans", 160) sets
        /// languages to ["ENG"], then calls Loader and then SaveResults.
        /// </summary>
        public Runner(string directory, int accuracy)
        {
            accuracyValue = accuracy;

            languages.Add("ENG");
            dir = directory;
            Loader();

            SaveResults();
        }

        public Runner(string file, bool isaFile, int accuracy)        
        {
        }

        /// <summary>
        /// Same as the directory constructor, but OCR uses the caller's language code instead of
        /// "ENG".
        /// </summary>
        public Runner(string directory, string selectedlanguage, int accuracy)
        {
            accuracyValue = accuracy;
            
            languages.Add(selectedlanguage);
            
            dir = directory;

            Loader();

            SaveResults();
        }

        /// <summary>
        /// Handles one file and stores its path in dir. LoadSingleFile always calls PDFManager on
        /// the file as well, so an image file is also tried as a PDF, and that failure goes to the
        /// log.
        /// </summary>
        public Runner(string file, bool isaFile, string selectedlanguage, int accuracy)
        {
            accuracyValue = accuracy;
            
            languages.Add(selectedlanguage);

            dir = file;
            LoadSingleFile(dir);

            SaveResults();
        }

        private List<Word> ApplyAccuracy(List<Word> inputList)
        {
            List<Word> outputList = new List<Word>();
            foreach (Word w in inputList)
            {
                if (w.Confidence <= accuracyValue)
                {
                    outputList.Add(w);
                }
            }
            return outputList;
        }
        /// <summary>
        /// Appends the results to ocrdataset.xml next to the assembly, creating the file on the
        /// first run that has results.
        /// </summary>
        private void SaveResults()
        {
            Assembly oAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            string location = oAssembly.Location;
            FileInfo infoAssembly = new FileInfo(location);
            string assemblyDir = infoAssembly.Directory.FullName;
            string datasetPath = assemblyDir + "\\" + fileDataName;

            // An existing dataset is read back, and the new rows are added after the rows it
            // already holds.
            if (File.Exists(datasetPath))
            {
                DataSet ds = new DataSet();
                ds.ReadXml(datasetPath);
                // Only the first table is used, and its columns come from the file, so the five
                // values go into columns by position.
                DataTable dt = ds.Tables[0];

                foreach (FileImageData fid in results)
                {
                    FileInfo fInfo = new FileInfo(fid.path);

                    DataRow row = dt.NewRow();
                    // Column 0 gets only the file name, while column 4 keeps the full path.
                    row[0] = fInfo.Name;
                    row[1] = fid.datetime_extracted_data;
                    row[2] = fid.languageForExamination;
                    row[3] = fid.extractedData;
                    row[4] = fid.path;
                    dt.Rows.Add(row);
                }

                // Opening the writer empties the file, which is safe here because ReadXml has
                // already loaded the whole dataset into memory. In this branch the file is
                // rewritten even when results is empty.
                StreamWriter sw = new StreamWriter(datasetPath);
                ds.Tables.RemoveAt(0);
                ds.Tables.Add(dt);
                // The rewrite holds only the data, without a schema, so on the next run ReadXml
                // infers the columns from the row elements.
                ds.WriteXml(sw, XmlWriteMode.IgnoreSchema);
                sw.Close();
            }
            else
            {
                // First run: this builds the five-column table in memory.
                DataSet ds = new DataSet("ocrdataset");
                DataTable dt = new DataTable();
                dt.Columns.Add(fileNameColumn);
                dt.Columns.Add(dateColumn);
                dt.Columns.Add(languageColumn);
                dt.Columns.Add(textColumn);
                dt.Columns.Add(pathColumn);
                ds.Tables.Add(dt);

                // If nothing was extracted, no file is written, so a run with no results leaves no
                // dataset behind.
                if (results.Count > 0)
                {
                    foreach (FileImageData fid in results)
                    {
                        FileInfo fInfo = new FileInfo(fid.path);

                        DataRow row = dt.NewRow();
                        row[0] = fInfo.Name;
                        row[1] = fid.datetime_extracted_data;
                        row[2] = fid.languageForExamination;
                        row[3] = fid.extractedData;
                        row[4] = fid.path;
                        dt.Rows.Add(row);
                    }
                    StreamWriter sw = new StreamWriter(datasetPath);
                    // The first write puts the schema inline, so the columns are set when the file
                    // is read later.
                    ds.Tables[0].WriteXml(sw, XmlWriteMode.WriteSchema);
                    sw.Close();
                }
            }
        }
        /// <summary>
        /// Joins the words with a space before each one, starting from null; for example, the words
        /// "a" and "b" give " a b". An empty list returns null.
        /// </summary>
        private string GetDataFromList(List<Word> list)
        {
            string text = null;
            foreach (Word w in list)
            {
                text = text + " " + w.Text;
            }
            return text;
        }
        /// <summary>
        /// OCRs one file in every language, adds a row for each language that finds words, and then
        /// also runs the file through PDFManager; errors are written to log_more_data.txt.
        /// </summary>
        private void LoadSingleFile(string file)
        {
            try
            {
                Assembly oAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                string location = oAssembly.Location;
                FileInfo infoAssembly = new FileInfo(location);
                string dirAssembly = infoAssembly.DirectoryName;
                string logName = "log_more_data.txt";
                string workDir = dirAssembly + "\\workdir";
                string logPath = dirAssembly + "\\" + logName;

                // The log is created here if it is missing, so File.AppendText below has a file to
                // append to.
                if (!File.Exists(logPath))
                {
                    FileStream logFile = File.Create(logPath);
                    logFile.Close();
                }

                // The tick count gives each call its own subfolder under workdir, so the copy
                // below never meets an existing file of the same name.
                string runDir = workDir + "\\" + DateTime.Now.Ticks.ToString();
                Directory.CreateDirectory(workDir);
                Directory.CreateDirectory(runDir);
                StreamWriter sw = File.AppendText(logPath);

                try
                {
                    FileInfo fInfo = new FileInfo(file);
                    string fileName = fInfo.Name;
                    File.Copy(file, runDir + "\\" + fileName);
                    sw.WriteLine(file);

                    // One try surrounds the whole loop, so an exception in one language skips the
                    // remaining languages for this file and goes to the log.
                    foreach (string lang in languages)
                    {
                        Tesseract ocr;
                        Bitmap img;
                        List<Word> word_list;

                        ocr = new Tesseract();
                        ocr.Init(lang, false);
                        // The bitmap is built from the copy's bytes in memory, not from the file
                        // itself.
                        img = new Bitmap(new MemoryStream(File.ReadAllBytes(runDir + "\\" + fileName)));
                        word_list = ocr.DoOCR(img, Rectangle.Empty);

                        // A pass that recognises no words adds no row.
                        if (word_list.Count > 0)
                        {
                            FileImageData fid = new FileImageData();
                            fid.path = file;
                            fid.languageForExamination = lang;
                            fid.extractedData = GetDataFromList(word_list);
                            int minute = DateTime.Now.Minute;
                            string paddedMinute = null;
                            // Minutes below 10 get a leading zero; for example, minute 5 becomes
                            // "05".
                            if (minute >= 0 && minute < 10)
                            {
                                paddedMinute = "0" + DateTime.Now.Minute.ToString();
                            }
                            else
                            {
                                paddedMinute = DateTime.Now.Minute.ToString();
                            }
                            // The result is the short date, two spaces, the hour without padding,
                            // a colon and the two-digit minute, such as "9:05" after the date.
                            fid.datetime_extracted_data = DateTime.Now.ToShortDateString() + "  " + DateTime.Now.Hour.ToString() + ":" + paddedMinute;
                            results.Add(fid);
                        }

                        // The image and the engine are disposed after each language, and a new
                        // engine is created for the next language.
                        img.Dispose();
                        ocr.Dispose();
                        System.Threading.Thread.Sleep(1000);
                        img = null;
                        ocr = null;
                    }
                }
                catch (Exception Ex)
                {
                    sw.WriteLine("ERROR INIT " + DateTime.Now.ToString());
                    sw.WriteLine("ERROR: message " + Ex.Message.ToString());
                    sw.WriteLine("ERROR: stack " + Ex.StackTrace.ToString());
                    sw.WriteLine("ERROR: source " + Ex.Source.ToString());
                    sw.WriteLine("ERROR END");
                }
                // This runs even when OCR failed, so a PDF given to this method still gets its
                // text row; failures here get their own log entry.
                try
                {
                    PDFManager(file, true);
                }
                catch (Exception Ex)
                {
                    sw.WriteLine("ERROR INIT " + DateTime.Now.ToString());
                    sw.WriteLine("ERROR: message " + Ex.Message.ToString());
                    sw.WriteLine("ERROR: stack " + Ex.StackTrace.ToString());
                    sw.WriteLine("ERROR: source " + Ex.Source.ToString());
                    sw.WriteLine("ERROR END");
                }

                sw.Close();

            }
            catch (Exception e) 
            {
                // Failures outside the inner blocks, such as creating the log file or the folders,
                // end the method with a message box.
                MessageBox.Show(e.Message);
            }

        }
        /// <summary>
        /// Walks dir recursively for each image extension, OCRs every match in every language, and
        /// then processes the PDFs under dir.
        /// </summary>
        private void Loader()
        {

            // The names of the ImageExtensions enum members are used directly as file-extension
            // patterns.
            string[] extensions = Enum.GetNames(typeof(ImageExtensions));

            Assembly oAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            string location = oAssembly.Location;
            FileInfo infoAssembly = new FileInfo(location);
            string dirAssembly = infoAssembly.DirectoryName;
            string logName = "log_more_data.txt";
            string workDir = dirAssembly + "\\workdir";
            string logPath = dirAssembly + "\\" + logName;

            if (!File.Exists(logPath))
            {
                FileStream file = File.Create(logPath);
                file.Close();
            }

            // These calls sit outside any try, so a failure here propagates out of the
            // constructor.
            string runDir = workDir + "\\" + DateTime.Now.Ticks.ToString();
            Directory.CreateDirectory(workDir);
            Directory.CreateDirectory(runDir);

            try
            {

                foreach (string extension in extensions)
                {
                    try
                    {
                        // Every file under dir with this extension is matched, in all subfolders.
                        // If the search fails, a message box is shown and the loop goes on with
                        // the next extension.
                        string[] files = System.IO.Directory.GetFiles(dir, "*." + extension, System.IO.SearchOption.AllDirectories);

                        foreach (string file in files)
                        {

                            foreach (string lang in languages)
                            {
                                // Each file-and-language pass has its own try, so one unreadable
                                // image shows a message box and the remaining passes still run.
                                try
                                {
                                    Tesseract ocr;
                                    Bitmap img;
                                    List<Word> word_list;

                                    ocr = new Tesseract();
                                    ocr.Init(lang, false);

                                    FileInfo fInfo = new FileInfo(file);
                                    string fileName = fInfo.Name;

                                    // Two files with the same name in different subfolders share
                                    // one name in the flat run folder; the second copy replaces the
                                    // first, which has been read by then.
                                    File.Copy(file, runDir + "\\" + fileName, true);

                                    // The image is read from the copy in the run folder, not from
                                    // the source file.
                                    img = new Bitmap(new MemoryStream(File.ReadAllBytes(runDir + "\\" + fileName)));
                                    word_list = new List<Word>();
                                    if (!doubleCheck)
                                    {
                                        word_list = ocr.DoOCR(img, Rectangle.Empty);
                                    }
                                    if (word_list.Count > 0)
                                    {
                                        FileImageData fid = new FileImageData();
                                        fid.path = file;
                                        fid.languageForExamination = lang;
                                        fid.extractedData = GetDataFromList(word_list);
                                        int minute = DateTime.Now.Minute;
                                        string paddedMinute = null;
                                        if (minute >= 0 && minute < 10)
                                        {
                                            paddedMinute = "0" + DateTime.Now.Minute.ToString();
                                        }
                                        else
                                        {
                                            paddedMinute = DateTime.Now.Minute.ToString();
                                        }
                                        fid.datetime_extracted_data = DateTime.Now.ToShortDateString() + "  " + DateTime.Now.Hour.ToString() + ":" + paddedMinute;
                                        results.Add(fid);
                                    }
                                    img.Dispose();
                                    ocr.Dispose();
                                    System.Threading.Thread.Sleep(1000);
                                    img = null;
                                    ocr = null;
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.Message);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // Failures of the PDF pass are swallowed here, and per-file errors are logged
                // inside it.
                PDFManager(dir);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Extracts PDF text; when none is found the file goes to OCR, unless it comes from
        /// LoadSingleFile (isaFile), which has already sent it there. A "PDF" row is added even
        /// when its text is empty.
        /// </summary>
        private void PDFManager(string file, bool isaFile)
        {
            // This overload does not catch loading or reading errors; they go back to
            // LoadSingleFile, which logs them.
            PDDocument doc = PDDocument.load(file);
            PDFTextStripper stripper = new PDFTextStripper();
            string text = stripper.getText(doc);
            doc.close();

            Assembly oAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            string location = oAssembly.Location;
            FileInfo infoAssembly = new FileInfo(location);
            string dirAssembly = infoAssembly.DirectoryName;
            string pdfDir = dirAssembly + "\\PDF_FILES";

            if (!isaFile && text == null)
            {
                LoadSingleFile(file);
            }
            else if (!isaFile && text != null && text.Length == 0)
            {
                LoadSingleFile(file);
            }

            try
            {
                Directory.CreateDirectory(pdfDir);
            }
            catch (Exception)
            {
            }
            // The "PDF" row is added whether or not any text was found.
            FileImageData fid = new FileImageData();
            fid.path = file;
            fid.languageForExamination = "PDF";
            fid.extractedData = text;

            int minute = DateTime.Now.Minute;
            string paddedMinute = null;
            if (minute >= 0 && minute < 10)
            {
                paddedMinute = "0" + DateTime.Now.Minute.ToString();
            }
            else
            {
                paddedMinute = DateTime.Now.Minute.ToString();
            }
            fid.datetime_extracted_data = DateTime.Now.ToShortDateString() + "  " + DateTime.Now.Hour.ToString() + ":" + paddedMinute;
            results.Add(fid);
        }
        private void PDFManager(string directory)
        {

            // The search uses the dir field; Loader passes that same value as directory.
            string[] files = System.IO.Directory.GetFiles(dir, "*.pdf", System.IO.SearchOption.AllDirectories);
            foreach (string file in files)
            {
                try
                {
                    PDDocument doc = PDDocument.load(file);
                    PDFTextStripper stripper = new PDFTextStripper();
                    string text = stripper.getText(doc);
                    doc.close();


                    // LoadSingleFile adds a "PDF" row of its own, so a text-less PDF yields two.
                    if (text == null)
                    {
                        // A PDF with no extractable text is sent through the OCR path, which adds
                        // its own rows and log entry.
                        LoadSingleFile(file);
                    }
                    else if (text != null && text.Length == 0)
                    {
                        LoadSingleFile(file);
                    }

                    Assembly oAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                    string location = oAssembly.Location;
                    FileInfo infoAssembly = new FileInfo(location);
                    string dirAssembly = infoAssembly.DirectoryName;
                    string pdfDir = dirAssembly + "\\PDF_FILES";

                    try
                    {
                        Directory.CreateDirectory(pdfDir);
                    }
                    catch (Exception)
                    {
                    }
                    // The row's text is exactly what the stripper returned, which can be empty.
                    FileImageData fid = new FileImageData();
                    fid.path = file;
                    fid.languageForExamination = "PDF";
                    fid.extractedData = text;

                    int minute = DateTime.Now.Minute;
                    string paddedMinute = null;
                    if (minute >= 0 && minute < 10)
                    {
                        paddedMinute = "0" + DateTime.Now.Minute.ToString();
                    }
                    else
                    {
                        paddedMinute = DateTime.Now.Minute.ToString();
                    }
                    fid.datetime_extracted_data = DateTime.Now.ToShortDateString() + "  " + DateTime.Now.Hour.ToString() + ":" + paddedMinute;
                    results.Add(fid);
                }
                catch (Exception e)
                {
                    // One PDF that fails to load or read is logged, and the rest are still handled.
                    StreamWriter sw = File.AppendText(new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName + "\\log_more_data.txt");
                    // The failing PDF's path is written before the error block, so each log entry
                    // says which file failed.
                    sw.WriteLine(file);
                    sw.WriteLine("ERROR INIT " + DateTime.Now.ToString());
                    sw.WriteLine("ERROR: message " + e.Message.ToString());
                    sw.WriteLine("ERROR: stack " + e.StackTrace.ToString());
                    sw.WriteLine("ERROR: source " + e.Source.ToString());
                    sw.WriteLine("ERROR END");
                    sw.Close();
                }
            }
        }
        private string[] GetFiles(string dir, string extension)
        {
            return System.IO.Directory.GetFiles(dir, "*." + extension, System.IO.SearchOption.AllDirectories);
        }
    }
}
