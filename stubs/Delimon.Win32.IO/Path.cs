// Stand-in for the long-path library Delimon.Win32.IO: only the Path members that
// XmlToPdfControlledDeals calls, handed on to System.IO.Path.
namespace Delimon.Win32.IO
{
    public static class Path
    {
        public static string GetFullPath(string path)
        {
            return System.IO.Path.GetFullPath(path);
        }

        public static string GetDirectoryName(string path)
        {
            return System.IO.Path.GetDirectoryName(path);
        }

        public static string GetFileNameWithoutExtension(string path)
        {
            return System.IO.Path.GetFileNameWithoutExtension(path);
        }

        public static string GetExtension(string path)
        {
            return System.IO.Path.GetExtension(path);
        }
    }
}
