/*
 * Response data carrying a maximum import row number and meta-info values stored as string pairs
 * by name.
 */
using System.Collections.Generic;

namespace Jalmevo.WELTERIX.DocEngine.Interaction
{
    public class TemplateMetaInfoResponse
    {        
        public int MaxImportRowNumber { get; set; }

        /// <summary>
        /// Значения из мета-информации
        /// </summary>
        public Dictionary<string, string> MetaInfo { get; set; }
    }
}
