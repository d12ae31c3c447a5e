/*
 * Submits filings to the EPO service and then polls their state, as a CommonMessageProcessor that
 * works from each message's partner and state. A Partner.Mf message in ReadyToSend has its body
 * converted to UTF-8, signed and submitted. The binary confirmation comes back Base64-encoded
 * behind a "BASE64:" marker, is checked for a valid signature and moves the message to
 * SubmissionPoll. In SubmissionPoll the stored CustomData is sent to the state query, and the
 * reply leaves the state as it is, sets an error, or marks the message processed. GetServiceUrl,
 * PrepareServiceRequest, SendMessage and ProcessServiceResponse all branch on the same
 * MessageState, and SendMessage picks the call by comparing the URL that GetServiceUrl returned.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using EPO;
using ZallaDor.Framework.Common;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Properties;
using BrireDex.Business.Utility;

namespace BrireDex.Business.Partners.Pvs {

    public class EPOMessageProcessor : CommonMessageProcessor {

		public EPOMessageProcessor() {
		}

        #region CommonMessageProcessor implementation

        protected override string Name {
			get { return "EPOMessageProcessor"; }
		}

		/// <summary>
		/// Returning null means no bulk timestamp-fetch request is created, which is why
		/// ProcessGetAllWaiting is empty.
		/// </summary>
		protected override MessageInfo CreateGetAllWaiting() {
			// EPO nemá žádnou operaci na dotažení časových značek
            return null;
		}

		protected override void ProcessGetAllWaiting(MessageInfo messageInfo) {
		}

		/// <summary>
		/// Stores the response text as a new PvsMessageInfoDetail with a fresh identifier, attached
		/// to the message's PvsMessageInfo; the request argument is not stored. The detail is only
		/// added to the data context, so it is written when that context is saved.
		/// </summary>
		private void AddNewResponse(MessageInfo messageInfo, string request, string response) {
			AssertHelper.AssertIsNotNull(messageInfo);

			var pvsMessageInfoDetail = new PvsMessageInfoDetail();
            
			PvsMessageInfo.EnsurePvsMessgeInfo(messageInfo);
            // If the navigation property is still null, it is loaded explicitly from the data
            // context before the assertion checks it.
            if (messageInfo.PvsMessageInfo == null) {
				AppContext.DataContext.Entry(messageInfo).Reference(r => r.PvsMessageInfo).Load();
			}

			AssertHelper.AssertIsNotNull(messageInfo.PvsMessageInfo);
			pvsMessageInfoDetail.Id = DataHelper.GetNewIdentifier();
			pvsMessageInfoDetail.PvsMessageInfo = messageInfo.PvsMessageInfo;

			pvsMessageInfoDetail.ResultResponse = response;

			AppContext.DataContext.PvsMessageInfoDetails.Add(pvsMessageInfoDetail);
		}

        protected override System.Collections.Generic.IEnumerable<MessageInfo> GetMessagesToProcess()
        {
            // The enum values are cast to int in local variables so the LINQ query compares plain
            // integer columns.
            int intMessageStateSubmissionPoll = (int)MessageState.SubmissionPoll;
            int intMessageStateReadyToSend = (int)MessageState.ReadyToSend;

            // Selects undeleted Partner.Mf messages in either of the two states this processor
            // handles, which matches CanProcessMessage apart from the CanBeProcessed flag.
            return AppContext.DataContext.MessageInfos.Where(it => it.PartnerId == ((int)Partner.Mf)
                             && (it.MessageStateId == intMessageStateSubmissionPoll || it.MessageStateId == intMessageStateReadyToSend)
                             && !it.IsDeleted);
        } //GetMessagesToProcess

        protected override string GetServiceUrl(MessageInfo messageInfo) {
			if (messageInfo.PvsMessageInfo == null) {
				AppContext.DataContext.Entry(messageInfo).Reference(r => r.PvsMessageInfo).Load();
			}

			// Only Partner.Mf messages get a URL; other partners return null. ReadyToSend maps to
			// the submission URL and SubmissionPoll to the state-query URL, and SendMessage later
			// compares against exactly these values.
			if (messageInfo.Partner == Partner.Mf) {
				switch (messageInfo.MessageState) {
					case MessageState.ReadyToSend: return EPOIF.Static.UriForPodatPisemnost;
					case MessageState.SubmissionPoll: return EPOIF.Static.UriForZjistiStavPodani;
					default: throw new ApplicationException("Neočekávaný stav zprávy.");
				}
			}

			return null;
		}

		protected override string PrepareServiceRequest(Partner partner, MessageInfo message, out bool confirmSendMessage) {
			confirmSendMessage = false;

			string data;
            switch (message.MessageState) {
                // The body is parsed as XML, re-encoded as UTF-8 and signed; the signature comes
                // back as Base64 text, which SendMessage decodes to bytes again.
                case MessageState.ReadyToSend: {
						var xml = message.Body;
						var xmlD = new XmlDocument();
						xmlD.LoadXml(xml);
						xmlD = EPOIF.Static.ChangeEncodingToUTF8(xmlD);
						data = (string)this.MessageNeedSignDelegate("EPOMessageProcessor", xmlD.OuterXml, message);
                    }
					break;
				// CustomData holds the value saved from the submission confirmation and is sent as
				// the state-query request.
				case MessageState.SubmissionPoll:
					data = message.CustomData;
					break;
				default:
					data = null;
					break;
			}

			// Je zpráva opravdu připravena k odeslání?
			if (!string.IsNullOrEmpty(data)) confirmSendMessage = true;

			// confirmSendMessage is true only when data is non-empty, so an empty signature or
			// empty CustomData leaves the message unsent.
			return data;
		}

		protected override void ProcessServiceResponse(MessageInfo messageInfo, string request, string response) {
			// The raw response is stored first, so it is kept whatever state follows.
			messageInfo.Response = response;
            string returnMessage = "";
            
			ZallaDor.Framework.Common.LogManager.DebugFormat("!!!!!!!!! Debug ProcessServiceResponse-1: {0}", response);

			switch (messageInfo.MessageState)
			{
                case MessageState.ReadyToSend: {
					// SendMessage adds this prefix to a binary confirmation, and Substring(7)
					// strips the seven characters of "BASE64:" before decoding.
					if (response.StartsWith("BASE64:")) {
						var returnedByteArray = Convert.FromBase64String(response.Substring(7));
                        ZallaDor.Framework.Common.LogManager.DebugFormat("!!!!!!!!! Debug ProcessServiceResponse-2: {0}", Convert.ToBase64String(returnedByteArray));

                        EPO.PotvrzeniPodaniInfo info = EPOIF.Static.GetInfoFromEPOPotvrzeniPodani(returnedByteArray);

                        // An unverified signature clears CustomData and sets ServiceError, so no
                        // state query follows.
                        if (!info.Verified)
                        {
                            messageInfo.CustomData = "";
                            messageInfo.MessageState = MessageState.ServiceError;
                            messageInfo.SetMessageStateText("Odpověď EPO nemá správný podpis.");
                        }
                        else
                        {
                            // odpoved na danou zpravu
                            messageInfo.CustomData = info.CustomData;
                            messageInfo.ExternalId = info.CorrelationID; //FOBJINT-1118

                            messageInfo.UserNote = string.Format("Heslo pro ověření stavu podání: {0}", info.Heslo); //FOBJINT-1118

                            #region FOBJINT-1710 - je nutné zjistit ID

                            // V tabulce PvsMessageInfo se nastaví CorrelationID

                            try{
                                // CorrelationID is written to PvsMessageInfo only when that record
                                // is missing or holds a different value. Any exception here is
                                // logged and swallowed, so the move to SubmissionPoll still
                                // happens.
                                if (messageInfo.PvsMessageInfo == null || messageInfo.PvsMessageInfo.CorrelationID != info.CorrelationID) {
                                    ZallaDor.Framework.Common.LogManager.DebugFormat("!!!!!!!!! Debug ProcessServiceResponse-3: {0}", "messageInfo.PvsMessageInfo je Null, pokusíme se vytvořit pomocí EnsurePvsMessgeInfo");
                                    messageInfo.PvsMessageInfo = PvsMessageInfo.EnsurePvsMessgeInfo(messageInfo);
                                    if (messageInfo.PvsMessageInfo == null) {
                                        ZallaDor.Framework.Common.LogManager.DebugFormat("!!!!!!!!! Debug ProcessServiceResponse-4: {0}", "nepodařilo se vytvořit messageInfo.PvsMessageInfo");
                                    }

                                    messageInfo.PvsMessageInfo.CorrelationID = info.CorrelationID;
                                }
                            } catch (Exception ex) {
                                ZallaDor.Framework.Common.LogManager.DebugFormat("!!!!!!!!! Debug ProcessServiceResponse-5: nepodařilo se uložit CorrelationID do messageInfo.PvsMessageInfo {0}", ex.ToString() );
                            }

                            #endregion

                            // EPO zprava byla uspesne podepsana - nastavi se stav 
                            messageInfo.MessageState = MessageState.SubmissionPoll;
                        }
                    } else if (response.IndexOf("<Chyby>") >= 0) { //EPOIF vraci chybu ve formatu XML
                        // Error XML from the submission call sets ServiceError, and
                        // SetFirstErrorText takes the text of the first error. Any other reply
                        // counts as a communication failure and sets InputError.
                        messageInfo.MessageState = MessageState.ServiceError;
                        SetFirstErrorText(messageInfo, response);
                    } else { //interni chyba odesilani - komunikace
                        messageInfo.MessageState = MessageState.InputError;
                    }
				}
				break;


				case MessageState.SubmissionPoll: {
					if (response.IndexOf("<Chyby>") >= 0) {
						// The one reply saying the state cannot be checked yet and should be
						// retried keeps the message in SubmissionPoll, so the query is repeated.
						// Every other error sets ServiceError.
						if (response != "<Chyby><Chyba><Text>Stav podání nelze v tuto chvíli ověřit. Opakujte akci později.</Text></Chyba></Chyby>") {
							messageInfo.MessageState = MessageState.ServiceError;
						}
						SetFirstErrorText(messageInfo, response);
						// returnMessage, passed to AddMessageDetail at the end, gets the error
						// text only in this branch; everywhere else it stays empty.
						returnMessage = string.Format(" - {0}", messageInfo.MessageStateText);
					} else if (response.IndexOf("<Stav>") >= 0) {
						var info = EPOIF.Static.GetInfoFromEPOStavPodani(response);

						// A StavPodaniFU of 1 leaves the message in SubmissionPoll, 2 sets
						// SubmissionFatalError and 3 sets Processed. Other values, or no value,
						// change nothing.
						var stavPodani = info.StavPodaniFU;
						if (stavPodani.HasValue) {
							switch (stavPodani.Value) {
								case 1:
									break;
								case 2:
									messageInfo.MessageState = MessageState.SubmissionFatalError;
									break;
								case 3:
									messageInfo.MessageState = MessageState.Processed;
									break;
							}
						}
					}
				}
				break;

			    // Any other state throws, so AddMessageDetail is not reached.
			    default:
				    throw new ApplicationException("Neočekávaný stav zprávy.");
            }

			messageInfo.AddMessageDetail(returnMessage);
        }

		/// <summary>
		/// Nastaví stav v messageInfo.
		/// </summary>
		/// <param name="messageInfo"></param>
		/// <param name="response"></param>
		public static void SetFirstErrorText(MessageInfo messageInfo, string response) {
			// Only the Text of the root's first direct Chyba child is used, cut at the first
			// colon. For "<Chyby><Chyba><Text>Abc: detail</Text></Chyba></Chyby>" the state text
			// becomes "Abc". Missing elements or empty text leave the state text unchanged, while
			// invalid XML throws from XElement.Parse.
			var chyba = XElement.Parse(response).Elements("Chyba").FirstOrDefault();
			if (chyba != null) {
				var text = chyba.Element("Text");
				if (text != null && !string.IsNullOrEmpty(text.Value)) {
					messageInfo.SetMessageStateText(text.Value.Split(':')[0]);
				}
			}
		}


		protected override string SendMessage(string message, string url) {

			// The submission call receives the decoded signed bytes. A string result is error XML
			// and is passed through unchanged; a byte array is Base64-encoded behind the "BASE64:"
			// marker that ProcessServiceResponse looks for. Any other result type throws.
			if (url == EPOIF.Static.UriForPodatPisemnost) {
				var arrMessage = Convert.FromBase64String(message);
				var result = EPOIF.Static.PodatPisemnostWebService(arrMessage, url);

				if (result is string) return (string)result; // chyba ve formátu XML
				else if (result is byte[]) {
                    ZallaDor.Framework.Common.LogManager.DebugFormat("!!!!!!!!! Debug SendMessage: {0}", Convert.ToBase64String((byte[])result));
                    return "BASE64:" + Convert.ToBase64String((byte[])result);
				} else throw new ApplicationException("Neočekávaný typ dat.");
			} else if (url == EPOIF.Static.UriForZjistiStavPodani) {
				// The state query sends the message string unchanged and casts the result to
				// string.
				return (string)EPOIF.Static.ZjistiStavPodaniWebService(message, url);
			} else {
				throw new ApplicationException("Neočekávaný stav zprávy.");
			}

		}

		protected override bool CanProcessMessage(MessageInfo messageInfo) {
			if (messageInfo.Partner != Partner.Mf) return false;
			// Besides the partner and the two handled states, the message's own CanBeProcessed
			// flag must be true.
			return (messageInfo.MessageState == MessageState.ReadyToSend || messageInfo.MessageState == MessageState.SubmissionPoll) && messageInfo.CanBeProcessed;
		}

		protected virtual void NotifyUserPollTime() {
			// Warns the user through SendUserMessage, using the cannot-process resource title and
			// description.
			this.SendUserMessage(UserMessageSeverity.Warning, ResourcePartners.Pvs_UserMessage_CannotProcess, ResourcePartners.Pvs_UserMessage_CannotProcess_Description);
		}

		private object MessageNeedSignDelegate(object sender, object dataToSign, MessageInfo messageInfo)
        {
            // Signing goes to GetDataSign, and PrepareServiceRequest casts its result to string.
            return GetDataSign(dataToSign, messageInfo);
		}

		public static string SignData(string data, X509Certificate2 certificate, Partner partner) {
			// The certificate is set on the static EPOIF state before signing. The string is
			// signed as UTF-8 bytes and returned as Base64; any failure is logged and rethrown
			// unchanged.
			EPOIF.Static.SetUserCertificate(certificate);
            System.Text.Encoding encoding = System.Text.Encoding.UTF8;

            try {
				byte[] signedData = EPOIF.Static.SignMessage(data, encoding);
				return Convert.ToBase64String(signedData);
			} catch (Exception ex) {
				LogManager.ErrorFormat(ex, string.Format("{0}: Error sign message","EPOMessageProcessor"));
				throw;
			}
		}

		public static string SignData(byte[] data, X509Certificate2 certificate, Partner partner) {
			// This byte-array overload follows the same flow but passes the bytes to SignMessage
			// without an encoding step.
			EPOIF.Static.SetUserCertificate(certificate);

			try {
				byte[] signedData = EPOIF.Static.SignMessage(data);
				return Convert.ToBase64String(signedData);
			} catch (Exception ex) {
				LogManager.ErrorFormat(ex, string.Format("{0}: Error sign message", "EPOMessageProcessor"));
				throw;
			}
		}

		#endregion
	}
}
