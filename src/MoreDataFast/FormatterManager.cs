/*
 * Saves and loads a Config object as SOAP-formatted XML in the file moredataConfig.soap, in the
 * folder that holds the executing assembly. SerializeConfig overwrites that file, and any failure
 * to open it or to serialize into it is shown to the user in a message box. DeSerializeConfig
 * reports nothing: it returns null whenever the file is missing, cannot be opened, cannot be
 * parsed or does not hold a Config. Both methods find the file through GetPathConfigFile, so the
 * two always use the same path.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Reflection;
using System.Windows.Forms;

namespace MoreDataFast
{
    public class FormatterManager
    {
        string configFileName = "moredataConfig.soap";
        public FormatterManager(){}
        public void SerializeConfig(Config c)
        {
            SoapFormatter formatter = new SoapFormatter();
            try
            {
                // FileMode.Create replaces any existing config file or creates a new one.
                Stream stream = new FileStream(GetPathConfigFile(), FileMode.Create);
                try
                {
                    formatter.Serialize(stream, c);
                }//try interno
                catch (Exception Ec)
                {
                    MessageBox.Show(Ec.Message);
                }
                finally
                {
                    // The finally block closes the file whether or not Serialize succeeded, so the
                    // file handle is not left open.
                    stream.Close();
                }
            }//try
            catch (Exception e)
            {
                // Errors opening the file (missing folder, no write access) are shown as well.
                MessageBox.Show(e.Message);
            }
        }//SerializeConfig
        public Config DeSerializeConfig()
        {
            // Stays null unless deserialization and the cast both succeed, which gives callers a
            // single "no config" result.
            Config c = null;
            try
            {
                Stream stream = new FileStream(GetPathConfigFile(), FileMode.Open);
                try
                {
                    SoapFormatter formatter = new SoapFormatter();
                    // A file that holds some other type fails the cast; the empty catch swallows
                    // that, and c stays null.
                    c = (Config)formatter.Deserialize(stream);
                }
                catch (Exception)
                {
                }//try interno
                finally
                {
                    stream.Close();
                }
            }//try
            catch (Exception)
            {
            }
            return c;
        }//DeSerializeConfig
        private string GetPathConfigFile()
        {
            Assembly oAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            string location = oAssembly.Location;
            // The DirectoryInfo is built from the assembly's file path, so its Parent is the
            // folder holding the assembly; for example, C:\app\MoreData.dll gives
            // C:\app\moredataConfig.soap.
            DirectoryInfo info = new DirectoryInfo(location);
            DirectoryInfo parent = info.Parent;
            string dir = parent.FullName;
            return dir + "\\" + configFileName;
        }
    }
}
