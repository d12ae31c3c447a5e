using System;
using System.Data;
using System.Data.Entity;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;

namespace BrireDex.Business.Utility
{
    /// <summary>
    /// Pomocné funkce pro práci s daty aplikace.
    /// </summary>
    public static class DataHelper
    {
        #region Constants

        /// <summary>
        /// Název souboru databáze ve složce dat uživatele.
        /// </summary>
        private const string DatabaseFileName = "BrireDex.sdf";

        /// <summary>
        /// Název dat aplikační domény, kterým se v připojovacích řetězcích nahrazuje |DataDirectory|.
        /// </summary>
        private const string DataDirectoryKey = "DataDirectory";

        #endregion

        #region Properties

        /// <summary>
        /// Složka dat uživatele (databáze). Je to |DataDirectory| aplikační domény; není-li nastavena,
        /// je to složka ZallaDor/BrireDex 2.0 v lokálních datech aplikací uživatele a nastaví se jako |DataDirectory|.
        /// </summary>
        public static string DataPath
        {
            get
            {
                // An empty or missing value counts as unset.
                string path = AppDomain.CurrentDomain.GetData(DataDirectoryKey) as string;
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZallaDor", "BrireDex 2.0");
                    // Storing the path as DataDirectory makes later connection strings with
                    // |DataDirectory| point to this same folder. The folder itself is not created
                    // here.
                    AppDomain.CurrentDomain.SetData(DataDirectoryKey, path);
                }
                return path;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Vrátí nové (neotevřené) připojení k databázi ve složce dat uživatele.
        /// </summary>
        public static IDbConnection GetDatabaseConnection()
        {
            // The connection is returned unopened. The caller opens it and disposes of it.
            return new SqlCeConnection("Data Source=" + Path.Combine(DataPath, DatabaseFileName));
        }

        /// <summary>
        /// Vrátí nový identifikátor záznamu.
        /// </summary>
        public static Guid GetNewIdentifier()
        {
            return Guid.NewGuid();
        }

        /// <summary>
        /// Zahodí neuložené změny ve sdíleném kontextu, aby další ukládání v běhu neselhalo.
        /// </summary>
        public static void DiscardPendingChanges()
        {
            // ToList takes a snapshot first, because changing entry states inside the loop changes
            // the tracker's own entry set.
            foreach (var entry in AppContext.DataContext.ChangeTracker.Entries()
                .Where(e => e.State == EntityState.Added || e.State == EntityState.Modified || e.State == EntityState.Deleted).ToList())
            {
                if (entry.State == EntityState.Added)
                {
                    // Added entities were never saved, so they are detached and the context
                    // forgets them.
                    entry.State = EntityState.Detached;
                }
                else
                {
                    if (entry.State == EntityState.Modified)
                    {
                        // Original values are copied back before the state is reset. Otherwise the
                        // entity would keep its edited values while the tracker treats it as
                        // unchanged.
                        entry.CurrentValues.SetValues(entry.OriginalValues);
                    }
                    // Deleted entries go back to Unchanged, so the entity stays tracked and will
                    // not be deleted on the next save.
                    entry.State = EntityState.Unchanged;
                }
            }
        }

        /// <summary>
        /// Zprávy, které smí vidět aktuální uživatel: nepřihlášený (výchozí) uživatel a uživatel s právem na cizí
        /// dokumenty vidí všechny, ostatní jen své a ty, které nemají vlastníka.
        /// </summary>
        public static IQueryable<MessageInfo> FilterMessagesByUserRights(this IQueryable<MessageInfo> messages)
        {
            if (!User.IsLogged || User.HasRight(UserRights.OthersDocuments))
            {
                return messages;
            }

            // The id is copied into a local so that the query captures a plain Guid value.
            Guid userId = User.Current.Id;
            // Messages with no owner stay visible to every user.
            return messages.Where(item => item.OwnerId == null || item.OwnerId == userId);
        }

        /// <summary>
        /// Odstraní z XML deklarace oborů názvů a předpony: elementy i atributy mají jen místní názvy.
        /// </summary>
        public static string RemoveNamespaceDefinitions(string xml)
        {
            XElement root = XElement.Parse(xml, LoadOptions.PreserveWhitespace);
            foreach (XElement element in root.DescendantsAndSelf())
            {
                element.Name = element.Name.LocalName;
                // ToList takes a snapshot, because attributes are removed and added while the loop
                // runs.
                foreach (XAttribute attribute in element.Attributes().ToList())
                {
                    if (attribute.IsNamespaceDeclaration || attribute.Name.Namespace != XNamespace.None)
                    {
                        attribute.Remove();
                        // An unprefixed attribute always wins over a prefixed one with the same
                        // local name. For example, a:id="1" id="2" becomes id="2". Among several
                        // prefixed ones, the first is kept. Attributes added again move to the end
                        // of the element.
                        if (!attribute.IsNamespaceDeclaration && element.Attribute(attribute.Name.LocalName) == null)
                        {
                            element.Add(new XAttribute(attribute.Name.LocalName, attribute.Value));
                        }
                    }
                }
            }
            // PreserveWhitespace on parse and DisableFormatting on output keep whitespace text
            // exactly as it was read.
            return root.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Převede objekt na XML (XmlSerializer) v kódování UTF-8.
        /// </summary>
        public static string Serialize(object data)
        {
            var serializer = new XmlSerializer(data.GetType());
            using (var stream = new MemoryStream())
            {
                // UTF8Encoding(false) writes no BOM, so the returned string does not start with a
                // U+FEFF character.
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
                {
                    serializer.Serialize(writer, data);
                }
                // The writer is disposed before ToArray is called, which flushes all of its output
                // into the stream.
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        #endregion
    }
}
