/*
 * Builds the XML Message envelope for a Cssz submission from a signature, an already prepared body
 * and a submission kind. The constructor trims both strings and turns the ETypes value into the
 * eType attribute code through a switch. It then assembles a Header holding the signature and the
 * product name with the entry assembly version, followed by a Body marked as encrypted base64. The
 * text is computed once and returned unchanged by every ToString call.
 */
using System.Text;

namespace BrireDex.Business.Partners.Cssz
{
    public class CsszMessageEnvelope
    {
        /// <summary>
        /// Both fields are overwritten with their trimmed form during construction and are not read
        /// afterwards.
        /// </summary>
        private string signature;
        private string body;

        /// <summary>
        /// The members take implicit integers in declaration order, so Unknown is 0 and is the
        /// default value; inserting a member anywhere but the end shifts the values of all later
        /// members. Every member except Unknown has its own case in the switch below.
        /// </summary>
        public enum ETypes
        {
            Unknown,
            Reldp,
            Prihl,
            Osvc_pre,
            Osvc11,
            Onz,
            Eldp09,
            Postp09,
            Pvpoj,
            Pvpoj10,
            Pvpoj11,
            Nempri10,
            UsrCert,
            Pvpoj12,
            Osvc12,
            Osvc13,
            Pvpoj13,
            Osvc14,
            Pvpoj15,
            Nempri15,
            Osvc15,
            Pvpoj16,
            Nempri16,
            Osvc16,
            Nempri17,
            Osvc17,
            Nempri18,
            Osvc18,
            Pvpoj19,
            Nempri20,
            Hzupn20,
            Zzvdpn20,
            Dzdpn20,
            Dzdpn20V2,
            Pvpoj20,
            Osvc20,
            Pvpoj21,
            Osvc21,
            Onz22,
            SZZVPP,
            SZZ_OSVC_VPP,
            ZOSVCP,
            SZZVPPV11,
            SZZ_OSVC_VPPV11,
            ZOSVCPV11,
            Pvpoj23,
            Pvpoj23V11,
            OZUSPOJ23,
            Onz22V12,
            Osvc23,
            VPDPP24,
            Nempri25,
            Dznp25,
            Zzvdpn25,
            Pvpoj25,
            Pszz24,
            Jmhz25,
            Dzmh25,
            Regzec25,
            RegzelDopl25
        }
        /// <summary>
        /// Holds the finished envelope text. CreateCsszMessageEnvelope sets it once, and no other
        /// member changes it.
        /// </summary>
        private string m_CsszMessage;

        /// <summary>
        /// A null signature or body makes the TrimEnd calls throw NullReferenceException, so no
        /// envelope is built.
        /// </summary>
        public CsszMessageEnvelope(string signature, string body, ETypes eType)
        {
            this.signature = signature;
            this.body = body;
            CreateCsszMessageEnvelope(eType);
        }

        private void CreateCsszMessageEnvelope(ETypes eType)
        {
            // Only trailing CR and LF are stripped, so the closing Signature and Body tags follow
            // the content directly. Leading whitespace and inner line breaks are kept.
            this.body = this.body.TrimEnd(new char[] { '\n', '\r' });
            this.signature = this.signature.TrimEnd(new char[] { '\n', '\r' });

            string actType;
            // Most members map to their upper-cased name, but several do not. Osvc_pre gives
            // "OSVC09" and Pvpoj gives "PVPOJ09". SZZVPPV11 gives "VPO23_SZZVPP" while SZZVPP
            // gives "VPO21_SZZVPP". Dzdpn20V2 gives "DZDPN20-V2", the only code with a hyphen.
            switch (eType)
            {
                case ETypes.Reldp:
                    actType = "RELDP";
                    break;
                case ETypes.Prihl:
                    actType = "PRIHL";
                    break;
                case ETypes.Osvc_pre:
                    actType = "OSVC09";
                    break;
                case ETypes.Osvc11:
                    actType = "OSVC11";
                    break;
                case ETypes.Osvc12:
                    actType = "OSVC12";
                    break;
                case ETypes.Osvc13:
                    actType = "OSVC13";
                    break;
                case ETypes.Osvc14:
                    actType = "OSVC14";
                    break;
                case ETypes.Osvc15:
                    actType = "OSVC15";
                    break;
                case ETypes.Osvc16:
                    actType = "OSVC16";
                    break;
                case ETypes.Osvc17:
                    actType = "OSVC17";
                    break;
                case ETypes.Osvc18:
                    actType = "OSVC18";
                    break;
                case ETypes.Osvc20:
                    actType = "OSVC20";
                    break;
                case ETypes.Osvc23:
                    actType = "OSVC23";
                    break;
                case ETypes.Osvc21:
                    actType = "OSVC21";
                    break;
                case ETypes.Onz:
                    actType = "ONZ";
                    break;
                // Both ONZ22 members send the same code, so the eType attribute does not show
                // which of the two was used.
                case ETypes.Onz22:
                case ETypes.Onz22V12:
                    actType = "ONZ22";
                    break;
                case ETypes.SZZVPP:
                    actType = "VPO21_SZZVPP";
                    break;
                case ETypes.SZZ_OSVC_VPP:
                    actType = "VPO21_SZZOSVCVPP";
                    break;
                case ETypes.ZOSVCP:
                    actType = "VPO21_ZOSVCP";
                    break;
                case ETypes.SZZVPPV11:
                    // The three V11 members keep the suffix of their base member but use the VPO23
                    // prefix instead of VPO21.
                    actType = "VPO23_SZZVPP";
                    break;
                case ETypes.SZZ_OSVC_VPPV11:
                    actType = "VPO23_SZZOSVCVPP";
                    break;
                case ETypes.ZOSVCPV11:
                    actType = "VPO23_ZOSVCP";
                    break;
                case ETypes.Eldp09:
                    actType = "ELDP09";
                    break;
                case ETypes.Postp09:
                    actType = "POSTP09";
                    break;
                case ETypes.Pvpoj:
                    actType = "PVPOJ09";
                    break;
                case ETypes.Pvpoj10:
                    actType = "PVPOJ10";
                    break;
                case ETypes.Nempri10:
                    actType = "NEMPRI10";
                    break;
                case ETypes.Nempri15:
                    actType = "NEMPRI15";
                    break;
                case ETypes.Nempri16:
                    actType = "NEMPRI16";
                    break;
                case ETypes.Nempri17:
                    actType = "NEMPRI17";
                    break;
                case ETypes.Nempri18:
                    actType = "NEMPRI18";
                    break;
                case ETypes.Nempri20:
                    actType = "NEMPRI20";
                    break;
                case ETypes.Nempri25:
                    actType = "NEMPRI25";
                    break;
                case ETypes.Hzupn20:
                    actType = "HZUPN20";
                    break;
                case ETypes.Zzvdpn20:
                    actType = "ZZVDPN20";
                    break;
                case ETypes.Zzvdpn25:
                    actType = "ZZVDPN25";
                    break;
                case ETypes.Dzdpn20:
                    actType = "DZDPN20";
                    break;
                case ETypes.Dzdpn20V2:
                    actType = "DZDPN20-V2";
                    break;
                case ETypes.Dznp25:
                    actType = "DZNP25";
                    break;
                case ETypes.Pvpoj11:
                    actType = "PVPOJ11";
                    break;
                case ETypes.Pvpoj12:
                    actType = "PVPOJ12";
                    break;
                case ETypes.Pvpoj13:
                    actType = "PVPOJ13";
                    break;
                case ETypes.Pvpoj15:
                    actType = "PVPOJ15";
                    break;
                case ETypes.Pvpoj16:
                    actType = "PVPOJ16";
                    break;
                case ETypes.Pvpoj20:
                    actType = "PVPOJ20";
                    break;
                case ETypes.Pvpoj19:
                    actType = "PVPOJ19";
                    break;
                case ETypes.Pvpoj21:
                    actType = "PVPOJ21";
                    break;
                case ETypes.Pvpoj23:
                    actType = "PVPOJ23";
                    break;
                // Pvpoj23V11 shares the PVPOJ23 code with Pvpoj23.
                case ETypes.Pvpoj23V11:
                    actType = "PVPOJ23";
                    break;
                case ETypes.Pvpoj25:
                    actType = "PVPOJ25";
                    break;
                case ETypes.Pszz24:
                    actType = "PSZZ24";
                    break;
                case ETypes.OZUSPOJ23:
                    actType = "OZUSPOJ23";
                    break;
                case ETypes.UsrCert:
                    actType = "USRCERT";
                    break;
                case ETypes.VPDPP24:
                    actType = "VPDPP24";
                    break;
                case ETypes.Jmhz25:
                    actType = "JMHZ25";
                    break;
                case ETypes.Dzmh25:
                    actType = "DZMH25";
                    break;
                case ETypes.Regzec25:
                    actType = "REGZEC25";
                    break;
                case ETypes.RegzelDopl25:
                    actType = "REGZELDOPL25";
                    break;
                // Reached by Unknown, or by any integer cast to ETypes that matches no declared
                // member. The envelope is still built, with an empty eType attribute, rather than
                // failing.
                default:
                    actType = string.Empty;
                    break;

            }

            StringBuilder buffer = new StringBuilder();
            // Signature and body are placed into the markup without escaping; the dt:dt attributes
            // declare both as base64 text.
            buffer.AppendFormat(@"        <Message xmlns=""http://www.cssz.cz/XMLSchema/envelope"" version=""1.2"" eType=""{1}"">{0}", System.Environment.NewLine, actType);
            buffer.Append(@"            <Header>" + System.Environment.NewLine);
            buffer.AppendFormat(@"                <Signature xmlns:dt=""urn:schemas-microsoft-com:datatypes"" dt:dt=""bin.base64"">{1}</Signature>{0}", System.Environment.NewLine, this.signature);
            buffer.AppendFormat(@"                <Vendor productName=""BrireDex"" version=""{1}"" />{0}", System.Environment.NewLine, ZallaDor.Framework.Common.AssemblyHelper.GetEntryAssemblyVersion());
            buffer.Append(@"            </Header>" + System.Environment.NewLine);
            buffer.AppendFormat(@"            <Body xmlns:dt=""urn:schemas-microsoft-com:datatypes"" encrypted=""yes"" contentEncoding=""raw""  dt:dt=""bin.base64"">{1}</Body>{0}", System.Environment.NewLine, this.body);
            // The closing tag has no newline after it, while every inner line ends with
            // Environment.NewLine, so inner breaks are CRLF on Windows and LF elsewhere.
            buffer.Append(@"        </Message>");

            this.m_CsszMessage = buffer.ToString();
        }

        /// <summary>
        /// Returns the prebuilt envelope, so repeated calls on one instance give identical text.
        /// </summary>
        public override string ToString()
        {
            return this.m_CsszMessage;
        }
    }
}
