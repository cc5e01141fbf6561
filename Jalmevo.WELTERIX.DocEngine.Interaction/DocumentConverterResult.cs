/*
 * Serializable implementation of IDocumentConverterResult with settable properties: a success flag
 * and the path of the produced file.
 */
using System;

namespace Jalmevo.WELTERIX.DocEngine.Interaction
{
    [Serializable]
    public class DocumentConverterResult : IDocumentConverterResult
    {
        #region Implementation of IDocumentConverterResult

        public bool Result { get; set; }

        public string FilePath { get; set; }

        #endregion
    }
}
