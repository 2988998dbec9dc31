/*
 * Serializable record of four public strings: a file path, examination language, extracted data
 * and extraction timestamp.
 */
using System;

namespace MoreDataWIthInstaller
{
    [Serializable]
    public sealed class FileImageData
    {
        public string path;
        public string languageForExamination;
        public string extractedData;
        public string datetime_extracted_data;
    }
}
