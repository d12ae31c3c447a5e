/*
 * File object for KDAVKA data: PortalParser passes each parsed line to AddRow, which turns it into
 * a PortalKdavkaRow and appends it to Rows, serialized under the root PortalVyuKdavka.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BrireDex.PortalParser.Sluzby.PorizeniVyuctovani
{
    [XmlRoot("PortalVyuKdavka")]
    public class PortalKdavkaFile : PortalFileBase, IPortalFile
    {
        public TypesPortalFileEnum TypeFile => TypesPortalFileEnum.VYU_KDAVKA;

        public IList<IPortalRow> AllRows
        {
            get
            {
                return Rows.Cast<IPortalRow>().ToList();//provede cast prvku v Rows na IPortalRow
            }
        }

        public void AddRow(Dictionary<string, object> dictionary)
        {
            var row = new PortalKdavkaRow();
            row.Fill(dictionary);
            Rows.Add(row);
        }

        public List<PortalKdavkaRow> Rows { get; set; }

        private PortalKdavkaFile()
        {
        }

        /// <summary>
        /// parametry must hold a Pojistovna under the key "Pojistovna", or KeyNotFoundException is
        /// thrown. Only this constructor creates Rows.
        /// </summary>
        public PortalKdavkaFile(Dictionary<string, object> parametry)
        {
            Rows = new List<PortalKdavkaRow>();
            Pojistovna = (Pojistovna)parametry["Pojistovna"];
        }
    }
}
