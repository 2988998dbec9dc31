/*
 * Indexes documents with Runner, shows the index as a grid read from an XML file under the
 * application directory, and lets the user search it and act on the selected row. File menu
 * indexing packs path, language and accuracy into an Argument, runs it on a BackgroundWorker, and
 * reloads the grid on completion. Four FileSystemWatchers share one pair of handlers that index
 * each new or changed file in three languages, and indexLock makes every Runner job wait its turn.
 * The selected row feeds the content box, text and PDF export, speech, and opening the file whose
 * path is in column 4.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Speech.Synthesis;
using System.Windows.Forms;
using MoreDataWIthInstaller;

/// <summary>
/// Every handler runs on the UI thread except IndexWorker_DoWork and the watcher handlers, which
/// run on thread-pool threads.
/// </summary>
public sealed class MainForm : Form
{
	private DataGridViewRow selectedRow;
	/// <summary>
	/// Stays null until Load Plugin is clicked, and RunPluginMenuItem_Click does nothing while it
	/// is null.
	/// </summary>
	private PluginHost pluginHost;
	private System.ComponentModel.IContainer components;
	private MenuStrip menuStrip;
	private ToolStripMenuItem fileMenu;
	private ToolStripMenuItem indexFileMenuItem;
	private ToolStripMenuItem indexFolderMenuItem;
	private ToolStripMenuItem helpMenu;
	private ToolStripMenuItem aboutMenuItem;
	private OpenFileDialog openFileDialog;
	private FolderBrowserDialog folderBrowserDialog;
	private System.ComponentModel.BackgroundWorker indexWorker;
	private DataGridView resultsGrid;
	private ToolStripMenuItem exportMenu;
	private ToolStripMenuItem exportTextMenuItem;
	private Panel searchPanel;
	private Button searchButton;
	private TextBox searchTextBox;
	private Panel languagePanel;
	private Label languageLabel;
	private ComboBox languageComboBox;
	private TextBox statusTextBox;
	private RichTextBox contentTextBox;
	private ToolStripMenuItem documentMenu;
	private ToolStripMenuItem openDocumentMenuItem;
	private ToolStripMenuItem speechMenu;
	private ToolStripMenuItem readAloudMenuItem;
	private ToolStripMenuItem pluginMenu;
	private ToolStripMenuItem loadPluginMenuItem;
	private ToolStripMenuItem runPluginMenuItem;
	private ToolStripMenuItem infoMenu;
	private Button refreshButton;
	private ToolStripMenuItem exportPdfMenuItem;
	private ToolStripMenuItem watchMenu;
	private ToolStripMenuItem startWatchingMenuItem;
	private ToolStripMenuItem stopWatchingMenuItem;
	private FolderBrowserDialog watchFolderDialog;
	private TextBox watchStatusTextBox;
	private TextBox watchPathTextBox;
	private ToolStripMenuItem licenseMenu;
	private ToolStripMenuItem activateLicenseMenuItem;
	private ToolStripMenuItem deactivateLicenseMenuItem;
	private ToolStripMenuItem licenseInfoMenuItem;
	private ToolStripMenuItem creditsMenuItem;
	/// <summary>
	/// These names are the columns SearchButton_Click builds, in this order, and the grid's cell
	/// keys, so in search results index 3 is the text and index 4 the path that other handlers read
	/// by position.
	/// </summary>
	private string nameColumn = StringTable.js(-474765355);
	private string dateColumn = StringTable.js(-474765314);
	private string languageColumn = StringTable.js(-474765425);
	private string textColumn = StringTable.js(-474765416);
	private string pathColumn = StringTable.js(-474765405);
	/// <summary>
	/// One watcher per filter set in StartWatching, all on the same folder.
	/// </summary>
	private FileSystemWatcher firstWatcher = new FileSystemWatcher();
	private FileSystemWatcher secondWatcher = new FileSystemWatcher();
	private FileSystemWatcher thirdWatcher = new FileSystemWatcher();
	private FileSystemWatcher fourthWatcher = new FileSystemWatcher();
	/// <summary>
	/// Shared by IndexPath on the worker thread and IndexInAllLanguages on watcher threads, so no
	/// two Runner jobs overlap.
	/// </summary>
	private object indexLock = new object();

	public MainForm()
	{
		// InitializeComponent must come first, because LoadIndex writes to resultsGrid.
		InitializeComponent();
		LoadIndex();
	}

	private void IndexFolderMenuItem_Click(object sender, EventArgs e)
	{
		if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
		{
			StartIndexing(folderBrowserDialog.SelectedPath);
		}
	}

	private void IndexFileMenuItem_Click(object sender, EventArgs e)
	{
		if (openFileDialog.ShowDialog() == DialogResult.OK)
		{
			string path = openFileDialog.FileName;
			statusTextBox.BackColor = Color.GreenYellow;
			StartIndexing(path);
		}
	}

	private void StartIndexing(string path)
	{
		Argument request = new Argument();
		request.path = path;
		if (languageComboBox.Text == string.Empty)
		{
			// With DropDownList style, Text stays empty until an entry is picked; this default is
			// the same string key as the first entry the box offers.
			request.lang = StringTable.js(-474765748);
		}
		else
		{
			request.lang = languageComboBox.Text;
		}
		// This value is passed to IndexPath as the accuracy argument.
		request.accuracy = 160;
		// Items[0] is the File menu, which holds both indexing entries; disabling it keeps a
		// second RunWorkerAsync from starting while the worker is busy, which would throw
		// InvalidOperationException.
		menuStrip.Items[0].Enabled = false;
		statusTextBox.Text = StringTable.js(-474765758);
		indexWorker.RunWorkerAsync(request);
	}

	private string GetApplicationDirectory()
	{
		return new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName;
	}

	/// <summary>
	/// A missing index file leaves the grid as it was; otherwise the first table read from the XML
	/// becomes its source.
	/// </summary>
	private void LoadIndex()
	{
		string indexPath = GetApplicationDirectory() + StringTable.js(-474765718);
		if (File.Exists(indexPath))
		{
			DataSet dataSet = new DataSet();
			dataSet.ReadXml(indexPath);
			resultsGrid.DataSource = dataSet.Tables[0];
			SetColumnWidths();
		}
	}

	/// <summary>
	/// Widths go by position, so fewer than five columns throws ArgumentOutOfRangeException; the
	/// five widths sum to 1003 pixels.
	/// </summary>
	private void SetColumnWidths()
	{
		resultsGrid.Columns[0].Width = 200;
		resultsGrid.Columns[1].Width = 130;
		resultsGrid.Columns[2].Width = 70;
		resultsGrid.Columns[3].Width = 500;
		resultsGrid.Columns[4].Width = 103;
	}

	private void IndexWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
	{
		System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
		Argument request = (Argument)e.Argument;
		// An exception from IndexPath arrives in e.Error of the completed event rather than here.
		e.Result = IndexPath(worker, request.path, request.lang, request.accuracy);
		if (worker.CancellationPending)
		{
			e.Cancel = true;
		}
	}

	private void IndexWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
	{
	}

	private void IndexWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
	{
		// Runs on the UI thread; the grid is reloaded after a cancel or a success but not after an
		// error, and the File menu is enabled again in every case.
		if (e.Cancelled)
		{
			MessageBox.Show(StringTable.js(-474765708));
			LoadIndex();
		}
		else if (e.Error != null)
		{
			MessageBox.Show(string.Format(StringTable.js(-474765801), e.Error.Message));
		}
		else
		{
			MessageBox.Show(string.Format(StringTable.js(-474765766)));
			LoadIndex();
		}
		menuStrip.Items[0].Enabled = true;
		statusTextBox.Text = StringTable.js(-474765607);
	}

	private int IndexPath(System.ComponentModel.BackgroundWorker worker, string path, string language, int accuracy)
	{
		// An existing file goes to the single-file Runner overload. Any other path is treated as
		// a folder, so a path that does not exist also ends up there. Runners take turns, as each
		// one rewrites the same index and log.
		lock (indexLock)
		{
			if (File.Exists(path))
			{
				new Runner(path, true, language, accuracy);
			}
			else
			{
				new Runner(path, language, accuracy);
			}
		}
		return 0;
	}

	private void ExportTextMenuItem_Click(object sender, EventArgs e)
	{
		ExportSelectedText();
	}

	private void ExportSelectedText()
	{
		try
		{
			string text = GetSelectedText();
			// Every failure in this export, including an empty selection, ends in the message
			// below.
			string exportDirectory = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName + StringTable.js(-474765597);
			try
			{
				// A failure to create the folder is ignored here and surfaces at File.CreateText
				// below, which then throws into the outer catch.
				Directory.CreateDirectory(exportDirectory);
			}
			catch (Exception)
			{
			}
			// The name cell of the selected row names the file, so exporting the same row again
			// overwrites the earlier file.
			string fileName = exportDirectory + StringTable.js(-474765582) + GetSelectedName() + StringTable.js(-474765686);
			StreamWriter writer = File.CreateText(fileName);
			writer.Write(text);
			writer.Close();
			Process process = new Process();
			process.StartInfo.FileName = fileName;
			process.Start();
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	private string GetSelectedName()
	{
		// SelectedRows[0] throws ArgumentOutOfRangeException when no row is selected; MultiSelect
		// is off, so there is at most one selected row.
		return resultsGrid.SelectedRows[0].Cells[nameColumn].Value.ToString();
	}

	private string GetSelectedText()
	{
		return resultsGrid.SelectedRows[0].Cells[textColumn].Value.ToString();
	}

	private void ExportMenu_Click(object sender, EventArgs e)
	{
	}

	private void SearchButton_Click(object sender, EventArgs e)
	{
		try
		{
			// A fresh table with the five columns in fixed order, so positions 0 to 4 of the
			// results always mean name, date, language, text and path.
			DataTable results = new DataTable();
			results.Columns.Add(nameColumn);
			results.Columns.Add(dateColumn);
			results.Columns.Add(languageColumn);
			results.Columns.Add(textColumn);
			results.Columns.Add(pathColumn);
			DataSet dataSet = new DataSet();
			// Unlike LoadIndex, this reads the file without checking that it exists. A missing or
			// unreadable index is shown by the catch below and leaves the grid unchanged.
			dataSet.ReadXml(GetApplicationDirectory() + StringTable.js(-474765718));
			DataTable source = dataSet.Tables[0];
			// Each search re-reads the index file instead of filtering the grid, so one search
			// never narrows the next. The term "Pdf" becomes "pdf" and matches any row whose
			// fields lower-case to contain "pdf"; an empty term matches every row, since IndexOf
			// of an empty string returns 0.
			string term = searchTextBox.Text.ToLower();
			for (int i = 0; i < source.Rows.Count; i++)
			{
				DataRow row = source.Rows[i];
				if (row[dateColumn].ToString().ToLower().IndexOf(term) >= 0
					|| row[languageColumn].ToString().ToLower().IndexOf(term) >= 0
					|| row[textColumn].ToString().ToLower().IndexOf(term) >= 0
					|| row[pathColumn].ToString().ToLower().IndexOf(term) >= 0
					|| row[nameColumn].ToString().ToLower().IndexOf(term) >= 0)
				{
					DataRow newRow = results.NewRow();
					// Values are copied by position, so the index file's first five columns must
					// be in the results' order; fewer than five throws into the catch below.
					for (int column = 0; column < 5; column++)
					{
						newRow[column] = row[column];
					}
					results.Rows.Add(newRow);
				}
			}
			resultsGrid.DataSource = results;
			SetColumnWidths();
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	private void LanguagePanel_Paint(object sender, PaintEventArgs e)
	{
	}

	private void LanguageComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
	}

	private void ResultsGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
	{
		// Only double-clicks on the first column open the document. RowIndex is -1 for the header
		// row, which is excluded, as is the blank row for a new entry, whose cells hold no value.
		if (e.ColumnIndex == 0 && e.RowIndex >= 0 && !resultsGrid.Rows[e.RowIndex].IsNewRow)
		{
			DataGridViewRow row = resultsGrid.Rows[e.RowIndex];
			Process process = new Process();
			// Column 4 is taken as the document's path, so a double-click on the first column
			// opens the indexed file.
			process.StartInfo.FileName = row.Cells[4].Value.ToString();
			process.Start();
		}
	}

	private void AboutMenuItem_Click(object sender, EventArgs e)
	{
		AboutForm form = new AboutForm();
		form.Show();
	}

	private void ShowCurrentRowText()
	{
		// Follows CurrentRow, the row of the focused cell, rather than SelectedRows, so clicking a
		// cell shows that row's text.
		DataGridViewRow row = resultsGrid.CurrentRow;
		selectedRow = row;
		contentTextBox.Text = row.Cells[textColumn].Value.ToString();
	}

	private void ResultsGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
	{
		ShowCurrentRowText();
	}

	private void ResultsGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
	{
		ShowCurrentRowText();
	}

	private void ResultsGrid_SelectionChanged(object sender, EventArgs e)
	{
		DataGridView grid = (DataGridView)sender;
		if (grid.SelectedRows.Count > 0)
		{
			DataGridViewRow row = grid.SelectedRows[0];
			selectedRow = row;
			contentTextBox.Text = row.Cells[textColumn].Value.ToString();
		}
	}

	private void OpenDocumentMenuItem_Click(object sender, EventArgs e)
	{
		// Found by Name among the form's direct controls, using the key assigned to
		// resultsGrid.Name; if they differ, indexing [0] throws.
		DataGridView grid = (DataGridView)this.Controls.Find(StringTable.js(-474765665), false)[0];
		// SelectedCells is used rather than SelectedRows, so one selected cell is enough to open
		// that row's file.
		if (grid.SelectedCells.Count > 0 && !grid.Rows[grid.SelectedCells[0].RowIndex].IsNewRow)
		{
			DataGridViewRow row = grid.Rows[grid.SelectedCells[0].RowIndex];
			Process process = new Process();
			process.StartInfo.FileName = row.Cells[4].Value.ToString();
			process.Start();
		}
	}

	private void ReadAloudMenuItem_Click(object sender, EventArgs e)
	{
		try
		{
			string text = GetSelectedText();
			SpeechSynthesizer synthesizer = new SpeechSynthesizer();
			statusTextBox.Text = StringTable.js(-474765653);
			statusTextBox.BackColor = Color.GreenYellow;
			// Speak returns only when speech has ended, so the status stays up during reading; any
			// failure, including no selected row, is swallowed before the finally block resets the
			// box.
			synthesizer.Speak(text);
			synthesizer.Dispose();
		}
		catch (Exception)
		{
		}
		finally
		{
			statusTextBox.Text = string.Empty;
			statusTextBox.BackColor = Color.FromKnownColor(KnownColor.Control);
		}
	}

	private void LoadPluginMenuItem_Click(object sender, EventArgs e)
	{
		// Each click discards the previous host and creates a new one.
		pluginHost = new PluginHost();
		pluginHost.Load(sender, e);
	}

	private void RunPluginMenuItem_Click(object sender, EventArgs e)
	{
		if (pluginHost != null)
		{
			pluginHost.Run(sender, e);
		}
	}

	private void RefreshButton_Click(object sender, EventArgs e)
	{
		LoadIndex();
	}

	private void ExportPdfMenuItem_Click(object sender, EventArgs e)
	{
		// Nothing happens when no row is selected; unlike the text export, errors here are not
		// caught in this handler.
		if (resultsGrid.SelectedRows.Count > 0)
		{
			org.pdfbox.TextToPDF converter = new org.pdfbox.TextToPDF();
			string text = resultsGrid.SelectedRows[0].Cells[3].Value.ToString();
			org.pdfbox.pdmodel.PDDocument document = converter.createPDFFromText(new java.io.StringReader(text));
			string exportDirectory = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName + StringTable.js(-474765642);
			// Only the file name of the column 4 path names the PDF, so same-named documents in
			// different folders write to one PDF.
			string fileName = new FileInfo(resultsGrid.SelectedRows[0].Cells[4].Value.ToString()).Name;
			string pdfDirectory = exportDirectory + StringTable.js(-474767033);
			Directory.CreateDirectory(exportDirectory);
			Directory.CreateDirectory(pdfDirectory);
			string pdfPath = pdfDirectory + StringTable.js(-474765582) + fileName + StringTable.js(-474766993);
			document.save(pdfPath);
			document.close();
			Process process = new Process();
			process.StartInfo.FileName = pdfPath;
			process.Start();
		}
	}

	private void SaveWatchConfig()
	{
		// Only directoryNameToWatching is set before SerializeConfig; Substring(10) throws
		// ArgumentOutOfRangeException when the box holds fewer than 10 characters.
		MoreDataFast.Config config = new MoreDataFast.Config();
		// The first 10 characters of the watch path box are dropped to get the folder back, so
		// this relies on the prefix written above the selected path being exactly 10 characters
		// long. A longer or shorter prefix shifts the path that is saved.
		config.directoryNameToWatching = watchPathTextBox.Text.Substring(10) + StringTable.js(-474765582);
		MoreDataFast.FormatterManager formatterManager = new MoreDataFast.FormatterManager();
		formatterManager.SerializeConfig(config);
	}

	private void StartWatchingMenuItem_Click(object sender, EventArgs e)
	{
		if (watchFolderDialog.ShowDialog() == DialogResult.OK)
		{
			// The box text must be set before SaveWatchConfig runs, because that method reads
			// the folder back from this box rather than from the dialog.
			watchPathTextBox.Text = StringTable.js(-474767004) + watchFolderDialog.SelectedPath;
			SaveWatchConfig();
			StartWatching();
		}
	}

	private void StopWatching()
	{
		// StartWatcher also removes the handlers before it adds them, so starting twice without
		// stopping in between leaves one subscription each.
		foreach (FileSystemWatcher watcher in new[] { firstWatcher, secondWatcher, thirdWatcher, fourthWatcher })
		{
			watcher.Created -= new FileSystemEventHandler(Watcher_Created);
			watcher.Changed -= new FileSystemEventHandler(Watcher_Changed);
			watcher.EnableRaisingEvents = false;
		}
		watchPathTextBox.Text = string.Empty;
	}

	private void StartWatching()
	{
		// All four watchers differ only in filter; a file matching several filters raises events
		// on each matching watcher.
		StartWatcher(firstWatcher, StringTable.js(-474766990));
		StartWatcher(secondWatcher, StringTable.js(-474767098));
		StartWatcher(thirdWatcher, StringTable.js(-474767079));
		StartWatcher(fourthWatcher, StringTable.js(-474767059));
	}

	private void StartWatcher(FileSystemWatcher watcher, string filter)
	{
		watcher.IncludeSubdirectories = true;
		watcher.Filter = filter;
		watcher.NotifyFilter = NotifyFilters.FileName;
		// The folder comes from watchFolderDialog, so this must run after that dialog has returned
		// OK; a folder that does not exist makes this setter throw ArgumentException.
		watcher.Path = watchFolderDialog.SelectedPath;
		watcher.Changed -= new FileSystemEventHandler(Watcher_Changed);
		watcher.Created -= new FileSystemEventHandler(Watcher_Created);
		watcher.Changed += new FileSystemEventHandler(Watcher_Changed);
		watcher.Created += new FileSystemEventHandler(Watcher_Created);
		watcher.EnableRaisingEvents = true;
	}

	private void Watcher_Created(object sender, FileSystemEventArgs e)
	{
		string path = e.FullPath;
		if (File.Exists(path))
		{
			// The watcher raises its events on thread-pool threads, so the status box is set on
			// the form's own thread.
			Color previousColor = watchStatusTextBox.BackColor;
			// Invoke waits until the UI thread has run the delegate, so the status shows before
			// indexing starts.
			Invoke((MethodInvoker)delegate
			{
				watchStatusTextBox.Text = StringTable.js(-474767071);
				watchStatusTextBox.BackColor = Color.GreenYellow;
			});
			// Indexing runs on the watcher's thread and may wait on indexLock for other jobs.
			IndexInAllLanguages(path);
			Invoke((MethodInvoker)delegate
			{
				watchStatusTextBox.Text = StringTable.js(-474766873);
				watchStatusTextBox.BackColor = previousColor;
			});
		}
	}

	private void Watcher_Changed(object sender, FileSystemEventArgs e)
	{
		string path = e.FullPath;
		if (File.Exists(path))
		{
			IndexInAllLanguages(path);
		}
	}

	private void IndexInAllLanguages(string path)
	{
		try
		{
			// Each file is indexed once per language, three jobs in a row on the event's thread,
			// at the same accuracy of 160 used for manual indexing. These are the same three
			// language entries offered in the language combo box. Events for several files come
			// at once, and their jobs take turns with each other and with the menu's indexing.
			lock (indexLock)
			{
				new Runner(path, true, StringTable.js(-474765748), 160);
				new Runner(path, true, StringTable.js(-474766909), 160);
				new Runner(path, true, StringTable.js(-474766887), 160);
			}
		}
		catch (Exception ex)
		{
			// If one Runner throws, the ones after it in this call are skipped; the message joins
			// the exception's text, stack trace and source.
			string separator = StringTable.js(-474766865);
			MessageBox.Show(string.Concat(new string[] { ex.Message, separator, ex.StackTrace, separator, ex.Source }));
		}
	}

	private void StopWatchingMenuItem_Click(object sender, EventArgs e)
	{
		StopWatching();
	}

	private void ActivateLicenseMenuItem_Click(object sender, EventArgs e)
	{
		LicenseManager license = new LicenseManager();
		if (!license.kj())
		{
			license.co();
		}
	}

	private void DeactivateLicenseMenuItem_Click(object sender, EventArgs e)
	{
		LicenseManager license = new LicenseManager();
		if (license.kj())
		{
			license.cp();
		}
	}

	private void LicenseInfoMenuItem_Click(object sender, EventArgs e)
	{
		LicenseForm form = new LicenseForm();
		form.Show();
	}

	private void CreditsMenuItem_Click(object sender, EventArgs e)
	{
		CreditsForm form = new CreditsForm();
		form.Show();
	}

	private void MainForm_Load(object sender, EventArgs e)
	{
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// fileMenu is added first to the strip, so it is the Items[0] StartIndexing disables;
	/// resultsGrid.Name uses the key OpenDocumentMenuItem_Click searches for; the language box's
	/// first entry is StartIndexing's fallback, and its three entries are the languages
	/// IndexInAllLanguages runs.
	/// </summary>
	private void InitializeComponent()
	{
		menuStrip = new MenuStrip();
		fileMenu = new ToolStripMenuItem();
		indexFileMenuItem = new ToolStripMenuItem();
		indexFolderMenuItem = new ToolStripMenuItem();
		pluginMenu = new ToolStripMenuItem();
		loadPluginMenuItem = new ToolStripMenuItem();
		runPluginMenuItem = new ToolStripMenuItem();
		documentMenu = new ToolStripMenuItem();
		openDocumentMenuItem = new ToolStripMenuItem();
		exportMenu = new ToolStripMenuItem();
		exportTextMenuItem = new ToolStripMenuItem();
		exportPdfMenuItem = new ToolStripMenuItem();
		watchMenu = new ToolStripMenuItem();
		startWatchingMenuItem = new ToolStripMenuItem();
		stopWatchingMenuItem = new ToolStripMenuItem();
		licenseMenu = new ToolStripMenuItem();
		activateLicenseMenuItem = new ToolStripMenuItem();
		deactivateLicenseMenuItem = new ToolStripMenuItem();
		speechMenu = new ToolStripMenuItem();
		readAloudMenuItem = new ToolStripMenuItem();
		infoMenu = new ToolStripMenuItem();
		licenseInfoMenuItem = new ToolStripMenuItem();
		creditsMenuItem = new ToolStripMenuItem();
		helpMenu = new ToolStripMenuItem();
		aboutMenuItem = new ToolStripMenuItem();
		openFileDialog = new OpenFileDialog();
		folderBrowserDialog = new FolderBrowserDialog();
		indexWorker = new System.ComponentModel.BackgroundWorker();
		resultsGrid = new DataGridView();
		searchPanel = new Panel();
		searchButton = new Button();
		searchTextBox = new TextBox();
		languagePanel = new Panel();
		languageLabel = new Label();
		languageComboBox = new ComboBox();
		statusTextBox = new TextBox();
		contentTextBox = new RichTextBox();
		refreshButton = new Button();
		watchFolderDialog = new FolderBrowserDialog();
		watchStatusTextBox = new TextBox();
		watchPathTextBox = new TextBox();
		menuStrip.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)resultsGrid).BeginInit();
		searchPanel.SuspendLayout();
		languagePanel.SuspendLayout();
		this.SuspendLayout();
		// menuStrip
		menuStrip.Items.AddRange(new ToolStripItem[] { fileMenu, pluginMenu, documentMenu, exportMenu, watchMenu, licenseMenu, speechMenu, infoMenu, helpMenu });
		menuStrip.Location = new Point(0, 0);
		menuStrip.Name = StringTable.js(-474766972);
		menuStrip.Size = new Size(960, 28);
		menuStrip.TabIndex = 0;
		menuStrip.Text = StringTable.js(-474766972);
		// fileMenu
		fileMenu.DropDownItems.AddRange(new ToolStripItem[] { indexFileMenuItem, indexFolderMenuItem });
		fileMenu.Name = StringTable.js(-474766957);
		fileMenu.Size = new Size(50, 24);
		fileMenu.Text = StringTable.js(-474766920);
		// indexFileMenuItem
		indexFileMenuItem.Name = StringTable.js(-474767282);
		indexFileMenuItem.Size = new Size(245, 24);
		indexFileMenuItem.Text = StringTable.js(-474767260);
		indexFileMenuItem.Click += new EventHandler(IndexFileMenuItem_Click);
		// indexFolderMenuItem
		indexFolderMenuItem.Name = StringTable.js(-474767353);
		indexFolderMenuItem.Size = new Size(245, 24);
		indexFolderMenuItem.Text = StringTable.js(-474767299);
		indexFolderMenuItem.Click += new EventHandler(IndexFolderMenuItem_Click);
		// pluginMenu
		pluginMenu.DropDownItems.AddRange(new ToolStripItem[] { loadPluginMenuItem, runPluginMenuItem });
		pluginMenu.Name = StringTable.js(-474767139);
		pluginMenu.Size = new Size(72, 24);
		pluginMenu.Text = StringTable.js(-474767106);
		// loadPluginMenuItem
		loadPluginMenuItem.Name = StringTable.js(-474767120);
		loadPluginMenuItem.Size = new Size(194, 24);
		loadPluginMenuItem.Text = StringTable.js(-474767193);
		loadPluginMenuItem.Click += new EventHandler(LoadPluginMenuItem_Click);
		// runPluginMenuItem
		runPluginMenuItem.Name = StringTable.js(-474766515);
		runPluginMenuItem.Size = new Size(194, 24);
		runPluginMenuItem.Text = StringTable.js(-474766481);
		runPluginMenuItem.Click += new EventHandler(RunPluginMenuItem_Click);
		// documentMenu
		documentMenu.DropDownItems.AddRange(new ToolStripItem[] { openDocumentMenuItem });
		documentMenu.Name = StringTable.js(-474766471);
		documentMenu.Size = new Size(69, 24);
		documentMenu.Text = StringTable.js(-474766565);
		// openDocumentMenuItem
		openDocumentMenuItem.Name = StringTable.js(-474766546);
		openDocumentMenuItem.Size = new Size(322, 24);
		openDocumentMenuItem.Text = StringTable.js(-474766394);
		openDocumentMenuItem.Click += new EventHandler(OpenDocumentMenuItem_Click);
		// exportMenu
		exportMenu.DropDownItems.AddRange(new ToolStripItem[] { exportTextMenuItem, exportPdfMenuItem });
		exportMenu.Name = StringTable.js(-474766340);
		exportMenu.Size = new Size(112, 24);
		exportMenu.Text = StringTable.js(-474766439);
		exportMenu.Click += new EventHandler(ExportMenu_Click);
		// exportTextMenuItem
		exportTextMenuItem.Name = StringTable.js(-474766428);
		exportTextMenuItem.Size = new Size(332, 24);
		exportTextMenuItem.Text = StringTable.js(-474766737);
		exportTextMenuItem.Click += new EventHandler(ExportTextMenuItem_Click);
		// exportPdfMenuItem
		exportPdfMenuItem.Name = StringTable.js(-474766842);
		exportPdfMenuItem.Size = new Size(332, 24);
		exportPdfMenuItem.Text = StringTable.js(-474766789);
		exportPdfMenuItem.Click += new EventHandler(ExportPdfMenuItem_Click);
		// watchMenu
		watchMenu.DropDownItems.AddRange(new ToolStripItem[] { startWatchingMenuItem, stopWatchingMenuItem });
		watchMenu.Name = StringTable.js(-474766610);
		watchMenu.Size = new Size(103, 24);
		watchMenu.Text = StringTable.js(-474766705);
		// startWatchingMenuItem
		startWatchingMenuItem.Name = StringTable.js(-474766692);
		startWatchingMenuItem.Size = new Size(211, 24);
		startWatchingMenuItem.Text = StringTable.js(-474766669);
		startWatchingMenuItem.Click += new EventHandler(StartWatchingMenuItem_Click);
		// stopWatchingMenuItem
		stopWatchingMenuItem.Name = StringTable.js(-474763943);
		stopWatchingMenuItem.Size = new Size(211, 24);
		stopWatchingMenuItem.Text = StringTable.js(-474764017);
		stopWatchingMenuItem.Click += new EventHandler(StopWatchingMenuItem_Click);
		// licenseMenu
		licenseMenu.DropDownItems.AddRange(new ToolStripItem[] { activateLicenseMenuItem, deactivateLicenseMenuItem });
		licenseMenu.Name = StringTable.js(-474764012);
		licenseMenu.Size = new Size(155, 24);
		licenseMenu.Text = StringTable.js(-474763830);
		// activateLicenseMenuItem
		activateLicenseMenuItem.Name = StringTable.js(-474763793);
		activateLicenseMenuItem.Size = new Size(235, 24);
		activateLicenseMenuItem.Text = StringTable.js(-474763895);
		activateLicenseMenuItem.Click += new EventHandler(ActivateLicenseMenuItem_Click);
		// deactivateLicenseMenuItem
		deactivateLicenseMenuItem.Name = StringTable.js(-474763886);
		deactivateLicenseMenuItem.Size = new Size(235, 24);
		deactivateLicenseMenuItem.Text = StringTable.js(-474764217);
		deactivateLicenseMenuItem.Click += new EventHandler(DeactivateLicenseMenuItem_Click);
		// speechMenu
		speechMenu.DropDownItems.AddRange(new ToolStripItem[] { readAloudMenuItem });
		speechMenu.Name = StringTable.js(-474764181);
		speechMenu.Size = new Size(61, 24);
		speechMenu.Text = StringTable.js(-474764274);
		// readAloudMenuItem
		readAloudMenuItem.Name = StringTable.js(-474764286);
		readAloudMenuItem.Size = new Size(176, 24);
		readAloudMenuItem.Text = StringTable.js(-474764226);
		readAloudMenuItem.Click += new EventHandler(ReadAloudMenuItem_Click);
		// infoMenu
		infoMenu.DropDownItems.AddRange(new ToolStripItem[] { licenseInfoMenuItem, creditsMenuItem });
		infoMenu.Name = StringTable.js(-474764087);
		infoMenu.Size = new Size(53, 24);
		infoMenu.Text = StringTable.js(-474764051);
		// licenseInfoMenuItem
		licenseInfoMenuItem.Name = StringTable.js(-474764062);
		licenseInfoMenuItem.Size = new Size(255, 24);
		licenseInfoMenuItem.Text = StringTable.js(-474764158);
		licenseInfoMenuItem.Click += new EventHandler(LicenseInfoMenuItem_Click);
		// creditsMenuItem
		creditsMenuItem.Name = StringTable.js(-474764142);
		creditsMenuItem.Size = new Size(255, 24);
		creditsMenuItem.Text = StringTable.js(-474763452);
		creditsMenuItem.Click += new EventHandler(CreditsMenuItem_Click);
		// helpMenu
		helpMenu.DropDownItems.AddRange(new ToolStripItem[] { aboutMenuItem });
		helpMenu.Name = StringTable.js(-474763420);
		helpMenu.Size = new Size(62, 24);
		helpMenu.Text = StringTable.js(-474763513);
		// aboutMenuItem
		aboutMenuItem.Name = StringTable.js(-474763493);
		aboutMenuItem.Size = new Size(194, 24);
		aboutMenuItem.Text = StringTable.js(-474763463);
		aboutMenuItem.Click += new EventHandler(AboutMenuItem_Click);
		// openFileDialog
		openFileDialog.FileName = StringTable.js(-474763326);
		// indexWorker
		indexWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(IndexWorker_DoWork);
		indexWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(IndexWorker_RunWorkerCompleted);
		indexWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(IndexWorker_ProgressChanged);
		// resultsGrid
		resultsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		resultsGrid.Location = new Point(23, 103);
		resultsGrid.MultiSelect = false;
		resultsGrid.Name = StringTable.js(-474765665);
		resultsGrid.RowTemplate.Height = 24;
		resultsGrid.Size = new Size(911, 286);
		resultsGrid.TabIndex = 1;
		resultsGrid.CellDoubleClick += new DataGridViewCellEventHandler(ResultsGrid_CellDoubleClick);
		resultsGrid.CellContentDoubleClick += new DataGridViewCellEventHandler(ResultsGrid_CellContentDoubleClick);
		resultsGrid.SelectionChanged += new EventHandler(ResultsGrid_SelectionChanged);
		resultsGrid.CellContentClick += new DataGridViewCellEventHandler(ResultsGrid_CellContentClick);
		// searchPanel
		searchPanel.BackColor = SystemColors.Control;
		searchPanel.BorderStyle = BorderStyle.FixedSingle;
		searchPanel.Controls.Add(searchButton);
		searchPanel.Controls.Add(searchTextBox);
		searchPanel.Location = new Point(383, 50);
		searchPanel.Name = StringTable.js(-474763284);
		searchPanel.Size = new Size(422, 47);
		searchPanel.TabIndex = 13;
		// searchButton
		searchButton.FlatAppearance.BorderColor = Color.Black;
		searchButton.Location = new Point(12, 8);
		searchButton.Name = StringTable.js(-474763265);
		searchButton.Size = new Size(172, 29);
		searchButton.TabIndex = 2;
		searchButton.Text = StringTable.js(-474763279);
		searchButton.UseVisualStyleBackColor = true;
		searchButton.Click += new EventHandler(SearchButton_Click);
		// searchTextBox
		searchTextBox.BackColor = Color.FromArgb(255, 255, 192);
		searchTextBox.Location = new Point(190, 12);
		searchTextBox.Name = StringTable.js(-474763375);
		searchTextBox.Size = new Size(213, 22);
		searchTextBox.TabIndex = 6;
		searchTextBox.Text = StringTable.js(-474763358);
		// languagePanel
		languagePanel.BackColor = SystemColors.Control;
		languagePanel.BorderStyle = BorderStyle.FixedSingle;
		languagePanel.Controls.Add(languageLabel);
		languagePanel.Controls.Add(languageComboBox);
		languagePanel.Location = new Point(23, 50);
		languagePanel.Name = StringTable.js(-474763343);
		languagePanel.Size = new Size(334, 47);
		languagePanel.TabIndex = 14;
		languagePanel.Paint += new PaintEventHandler(LanguagePanel_Paint);
		// languageLabel
		languageLabel.AutoSize = true;
		languageLabel.Location = new Point(146, 10);
		languageLabel.Name = StringTable.js(-474763708);
		languageLabel.Size = new Size(178, 17);
		languageLabel.TabIndex = 3;
		languageLabel.Text = StringTable.js(-474763689);
		// languageComboBox
		languageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		languageComboBox.FormattingEnabled = true;
		languageComboBox.ImeMode = ImeMode.NoControl;
		languageComboBox.Items.AddRange(new object[] { StringTable.js(-474765748), StringTable.js(-474766887), StringTable.js(-474766909) });
		languageComboBox.Location = new Point(16, 7);
		languageComboBox.Name = StringTable.js(-474763658);
		languageComboBox.Size = new Size(121, 24);
		languageComboBox.TabIndex = 2;
		languageComboBox.SelectedIndexChanged += new EventHandler(LanguageComboBox_SelectedIndexChanged);
		// statusTextBox
		statusTextBox.Location = new Point(23, 588);
		statusTextBox.Name = StringTable.js(-474763770);
		statusTextBox.ReadOnly = true;
		statusTextBox.Size = new Size(138, 22);
		statusTextBox.TabIndex = 15;
		// contentTextBox
		contentTextBox.Location = new Point(23, 406);
		contentTextBox.Name = StringTable.js(-474763753);
		contentTextBox.Size = new Size(911, 176);
		contentTextBox.TabIndex = 16;
		contentTextBox.Text = string.Empty;
		// refreshButton
		refreshButton.Location = new Point(824, 50);
		refreshButton.Name = StringTable.js(-474763740);
		refreshButton.Size = new Size(110, 47);
		refreshButton.TabIndex = 17;
		refreshButton.Text = StringTable.js(-474763722);
		refreshButton.UseVisualStyleBackColor = true;
		refreshButton.Click += new EventHandler(RefreshButton_Click);
		// watchStatusTextBox
		watchStatusTextBox.Location = new Point(739, 588);
		watchStatusTextBox.Name = StringTable.js(-474763555);
		watchStatusTextBox.ReadOnly = true;
		watchStatusTextBox.Size = new Size(169, 22);
		watchStatusTextBox.TabIndex = 18;
		// watchPathTextBox
		watchPathTextBox.Location = new Point(173, 590);
		watchPathTextBox.Name = StringTable.js(-474763538);
		watchPathTextBox.ReadOnly = true;
		watchPathTextBox.Size = new Size(560, 22);
		watchPathTextBox.TabIndex = 19;
		// MainForm
		this.AutoScaleDimensions = new SizeF(8f, 16f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(960, 616);
		this.Controls.Add(watchPathTextBox);
		this.Controls.Add(watchStatusTextBox);
		this.Controls.Add(refreshButton);
		this.Controls.Add(contentTextBox);
		this.Controls.Add(statusTextBox);
		this.Controls.Add(languagePanel);
		this.Controls.Add(searchPanel);
		this.Controls.Add(resultsGrid);
		this.Controls.Add(menuStrip);
		this.MainMenuStrip = menuStrip;
		this.Name = StringTable.js(-474763531);
		this.Text = StringTable.js(-474763639);
		this.Load += new EventHandler(MainForm_Load);
		menuStrip.ResumeLayout(false);
		menuStrip.PerformLayout();
		((System.ComponentModel.ISupportInitialize)resultsGrid).EndInit();
		searchPanel.ResumeLayout(false);
		searchPanel.PerformLayout();
		languagePanel.ResumeLayout(false);
		languagePanel.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
