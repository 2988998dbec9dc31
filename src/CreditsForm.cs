/*
 * Shows a small Credits window with one fixed, two-line label.
 */
using System.Drawing;
using System.Windows.Forms;

public sealed class CreditsForm : Form
{
	private Label creditsLabel;

	public CreditsForm()
	{
		InitializeComponent();
	}

	private void InitializeComponent()
	{
		creditsLabel = new Label();
		this.SuspendLayout();
		// creditsLabel
		creditsLabel.AutoSize = true;
		creditsLabel.Location = new Point(20, 20);
		creditsLabel.TabIndex = 0;
		creditsLabel.Text = "OCR: the Tesseract OCR engine.\nPDF text and export: the PdfPig library.";
		// CreditsForm
		this.ClientSize = new Size(340, 70);
		this.Controls.Add(creditsLabel);
		this.Text = "Credits";
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
