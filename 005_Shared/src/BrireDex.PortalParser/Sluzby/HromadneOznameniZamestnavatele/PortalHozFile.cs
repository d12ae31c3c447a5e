/*
 * Holds one HOZ file under the PortalHoz XML root. The constructor copies employer, period and
 * insurer from the parameter dictionary, and each AddRow call turns one dictionary into a
 * PortalHozRow appended to Rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BrireDex.PortalParser.Sluzby.HromadneOznameniZamestnavatele
{
    [XmlRoot("PortalHoz")]
    public class PortalHozFile : PortalFileBase, IPortalFile
    {
        public Obdobi Obdobi { get; set; }

        public TypesPortalFileEnum TypeFile
        {
            get
            {
                return TypesPortalFileEnum.HOZ;
            }
        }

        public IList<IPortalRow> AllRows
        {
            get
            {
                // Builds a new list on every call, so adding to the result does not change Rows.
                return Rows.Cast<IPortalRow>().ToList();
            }
        }
        private PortalHozFile()
        {
       
        }

        public PortalHozFile(Dictionary<string, Object> parametry)
        {
            Rows = new List<PortalHozRow>();
            Zamestnavatel = (Zamestnavatel)parametry["Zamestnavatel"];
            Obdobi = (Obdobi)parametry["Obdobi"];
            Pojistovna = (Pojistovna)parametry["Pojistovna"];
        }

        public void AddRow(Dictionary<string, Object> dictionary)
        {
            // Fill never sets the two house-number fields, so presetting them keeps them empty
            // strings rather than null.
            PortalHozRow portalHozRow = new PortalHozRow(){CisloOrientacni = "", CisloPopisne = ""};
            portalHozRow.Fill(dictionary);
            Rows.Add(portalHozRow);
        }

        public List<PortalHozRow> Rows { get; set; }
    }
}
