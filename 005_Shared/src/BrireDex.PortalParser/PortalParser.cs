/*
 * Turns fixed-width text records into typed row objects. A factory ParseFile picks the file class
 * for a TypesPortalFileEnum value, and GetFileMap reads that type's column layout from
 * FileFormats.xml. ParseData cuts each input line into a name-to-value dictionary, and the file
 * object's AddRow turns that dictionary into a row. Lines come either from a file on disk in the
 * ibm852 code page or from a string written to memory in a given encoding. One dictionary instance
 * is cleared and refilled for every line, so AddRow must copy values out before the next line is
 * read.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace BrireDex.PortalParser
{
    public class PortalParser : IPortalParser
    {
        #region methods
        /// <summary>
        /// Serializes with an XmlSerializer built for the runtime type, so the root and attributes
        /// come from the concrete class (for example PortalPppz for PortalPppzFile). The stream is
        /// rewound before Load because Load reads from the current position and would otherwise
        /// find no root element. A null argument throws at GetType.
        /// </summary>
        public XmlDocument GetXmlDocumentFromParseFile(object portalFile)
        {
            Type typ = portalFile.GetType();

            XmlDocument doc = new XmlDocument();
            XmlSerializer xSer = new XmlSerializer(typ);
            Stream st = new MemoryStream();
            xSer.Serialize(st, portalFile);
            st.Seek(0, SeekOrigin.Begin);
            doc.Load(st);

            return doc;
        }
        /// <summary>
        /// Reads the file line by line as ibm852 and appends one row per line, blank lines
        /// included, with the layout chosen by portalFile.TypeFile. The map is loaded before the
        /// existence check, so FileFormats.xml is read even when the file is missing; in that case
        /// the object comes back with no rows.
        /// </summary>
        public IPortalFile ParseFile(string fileName, IPortalFile portalFile)
        {
            Encoding encoding = Encoding.GetEncoding("ibm852");
            var dictionary = new Dictionary<string, object>();

            Maps maps = GetFileMap(portalFile.TypeFile);

            if (File.Exists(fileName))
            {
                var streamReader = new StreamReader(fileName, encoding);

                while (!streamReader.EndOfStream)
                {
                    var line = streamReader.ReadLine();
                    //line je v ASCII kódu. Je nutné ho prevest do UTF-8, aby byly věděly všechny české znaky
                    line = ConvertEncoding(line, encoding, Encoding.UTF8);

                    // rozparsování dat na datovou strukturu
                    ParseData(dictionary, maps, line);

                    //dictionary je datová struktura tvořená jedním řádkem souboru

                    #region naplnění portalFile
                    portalFile.AddRow(dictionary);
                    #endregion
                }
                streamReader.Close();
            }
            return portalFile;
        }
        /// <summary>
        /// Same flow as the file overload, except the text is first written into a MemoryStream
        /// with fileEncoding and then read back with the same encoding. Null or empty dataString
        /// adds no rows, though GetFileMap still runs first.
        /// </summary>
        public IPortalFile ParseFile(string dataString, Encoding fileEncoding, IPortalFile portalFile)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (StreamWriter sw = new StreamWriter(ms, fileEncoding))
                {
                    sw.Write(dataString);
                    // Without Flush the buffered characters would not yet be in ms, and the reader
                    // would see an empty or truncated stream.
                    sw.Flush();

                    var dictionary = new Dictionary<string, object>();

                    Maps maps = GetFileMap(portalFile.TypeFile);

                    if (string.IsNullOrEmpty(dataString) == false)
                    {
                        if (ms.CanSeek)
                        {
                            ms.Seek(0, SeekOrigin.Begin);
                        }

                        var streamReader = new StreamReader(ms, fileEncoding);

                        while (!streamReader.EndOfStream)
                        {
                            var line = streamReader.ReadLine();
                            //line je v ASCII kódu. Je nutné ho prevest do UTF-8, aby byly věděly všechny české znaky
                            line = ConvertEncoding(line, fileEncoding, Encoding.UTF8);

                            // rozparsování dat na datovou strukturu
                            ParseData(dictionary, maps, line);

                            //dictionary je datová struktura tvořená jedním řádkem souboru

                            #region naplnění portalFile
                            portalFile.AddRow(dictionary);
                            #endregion
                        }
                        streamReader.Close();
                    }
                }
            }
            return portalFile;
        }
        /// <summary>
        /// Metoda slouží k převodu datového stringu v daném kódování na string v cílovém kódování.
        /// </summary>
        /// <param name="input">Datový string v daném kódování.</param>
        /// <param name="sourceEncoding">Zdrojové kódování.</param>
        /// <param name="targetEncoding">Cílové kódování.</param>
        /// <returns>Datový string v cílovém kódování</returns>
        public static string ConvertEncoding(string input, Encoding sourceEncoding, Encoding targetEncoding)
        {
            //Složitá konverze je nutná z důvodu určení UTF-8 konvertoru 
            //- jinak hodnoty nejsou v UTF-8 přesně převedeny
            byte[] sourceBytes = sourceEncoding.GetBytes(input);
            // Round trip: the text is encoded with sourceEncoding, the bytes are re-encoded into
            // targetEncoding, and then decoded. Characters that sourceEncoding cannot represent
            // are already replaced by its fallback at GetBytes and stay replaced.
            byte[] targetBytes = Encoding.Convert(sourceEncoding, targetEncoding, sourceBytes);
            return targetEncoding.GetString(targetBytes);
        }
        /// <summary>
        /// Parsuje data do dictionary podle mapy
        /// </summary>
        /// <param name="dictionary">Datová struktura, do které bude parsovat.</param>
        /// <param name="map">Mapa pro parsování.</param>
        /// <param name="line">Data k parsování.</param>
        private void ParseData(Dictionary<string, object> dictionary, Maps map, string line)
        {
            // Clearing stops values from the previous line leaking in; the caller must have copied
            // what it needs, which AddRow does through Fill.
            dictionary.Clear(); //kazdy red na řádku má jiný dictionary

            // Character offset into line; it moves only for fields that are actually read, so
            // fields of other record types take no space.
            int lineIndex = 0;

            var lineType = ""; // slouží pro rozlišení typu záznamu v FDAVKA

            foreach (var item in map)
            {
                // For a special map, the first field's raw, untrimmed slice at offset 0 becomes
                // the record type, e.g. a first field of Lenght 1 on line "D0421..." gives
                // lineType "D".
                if (map.Speciality != "" && lineType == "") //Speciality - co je třeba u souboru řešit - je to pouze pro FDAVKA, na ostatních souborech je to prázdný sring
                {
                    lineType = line.Substring(lineIndex, item.Lenght);
                }

                // lineType indikuje typ záznamu - jen pro FDAVKA
                // Special je parametr mapy (co je třeba u položky speciálně řešit) - default je prázdný string - zpracuj normálně (u FDAVKA se zpracovává podle lineType)
                if (lineType == item.Special || item.Special == "")
                {
                    // Continuing the example, fields marked "D" are read at consecutive offsets,
                    // while fields marked "Z" or "V" are skipped without moving lineIndex, so each
                    // record type's fields begin right after the shared ones. Substring throws
                    // ArgumentOutOfRangeException when the line is shorter than the fields being
                    // read.
                    string part = line.Substring(lineIndex, item.Lenght);
                    part = part.Trim(); // Odstranění mezer na začátku a konci proměnné

                    #region Parsování dat
                    // The type code fixes the boxed type stored under item.Name: "C" string,
                    // "D"/"D2" DateTime, "N" Int64, "$" decimal. Row Fill methods unbox these with
                    // exact casts, so the code in FileFormats.xml must match each property's type.
                    // Add throws ArgumentException if two read fields share a name.
                    switch (item.TypeTarget)
                    {
                        case "C":
                            dictionary.Add(item.Name, part);
                            break;

                        case "D":
                            if (!string.IsNullOrEmpty(part))
                            {
                                dictionary.Add(item.Name, DateTime.ParseExact(part, "ddMMyyyy", CultureInfo.InvariantCulture));
                            }
                            else
                            {
                                //Manuálně urči defaultní hodnotu pro typ DateTime
                                dictionary.Add(item.Name, DateTime.MinValue);
                            }
                            break;

                        case "N":
                            if (!string.IsNullOrEmpty(part))
                            {
                                // e.g. "0042" gives 42, while "12a" throws FormatException.
                                dictionary.Add(item.Name, Convert.ToInt64(part));
                            }
                            else
                            {
                                //Manuálně urči defaultní hodnotu pro typ Int64
                                dictionary.Add(item.Name, (Int64)0);
                            }
                            break;

                        case "$":
                            if (!string.IsNullOrEmpty(part))
                            {
                                // The en-US culture makes the dot the decimal separator, so
                                // "1234.50" gives 1234.50m on any machine culture.
                                dictionary.Add(item.Name, Convert.ToDecimal(part, cultureInfoForParsing));
                            }
                            else
                            {
                                //Manuálně urči defaultní hodnotu pro typ Decimal
                                dictionary.Add(item.Name, decimal.Zero);
                            }
                            break;

                        case "D2":
                            if (!string.IsNullOrEmpty(part))
                            {
                                dictionary.Add(item.Name, DateTime.ParseExact(part, "dd-MMM-yyyy", CultureInfo.InvariantCulture));
                            }
                            else
                            {
                                //Manuálně urči defaultní hodnotu pro typ DateTime
                                dictionary.Add(item.Name, DateTime.MinValue);
                            }
                            break;

                        // Unknown codes store nothing, but the offset still advances past the
                        // field, so later columns stay aligned.
                        default:
                            break;
                    }
                    #endregion
                    lineIndex += item.Lenght; // posun k dalšímu fieldu
                }
            }
        }
        #endregion

        /// <summary>
        /// Read only by the "$" branch; as a public instance field it can be replaced before
        /// parsing to accept another separator.
        /// </summary>
        public CultureInfo cultureInfoForParsing = new CultureInfo("en-US"); //tato kultura je potřeba kvůli parsování s desetinou tečkou

        #region static properties
        private static string fileFormats = string.Empty;
        /// <summary>
        /// Resolved on first access as FileFormats.xml in the entry assembly's directory, then
        /// cached in the static field for the rest of the process.
        /// </summary>
        public static string FileFormats
        {
            get
            {
                if (string.IsNullOrEmpty(fileFormats))
                {
                    fileFormats = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "FileFormats.xml");
                }
                return fileFormats;
            }
        }
        #endregion

        public Maps GetFileMap(TypesPortalFileEnum typ)
        {
            Maps maps = null;
            var doc = new XmlDocument();
            doc.Load(FileFormats);
            var portal = doc.DocumentElement.SelectSingleNode(String.Format("//Portal[@id='{0}']", typ.ToString()));
            if (portal != null)
            {
                maps = ReadMap(portal);
            }
            return maps;
        }

        /// <summary>
        /// Builds columns in document order, which is also the order they are cut from each line.
        /// The speciality, name, type and lenght attributes are required, or a
        /// NullReferenceException escapes; lenght must be an integer string. Child nodes with any
        /// other name, such as comments, are ignored.
        /// </summary>
        private Maps ReadMap(XmlNode xmlNode)
        {
            var maps = new Maps();
            maps.Speciality = xmlNode.Attributes["speciality"].Value;
            foreach (XmlNode childNode in xmlNode.ChildNodes)
            {
                if (childNode.Name == "Map")
                {
                    var map = new Map();
                    map.Name = childNode.Attributes["name"].Value;
                    map.TypeTarget = childNode.Attributes["type"].Value;
                    map.Lenght = Convert.ToInt32(childNode.Attributes["lenght"].Value);
                    // A missing special attribute makes the indexer return null, so .Value throws
                    // and the catch keeps the default empty Special.
                    try
                    {
                        map.Special = childNode.Attributes["special"].Value;
                    }
                    catch (NullReferenceException) {} // když chybí Special v XML - není to chyba! Jednoduše se přeskočí.
                    maps.Add(map);
                }
            }
            return maps;
        }

        /// <summary>
        /// Creates the empty file object for typ from parametry, names it, and parses fileName into
        /// it. Neznamy returns null, and values outside the listed members throw. An empty fileName
        /// returns the object without rows.
        /// </summary>
        public IPortalFile ParseFile(string fileName, TypesPortalFileEnum typ, Dictionary<string, object> parametry)
        {
            IPortalFile portalFile;
            switch (typ)
            {
                case TypesPortalFileEnum.Neznamy:
                    portalFile = null;

                    break;
                case TypesPortalFileEnum.HOZ:
                    portalFile = new Sluzby.HromadneOznameniZamestnavatele.PortalHozFile(parametry);

                    break;
                case TypesPortalFileEnum.PPPZ:
                    portalFile = new Sluzby.PrehledPlatebPojistnehoZamestnavatele.PortalPppzFile(parametry);

                    break;
                case TypesPortalFileEnum.VYU_FDAVKA:
                    portalFile = new Sluzby.PorizeniVyuctovani.Fdavka.PortalFdavkaFile(parametry);
                    break;
                case TypesPortalFileEnum.VYU_KDAVKA:
                    portalFile = new Sluzby.PorizeniVyuctovani.PortalKdavkaFile(parametry);
                    break;
                case TypesPortalFileEnum.VERZZ_VYSTUP:
                    portalFile = new Sluzby.VerifikaceZdravotnickychZarizeni.Vystup.PortalVerzzFile(parametry);
                    break;
                case TypesPortalFileEnum.VERZZ_VSTUP:
                    portalFile = new Sluzby.VerifikaceZdravotnickychZarizeni.Vstup.PortalVerzzVstupFile(parametry);
                    break;
                case TypesPortalFileEnum.VERPOJ_VYSTUP:
                    portalFile = new Sluzby.VerifikacePojistencu.Vystup.PortalVerpojFile(parametry);
                    break;
                case TypesPortalFileEnum.VERPOJ_VSTUP:
                    portalFile = new Sluzby.VerifikacePojistencu.Vstup.PortalVerpojVstupFile(parametry);
                    break;

                default:
                    throw new ArgumentOutOfRangeException("typ");
            }
            if (portalFile == null)
            {
                return null;
            }
            // An existing path is reduced to its file name, e.g. "in\x.txt" becomes "x.txt"; a
            // path that does not exist is kept as given. A null fileName stays null and is then
            // parsed as a missing file, giving no rows.
            portalFile.FileName = fileName == "" ? "" : File.Exists(fileName) ? Path.GetFileName(fileName) : fileName;

            if (fileName != "")
            {
                return ParseFile(fileName, portalFile);
            }
            else
            {
                return portalFile;
            }
        }

        /// <summary>
        /// Same factory as above, but the content comes from dataAsString decoded with
        /// dataEncoding; fileName only sets FileName and is not read. Null or empty data gives no
        /// rows.
        /// </summary>
        public IPortalFile ParseFile(string fileName, string dataAsString, Encoding dataEncoding, TypesPortalFileEnum typ, Dictionary<string, object> parametry)
        {
            IPortalFile portalFile;
            switch (typ)
            {
                case TypesPortalFileEnum.Neznamy:
                    portalFile = null;

                    break;
                case TypesPortalFileEnum.HOZ:
                    portalFile = new Sluzby.HromadneOznameniZamestnavatele.PortalHozFile(parametry);

                    break;
                case TypesPortalFileEnum.PPPZ:
                    portalFile = new Sluzby.PrehledPlatebPojistnehoZamestnavatele.PortalPppzFile(parametry);

                    break;
                case TypesPortalFileEnum.VYU_FDAVKA:
                    portalFile = new Sluzby.PorizeniVyuctovani.Fdavka.PortalFdavkaFile(parametry);
                    break;
                case TypesPortalFileEnum.VYU_KDAVKA:
                    portalFile = new Sluzby.PorizeniVyuctovani.PortalKdavkaFile(parametry);
                    break;
                case TypesPortalFileEnum.VERZZ_VYSTUP:
                    portalFile = new Sluzby.VerifikaceZdravotnickychZarizeni.Vystup.PortalVerzzFile(parametry);
                    break;
                case TypesPortalFileEnum.VERZZ_VSTUP:
                    portalFile = new Sluzby.VerifikaceZdravotnickychZarizeni.Vstup.PortalVerzzVstupFile(parametry);
                    break;
                case TypesPortalFileEnum.VERPOJ_VYSTUP:
                    portalFile = new Sluzby.VerifikacePojistencu.Vystup.PortalVerpojFile(parametry);
                    break;
                case TypesPortalFileEnum.VERPOJ_VSTUP:
                    portalFile = new Sluzby.VerifikacePojistencu.Vstup.PortalVerpojVstupFile(parametry);
                    break;

                default:
                    throw new ArgumentOutOfRangeException("typ");
            }
            if (portalFile == null)
            {
                return null;
            }
            portalFile.FileName = fileName == "" ? "" : File.Exists(fileName) ? Path.GetFileName(fileName) : fileName;

            if (string.IsNullOrEmpty(dataAsString) == false)
            {
                return ParseFile(dataAsString, dataEncoding, portalFile);
            }
            else
            {
                return portalFile;
            }
        }
    }
}
