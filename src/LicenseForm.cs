/*
 * Shows a licence-state label whose text is chosen once from kj(), when the form is built.
 */
using System.Drawing;
using System.Windows.Forms;

public sealed class LicenseForm : Form
{
	private Label stateLabel;

	public LicenseForm()
	{
		InitializeComponent();
	}

	private void InitializeComponent()
	{
		stateLabel = new Label();
		this.SuspendLayout();
		// stateLabel
		stateLabel.AutoSize = true;
		stateLabel.Location = new Point(20, 20);
		stateLabel.TabIndex = 0;
		stateLabel.Text = new LicenseManager().kj() ? "A licence is active." : "No licence is active.";
		// LicenseForm
		this.ClientSize = new Size(300, 60);
		this.Controls.Add(stateLabel);
		this.Text = "Licence";
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
