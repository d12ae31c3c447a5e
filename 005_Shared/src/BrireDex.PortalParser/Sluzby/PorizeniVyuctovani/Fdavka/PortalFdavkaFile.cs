/*
 * Holds one F-batch billing file whose Rows list is typed as the base PortalFdavkaRow. AddRow
 * hands each dictionary to a row manager and appends whatever row it returns. The XmlInclude
 * attributes let XmlSerializer write the five derived row types inside that base-typed list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BrireDex.PortalParser.Sluzby.PorizeniVyuctovani.Fdavka
{
   [XmlRoot("PortalVyuFdavka")]
   [XmlInclude(typeof(PortalFdavkaRowF))]
   [XmlInclude(typeof(PortalFdavkaRowD))]
   [XmlInclude(typeof(PortalFdavkaRowK))]
   [XmlInclude(typeof(PortalFdavkaRowV))]
   [XmlInclude(typeof(PortalFdavkaRowZ))]
   public class PortalFdavkaFile : PortalFileBase, IPortalFile
    {
        /// <summary>
        /// Created with every instance, including one made through the parameterless constructor.
        /// </summary>
        PortalFdavkaRowManager portalFdavkaRowManager = new PortalFdavkaRowManager();

        public TypesPortalFileEnum TypeFile
        {
            get
            {
                return TypesPortalFileEnum.VYU_FDAVKA;
            }
        }

        public IList<IPortalRow> AllRows
        {
            get
            {
                return Rows.Cast<IPortalRow>().ToList();
            }
        }
      
        private PortalFdavkaFile()
        {
       
        }

        public PortalFdavkaFile(Dictionary<string, Object> parametry)
        {
            Rows = new List<PortalFdavkaRow>();
            // Only the insurer is read, and a missing key throws KeyNotFoundException.
            Pojistovna = (Pojistovna)parametry["Pojistovna"];
        }

        public void AddRow(Dictionary<string, Object> dictionary)
        {
            Rows.Add(portalFdavkaRowManager.GetRow(dictionary));
        }


        public List<PortalFdavkaRow> Rows { get; set; }
    }
}
