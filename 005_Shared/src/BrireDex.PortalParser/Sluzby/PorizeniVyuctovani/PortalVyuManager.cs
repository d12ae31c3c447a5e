/*
 * Parses an FDAVKA file and a KDAVKA file with the same parametry and exposes both as child
 * elements of one PortalVyu XML document.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using BrireDex.PortalParser.Sluzby.PorizeniVyuctovani.Fdavka;

namespace BrireDex.PortalParser.Sluzby.PorizeniVyuctovani
{
    [XmlRoot("PortalVyu")]
    [XmlInclude(typeof(Pojistovna))]
    public class PortalVyuManager
    {
        [XmlElement("PortalVyuFdavka")]
        public PortalFdavkaFile FDavkaFile { get; set; }

        [XmlElement("PortalVyuKdavka")]
        public PortalKdavkaFile KDavkaFile { get; set; }

        private PortalVyuManager()
        {
        }

        public PortalVyuManager(string fileNameFDavka, string fileNameKDavka, Dictionary<string, object> parametry)
        {
            var pr = new PortalParser();

            // An empty file name yields an object without rows, and each cast matches the class
            // the factory creates for that enum value.
            FDavkaFile = (PortalFdavkaFile) pr.ParseFile(fileNameFDavka, TypesPortalFileEnum.VYU_FDAVKA, parametry);
            KDavkaFile = (PortalKdavkaFile) pr.ParseFile(fileNameKDavka, TypesPortalFileEnum.VYU_KDAVKA, parametry);
        }
    }
}
