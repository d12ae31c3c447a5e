/*
 * Feeds fixed-width insurer files, built field by field, through PortalParser and checks both the
 * typed rows and the XML those rows are serialized into. Parsing needs FileFormats.xml for its
 * field maps, so the static constructor points the parser's cached path at the build's copy before
 * any test runs. Insurer file types read the insurer, employer and period from the parameter
 * dictionary and throw without them, while the verification outputs need none. Input goes in
 * either as a temporary Cp852 file or as a string with its encoding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using BrireDex.PortalParser;
using BrireDex.PortalParser.Sluzby.HromadneOznameniZamestnavatele;
using BrireDex.PortalParser.Sluzby.PorizeniVyuctovani;
using BrireDex.PortalParser.Sluzby.PorizeniVyuctovani.Fdavka;
using BrireDex.PortalParser.Sluzby.PrehledPlatebPojistnehoZamestnavatele;
using Xunit;
using Parser = BrireDex.PortalParser.PortalParser;

namespace BrireDex.Tests.PortalParser
{
    public class PortalParserTests
    {
        /// <summary>
        /// Code page 852 is the single-byte encoding the files are written and read in; the Czech
        /// letters in the data show whether it is applied.
        /// </summary>
        static readonly Encoding Cp852 = Encoding.GetEncoding(852);

        static PortalParserTests()
        {
            UseFileFormatsOfTheBuild();
        }

        /// <summary>
        /// The parser reads FileFormats.xml beside Assembly.GetEntryAssembly(), which is null inside the test
        /// runner's domain: its cached path is set to the copy that the build puts beside the test assemblies.
        /// </summary>
        internal static void UseFileFormatsOfTheBuild()
        {
            // Sets the private static field by reflection. If that field is renamed, GetField
            // returns null and the call fails.
            typeof(Parser).GetField("fileFormats", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FileFormats.xml"));
        }

        static readonly Pojistovna Vzp = new Pojistovna { Kod = "111", Zkratka = "VZP", LogoSoubor = "vzp.png" };

        /// <summary>
        /// A new dictionary per call, so no test shares parameter objects with another.
        /// </summary>
        static Dictionary<string, object> Parametry() => new Dictionary<string, object>
        {
            ["Pojistovna"] = Vzp,
            ["Zamestnavatel"] = new Zamestnavatel { Nazev = "Strojírny Plzeň s.r.o.", Ico = "12345678" },
            ["Obdobi"] = new Obdobi { Rok = "2024", Mesic = "03" },
        };

        /// <summary>One fixed-width line: each value padded to its field width of FileFormats.xml.</summary>
        static string Line(params (string Value, int Width)[] fields) => string.Concat(fields.Select(f => f.Value.PadRight(f.Width)));

        /// <summary>
        /// Gives null when the XPath matches nothing, so a missing attribute fails Assert.Equal
        /// with a null instead of throwing.
        /// </summary>
        static string Attr(XmlDocument doc, string xpath) => doc.SelectSingleNode(xpath)?.Value;

        static string TempFile(params string[] lines)
        {
            var path = Path.Combine(Path.GetTempPath(), "BrireDex_" + Guid.NewGuid().ToString("N") + ".txt");
            // Lines are joined with CRLF and end with one more, and they are written in Cp852, so
            // the parser must decode them the same way.
            File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n", Cp852);
            return path;
        }

        /// <summary>
        /// Builds one HOZ line of 153 characters with street and postcode fixed. PadRight never
        /// truncates, so a value longer than its width would shift every later field.
        /// </summary>
        static string Hoz(string kod, string cislo, string prijmeni, string jmeno, string datum, string obec) =>
            Line((kod, 1), (cislo, 10), (prijmeni, 35), (jmeno, 24), (datum, 8), ("Husova 12", 35), (obec, 35), ("30100", 5));

        [Fact]
        public void HozFileInCp852BecomesRowsAndXml()
        {
            var path = TempFile(Hoz("P", "8001011234", "Dvořák", "Jiří", "01032024", "Plzeň"), Hoz("O", "7552123456", "Nováková", "Žofie", "31032024", "Plzeň"));
            try
            {
                var parser = new Parser();
                var file = (PortalHozFile)parser.ParseFile(path, TypesPortalFileEnum.HOZ, Parametry());

                Assert.Equal(Path.GetFileName(path), file.FileName);
                Assert.Equal(2, file.AllRows.Count);
                Assert.Equal("Dvořák", file.Rows[0].Prijmeni);
                // Dates are read as day, month, year: 31032024 becomes 31 March 2024.
                Assert.Equal(new DateTime(2024, 3, 31), file.Rows[1].DatumZmeny);
                Assert.Equal("Žofie", file.Rows[1].Jmeno);
                Assert.Equal("30100", file.Rows[1].Psc);

                var xml = parser.GetXmlDocumentFromParseFile(file);
                Assert.Equal("PortalHoz", xml.DocumentElement.Name);
                Assert.Equal("03", Attr(xml, "/PortalHoz/Obdobi/@Mesic"));
                Assert.Equal("12345678", Attr(xml, "/PortalHoz/Zamestnavatel/@Ico"));
                // XPath positions start at 1, so PortalHozRow[1] is the first line.
                Assert.Equal("Dvořák", Attr(xml, "/PortalHoz/Rows/PortalHozRow[1]/@Prijmeni"));
                // The first line's 01032024 is written out as an ISO date with a midnight time.
                Assert.Equal("2024-03-01T00:00:00", Attr(xml, "/PortalHoz/Rows/PortalHozRow[1]/@DatumZmeny"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void PppzDataInMemoryBecomesRowsAndXml()
        {
            // A 64-character PPPZ record. The 12 and 61560 fields become longs, 20042024 becomes
            // the due date, and the blank 8-character field is the correction date.
            var data = Line(("12345678", 8), ("01", 2), ("111", 3), ("2024", 4), ("03", 2), ("12", 6), ("456000", 10), ("61560", 10), ("20042024", 8), ("A", 3), ("", 8));
            var parser = new Parser();
            var file = (PortalPppzFile)parser.ParseFile("12345678.txt", data, Cp852, TypesPortalFileEnum.PPPZ, Parametry());

            var row = Assert.Single(file.Rows);
            Assert.Equal(12L, row.PocPoj);
            Assert.Equal(61560L, row.Kc);
            Assert.Equal(new DateTime(2024, 4, 20), row.DatSplat);
            // A blank date field gives DateTime.MinValue, not an error.
            Assert.Equal(DateTime.MinValue, row.DatOpr);

            var xml = parser.GetXmlDocumentFromParseFile(file);
            Assert.Equal("VZP", Attr(xml, "/PortalPppz/Pojistovna/@Zkratka"));
            Assert.Equal("456000", Attr(xml, "/PortalPppz/Rows/PortalPppzRow/@VYMZAKL"));

            // An empty file name is still accepted and gives the same single row.
            Assert.Single(((PortalPppzFile)parser.ParseFile("", data, Cp852, TypesPortalFileEnum.PPPZ, Parametry())).Rows);
        }

        /// <summary>
        /// One record of each FDAVKA type; the first character selects the type and, with it, the
        /// field widths that follow.
        /// </summary>
        static readonly string[] Fdavka =
        {
            Line(("F", 1), ("4.1", 5), ("12345678", 8), ("87654321", 8), ("", 2), ("111", 3), ("01", 2), ("1", 5), ("2", 5), ("0100", 4), ("", 10), ("", 6), ("1234567890", 10), ("A", 1), ("B", 1)),
            Line(("V", 1), ("2024000001", 10), ("05042024", 8), ("05052024", 8), ("3", 2), ("2024", 4), ("15320.50", 12), ("1532", 10), ("1200.25", 12), ("2", 5), ("111", 3), ("vyúčtování", 40)),
            Line(("Z", 1), ("2024000002", 10), ("06042024", 8), ("06052024", 8), ("3", 2), ("2024", 4), ("-100.00", 12), ("111", 3), ("opravný doklad", 40)),
            Line(("D", 1), ("17", 7), ("3", 2), ("2024", 4), ("A", 1), ("1532", 10), ("15320.50", 12)),
            Line(("K", 1), ("KAN01", 5), ("2", 7), ("1", 7), ("KONTROLA", 10)),
        };

        [Fact]
        public void FdavkaRecordsBecomeTheirRowTypesAndXml()
        {
            var parser = new Parser();
            var file = (PortalFdavkaFile)parser.ParseFile("FDAVKA.111", string.Join("\r\n", Fdavka), Cp852, TypesPortalFileEnum.VYU_FDAVKA, Parametry());

            // Row classes are named PortalFdavkaRow plus the record letter, so stripping that
            // prefix recovers the order F, V, Z, D, K.
            Assert.Equal(new[] { "F", "V", "Z", "D", "K" }, file.Rows.Select(r => r.GetType().Name.Substring("PortalFdavkaRow".Length)));
            var f = (PortalFdavkaRowF)file.Rows[0];
            Assert.Equal(4.1m, f.FVerze);
            Assert.Equal("1234567890", f.FBnUcet);
            var v = (PortalFdavkaRowV)file.Rows[1];
            // Amounts use a dot as the decimal separator: 15320.50 stays 15320.50m, and -100.00
            // gives -100m.
            Assert.Equal(15320.50m, v.VFinC);
            Assert.Equal(new DateTime(2024, 5, 5), v.VSplat);
            Assert.Equal("vyúčtování", v.VPoz);
            Assert.Equal(-100m, ((PortalFdavkaRowZ)file.Rows[2]).ZFinC);
            Assert.Equal(1532L, ((PortalFdavkaRowD)file.Rows[3]).DBody);
            Assert.Equal("KONTROLA", ((PortalFdavkaRowK)file.Rows[4]).KKon);

            var xml = parser.GetXmlDocumentFromParseFile(file);
            var ns = new XmlNamespaceManager(xml.NameTable);
            ns.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            // Rows are serialized as PortalFdavkaRow elements whose xsi:type names the concrete
            // class, which is why the xsi prefix must be registered to select it.
            Assert.Equal(new[] { "PortalFdavkaRowF", "PortalFdavkaRowV", "PortalFdavkaRowZ", "PortalFdavkaRowD", "PortalFdavkaRowK" },
                xml.SelectNodes("/PortalVyuFdavka/Rows/PortalFdavkaRow/@xsi:type", ns).Cast<XmlNode>().Select(a => a.Value));
        }

        [Fact]
        public void FdavkaWithUnknownRecordTypeFails()
        {
            // Assert.Throws matches the exact type, so the parser must throw a plain Exception
            // here, not a subclass.
            var ex = Assert.Throws<Exception>(() => new Parser().ParseFile("FDAVKA.111", Line(("X", 1), ("", 10)), Cp852, TypesPortalFileEnum.VYU_FDAVKA, Parametry()));
            Assert.Equal("Neznámý typ dat v FDAVKA! Typ: X", ex.Message);
        }

        [Fact]
        public void VyuJoinsFdavkaAndKdavkaFiles()
        {
            // The FDAVKA records are reused as a file, and the KDAVKA file holds one person line
            // with the same widths as a HOZ line.
            var fdavka = TempFile(Fdavka);
            var kdavka = TempFile(Line(("P", 1), ("8001011234", 10), ("Dvořák", 35), ("Jiří", 24), ("01032024", 8), ("Husova 12", 35), ("Plzeň", 35), ("30100", 5)));
            try
            {
                var vyu = new PortalVyuManager(fdavka, kdavka, Parametry());

                Assert.Equal(5, vyu.FDavkaFile.Rows.Count);
                var row = Assert.Single(vyu.KDavkaFile.Rows);
                Assert.Equal("Dvořák", row.Prijmeni);
                // Unlike the HOZ row, the KDAVKA row holds the postcode as a number.
                Assert.Equal(30100, row.Psc);

                // The manager itself is passed in, and both files are nested under one PortalVyu
                // root.
                var xml = new Parser().GetXmlDocumentFromParseFile(vyu);
                Assert.Equal("PortalVyu", xml.DocumentElement.Name);
                Assert.Equal("Plzeň", Attr(xml, "/PortalVyu/PortalVyuKdavka/Rows/PortalKdavkaRow/@Obec"));
                Assert.Equal("111", Attr(xml, "/PortalVyu/PortalVyuFdavka/Pojistovna/@Kod"));
            }
            finally
            {
                File.Delete(fdavka);
                File.Delete(kdavka);
            }
        }

        [Theory]
        [InlineData(TypesPortalFileEnum.VERZZ_VYSTUP, "123456788765432100111112032024AFakultní nemocnice", "/PortalVerzzVystup/Rows/PortalVerzzVystupRow/@NAZEV", "Fakultní nemocnice")]
        [InlineData(TypesPortalFileEnum.VERPOJ_VYSTUP, "80010112340A1110101202431122024", "/PortalVerpojVystup/Rows/PortalVerpojVystupRow/@DATOD", "2024-01-01T00:00:00")]
        public void VerificationFilesNeedNoParameters(TypesPortalFileEnum type, string start, string xpath, string expected)
        {
            var parser = new Parser();
            // The record width is the sum of the mapped field lengths, so padding start to that
            // width gives exactly one full record.
            var width = parser.GetFileMap(type).Sum(m => m.Lenght);
            var file = parser.ParseFile("verifikace.txt", start.PadRight(width), Cp852, type, new Dictionary<string, object>());

            Assert.Equal(type, file.TypeFile);
            Assert.Single(file.AllRows);
            Assert.Equal(expected, Attr(parser.GetXmlDocumentFromParseFile(file), xpath));
        }

        [Theory]
        [InlineData(TypesPortalFileEnum.HOZ)]
        [InlineData(TypesPortalFileEnum.PPPZ)]
        [InlineData(TypesPortalFileEnum.VYU_FDAVKA)]
        [InlineData(TypesPortalFileEnum.VYU_KDAVKA)]
        public void InsurerFilesNeedTheirParameters(TypesPortalFileEnum type)
        {
            // Even with empty data the missing parameters throw KeyNotFoundException, so the
            // lookup does not wait for a row.
            Assert.Throws<KeyNotFoundException>(() => new Parser().ParseFile("soubor.txt", "", Cp852, type, new Dictionary<string, object>()));
        }
    }
}
