using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

using ZallaDor.Framework.Common;

using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners.PortalZP;
using BrireDex.Business.Partners.PortalZP.Service;

namespace BrireDex.Business.Utility
{
    /// <summary>
    /// Hlídač složky jednoho portálu: ze souborů automatické složky a z ručně načtených souborů dělá zprávy.
    /// </summary>
    /// <remarks>
    /// Složky, vzor názvu souborů a příznaky archivace a odstranění se čtou z nastavení portálu (klíče
    /// {předpona}_FOLDER_AUTO, _FOLDER_ARCHIVE, _FILE_PATTERN, _ARCHIVE, _DELETE). Soubor automatické složky
    /// se po uložení zprávy ze složky odstraní (při archivaci se předtím zkopíruje do archivu), ručně načtený
    /// soubor se odstraní, jen je-li nastaveno odstranění.
    /// </remarks>
    public class FolderWatcher : IFolderWatcher
    {
        #region Locals

        private readonly Portal m_portal;
        private readonly Partner m_partner;
        private readonly Encoding m_encoding;

        #endregion

        #region Constructors

        /// <summary>
        /// Hlídač portálu; nastavení se čtou při vytvoření.
        /// </summary>
        public FolderWatcher(Portal portal)
        {
            m_portal = portal;
            // The prefix stays null for Portal ZP. Its folder properties then stay null, and
            // Process returns at once.
            string prefix = null;
            switch (portal)
            {
                case Portal.VzpB2B:
                    prefix = "VZP_B2B";
                    m_partner = Partner.B2B_Vzp;
                    m_encoding = Encoding.UTF8;
                    break;
                case Portal.ZPMVCR:
                    prefix = "ZPMVCR";
                    m_partner = Partner.ZPMVCR;
                    m_encoding = Encoding.UTF8;
                    break;
                case Portal.VzpPoint:
                    prefix = "VZP_POINT";
                    m_partner = Partner.VZPPoint;
                    // The encoding matters because files are read with it, in both Process and
                    // ProcessManualInput.
                    m_encoding = PortalZPHelper.PortalZpEncoding;
                    break;
                case Portal.PortalZP:
                    // Portál ZP má jen složku pro ruční načítání (PortalZPSettings.FolderManual).
                    m_partner = Partner.PortalZP_PZP;
                    m_encoding = PortalZPHelper.PortalZpEncoding;
                    break;
                default:
                    throw new NzsExceptionUnknownCase("portal", portal.ToString());
            }

            // For Portal ZP, InternalName is the portal name, since there is no settings prefix.
            InternalName = prefix ?? portal.ToString();
            if (prefix != null)
            {
                FolderPath = GetPath(prefix + "_FOLDER_AUTO");
                ArchivePath = GetPath(prefix + "_FOLDER_ARCHIVE");
                FilePattern = AppContext.Current.AppSettings[prefix + "_FILE_PATTERN"];
                Archive = GetFlag(prefix + "_ARCHIVE");
                Delete = GetFlag(prefix + "_DELETE");
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Ze souboru automatické složky vznikla zpráva; obsluha ji uloží a zavolá <see cref="PostProcessMessages"/>.
        /// </summary>
        public event MessageWatcherEventArgs.NewMessagesDelegate NewMesasge;

        /// <summary>
        /// Obsah souboru nejde určit; zpráva v argumentech se neukládá.
        /// </summary>
        public event MessageWatcherEventArgs.UnknownMessageDelegate UnknownMessage;

        /// <summary>
        /// Hlášení pro uživatele: hlídač složky žádné nevydává.
        /// </summary>
        public event UserMessageEventArgs.UserMessage UserMessage
        {
            // Empty accessors drop subscriptions, so handlers are never called.
            add { }
            remove { }
        }

        #endregion

        #region IFolderWatcher

        /// <summary>
        /// Vnitřní název hlídače (předpona klíčů nastavení).
        /// </summary>
        public string InternalName { get; private set; }

        /// <summary>
        /// Automaticky sledovaná složka; prázdná, není-li nastavena.
        /// </summary>
        public string FolderPath { get; private set; }

        /// <summary>
        /// Složka pro archivaci zpracovaných souborů.
        /// </summary>
        public string ArchivePath { get; private set; }

        /// <summary>
        /// Regulární výraz pro názvy sledovaných souborů; prázdný bere všechny soubory.
        /// </summary>
        public string FilePattern { get; private set; }

        /// <summary>
        /// Archivovat zdrojové soubory.
        /// </summary>
        public bool Archive { get; private set; }

        /// <summary>
        /// Po ručním načtení vymazat zdrojový soubor.
        /// </summary>
        public bool Delete { get; private set; }

        /// <summary>
        /// Odpovídá název souboru vzoru sledovaných souborů?
        /// </summary>
        public bool CanProcessFile(string fileName)
        {
            // The pattern is not anchored and ignores case. "xml$" matches "a.XML", and "xml" also
            // matches "xmlfile.txt".
            return string.IsNullOrEmpty(FilePattern) || Regex.IsMatch(fileName, FilePattern, RegexOptions.IgnoreCase);
        }

        #endregion

        #region IMessageWatcher

        /// <summary>
        /// Zpracuje soubory automatické složky, které odpovídají vzoru.
        /// </summary>
        public void Process(DateTime dateElapsed)
        {
            // An unset or missing folder makes every call a no-op.
            if (string.IsNullOrEmpty(FolderPath) || !Directory.Exists(FolderPath))
            {
                return;
            }

            // Only the file name, not the full path, is matched against the pattern.
            foreach (string file in Directory.GetFiles(FolderPath).Where(item => CanProcessFile(Path.GetFileName(item))))
            {
                try
                {
                    // An unknown file yields no messages and is not deleted, so it is read again
                    // on every run.
                    MessageWatcherEventArgs args = ProcessFile(file, File.ReadAllText(file, m_encoding), MessageSource.FileSystem);
                    if (args.Messages.Count > 0)
                    {
                        NewMesasge?.Invoke(this, args);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.Error(StringHelper.Format("BrireDex.Business.Utility.FolderWatcher.Process: {0}, soubor {1}", InternalName, file), ex);
                    // Whatever this file added to the context is discarded, so it is not saved
                    // together with a later file.
                    DataHelper.DiscardPendingChanges();
                }
            }
        }

        /// <summary>
        /// Udělá zprávu z ručně vybraného souboru (<paramref name="inputData"/> je jeho cesta).
        /// </summary>
        public MessageWatcherEventArgs ProcessManualInput(object inputData)
        {
            string path = (string)inputData;
            // The source is ManualInput, so PostProcessMessages deletes the file only when Delete
            // is set.
            return ProcessFile(path, File.ReadAllText(path, m_encoding), MessageSource.ManualInput);
        }

        /// <summary>
        /// Udělá zprávu z obsahu souboru bez názvu.
        /// </summary>
        public MessageWatcherEventArgs ProcessFileInString(string data)
        {
            // Without a path there is no archive name and no file, so PostProcessMessages skips
            // the message.
            return ProcessFile(null, data, MessageSource.ManualInput);
        }

        /// <summary>
        /// Po uložení zpráv archivuje jejich zdrojové soubory a odstraní je (soubory automatické složky vždy,
        /// ručně načtené podle nastavení).
        /// </summary>
        public void PostProcessMessages(object sender, MessageWatcherEventArgs args)
        {
            // Messages without a Name came from a string and have no file to archive or delete.
            foreach (MessageInfo message in args.Messages.Where(item => !string.IsNullOrEmpty(item.Name)))
            {
                if (!string.IsNullOrEmpty(message.ArchiveName))
                {
                    // CreateDirectory does nothing when the folder already exists.
                    Directory.CreateDirectory(ArchivePath);
                    // An archived file of the same name is overwritten.
                    File.Copy(message.Name, message.ArchiveName, true);
                }

                // Automatic-folder files are always deleted, or the next run would turn them into
                // messages again.
                if (message.MessageSource == MessageSource.FileSystem || Delete)
                {
                    File.Delete(message.Name);
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Zpráva z dat souboru: nová zpráva připravená k odeslání, přidaná do datového kontextu (neuložená).
        /// </summary>
        private MessageWatcherEventArgs ProcessFile(string path, string data, MessageSource source)
        {
            var args = new MessageWatcherEventArgs();
            var message = new MessageInfo
            {
                Id = DataHelper.GetNewIdentifier(),
                Name = path,
                Partner = m_partner,
                MessageType = GetMessageType(path == null ? null : Path.GetFileName(path), data),
                MessageSource = source,
                MessageState = MessageState.New,
                Received = DateTime.Now,
                Body = data,
                OwnerId = User.Current.Id
            };

            // An unknown message goes out in its own arguments and is not added to the context.
            // The returned arguments are empty, so no new-message handling follows.
            if (message.MessageType == MessageType.Unknown)
            {
                var unknown = new MessageWatcherEventArgs();
                unknown.Messages.Add(message);
                UnknownMessage?.Invoke(this, unknown);
                return args;
            }

            // An archive name is set only when archiving is on, the message has a path and an
            // archive folder is configured.
            if (Archive && path != null && !string.IsNullOrEmpty(ArchivePath))
            {
                message.ArchiveName = Path.Combine(ArchivePath, Path.GetFileName(path));
            }

            // The history entry is added while the state is still New. The text is then set again
            // for ReadyToSend.
            message.SetMessageStateText(message.Text);
            message.AddMessageDetail();
            message.MessageState = MessageState.ReadyToSend;
            message.SetMessageStateText(message.Text);
            // The message is only added to the context, not saved. Saving is left to the caller.
            AppContext.DataContext.MessageInfos.Add(message);

            args.Messages.Add(message);
            return args;
        }

        /// <summary>
        /// Typ zprávy podle obsahu (XML VZP B2B a ZP MV ČR) nebo podle přípony souboru, která je účelem dat
        /// Portálu ZP (HOZ, PPPZ, VYU); název souboru bez přípony je IČO zaměstnavatele.
        /// </summary>
        private MessageType GetMessageType(string fileName, string data)
        {
            switch (m_portal)
            {
                case Portal.VzpB2B:
                    // Non-XML data gives a null root, and so Unknown. Root names are compared in
                    // lower case, so the element's casing does not matter.
                    switch (GetXmlRoot(data)?.Name.LocalName.ToLower())
                    {
                        case "datazamestnavateleb2bpozadavek":
                            return MessageType.VZP_UOZ_2016;
                        case "oznameniudajuzamestnavateleb2bpozadavek":
                            return MessageType.VZP_OZEZ_2016;
                        case "prehledplatbyzamestnavateleb2bpozadavek":
                            return MessageType.VZP_PPZ_2016;
                        case "oznameniopojistencichzamestnavateleb2bpozadavek":
                            return MessageType.VZP_OPZ_2016;
                        case "vyuctovanizamestnavateleb2bpozadavek":
                            return MessageType.VZP_VYZ_2016;
                        default:
                            return MessageType.Unknown;
                    }

                case Portal.ZPMVCR:
                    XElement root = GetXmlRoot(data);
                    // PPZ is tested before HOZ, so a document containing both elements counts as
                    // PPZ. The root itself is included in the search.
                    if (root != null && root.DescendantsAndSelf("PPZ").Any())
                    {
                        return MessageType.ZPMVCR_PPZ;
                    }
                    return root != null && root.DescendantsAndSelf("HOZ").Any() ? MessageType.ZPMVCR_HOZ : MessageType.Unknown;

                case Portal.VzpPoint:
                    // VZP Point uses Portal ZP file extensions, but only HOZ and PPPZ map to its
                    // types. Other types are Unknown.
                    switch (GetPortalZpMessageType(fileName))
                    {
                        case MessageType.ZP_HOZ:
                            return MessageType.VZPPoint_HOZ;
                        case MessageType.ZP_PPPZ:
                            return MessageType.VZPPoint_PPPZ;
                        default:
                            return MessageType.Unknown;
                    }

                default:
                    return GetPortalZpMessageType(fileName);
            }
        }

        private static MessageType GetPortalZpMessageType(string fileName)
        {
            // A null name gives an empty extension and so Unknown. "12345678.hoz" gives "hoz",
            // which matches a DataUcel name regardless of case.
            string extension = Path.GetExtension(fileName ?? string.Empty).TrimStart('.');
            string name = Enum.GetNames(typeof(DataUcel)).FirstOrDefault(item => string.Equals(item, extension, StringComparison.OrdinalIgnoreCase));
            // Parsing uses the matched enum name, not the extension, so the exact casing is taken
            // from the enum.
            return name == null ? MessageType.Unknown : DataUcelConvert.GetDataUcel((DataUcel)Enum.Parse(typeof(DataUcel), name));
        }

        /// <summary>
        /// Kořen XML bez jmenných prostorů; null, nejde-li o XML.
        /// </summary>
        private static XElement GetXmlRoot(string data)
        {
            try
            {
                // Namespaces are removed so that root and element names compare without them. Only
                // XmlException means "not XML"; other exceptions propagate.
                return XElement.Parse(DataHelper.RemoveNamespaceDefinitions(data));
            }
            catch (XmlException)
            {
                return null;
            }
        }

        /// <summary>
        /// Složka z nastavení: oddělovače Windows se převedou, relativní cesta je vůči složce aplikace.
        /// </summary>
        private static string GetPath(string key)
        {
            string path = AppContext.Current.AppSettings[key];
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }

            // Path.Combine returns a rooted setting unchanged, so absolute folders work. A
            // relative "import\auto" is placed under the application folder.
            return Path.Combine(AppContext.Current.ApplicationPath, path.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Příznak z nastavení.
        /// </summary>
        private static bool GetFlag(string key)
        {
            // false is passed as the default value.
            return ConvertHelper.GetValue(AppContext.Current.AppSettings[key], false);
        }

        #endregion
    }
}
