/*
 * Shows an About window whose two labels take the running assembly's name and version.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

public sealed class AboutForm : Form
{
	private Label nameLabel;
	private Label versionLabel;

	public AboutForm()
	{
		InitializeComponent();
	}

	private void InitializeComponent()
	{
		AssemblyName assembly = Assembly.GetExecutingAssembly().GetName();
		nameLabel = new Label();
		versionLabel = new Label();
		this.SuspendLayout();
		// nameLabel
		nameLabel.AutoSize = true;
		nameLabel.Location = new Point(20, 20);
		nameLabel.TabIndex = 0;
		nameLabel.Text = assembly.Name;
		// versionLabel
		versionLabel.AutoSize = true;
		versionLabel.Location = new Point(20, 50);
		versionLabel.TabIndex = 1;
		versionLabel.Text = "Version " + assembly.Version;
		// AboutForm
		this.ClientSize = new Size(300, 90);
		this.Controls.Add(nameLabel);
		this.Controls.Add(versionLabel);
		this.Text = "About";
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
