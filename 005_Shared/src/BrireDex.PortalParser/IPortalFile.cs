/*
 * Declares the shared contracts for portal data. These are a type tag, a file that gathers rows
 * built from string-keyed dictionaries, a row that fills itself from one such dictionary, and a
 * parser that produces a file from a name or an in-memory string.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.Xml;

namespace BrireDex.PortalParser
{
    public enum TypesPortalFileEnum
    {
        /// <summary>
        /// Zero is the enum's default value, and none of the file classes here returns it as
        /// TypeFile.
        /// </summary>
        Neznamy = 0,
        HOZ,
        PPPZ,
        VYU_FDAVKA,
        VYU_KDAVKA,
        VERZZ_VYSTUP,
        VERZZ_VSTUP,
        VERPOJ_VSTUP,
        VERPOJ_VYSTUP
    }

    public interface IPortalFile
    {
        Pojistovna Pojistovna { get; set; }
        TypesPortalFileEnum TypeFile { get; }
        String FileName { get; set; }
        IList<IPortalRow> AllRows { get; }
        void AddRow(Dictionary<string, Object> dictionary);
    }

    public interface IPortalRow
    {
        void Fill(Dictionary<string, Object> dictionary);
    }

    public interface IPortalParser
    {
        XmlDocument GetXmlDocumentFromParseFile(Object portalFile);
        IPortalFile ParseFile(String fileName, TypesPortalFileEnum typ, Dictionary<string, Object> parametry);
        IPortalFile ParseFile(String fileName, String dataAsString, Encoding dataEncoding, TypesPortalFileEnum typ, Dictionary<string, Object> parametry);
    }
}
