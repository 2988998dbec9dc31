/*
 * Settings holder with a path, language code "ENG" and accuracy 160.
 */
namespace MoreDataWIthInstaller
{
    public class Argument
    {
        public string path;
        public string lang = "ENG";
        public int accuracy = 160;
        public Argument()
        {
        }
    }
}
