using System.IO;
using System.IO.Compression;
using System.Text;

namespace ZallaDor.Framework.Common.Zip
{
    /// <summary>
    /// Komprese dat do archivu ZIP.
    /// </summary>
    public static class ZIPUtils
    {
        /// <summary>
        /// Název jediného souboru v archivu.
        /// </summary>
        private const string c_entryName = "data.xml";

        /// <summary>
        /// Zabalí text (UTF-8) jako jeden soubor do archivu ZIP.
        /// </summary>
        /// <returns>Obsah archivu ZIP.</returns>
        public static byte[] ZipToByteArray(string data)
        {
            using (var output = new MemoryStream())
            {
                using (var archive = new ZipArchive(output, ZipArchiveMode.Create, true))
                using (var writer = new StreamWriter(archive.CreateEntry(c_entryName).Open(), new UTF8Encoding(false)))
                {
                    writer.Write(data);
                }

                return output.ToArray();
            }
        }
    }
}
