/*
 * Holds one medical-facility verification input file, tagged VERZZ_VSTUP and serialized under the
 * PortalVerzzVstup root. AddRow fills a PortalVerzzVstupRow from each dictionary and appends it to
 * Rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BrireDex.PortalParser.Sluzby.VerifikaceZdravotnickychZarizeni.Vstup
{
   [XmlRoot("PortalVerzzVstup")]
   public class PortalVerzzVstupFile : PortalFileBase, IPortalFile
    {
        #region IPortalFile Members

        public TypesPortalFileEnum TypeFile
        {
            get
            {
                return TypesPortalFileEnum.VERZZ_VSTUP;
            }
        }


        public IList<IPortalRow> AllRows
        {
            get
            {
                return Rows.Cast<IPortalRow>().ToList();
            }
        }
        /// <summary>
        /// Leaves Rows null, so AddRow on an instance made this way throws NullReferenceException
        /// until Rows is assigned.
        /// </summary>
        private PortalVerzzVstupFile()
        {
       
        }

        /// <summary>
        /// The parameter dictionary is not read.
        /// </summary>
        public PortalVerzzVstupFile(Dictionary<string, Object> parametry)
        {
            Rows = new List<PortalVerzzVstupRow>();
      
        }

        public void AddRow(Dictionary<string, Object> dictionary)
        {
            PortalVerzzVstupRow portalVerzzVstupRow = new PortalVerzzVstupRow();
            portalVerzzVstupRow.Fill(dictionary);
            Rows.Add(portalVerzzVstupRow);
        }
        #endregion

        public List<PortalVerzzVstupRow> Rows { get; set; }
    }
}
