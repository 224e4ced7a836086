using System.IO;
using System.Linq;

namespace VALNEVIK.Huxley.Utilities.FileSystem
{
    public static class PathUtils
    {
        /// <summary>
        /// Characters no file name may hold, here or on Windows.
        /// </summary>
        private static readonly char[] InvalidFileNameChars = Path.GetInvalidFileNameChars().Union("\"<>|:*?\\/").ToArray();

        public static string ReplaceInvalidFileNameChars(string fileName, string replacement)
        {
            return string.Concat(fileName.Select(c => InvalidFileNameChars.Contains(c) || char.IsControl(c) ? replacement : c.ToString()));
        }
    }
}
