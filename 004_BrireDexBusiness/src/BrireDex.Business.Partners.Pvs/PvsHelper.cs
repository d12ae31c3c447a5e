using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Security;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners.Cssz;
using BrireDex.Business.Utility;

namespace BrireDex.Business.Partners.Pvs
{
    /// <summary>
    /// Pomocné funkce zpráv brány PVS.
    /// </summary>
    public static class PvsHelper
    {
        /// <summary>
        /// Kódování zpráv ČSSZ a obálek GovTalk: UTF-8 bez BOM.
        /// </summary>
        public static Encoding PvsCsszEncodingUTF8 { get; } = new UTF8Encoding(false);

        /// <summary>
        /// Odstraní z XML deklarace oborů názvů a předpony (viz <see cref="DataHelper.RemoveNamespaceDefinitions"/>).
        /// </summary>
        public static string RemoveNamespaceDefinitions(string xml)
        {
            return DataHelper.RemoveNamespaceDefinitions(xml);
        }

        /// <summary>
        /// Dešifruje odpověď ČSSZ na dotaz DZDPN/DZNP (šifrované tělo obálky ČSSZ v těle odpovědi) dešifrovacím
        /// certifikátem ČSSZ a uloží ji k PvsMessageInfo jako odpověď typu DataDecrypted (s požadavkem).
        /// </summary>
        /// <param name="messageInfo">Zpráva dotazu.</param>
        /// <param name="request">Požadavek, na který brána odpověděla.</param>
        /// <param name="response">Odpověď brány s výsledkem podání.</param>
        /// <param name="force">true: dešifruje i již dešifrovanou odpověď a chybu dešifrování předá volajícímu;
        /// false: již dešifrovanou odpověď nechá a chybu jen zapíše do protokolu.</param>
        public static void ProcessDZDPN20Response(MessageInfo messageInfo, string request, ref Response response, bool force)
        {
            PvsMessageInfo pvsMessageInfo = PvsMessageInfo.EnsurePvsMessgeInfo(messageInfo);
            int decryptedType = (int)PvsSubmissionApplicationResponseTypes.DataDecrypted;
            PvsMessageInfoDetail decrypted = pvsMessageInfo.PvsMessageInfoDetails.FirstOrDefault(item => item.ResponseType == decryptedType);
            if (decrypted != null && !force)
            {
                return;
            }

            string data;
            try
            {
                XElement body = XElement.Parse("<Body>" + response.Body + "</Body>").Descendants("Body").First();
                data = Encryption.DecryptMessage(body.Value.Trim(), CsszSettings.DecryptCertificate.X509Certificate, CryptoAlgorithm.EnvelopedData);
            }
            catch (Exception ex) when (!force)
            {
                LogManager.Error(string.Format("PvsHelper.ProcessDZDPN20Response: odpověď zprávy {0} se nepodařilo dešifrovat", messageInfo.Id), ex);
                return;
            }

            if (decrypted == null)
            {
                decrypted = new PvsMessageInfoDetail { Id = DataHelper.GetNewIdentifier(), PvsMessageInfo = pvsMessageInfo, ResponseType = decryptedType };
                AppContext.DataContext.PvsMessageInfoDetails.Add(decrypted);
            }

            decrypted.ResultRequest = request;
            decrypted.ResultResponse = data;
        }
    }
}
