/*
 * Builds on-disk previews of outgoing messages and their responses by picking an embedded XSLT
 * stylesheet for the message type and partner, writing it and the message XML to temporary files,
 * and rendering HTML from them with XslCompiledTransform. Each preview uses one GUID in all its
 * file names, so the HTML step can rebuild the XSLT and XML paths from that id alone and must run
 * after both files are written. Partner-specific helpers turn the message body into the XML the
 * stylesheet expects, sometimes copying a partner logo next to it. Every created path is recorded
 * in a per-thread list, and DeleteFormPreviewFiles removes the calling thread's files and resets
 * that list.
 */
using ZallaDor.Framework.Common;
using BrireDex.Business;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Utility;
using BrireDex.PortalParser;
using BrireDex.PortalParser.Sluzby.HromadneOznameniZamestnavatele;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;

namespace BrireDex.Transform {
    /// <summary>
    /// Manages operations with XSLT transformations.
    /// </summary>
    public static class XsltManager {
        /// <summary>
        /// Assembly that holds the embedded XSLT and CSS resources. It is set once in the static
        /// constructor, and LoadResource reads every resource from it.
        /// </summary>
        private static Assembly s_resourceAssembly;

        /// <summary>
        /// Regex source used by LoadXslt to find the stylesheet link that gets replaced by inline
        /// CSS.
        /// </summary>
        private readonly static string s_stylePattern;
        /// <summary>
        /// Composite-format templates for the preview files. The {0} placeholder takes the
        /// per-preview GUID, so the XML, XSLT and HTML of one preview differ only in extension.
        /// </summary>
        private readonly static string s_fileNameXml;
        private readonly static string s_fileNameXslt;
        private readonly static string s_fileNameHtml;
        /// <summary>
        /// Logo template with two placeholders, partner abbreviation and preview id. Callers format
        /// it fully before passing it to GetTempFileName.
        /// </summary>
        private readonly static string s_fileImageLogo;

        /// <summary>
        /// Each thread gets its own list, and it starts as null on every thread. Each public
        /// Prepare method creates it before any helper calls Add on it, and DeleteFormPreviewFiles
        /// sets it back to null.
        /// </summary>
        [ThreadStatic]
        private static IList<string> PreviewFileNames;


        /// <summary>
        /// Formats the template with the id and places the result in the user's Internet cache
        /// folder, e.g. "BrireDex_PreviewForm_{0}.xml" with id "abc" gives
        /// "BrireDex_PreviewForm_abc.xml" in that folder. Callers that pass an already formatted
        /// name with String.Empty get the name back unchanged, because it has no placeholder left.
        /// </summary>
        private static string GetTempFileName(string baseFileName, string tempId) {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), String.Format(baseFileName, tempId));
        }

        /// <summary>
        /// Assigns the readonly static fields once, before the first member of the class is used.
        /// </summary>
        static XsltManager() {
            // Matches one whole link tag whose href is exactly "zp_style.css" in double quotes,
            // with any attributes before or after it. The match ends at the first '>'. For
            // example, <link rel="stylesheet" href="zp_style.css"/> matches, but the same tag with
            // single quotes around the file name does not.
            s_stylePattern = @"<link [^>]*href=[""]zp_style[.]css[""][^>]*[>]";
            s_fileNameXml = "BrireDex_PreviewForm_{0}.xml";
            s_fileNameXslt = "BrireDex_PreviewForm_{0}.xslt";
            s_fileNameHtml = "BrireDex_PreviewForm_{0}.html";
            s_fileImageLogo = "BrireDex_Logo_{0}_{1}.png";

            s_resourceAssembly = typeof(XsltManager).Assembly;
        }

        /// <summary>
        /// Maps a message type to a stylesheet file name and loads it through LoadXslt, which adds
        /// the partner namespace. The partner therefore decides which folder of embedded resources
        /// the name is looked up in, e.g. CSSZ_ONZ with Partner.Cssz loads
        /// "BrireDex.Transform.Xslt.Cssz.onz.xsl". Only the ZP HOZ/PPPZ types and the ZPMVCR types
        /// ask for zp_style.css to be inlined.
        /// </summary>
        private static string GetXslTransformation(Partner partner, MessageType messageType) {
            string xslt = String.Empty;
            // Types that share a layout share a case and one stylesheet, e.g. each VZP type and
            // its _2016 variant.
            switch (messageType) {
                case MessageType.ZP_HOZ:
                case MessageType.VZPPoint_HOZ:
                    xslt = LoadXslt(partner, "hoz.xsl", "zp_style.css");
                    break;
                case MessageType.ZP_PPPZ:
                case MessageType.VZPPoint_PPPZ:
                    xslt = LoadXslt(partner, "pppz.xsl", "zp_style.css");
                    break;
                case MessageType.CSSZ_ELDP09:
                    xslt = LoadXslt(partner, "reldp09.xsl");
                    break;
                case MessageType.CSSZ_OSVC:
                    xslt = LoadXslt(partner, "osvc.xsl");
                    break;
                case MessageType.CSSZ_OSVC_2009:
                    xslt = LoadXslt(partner, "osvc2009.xsl");
                    break;
                case MessageType.CSSZ_ONZ:
                    xslt = LoadXslt(partner, "onz.xsl");
                    break;
                case MessageType.CSSZ_ONZ_2022:
                    xslt = LoadXslt(partner, "onz2022.xsl");
                    break;
                case MessageType.CSSZ_ONZ_2022V12:
                    xslt = LoadXslt(partner, "onz2022V12.xsl");
                    break;
                case MessageType.CSSZ_ONZ_2022V13:
                    xslt = LoadXslt(partner, "onz2022V13.xsl");
                    break;
                case MessageType.CSSZ_SZZVPP:
                case MessageType.CSSZ_SZZ_OSVC_VPP:
                case MessageType.CSSZ_ZOSVCP:
                case MessageType.CSSZ_SZZVPPV11:
                case MessageType.CSSZ_SZZ_OSVC_VPPV11:
                case MessageType.CSSZ_ZOSVCPV11:
                    // These types all use the generic none.xsl from the namespace of the partner
                    // that was passed in.
                    xslt = LoadXslt(partner, "none.xsl");
                    break;
                case MessageType.CSSZ_POS09:
                    xslt = LoadXslt(partner, "pos09.xsl");
                    break;
                case MessageType.CSSZ_PVPOJ10:
                    xslt = LoadXslt(partner, "pvpoj10.xsl");
                    break;
                case MessageType.CSSZ_NEMPRI10:
                    xslt = LoadXslt(partner, "nempri10.xsl");
                    break;
                case MessageType.CSSZ_NEMPRI15:
                    xslt = LoadXslt(partner, "nempri15.xsl");
                    break;
                case MessageType.CSSZ_NEMPRI16:
                    xslt = LoadXslt(partner, "nempri16.xsl");
                    break;
                case MessageType.CSSZ_NEMPRI17:
                    xslt = LoadXslt(partner, "nempri17.xsl");
                    break;
                case MessageType.CSSZ_NEMPRI18:
                    xslt = LoadXslt(partner, "nempri18.xsl");
                    break;
                case MessageType.CSSZ_NEMPRI20:
                    xslt = LoadXslt(partner, "nempri20.xsl");
                    break;
                case MessageType.CSSZ_NEMPRI25:
                    xslt = LoadXslt(partner, "nempri25.xsl");
                    break;
                case MessageType.CSSZ_HZUPN20:
                    xslt = LoadXslt(partner, "hzupn20.xsl");
                    break;
                case MessageType.CSSZ_HZUPN20V11:
                    xslt = LoadXslt(partner, "hzupn20V11.xsl");
                    break;
                case MessageType.CSSZ_ZZVDPN20:
                    xslt = LoadXslt(partner, "zzvdpn20.xsl");
                    break;
                case MessageType.CSSZ_ZZVDPN25:
                    xslt = LoadXslt(partner, "zzvdpn25.xsl");
                    break;
                case MessageType.CSSZ_DZDPN20:
                    xslt = LoadXslt(partner, "dzdpn20.xsl");
                    break;
                case MessageType.CSSZ_DZDPN20V2:
                    xslt = LoadXslt(partner, "dzdpn20V2.xsl");
                    break;
                case MessageType.CSSZ_DZNP25:
                    xslt = LoadXslt(partner, "dznp25.xsl");
                    break;
                case MessageType.CSSZ_PVPOJ11:
                    xslt = LoadXslt(partner, "pvpoj11.xsl");
                    break;
                case MessageType.CSSZ_PVPOJ12:
                    xslt = LoadXslt(partner, "pvpoj12.xsl");
                    break;
                case MessageType.CSSZ_PVPOJ13:
                    xslt = LoadXslt(partner, "pvpoj13.xsl");
                    break;
                case MessageType.CSSZ_PVPOJ14:
                    xslt = LoadXslt(partner, "pvpoj14.xsl");
                    break;
                case MessageType.CSSZ_PVPOJ15:
                    xslt = LoadXslt(partner, "pvpoj15.xsl");
                    break;
                case MessageType.CSSZ_PVPOJ16:
                    xslt = LoadXslt(partner, "pvpoj16.xsl");
                    break;
                case MessageType.CSSZ_PVPOJ19:
                    xslt = LoadXslt(partner, "pvpoj19.xsl");
                    break;
                case MessageType.CSSZ_PVPOJ20:
                    xslt = LoadXslt(partner, "pvpoj20.xsl");
                    break;
                case MessageType.CSSZ_PVPOJ21:
                    xslt = LoadXslt(partner, "pvpoj21.xsl");
                    break;
                case MessageType.CSSZ_PVPOJ23:
                    xslt = LoadXslt(partner, "pvpoj23.xsl");
                    break;
                case MessageType.CSSZ_PVPOJ23V11:
                    xslt = LoadXslt(partner, "pvpoj23V11.xsl");
                    break;
                case MessageType.CSSZ_PVPOJ25:
                    xslt = LoadXslt(partner, "pvpoj25.xsl");
                    break;
                case MessageType.CSSZ_OZUSPOJ23:
                    xslt = LoadXslt(partner, "ozuspoj23.xsl");
                    break;
                case MessageType.CSSZ_OSVC_2010:
                    xslt = LoadXslt(partner, "osvc2010.xsl");
                    break;
                case MessageType.CSSZ_OSVC_2011:
                    xslt = LoadXslt(partner, "osvc2011.xsl");
                    break;
                case MessageType.CSSZ_OSVC_2012:
                    xslt = LoadXslt(partner, "osvc2012.xsl");
                    break;
                case MessageType.CSSZ_OSVC_2013:
                    xslt = LoadXslt(partner, "osvc2013.xsl");
                    break;
                case MessageType.CSSZ_OSVC_2014:
                    xslt = LoadXslt(partner, "osvc2014.xsl");
                    break;
                case MessageType.CSSZ_OSVC_2015:
                    xslt = LoadXslt(partner, "osvc2015.xsl");
                    break;
                case MessageType.CSSZ_OSVC_2016:
                    xslt = LoadXslt(partner, "osvc2016.xsl");
                    break;
                case MessageType.CSSZ_OSVC_2017:
                    xslt = LoadXslt(partner, "osvc2017.xsl");
                    break;
                case MessageType.CSSZ_OSVC_2018:
                    xslt = LoadXslt(partner, "osvc2018.xsl");
                    break;
                case MessageType.CSSZ_OSVC_2020:
                    xslt = LoadXslt(partner, "osvc2020.xsl");
                    break;
                case MessageType.CSSZ_OSVC_2021:
                    xslt = LoadXslt(partner, "osvc2021.xsl");
                    break;
                case MessageType.CSSZ_OSVC_2023:
                    xslt = LoadXslt(partner, "osvc2023.xsl");
                    break;
                case MessageType.CSSZ_VPDPP_2024:
                    xslt = LoadXslt(partner, "vpdpp24.xsl");
                    break;
                case MessageType.CSSZ_USRCERT:
                    xslt = LoadXslt(partner, "usrcert.xsl");
                    break;
                case MessageType.CSSZ_PSZZ24:
                    xslt = LoadXslt(partner, "pszz24.xsl");
                    break;
                case MessageType.MPSV_JMHZ25:
                    xslt = LoadXslt(partner, "jmhz25.xsl");
                    break;
                case MessageType.MPSV_DZMH25:
                    xslt = LoadXslt(partner, "jmhz_dzmh25.xsl");
                    break;
                case MessageType.MPSV_REGZEC:
                    xslt = LoadXslt(partner, "jmhz_regzec25.xsl");
                    break;
                case MessageType.MPSV_REGZELDOPL:
                    xslt = LoadXslt(partner, "jmhz_regzeldopl25.xsl");
                    break;
                case MessageType.MF_DADPIS:
                    xslt = LoadXslt(partner, "dadpis.xsl");
                    break;
                case MessageType.MF_DPHSHV:
                    xslt = LoadXslt(partner, "dphshv.xsl");
                    break;
                case MessageType.MF_DPHDP2:
                    xslt = LoadXslt(partner, "dphdp2.xsl");
                    break;
                case MessageType.MF_DPPDP6:
                    xslt = LoadXslt(partner, "dppdp6.xsl");
                    break;
                case MessageType.MF_DSLDP1:
                    xslt = LoadXslt(partner, "dsldp1.xsl");
                    break;
                case MessageType.MF_DNEDP3:
                    xslt = LoadXslt(partner, "dnedp3.xsl");
                    break;
                case MessageType.MF_DPZVD5:
                    xslt = LoadXslt(partner, "dpzvd5.xsl");
                    break;
                case MessageType.MF_DPZMB1:
                    xslt = LoadXslt(partner, "dpzmb1.xsl");
                    break;
                case MessageType.MF_DPZDB1:
                    xslt = LoadXslt(partner, "dpzdb1.xsl");
                    break;
                case MessageType.MF_DPSVD1:
                    xslt = LoadXslt(partner, "dpsvd1.xsl");
                    break;
                case MessageType.MF_IRSRFO:
                    xslt = LoadXslt(partner, "irsrfo.xsl");
                    break;
                case MessageType.MF_IRSRPH:
                    xslt = LoadXslt(partner, "irsrph.xsl");
                    break;
                case MessageType.MF_IRSRPO:
                    xslt = LoadXslt(partner, "irsrpo.xsl");
                    break;
                case MessageType.MF_IRSRPP:
                    xslt = LoadXslt(partner, "irsrpp.xsl");
                    break;
                case MessageType.MF_PDSHL1:
                    xslt = LoadXslt(partner, "pdshl1.xsl");
                    break;
                case MessageType.MF_PDSNA1:
                    xslt = LoadXslt(partner, "pdsna1.xsl");
                    break;
                case MessageType.MF_PDSVD1:
                    xslt = LoadXslt(partner, "pdsvd1.xsl");
                    break;
                case MessageType.DOPR:
                case MessageType.DPPOZP:
                case MessageType.DOPF:
                case MessageType.DOPS:
                    // Partner.Unknown is passed here instead of the caller's partner, so the
                    // stylesheet comes from the root "BrireDex.Transform.Xslt" namespace with no
                    // partner segment.
                    xslt = LoadXslt(Partner.Unknown, "none.xsl");
                    break;
                case MessageType.MF_DSLDP1_2010:
                    xslt = LoadXslt(partner, "dsldp1_2010.xsl");
                    break;
                case MessageType.MF_DNEDP4:
                    xslt = LoadXslt(partner, "dnedp4.xsl");
                    break;
                case MessageType.MF_DPFDP4:
                    xslt = LoadXslt(partner, "dpfdp4.xsl");
                    break;
                case MessageType.MF_DPPDP7:
                    xslt = LoadXslt(partner, "dppdp7.xsl");
                    break;
                case MessageType.MF_DPSVD2:
                    xslt = LoadXslt(partner, "dpsvd2.xsl");
                    break;
                case MessageType.MF_DPZVD6:
                    xslt = LoadXslt(partner, "dpzvd6.xsl");
                    break;
                case MessageType.MF_DPHDP3:
                    xslt = LoadXslt(partner, "dphdp3.xsl");
                    break;
                case MessageType.MF_DNEDP4_2014:
                    xslt = LoadXslt(partner, "dnedp4_2014.xsl");
                    break;
                case MessageType.MF_DPPDP7_2014:
                    xslt = LoadXslt(partner, "dppdp7_2014.xsl");
                    break;
                case MessageType.MF_PDSHL1_2014:
                    xslt = LoadXslt(partner, "pdshl1_2014.xsl");
                    break;
                case MessageType.MF_PDSNA1_2014:
                    xslt = LoadXslt(partner, "pdsna1_2014.xsl");
                    break;
                case MessageType.MF_DPSVD2_2014:
                    xslt = LoadXslt(partner, "dpsvd2_2014.xsl");
                    break;
                case MessageType.MF_DPZVD6_2014:
                    xslt = LoadXslt(partner, "dpzvd6_2014.xsl");
                    break;
                case MessageType.MF_DPHEVD:
                    xslt = LoadXslt(partner, "DPHEVD.xsl");
                    break;
                case MessageType.MF_DPHKH1:
                    xslt = LoadXslt(partner, "dphkh1.xsl");
                    break;
                case MessageType.MF_FATHLA:
                    xslt = LoadXslt(partner, "fathla.xsl");
                    break;
                case MessageType.MF_IRSPH1:
                    xslt = LoadXslt(partner, "irsph1.xsl");
                    break;
                case MessageType.MF_DNEDP4_2015:
                    xslt = LoadXslt(partner, "dnedp4_2015.xsl");
                    break;
                case MessageType.MF_DPPDP7_2015:
                    xslt = LoadXslt(partner, "dppdp7_2015.xsl");
                    break;
                case MessageType.MF_PDSHL1_2015:
                    xslt = LoadXslt(partner, "pdshl1_2015.xsl");
                    break;
                case MessageType.MF_PDSNA1_2015:
                    xslt = LoadXslt(partner, "pdsna1_2015.xsl");
                    break;
                case MessageType.MF_DPSVD2_2015:
                    xslt = LoadXslt(partner, "dpsvd2_2015.xsl");
                    break;
                case MessageType.MF_DPZVD6_2015:
                    xslt = LoadXslt(partner, "dpzvd6_2015.xsl");
                    break;
                case MessageType.MF_DSLDP1_2015:
                    xslt = LoadXslt(partner, "dsldp1_2015.xsl");
                    break;
                case MessageType.MF_PDSVD1_2015:
                    xslt = LoadXslt(partner, "pdsvd1_2015.xsl");
                    break;
                case MessageType.MF_DPFDP5:
                    xslt = LoadXslt(partner, "dpfdp5.xsl");
                    break;
                case MessageType.MF_DPFZC1:
                    xslt = LoadXslt(partner, "dpfzc1.xsl");
                    break;
                case MessageType.MF_DPPDP8:
                    xslt = LoadXslt(partner, "dppdp8.xsl");
                    break;
                case MessageType.MF_DPHKH1_2017:
                    xslt = LoadXslt(partner, "dphkh1_2017.xsl");
                    break;
                case MessageType.MF_DPSVD2_2017:
                    xslt = LoadXslt(partner, "dpsvd2_2017.xsl");
                    break;
                case MessageType.MF_DPSHL1:
                    xslt = LoadXslt(partner, "dpshl1.xsl");
                    break;
                case MessageType.MF_DPFDP5_2019:
                    xslt = LoadXslt(partner, "dpfdp5_2019.xsl");
                    break;
                case MessageType.MF_DPPDP8_2019:
                    xslt = LoadXslt(partner, "dppdp8_2019.xsl");
                    break;
                case MessageType.MF_DPPDP8_2021:
                    xslt = LoadXslt(partner, "dppdp8_2021.xsl");
                    break;
                case MessageType.MF_DPPDP9:
                    xslt = LoadXslt(partner, "dppdp9.xsl");
                    break;
                case MessageType.MF_DPFOPR:
                    xslt = LoadXslt(partner, "dpfopr.xsl");
                    break;
                case MessageType.MF_DPSZD1:
                    xslt = LoadXslt(partner, "dpszd1.xsl");
                    break;
                case MessageType.MF_DSLDP2:
                    xslt = LoadXslt(partner, "dsldp2.xsl");
                    break;
                case MessageType.MF_DNEDP5:
                    xslt = LoadXslt(partner, "dnedp5.xsl");
                    break;
                case MessageType.CS_INSTAT:
                    xslt = LoadXslt(partner, "csinstat.xsl");
                    break;
                case MessageType.VZP_OPZ:
                case MessageType.VZP_OPZ_2016:
                    xslt = LoadXslt(partner, "opz.xsl");
                    break;
                case MessageType.VZP_OZEZ:
                case MessageType.VZP_OZEZ_2016:
                    xslt = LoadXslt(partner, "ozez.xsl");
                    break;
                case MessageType.VZP_PPZ:
                case MessageType.VZP_PPZ_2016:
                    xslt = LoadXslt(partner, "ppz.xsl");
                    break;
                case MessageType.VZP_UOZ:
                case MessageType.VZP_UOZ_2016:
                    xslt = LoadXslt(partner, "uoz.xsl");
                    break;
                case MessageType.VZP_VYZ:
                case MessageType.VZP_VYZ_2016:
                    xslt = LoadXslt(partner, "vyz.xsl");
                    break;
                // These two types also load none.xsl, from the partner namespace of the caller.
                case MessageType.OznámenízaměstnavateleProplacení97VZP:
                    xslt = LoadXslt(partner, "none.xsl");
                    break;
                case MessageType.OznámenízaměstnavateleProplacení127VZP:
                    xslt = LoadXslt(partner, "none.xsl");
                    break;
                // ZPMVCR reuses the ppz and hoz stylesheet names with inlined zp_style.css, but
                // looks them up under its own ".Zpmvcr" namespace.
                case MessageType.ZPMVCR_PPZ:
                    xslt = LoadXslt(partner, "ppz.xsl", "zp_style.css");
                    break;
                case MessageType.ZPMVCR_HOZ:
                    xslt = LoadXslt(partner, "hoz.xsl", "zp_style.css");
                    break;
                // For these types xslt stays String.Empty. A form preview of them writes an empty
                // XSLT file, XslCompiledTransform.Load then throws, and the failure is returned
                // through FormViewFileNames.Error with the message written into the HTML file.
                case MessageType.Unknown:
                case MessageType.DavkaVZP:
                case MessageType.OdpovedVZP:
                case MessageType.StavVZP:
                case MessageType.ZP_VYU:
                    break;
                default:
                    // Any enum value not listed above throws here. A new MessageType that needs a
                    // preview has to get a case in this switch.
                    throw new NzsExceptionUnknownCase("messageType", messageType.ToString());
            }
            return xslt;
        }

        /// <summary>
        /// Loads the xslt resources by using specified name.
        /// </summary>
        /// <param name="partner">A partner.</param>
        /// <param name="resourceName">A resource name for xslt.</param>
        /// <returns></returns>
        private static string LoadXslt(Partner partner, string resourceName) {
            // A null style name makes the three-argument overload return the stylesheet text
            // without any CSS inlining.
            return LoadXslt(partner, resourceName, null);
        }

        /// <summary>
        /// Loads the xslt resources by using specified name.
        /// </summary>
        /// <param name="partner">A partner.</param>
        /// <param name="resourceName">A resource name for xslt.</param>
        /// <param name="styleName">A resource name for style.</param>
        /// <returns></returns>
        private static string LoadXslt(Partner partner, string resourceName, string styleName) {
            // Builds the resource name from the partner segment and file name, then inlines the
            // CSS if a style is given. PortalZpPartners is tested first, so a partner in that set
            // gets ".PortalZP" even if a later branch would also match it. A partner not handled
            // by any branch throws NzsExceptionUnknownCase before any resource is read.
            string partnerName = string.Empty;
            if (Consts.Data.PortalZpPartners.Contains(partner)) {
                partnerName = ".PortalZP";
            } else if (partner == Partner.Cssz) {
                partnerName = ".Cssz";
            } else if (partner == Partner.Mf) {
                partnerName = ".Mf";
            } else if (partner == Partner.Instat) {
                partnerName = ".Instat";
            } else if (partner == Partner.B2B_Vzp) {
                partnerName = ".Vzp";
            } else if (partner == Partner.ZPMVCR) {
                partnerName = ".Zpmvcr";
            } else if (partner == Partner.VZPPoint) {
                partnerName = ".VzpPoint";
            } else if (partner == Partner.Unknown) {
                // Unknown maps to no segment, giving names such as
                // "BrireDex.Transform.Xslt.none.xsl".
                partnerName = "";
            } else {
                throw new NzsExceptionUnknownCase("partner", partner.ToString());
            }

            // Example: partner Mf and "dphdp3.xsl" give "BrireDex.Transform.Xslt.Mf.dphdp3.xsl".
            // Manifest resource names are case-sensitive, so the name in the switch must match the
            // embedded file exactly (e.g. "DPHEVD.xsl").
            string fullResourceName = String.Format("BrireDex.Transform.Xslt{0}.{1}", partnerName, resourceName);
            string transformation = String.Empty;
            string xslt = LoadResource(fullResourceName);
            // Null and empty both mean no style, so the text is returned exactly as loaded.
            if (String.IsNullOrEmpty(styleName)) {
                transformation = xslt;
            } else {
                // The style is loaded before the match test, so a missing style resource throws
                // even if the stylesheet has no link to replace.
                string style = LoadStyle(styleName);
                // The Multiline option has no effect here because the pattern has no ^ or $
                // anchors.
                Regex stylePattern = new Regex(s_stylePattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                if (stylePattern.IsMatch(xslt)) {
                    // Replace substitutes every matching link tag with a style element holding the
                    // full CSS text, so the rendered HTML does not depend on a separate CSS file.
                    transformation = stylePattern.Replace(xslt, String.Format("<style>{0}</style>", style));
                } else {
                    // Without a matching link tag the loaded CSS is discarded and the stylesheet
                    // is used unchanged.
                    transformation = xslt;
                }
            }
            return transformation;
        }

        /// <summary>
        /// Loads the style resources by using specified name.
        /// </summary>
        /// <param name="styleName">A resource name for style.</param>
        /// <returns></returns>
        private static string LoadStyle(string styleName) {
            // Styles are shared by all partners, e.g. "zp_style.css" loads
            // "BrireDex.Transform.Xslt.Styles.zp_style.css".
            return LoadResource(String.Format("BrireDex.Transform.Xslt.Styles.{0}", styleName));
        }

        /// <summary>
        /// Loads the resources by using specified full name.
        /// </summary>
        /// <param name="fullResourceName">A full resource name for style.</param>
        /// <returns></returns>
        public static string LoadResource(string fullResourceName) {
            // Reads a whole embedded resource as text. If no resource has that name,
            // GetManifestResourceStream returns null and the StreamReader constructor throws
            // ArgumentNullException. StreamReader honours a byte-order mark and otherwise decodes
            // as UTF-8.
            string resource = string.Empty;
            // Disposing the reader also disposes the stream, and the outer using disposes the
            // stream a second time, which streams allow.
            using (Stream trackStream = s_resourceAssembly.GetManifestResourceStream(fullResourceName)) {
                using (StreamReader reader = new StreamReader(trackStream)) {
                    resource = reader.ReadToEnd();
                }
            }
            return resource;
        }

        /// <summary>
        /// Prepares temporary files for preview form.
        /// </summary>
        /// <param name="messageInfo">Object that contains message to transformation.</param>
        /// <param name="fileEncoding">Encoding of xml messages.</param>
        /// <param name="partnerState">Additional argument will be save to PortalFileEnum partner part.</param>
        /// <returns>Names of temporary files.</returns>
        public static FormViewFileNames PrepareFormPreviewFiles(MessageInfo messageInfo, Encoding fileEncoding, object partnerState) {
            // Produces the XSLT, XML and HTML files for a message preview and returns their paths.
            // Errors from stylesheet loading or the transform come back in Error instead of being
            // thrown. Errors from choosing the stylesheet, reading resources, copying a logo or
            // parsing a portal file propagate to the caller.
            FormViewFileNames fileNames = new FormViewFileNames();

            // The stylesheet is chosen before anything is written, so an unsupported partner or
            // message type throws before any temp file exists.
            string xslt = GetXslTransformation(messageInfo.Partner, messageInfo.MessageType);

            string xml = string.Empty;

            // One id per call, shared by the XSLT, XML and HTML files of this preview so they
            // cannot collide with other previews.
            string tempFileId = Guid.NewGuid().ToString();

            // The field is thread-static, so it is created here on the calling thread's first
            // preview or after DeleteFormPreviewFiles has reset it.
            if (PreviewFileNames == null) {
                PreviewFileNames = new List<string>();
            }

            // VZPPoint goes through the PortalZP parser as well. Mf uses the same pass-through
            // helper as the PVS partners. A partner that matches no branch leaves xml empty, which
            // makes the XML file hold a parse error message and the transform fail with Error set.
            if (Consts.Data.PortalZpPartners.Contains(messageInfo.Partner) || messageInfo.Partner == Partner.VZPPoint) {
                // only for PortalZP
                xml = PreparePreviewFilesPortalZp(messageInfo, tempFileId, partnerState);
            } else if (Consts.Data.PvsPartners.Contains(messageInfo.Partner)) {
                // only for PVS
                xml = PreparePreviewFilesPvs(messageInfo, tempFileId, partnerState);
            } else if (messageInfo.Partner == Partner.Mf) {
                // only for MF
                xml = PreparePreviewFilesPvs(messageInfo, tempFileId, partnerState);
            } else if (messageInfo.Partner == Partner.B2B_Vzp) {
                // only for VZP
                xml = PreparePreviewFilesVzp(messageInfo.Body, tempFileId, partnerState);
            } else if (messageInfo.Partner == Partner.ZPMVCR) {
                // only for ZPMV ČR
                xml = PreparePreviewFilesZPMVCR(messageInfo, tempFileId, partnerState);
            }
            Exception error = null;
            // The XSLT and XML files must be on disk before CreateTempHtmlFile, because it reads
            // both by the paths it rebuilds from tempFileId.
            fileNames.XsltFileName = CreateTempFile(xslt, s_fileNameXslt, tempFileId, fileEncoding);
            // The XML file is written by parsing and re-saving, so its encoding follows the XML
            // declaration instead of fileEncoding.
            fileNames.XmlFileName = CreateTempFileDetectEnc(xml, s_fileNameXml, tempFileId);
            fileNames.HtmlFileName = CreateTempHtmlFile(tempFileId, fileEncoding, out error);
            // For ZPMVCR and B2B_Vzp the XML file is rewritten with the raw message body after the
            // HTML was rendered. The same id gives the same path, so the file on disk ends up as
            // the original message while the HTML still reflects the prepared XML. The path is
            // then listed twice, which DeleteFormPreviewFiles tolerates.
            if (messageInfo.Partner == Partner.ZPMVCR || messageInfo.Partner == Partner.B2B_Vzp) {
                fileNames.XmlFileName = CreateTempFileDetectEnc(messageInfo.Body, s_fileNameXml, tempFileId);
            }
            // Only the HTML step reports an error here. XML parse failures are logged and written
            // into the XML file instead.
            fileNames.Error = error;

            return fileNames;
        }

        /// <summary>
        /// Prepare Response files for preview
        /// </summary>
        /// <param name="messageInfo">Analysed message with response data</param>
        /// <param name="fileEncoding">Encoding for file format</param>
        /// <param name="partnerState"></param>
        /// <returns></returns>
        public static FormViewFileNames PrepareResponseViewFiles(MessageInfo messageInfo, Encoding fileEncoding, object partnerState) {
            // Builds preview files for a response to a sent message. The branch taken decides
            // which of the XSLT, XML and HTML paths get filled in, and a path that is not created
            // stays at its FormViewFileNames default.
            FormViewFileNames fileNames = new FormViewFileNames();
            string xslt = "";
            string xml = string.Empty;
            string tempFileId = Guid.NewGuid().ToString();
            if (PreviewFileNames == null) {
                PreviewFileNames = new List<string>();
            }

            // A plain case-sensitive substring test on the raw response text selects the VZP
            // sending-result layout, so a null response skips straight to the later branches.
            if (messageInfo.Response != null && messageInfo.Response.IndexOf("odeslaniZpravOdpoved") > -1) {
                // Any failure in this block, including malformed response XML or a missing
                // resource, is swallowed. The returned object then holds only the paths set before
                // the failure.
                try {
                    xslt = LoadXslt(Partner.B2B_Vzp, "response.xsl");
                    // Parsing and re-serialising with XElement drops the XML declaration and
                    // indents the markup before the namespace declarations are stripped.
                    xml = DataHelper.RemoveNamespaceDefinitions(XElement.Parse(messageInfo.Response).ToString());
                    Exception error = null;
                    fileNames.XsltFileName = CreateTempFile(xslt, s_fileNameXslt, tempFileId, fileEncoding);
                    fileNames.XmlFileName = CreateTempFileDetectEnc(xml, s_fileNameXml, tempFileId);
                    fileNames.HtmlFileName = CreateTempHtmlFile(tempFileId, fileEncoding, out error);
                    fileNames.Error = error;
                } catch {
                    // ignored
                }
            }
            else if ((messageInfo.MessageType == MessageType.VZP_UOZ) || (messageInfo.MessageType == MessageType.VZP_UOZ_2016)) {
                // UOZ responses get their own stylesheet. Unlike the branch above, this one is not
                // wrapped in try, so resource or file errors propagate.
                xslt = LoadXslt(Partner.B2B_Vzp, "uoz_resp.xsl");
                // For a null or empty response the helper returns the input unchanged and copies
                // no logo. A null body is then written as an empty XML file, and the transform
                // fails with Error set.
                xml = PreparePreviewFilesVzp(messageInfo.Response, tempFileId, partnerState);
                Exception error = null;
                fileNames.XsltFileName = CreateTempFile(xslt, s_fileNameXslt, tempFileId, fileEncoding);
                fileNames.XmlFileName = CreateTempFileDetectEnc(xml, s_fileNameXml, tempFileId);
                fileNames.HtmlFileName = CreateTempHtmlFile(tempFileId, fileEncoding, out error);
                fileNames.Error = error;
            } else {
                // File can be only in XML format
                try {
                    // Other responses only get an XML file, reformatted by XElement. A null or
                    // non-XML response throws inside the try, and XmlFileName is left unset.
                    xml = XElement.Parse(messageInfo.Response).ToString();
                    fileNames.XmlFileName = CreateTempFileDetectEnc(xml, s_fileNameXml, tempFileId);
                } catch { // ignored
                }
            }

            return fileNames;
        }


        /// <summary>
        /// Renders the decoded detail response of the DZDPN/DZNP message types with the matching
        /// Cssz response stylesheet. The file order is the same as for form previews: XSLT, then
        /// XML, then HTML.
        /// </summary>
        public static FormViewFileNames PrepareDZDPNResponseDetailViewFiles(string messageDecodedResponse, Encoding fileEncoding, object partnerState, MessageInfo messageInfo) {
            FormViewFileNames fileNames = new FormViewFileNames();
            string xslt = "";
            string tempFileId = Guid.NewGuid().ToString();

            if (PreviewFileNames == null) {
                PreviewFileNames = new List<string>();
            }

            // A null response returns a FormViewFileNames with no paths and creates no files.
            if (messageDecodedResponse != null) {
                // There is no default branch. Any other message type leaves xslt empty, so the
                // XSLT file is empty, the transform fails, and Error holds the exception.
                switch (messageInfo.MessageType) {
                    case MessageType.CSSZ_DZDPN20V2:
                        xslt = LoadXslt(Partner.Cssz, "dzdpn20V2resp.xsl");
                        break;
                    case MessageType.CSSZ_DZDPN20:
                        xslt = LoadXslt(Partner.Cssz, "dzdpn20resp.xsl");
                        break;
                    case MessageType.CSSZ_DZNP25:
                        xslt = LoadXslt(Partner.Cssz, "dznp25resp.xsl");
                        break;
                }
                Exception error = null;
                fileNames.XsltFileName = CreateTempFile(xslt, s_fileNameXslt, tempFileId, fileEncoding);
                fileNames.XmlFileName = CreateTempFileDetectEnc(messageDecodedResponse, s_fileNameXml, tempFileId);
                fileNames.HtmlFileName = CreateTempHtmlFile(tempFileId, fileEncoding, out error);
                fileNames.Error = error;
            }

            return fileNames;
        }



        /// <summary>
        /// Prepares output for preview file for PVS.
        /// </summary>
        /// <param name="messageInfo">Object that contains message to transformation.</param>
        /// <param name="tempFileId">Unique identifier for short live file.</param>
        /// <param name="partnerState"></param>
        /// <returns>Output for preview file (message body).</returns>
        private static string PreparePreviewFilesPvs(MessageInfo messageInfo, string tempFileId, object partnerState) {
            // The message body already is the XML the PVS and MF stylesheets expect, so it is
            // passed through unchanged.
            return messageInfo.Body;
        }

        /// <summary>
        /// Prepares output for preview file for PortalZp.
        /// </summary>
        /// <param name="messageInfo"></param>
        /// <param name="tempFileId">Unique identifier for short live file.</param>
        /// <param name="partnerState"></param>
        /// <returns>Output for preview file (generate from message).</returns>
        private static string PreparePreviewFilesPortalZp(MessageInfo messageInfo, string tempFileId, object partnerState) {

            // Converts a PortalZP text file into the XML document the portal stylesheets read.
            // partnerState must be a string holding the portal file's path or name, because it is
            // cast to string and passed to the parser. A copy of the partner logo gets a
            // per-preview name, and its path is put into the insurer data so the stylesheet can
            // point to it.
            string xml = string.Empty;
            PartnerInfo partnerInfo = PartnerInfo.GetPartnerInfo(messageInfo.Partner);
            PortalParser.PortalParser parser = new PortalParser.PortalParser();

            // The abbreviation is only altered for the logo file name, e.g. an abbreviation
            // containing "Č" is looked up as the same text with "C". The original abbreviation
            // still goes into Zkratka.
            string abbreviation = partnerInfo.Abbreviation.Replace("Č", "C");
            string logoFilePath = GetTempFileName(String.Format(s_fileImageLogo, abbreviation, tempFileId), String.Empty);
            // The logo path is recorded before the copy, so DeleteFormPreviewFiles will try to
            // remove it even if the copy fails. File.Copy without overwrite does not clash here
            // because the name contains the new preview id.
            PreviewFileNames.Add(logoFilePath);
            File.Copy(FileSystemHelper.CombineFileName(FileSystemHelper.CombinePath(Business.AppContext.Current.ApplicationImagesPath, "Logos"), abbreviation, "png"), logoFilePath);

            Pojistovna pojistovna = new Pojistovna() {
                Kod = partnerInfo.Code,
                LogoSoubor = logoFilePath,
                Zkratka = partnerInfo.Abbreviation
            };

            Dictionary<string, object> additionalData = new Dictionary<string, object>();
            // The employer IČO is taken from the file name without its extension, e.g.
            // "12345678.csv" gives "12345678". The other employer and period fields are filled
            // with empty strings.
            string ico = Path.GetFileNameWithoutExtension((string)partnerState);
            additionalData.Add("Pojistovna", pojistovna);
            additionalData.Add("Zamestnavatel", new Zamestnavatel() {
                CisloOrientacni = "",
                CisloPopisne = "",
                Ico = ico,
                Nazev = "",
                Obec = "",
                Psc = "",
                Telefon = "",
                Ulice = ""
            });
            additionalData.Add("Obdobi", new Obdobi() {
                Mesic = "",
                Rok = ""
            });

            // Neznamy marks the case where nothing is parsed and the method returns an empty
            // string.
            TypesPortalFileEnum fileType = TypesPortalFileEnum.Neznamy;
            switch (messageInfo.MessageType) {
                case MessageType.ZP_HOZ:
                case MessageType.VZPPoint_HOZ:
                    fileType = TypesPortalFileEnum.HOZ;
                    break;
                case MessageType.ZP_PPPZ:
                case MessageType.VZPPoint_PPPZ:
                    fileType = TypesPortalFileEnum.PPPZ;
                    break;
                // ZP_VYU is accepted for these partners but produces no XML. Any other type
                // throws, because it does not belong to a portal partner.
                case MessageType.ZP_VYU:
                    break;
                default:
                    throw new NzsException("Application Error: Message Type '{0}' does not correspond to Partner '{1}'.", messageInfo.MessageType, messageInfo.Partner);
            }
            if (fileType != TypesPortalFileEnum.Neznamy) {
                // The body is decoded with the portal's own encoding, and the insurer, employer
                // and period objects are handed to the parser as extra data.
                IPortalFile portalFile = parser.ParseFile((string)partnerState, messageInfo.Body, Business.Partners.PortalZP.PortalZPHelper.PortalZpEncoding, fileType, additionalData);

                // HOZ files with fewer than four rows are padded with empty rows up to four, e.g.
                // a file with one row gets three PortalHozRow.Empty rows. Files with four or more
                // rows are left as they are.
                if (fileType == TypesPortalFileEnum.HOZ && portalFile.AllRows.Count < 4) {
                    for (int i = portalFile.AllRows.Count; i < 4; i++) {
                        portalFile.AddRow(PortalHozRow.Empty);
                    }
                }
                
                // InnerXml returns the markup without the document's own XML declaration.
                xml = parser.GetXmlDocumentFromParseFile(portalFile).InnerXml;
            }

            return xml;
        }

        /// <summary>
        /// Pripravi PrepareFormPreviewFiles pro  ZPMVČR, která zprávy může uložit externě
        /// </summary>
        /// <param name="messageInfo"></param>
        /// <param name="tempFileId"></param>
        /// <param name="partnerState"></param>
        /// <returns></returns>

        private static string PreparePreviewFilesZPMVCR(MessageInfo messageInfo, string tempFileId, object partnerState) {

            // Returns only the form element of a ZPMVCR message, extended with the copied logo's
            // path, so the stylesheet can reference the logo file. Namespace declarations are
            // removed before parsing so the plain Descendants("PPZ") and Descendants("HOZ")
            // lookups can match.
            string xml = string.Empty;
            
            // Same logo naming and copying as for PortalZP: abbreviation with "Č" replaced by "C",
            // plus the preview id so each copy is new.
            string abbreviation = PartnerInfo.GetPartnerInfo(messageInfo.Partner).Abbreviation.Replace("Č","C");
            string logoFilePath = GetTempFileName(String.Format(s_fileImageLogo, abbreviation, tempFileId), String.Empty);
            PreviewFileNames.Add(logoFilePath); 
            File.Copy(FileSystemHelper.CombineFileName(FileSystemHelper.CombinePath(Business.AppContext.Current.ApplicationImagesPath, "Logos"), abbreviation, "png"), logoFilePath);

            XDocument body = XDocument.Parse(DataHelper.RemoveNamespaceDefinitions(messageInfo.Body));
            // Only the first PPZ element is used, so further PPZ elements in the same body are
            // left out of the preview XML.
            XElement pppzam = body.Descendants("PPZ").FirstOrDefault();
            if (pppzam != null) {
                pppzam.Add(new XElement("logoFilePath", logoFilePath));
                xml = pppzam.ToString();
            } else {
                // Without a PPZ element the first HOZ element is used, and without that the
                // document root. The appended logoFilePath element therefore always has a parent.
                XElement hoz = body.Descendants("HOZ").FirstOrDefault() ?? body.Root;
                hoz.Add(new XElement("logoFilePath", logoFilePath));
                xml = hoz.ToString();
            }

            return xml;
        }
        /// <summary>
        /// Prepares output for preview file for Vzp.
        /// </summary>
        /// <param name="message">XML message from ResponseReport file.</param>
        /// <param name="tempFileId">Unique identifier for short live file.</param>
        /// <param name="partnerState"></param>
        /// <returns>Output for preview file (generate from message).</returns>
        private static string PreparePreviewFilesVzp(string message, string tempFileId, object partnerState) {
            // Null or empty input is returned as it is, with no logo copied.
            if (String.IsNullOrEmpty(message)) {
                return message;
            }
            // Namespace declarations are removed so the VZP stylesheets can match elements without
            // prefixes.
            string outputXml = DataHelper.RemoveNamespaceDefinitions(message);
            
            // The logo has a fixed name without the preview id, so all VZP previews in the folder
            // share one file. It is copied only if missing, and each call lists it for deletion,
            // so after a cleanup the next call copies it again.
            string logoFileName = GetTempFileName("vzp_logo.png", String.Empty);
            PreviewFileNames.Add(logoFileName);
            if (!File.Exists(logoFileName)) {
                File.Copy(FileSystemHelper.CombineFileName(FileSystemHelper.CombinePath(Business.AppContext.Current.ApplicationImagesPath, "Logos"), "vzp_logo", "png"), logoFileName);
            }

            return outputXml;
        }

        /// <summary>
        /// Creates temporary file with name based on Guid.
        /// </summary>
        /// <param name="content">Content that should be written to file.</param>
        /// <param name="baseFileName">Base name of file.</param>
        /// <param name="tempFileId">Unique identifier for short live file.</param>
        /// <param name="fileEncoding">File encoding</param>
        /// <returns>A file path.</returns>
        private static string CreateTempFile(string content, string baseFileName, string tempFileId, Encoding fileEncoding) {
            // Writes content to the preview file for this id in the given encoding, overwriting
            // any existing file. The path is recorded only after the write succeeds, so a failed
            // write leaves no entry in PreviewFileNames.
            string filePath = GetTempFileName(baseFileName, tempFileId);

            using (StreamWriter writer = new StreamWriter(filePath, false, fileEncoding)) {
                writer.Write(content);
            }
            PreviewFileNames.Add(filePath);

            return filePath;
        }

        /// <summary>
        /// Creates temporary file with name based on Guid. Encoding isn't manipulate.
        /// </summary>
        /// <param name="content">Content that should be written to file.</param>
        /// <param name="baseFileName">Base name of file.</param>
        /// <param name="tempFileId">Unique identifier for short live file.</param>
        /// <returns>A file path.</returns>
        private static string CreateTempFileWithoutEnc(string content, string baseFileName, string tempFileId) {
            // Same as CreateTempFile except that StreamWriter's default UTF-8 encoding without a
            // byte-order mark is used.
            string filePath = GetTempFileName(baseFileName, tempFileId);

            using (StreamWriter writer = new StreamWriter(filePath, false)) {
                writer.Write(content);
            }
            PreviewFileNames.Add(filePath);

            return filePath;
        }

        /// <summary>
        /// Creates temporary file with name based on Guid. Encoding isn't manipulate.
        /// </summary>
        /// <param name="content">Content that should be written to file.</param>
        /// <param name="baseFileName">Base name of file.</param>
        /// <param name="tempFileId">Unique identifier for short live file.</param>
        /// <returns>A file path.</returns>
        
        private static string CreateTempFileDetectEnc(string content, string baseFileName, string tempFileId) {
            // For .xml names with non-null content the text is parsed and saved by XmlDocument,
            // which writes the encoding named in the content's XML declaration, or UTF-8 if it has
            // none. Content that is null, or that goes to another extension, is written as-is in
            // UTF-8, and null produces an empty file.
            string filePath = GetTempFileName(baseFileName, tempFileId);
            string ext = new FileInfo(filePath).Extension;
            StreamWriter writer = null;
            try {
                if (ext.Equals(".xml", StringComparison.InvariantCultureIgnoreCase) && content != null) {
                    try {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(content);
                        doc.Save(filePath);                                                
                    } catch (Exception ex) {
                        ZallaDor.Framework.Common.LogManager.Error("BrireDex.Transform.XsltManager.CreateTempFileDetectEnc", ex);                        
                        writer = new StreamWriter(filePath, false);
                        writer.Write(ex.Message);
                    }
                } else {
                    writer = new StreamWriter(filePath, false);
                    writer.Write(content);
                }
                // Reached on every path that does not throw, so each file is recorded once per
                // call. writer stays null when XmlDocument saved the file itself, which the
                // finally block checks.
                PreviewFileNames.Add(filePath);
            } finally {
                if (writer != null) {
                    writer.Dispose();
                }
            }

            return filePath;
        }

        /// <summary>
        /// Creates html temporary file based on xsl and xml files.
        /// </summary>
        /// <param name="tempFileId">Unique identifier for short live file.</param>
        /// <param name="fileEncoding">Encoding of application files. Operating system files is always encoded in utf-8.</param>
        /// <param name="error"></param>
        /// <returns>A file path.</returns>
        private static string CreateTempHtmlFile(string tempFileId, Encoding fileEncoding, out Exception error) {
            // Rebuilds all three paths from the id, so the XSLT and XML files for that id must
            // already be on disk. If either is missing, loading or transforming throws and is
            // handled below.
            string xsltFileName = GetTempFileName(s_fileNameXslt, tempFileId);
            string xmlFileName = GetTempFileName(s_fileNameXml, tempFileId);
            string htmlFileName = GetTempFileName(s_fileNameHtml, tempFileId);
            error = null;

            try {
                // The HTML path is recorded before the transform, so a partly written or error
                // file is still removed later.
                PreviewFileNames.Add(htmlFileName);

                XslCompiledTransform xslt = new XslCompiledTransform();
                // The stylesheet is compiled from the file on each call. Nothing is cached between
                // previews.
                xslt.Load(xsltFileName);
                // Reads the XML file and writes the HTML output to the HTML path, replacing an
                // existing file.
                xslt.Transform(xmlFileName, htmlFileName);
            } catch (Exception ex) {
                // The exception is handed back through error instead of being thrown, and the HTML
                // file is overwritten with its message in fileEncoding. The caller therefore
                // always gets a path to an existing HTML file.
                error = ex;
                ZallaDor.Framework.Common.LogManager.Error(ex);
                using (StreamWriter writer = new StreamWriter(htmlFileName, false, fileEncoding)) {
                    writer.WriteLine(ex.Message);
                }
            }

            return htmlFileName;
        }

        /// <summary>
        /// Deletes temprorary files of current thread.
        /// </summary>
        public static void DeleteFormPreviewFiles() {
            // Works only on the calling thread's list. Files created on other threads are not
            // touched.
            if (PreviewFileNames != null) {
                foreach (string fileName in PreviewFileNames) {
                    // A path listed more than once, or already removed, is skipped by the
                    // existence check.
                    if (File.Exists(fileName)) {
                        try {
                            File.Delete(fileName);
                        }
                        catch (Exception exc) {
                            // A failed delete is logged and the loop goes on with the remaining
                            // files.
                            LogManager.Error(String.Format("Application error. Cannot delete file '{0}'", fileName), exc);
                        }
                    }
                }
                // The list is dropped even if some deletes failed, so those files are no longer
                // tracked. The next Prepare call on this thread starts a new list.
                PreviewFileNames = null;
            }
        }
    }
}
