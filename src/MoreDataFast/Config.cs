/*
 * Holds one serializable setting, the name of the directory to watch, which starts out empty.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.Serialization.Formatters.Binary;

namespace MoreDataFast
{
    [Serializable()]    public sealed class Config
    {
        public string directoryNameToWatching = string.Empty;
    }
}
