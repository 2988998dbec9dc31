// Stand-in for the licence client. Activation goes to a licence server that can't be had here, so
// this holds no licence and every activation is refused; no key, setting or date passes it.
using System.Windows.Forms;

public class LicenseManager
{
    /// <summary>
    /// Whether a licence is active: never, here.
    /// </summary>
    public bool kj()
    {
        return false;
    }

    public void co()
    {
        MessageBox.Show("Activation refused: the licence server cannot be reached.");
    }

    public void cp()
    {
        MessageBox.Show("No licence is active.");
    }
}
