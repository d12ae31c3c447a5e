/*
 * Maps one parsed FDAVKA line to a row class by its TYP value: "F", "V", "Z", "D" or "K" each
 * create a fresh row, which is filled from the dictionary and returned.
 */
using System;
using System.Collections.Generic;
using BrireDex.PortalParser.Sluzby.PorizeniVyuctovani.Fdavka;

namespace BrireDex.PortalParser.Sluzby.PorizeniVyuctovani
{
    public class PortalFdavkaRowManager
    {
        public PortalFdavkaRow GetRow(Dictionary<string, object> dictionary)
        {
            // TYP must be present and boxed as a string, i.e. map type "C". A missing key throws
            // KeyNotFoundException, and an unlisted value throws in the default branch.
            var typeOfRow = (string) dictionary["TYP"];

            IPortalFdavkaRow row = null;
            switch (typeOfRow)
            {
                case "F":
                    row = new PortalFdavkaRowF();
                    break;
                case "V":
                    row = new PortalFdavkaRowV();
                    break;
                case "Z":
                    row = new PortalFdavkaRowZ();
                    break;
                case "D":
                    row = new PortalFdavkaRowD();
                    break;
                case "K":
                    row = new PortalFdavkaRowK();
                    break;
                default:
                    throw new Exception(string.Format("Neznámý typ dat v FDAVKA! Typ: {0}", typeOfRow));
            }
            row.Fill(dictionary);

            return (PortalFdavkaRow)row;
        }
    }
}
