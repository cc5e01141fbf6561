/*
 * Serializable ISourceFile that holds a data file path and format name in settable properties. The
 * AdditionalValues dictionary is created on first read, so it never returns null, and callers add
 * entries directly through the getter.
 */
using System;
using System.Collections.Generic;

namespace Jalmevo.WELTERIX.DocEngine.Interaction
{
    [Serializable]
    public class SourceFile : ISourceFile
    {
        public SourceFile(string filePath, string fileFormatName)
        {
            FilePath = filePath;
            FileFormatName = fileFormatName;
        }

        #region Implementation of ISourceFile

        public string FilePath { get; set; }

        public string FileFormatName { get; set; }

        private IDictionary<string, string> _additionalValues;

        public IDictionary<string,string> AdditionalValues
        {
            get
            {
                return _additionalValues ?? (_additionalValues = new Dictionary<string, string>());
            }
        }

        #endregion
    }
}
