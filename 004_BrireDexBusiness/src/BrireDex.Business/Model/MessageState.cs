/*
 * Message states, grouped by numeric range: 0 to 3 for basic outcomes, 100 to 106 for warnings and
 * errors, 3001 to 3019 for the submission and protocol-closing sequence, 4001 to 4006 for sending
 * and response states, and 9999 for FakeState. Declaration order is not numeric order, because 106
 * and the 4000 block come after 9999 inside the region.
 */
using ZallaDor.Framework.Common;

namespace BrireDex.Business.Model
{
    public enum MessageState
    {
        [EnumName("Neznámý stav")]
        Unknown = 0,

        /// <summary>
        /// Like NoLicence, Warning, ServiceError and InternalException, this state has no EnumName
        /// attribute, so it has no Czech label of its own.
        /// </summary>
        New = 1, // k moznosti podepsani

        [EnumName("Zpráva byla zpracována")]
        Processed = 2, // zpracrovano

        NoLicence = 3,

        Warning = 100,

        ServiceError = 101, // chyba v sifrovani/desifrovani nebo v podepsani

        InternalException = 102, // vznikla nejaka nektedovana vyjimka

        [EnumName("Chybná vstupní data")]
        InputError = 103,

        [EnumName("Čekání na výsledek zpracování")]
        Processing = 104, // obcasny stav

        [EnumName("Zpráva byla zpracována, ale odpověď se nepodařilo dešifrovat")]
        DZDNPDecriptionError = 105,

        /// <summary>
        /// The 3001 to 3019 block traces a send. It goes from ready, through polling for the
        /// result, to a server response or an error. The Delete states then close the protocol and
        /// end in success or a data error.
        /// </summary>
        [EnumName("Připraveno k odeslání")]
        ReadyToSend = 3001,

        [EnumName("Čekání na výsledek zpracování")]
        SubmissionPoll = 3002,

        [EnumName("Přijato serverem")]
        SubmissionResponse = 3003,

        [EnumName("Chyba v datech")]
        SubmissionBusinessError = 3004,
        
        [EnumName("Závažná chyba")]
        SubmissionFatalError = 3005,

        [EnumName("Zotavitelná chyba")]
        SubmissionRecoverableError = 3006,

        [EnumName("Chyba při dotazu na výsledek zpracování")]
        SubmissionPollingError = 3007,

        [EnumName("Ukončeno s chybou při dotazování se na výsledek zpracování")]
        SubmissionPollLimitReachedError = 3008,

        [EnumName("Nepodařilo se uzavřít protokol (zpráva byla přijata)")]
        DeleteSubmissionResponseError = 3009,

        [EnumName("Nepodařilo se uzavřít protokol (zpráva byla odmítnuta s chybou v datech)")]
        DeleteSubmissionBussinesError = 3010,

        [EnumName("Čekání na potvrzení ukončení protokolu")]
        DeleteAcknowledgementSubmissionResponse = 3011,

        [EnumName("Čekání na potvrzení ukončení protokolu po chybě v datech")]
        DeleteAcknowledgementBusinessError = 3012,

        [EnumName("Úspěšně odesláno")]
        DeleteResponseSuccess = 3013,

        [EnumName("Uzavřeno s chybou v datech")]
        DeleteResponseSuccessBusinessError = 3014,

        /// <summary>
        /// Shares its label with DeleteSubmissionResponseError, and the next member shares one with
        /// DeleteSubmissionBussinesError. Processing and SubmissionPoll also share a label, so a
        /// label alone cannot identify the state.
        /// </summary>
        [EnumName("Nepodařilo se uzavřít protokol (zpráva byla přijata)")]
        DeletePollLimitReachedSubmissionError = 3015,

        [EnumName("Nepodařilo se uzavřít protokol (zpráva byla odmítnuta s chybou v datech)")]
        DeletePollLimitReachedBusinessError = 3016,

        [EnumName("Exportováno")]
        Exported = 3017,

        [EnumName("Chybný kontrolní kód. Zprávu je nutné odeslat znovu.")]
        I_AckHashError = 3018,

        [EnumName("V systému je již jiná zpráva shodného typu")]
        WaitingForSend = 3019,

        [EnumName("Fake state.")]
        FakeState = 9999,

        #region Stavy bez protějšku (jen ve volajících jiných částí)

        // ZP MV ČR (ZPMVCRMessageProcessor)
        [EnumName("Chybí přílohy zprávy")]
        WarningMissingAttachments = 106,

        // VZP B2B (BrireDex.Win)
        [EnumName("Odesílání")]
        Sending = 4001,

        [EnumName("Odesláno")]
        Sent = 4002,

        [EnumName("Čekání na odpověď")]
        WaitingForResponse = 4003,

        [EnumName("Podání bylo přijato")]
        SubmissionSucceeded = 4004,

        [EnumName("Odpověď byla přijata")]
        ResponseSucceeded = 4005,

        [EnumName("Odeslání se nezdařilo")]
        SendingFailed = 4006,

        #endregion
    }
}
