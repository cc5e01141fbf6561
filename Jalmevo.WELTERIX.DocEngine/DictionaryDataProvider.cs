/*
 * Answers every data request with an empty dictionary, whatever arguments are passed.
 */
using System.Collections.Generic;
using RalleTro.WELTERIX.DocEngine;

namespace Jalmevo.WELTERIX.DocEngine
{
    public class DictionaryDataProvider : IDictionaryDataProvider
    {
        #region IDictionaryDataProvider Members

        public IDictionary<object, object> GetData(params object[] args)
        {
            // A new instance is made per call, so callers never share one.
            return new Dictionary<object, object>();
        }

        #endregion
    }
}
