/*
 * File object for PPPZ data: each parsed line goes through AddRow into a new PortalPppzRow in
 * Rows, and the whole file serializes under the root PortalPppz.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BrireDex.PortalParser.Sluzby.PrehledPlatebPojistnehoZamestnavatele
{
    [XmlRoot("PortalPppz")]
    public class PortalPppzFile : PortalFileBase, IPortalFile
    {
        public TypesPortalFileEnum TypeFile
        {
            get { return TypesPortalFileEnum.PPPZ; }
        }

        /// <summary>
        /// Builds a new list on every call, so adding to it leaves Rows unchanged.
        /// </summary>
        public IList<IPortalRow> AllRows
        {
            get
            {
                //provede cast prvku v Rows na IPortalRow
                return Rows.Cast<IPortalRow>().ToList();
            }
        }

        public void AddRow(Dictionary<string, object> dictionary)
        {
            var row = new PortalPppzRow();
            row.Fill(dictionary);
            Rows.Add(row);
        }

        public List<PortalPppzRow> Rows { get; set; }

        private PortalPppzFile()
        {
        }

        public PortalPppzFile(Dictionary<string, object> parametry)
        {
            Rows = new List<PortalPppzRow>();
            // Both the "Zamestnavatel" and "Pojistovna" keys are required in parametry; if either
            // is missing, KeyNotFoundException is thrown.
            Zamestnavatel = (Zamestnavatel) parametry["Zamestnavatel"];
            Pojistovna = (Pojistovna) parametry["Pojistovna"];
        }
    }
}
