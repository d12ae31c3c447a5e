using System.IO;

namespace ZallaDor.Framework.Common
{
    /// <summary>
    /// Práce s cestami.
    /// </summary>
    public static class FileSystemHelper
    {
        /// <summary>
        /// Spojí části cesty.
        /// </summary>
        public static string CombinePath(params string[] paths)
        {
            return Path.Combine(paths);
        }

        /// <summary>
        /// Cesta k souboru <paramref name="name"/>.<paramref name="extension"/> ve složce <paramref name="directory"/>.
        /// </summary>
        public static string CombineFileName(string directory, string name, string extension)
        {
            return Path.Combine(directory, name + "." + extension);
        }

        /// <summary>
        /// Nejbližší existující složka dané cesty (pro výchozí složku dialogu); žádná-li neexistuje, prázdný text.
        /// </summary>
        public static string RootPath(string path)
        {
            while (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
            {
                path = Path.GetDirectoryName(path);
            }

            return path ?? string.Empty;
        }
    }
}
