/*
 * Stores a report's printer settings, margins, paper kind and orientation in an XML file and reads
 * them back, using SerizalizeHelper to run XmlSerializer over this class. Load returns null when
 * the file is missing or cannot be read or deserialized, so callers need a fallback.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
namespace BrireDex.Win.Reports
{
    [XmlRoot("PrintSettings")]
    public class PrintSettings
    {
        [XmlElement("PrinterSettings")]
        public PrinterSettings ReportPrinterSettings { get; set; }
        [XmlElement("Margins")]
        public Margins ReportMargins { get; set; }
        [XmlElement("PaperKind")]
        public PaperKind ReportPaperKind { get; set; }
        [XmlElement("Landscape")]
        public bool ReportLandscape { get; set; }
        public PrintSettings()
        {

        }

        public void Save(string fileName)
        {
            // Nothing is written while no printer settings are set, so an existing file is left as
            // it was.
            if (ReportPrinterSettings == null) { return; }
            if (!Directory.Exists(Path.GetDirectoryName(fileName)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            }
            // An empty print-file name gets a default path before saving; if accessing the
            // property throws, the catch assigns the same default.
            try
            {
                if (string.IsNullOrEmpty(ReportPrinterSettings.PrintFileName))
                {
                    ReportPrinterSettings.PrintFileName = "C:/print.prn";
                }

            }
            catch (Exception)
            {
                ReportPrinterSettings.PrintFileName = "C:/print.prn";
            }
            var serializer = new SerizalizeHelper<PrintSettings>();
            XElement element;
            // Serializes into an in-memory XElement first and only then writes it to fileName.
            serializer.Serialize(out element, this);
            element.Save(fileName);
        }

        public static PrintSettings Load(string fileName)
        {
            if (File.Exists(fileName))
            {
                try
                {
                    XElement element = XElement.Load(fileName);
                    var serializer = new SerizalizeHelper<PrintSettings>();
                    return serializer.Deserialize(element);
                }
                catch (Exception)
                {
                    return null;
                }

            }
            else
            {
                return null;
            }
        }
    }
}
