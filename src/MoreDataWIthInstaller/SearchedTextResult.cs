/*
 * Carries one search hit: the file path, a related prototype, the searched token, the text above,
 * below and to the right of it, and a line index. Every field is private and reached only through
 * paired Get and Set methods. These store and return values unchanged with no checks, so nulls and
 * any integers pass through as given.
 */
using System;

namespace MoreDataWIthInstaller
{
    /// <summary>
    /// serializable obkect to be added in the list or container view result
    /// </summary>
    [Serializable]
    public sealed class SearchedTextResult
    {
        string m_FilePathWhichHaveExtractedText;
        string m_RelatedPrototype;
        string m_searchedTextToken;
        string m_UpperText;
        string m_LowerText;
        string m_RightText;
        int m_line_Index = 0;

        // Accessors.
        public string GetFilePath()
        {
            return m_FilePathWhichHaveExtractedText;
        }

        public void SetFilePath(string value)
        {
            m_FilePathWhichHaveExtractedText = value;
        }

        public string GetRelatedPrototype()
        {
            return m_RelatedPrototype;
        }

        public void SetRelatedPrototype(string value)
        {
            m_RelatedPrototype = value;
        }

        public string GetSearchedTextToken()
        {
            return m_searchedTextToken;
        }

        public void SetSearchedTextToken(string value)
        {
            m_searchedTextToken = value;
        }

        public string GetUpperText()
        {
            return m_UpperText;
        }

        public void SetUpperText(string value)
        {
            m_UpperText = value;
        }

        public string GetLowerText()
        {
            return m_LowerText;
        }

        public void SetLowerText(string value)
        {
            m_LowerText = value;
        }

        public string GetRightText()
        {
            return m_RightText;
        }

        public void SetRightText(string value)
        {
            m_RightText = value;
        }

        public int GetLineIndex()
        {
            return m_line_Index;
        }

        /// <summary>
        /// Accepts any int, negative ones included, and nothing ties the value to the file's real
        /// lines.
        /// </summary>
        public void SetLineIndex(int value)
        {
            m_line_Index = value;
        }
    }
}
