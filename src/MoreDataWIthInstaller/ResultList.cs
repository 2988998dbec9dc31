/*
 * Two serializable result containers, each wrapping a private list of finer-grained results.
 */
using System;
using System.Collections.Generic;

namespace MoreDataWIthInstaller
{
    [Serializable]
    public sealed class ResultListForSinglePrototypeForListOfFiles
    {
        public ResultListForSinglePrototypeForListOfFiles()
        {

        }
        List<ResultListForSingleTextToken> list = new List<ResultListForSingleTextToken>();

    }


    [Serializable]
    public sealed class ResultListForSingleTextToken
    {
        public ResultListForSingleTextToken()
        {

        }

        List<SearchedTextResult> list = new List<SearchedTextResult>();

        /// <summary>
        /// Set once per instance from the local clock when the object is constructed, stored as a
        /// decimal tick count.
        /// </summary>
        public string TimeResult = DateTime.Now.Ticks.ToString();
    }

}
