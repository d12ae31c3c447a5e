namespace BrireDex.Upgrade.Model
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Xml;

    /// <summary>
    /// Chybový kód PVS zjištěný z uložené odpovědi zprávy PVS.
    /// </summary>
    public class PvsResultResponseStatement
    {
        /// <summary>
        /// Identifikátor záznamu PvsMessageInfo, ke kterému odpověď patří.
        /// </summary>
        public Guid PvsMessageInfoId { get; set; }

        /// <summary>
        /// Číslo chyby z odpovědi (GovTalkErrors/Error/Number).
        /// </summary>
        public string ErrorCode { get; set; }
    }

    /// <summary>
    /// Čtení detailů zpráv PVS (tabulka PvsMessageInfoDetail) pro aktualizační skripty.
    /// </summary>
    public static class PvsMessageInfoDetailDal
    {
        /// <summary>
        /// Chybové odpovědi brány (ResponseTypes.SubmissionErrorDelete = 3, SubmissionError = 4).
        /// </summary>
        private const string ResultResponseStatement = "SELECT [PvsMessageInfoId], [ResultResponse] FROM [PvsMessageInfoDetail] WHERE [ResponseType] IN (3, 4)";

        /// <summary>
        /// Číslo chyby v odpovědi GovTalk, bez ohledu na jmenné prostory.
        /// </summary>
        private const string ErrorNumberXPath = "/*[local-name()='GovTalkMessage']/*[local-name()='GovTalkDetails']/*[local-name()='GovTalkErrors']/*[local-name()='Error']/*[local-name()='Number']";

        /// <summary>
        /// Vrátí chybové kódy z uložených chybových odpovědí PVS (odpovědi bez čísla chyby vynechá).
        /// </summary>
        /// <param name="connection">Připojení k databázi (zavřené)</param>
        public static IList<PvsResultResponseStatement> GetResultResponseStatemenets(IDbConnection connection)
        {
            var statements = new List<PvsResultResponseStatement>();

            try
            {
                var command = connection.CreateCommand();
                command.CommandType = CommandType.Text;
                command.CommandText = ResultResponseStatement;

                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string errorCode = reader.IsDBNull(1) ? null : GetErrorCode(reader.GetString(1));
                        if (errorCode != null)
                        {
                            statements.Add(new PvsResultResponseStatement { PvsMessageInfoId = new Guid(Convert.ToString(reader.GetValue(0))), ErrorCode = errorCode });
                        }
                    }
                }
            }
            finally
            {
                connection.Close();
            }

            return statements;
        }

        /// <summary>
        /// Vrátí číslo chyby z odpovědi GovTalk, nebo null.
        /// </summary>
        private static string GetErrorCode(string resultResponse)
        {
            var document = new XmlDocument();
            try
            {
                document.LoadXml(resultResponse);
            }
            catch (XmlException)
            {
                return null;
            }

            XmlNode node = document.SelectSingleNode(ErrorNumberXPath);
            return node == null ? null : node.InnerText;
        }
    }
}
