/*
 * Reports whether a byte array starts with the letters P and K; arrays shorter than two bytes give
 * false.
 */
namespace Jalmevo.Zip.Impl
{
    class ZipHelper
    {
        public static readonly ZipHelper Instance = new ZipHelper();

        private ZipHelper()
        {
        }

        public bool IsZipFile(byte[] fileContent)
        {
            return fileContent.Length >= 2 && fileContent[0] == (byte) 'P' && fileContent[1] == (byte)'K';
        } 
    }
}
