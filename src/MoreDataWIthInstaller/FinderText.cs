/*
 * Empty class that has only a default constructor and holds no state.
 */
using System.Windows.Forms;

namespace MoreDataWIthInstaller
{
    public class FinderText
    {
        public FinderText()
        {
        }
    }
}
