/*
 * Holds one process-wide IZipFacade, a ZipFacade by default; code in this assembly can replace it
 * through F's internal setter, affecting every later caller.
 */
using Jalmevo.Zip.Impl;
using Jalmevo.Zip.Interfaces;

namespace Jalmevo.Zip
{
    /// <summary>
    /// Работа с zip файлами
    /// </summary>
    public static class ZipWrapper
    {
        #region static

        private static IZipFacade _defaultFacade = new ZipFacade();

        public static IZipFacade F
        {
            get { return _defaultFacade; }
            internal set { _defaultFacade = value; }
        }
        #endregion
    }
}
