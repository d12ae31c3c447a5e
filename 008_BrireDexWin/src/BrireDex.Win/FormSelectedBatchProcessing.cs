/*
 * Shows a modal progress dialog while a PvsBatchProcessor works through the selected messages of
 * one partner. Process stops the main form's background watcher and processor, starts the batch
 * asynchronously, then blocks in ShowDialog. Each processor event arrives through a Processor_*
 * handler, which marshals it onto the UI thread and calls the matching On* method. StateChanged
 * resets the progress bar to the new state's message count, MessageChanged advances it by one, and
 * PollTime shows how long the portal asks to wait. ProcessEnd closes the dialog, which returns
 * control from ShowDialog.
 */
using System;
using System.Windows.Forms;
using BrireDex.Business.Model;
using ZallaDor.Framework.Common.Extensions;
using BrireDex.Business.Partners.Pvs;
using BrireDex.Win.Properties;
using ZallaDor.Framework.Common;

namespace BrireDex.Win
{
    public partial class FormSelectedBatchProcessing : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created once per form and subscribed in the constructor, so it already reports events
        /// when Process starts the batch.
        /// </summary>
        PvsBatchProcessor m_processor;

        public FormSelectedBatchProcessing()
        {
            InitializeComponent();
            InitializeUI();

            // Wraps the main form's MessageProcessor, so this form can only be constructed after
            // BrireDexApplication.MainForm is set.
            m_processor = new PvsBatchProcessor(BrireDexApplication.MainForm.MessageProcessor);
            m_processor.ProcessBegin += Processor_ProcessBegin;
            m_processor.ProcessEnd += Processor_ProcessEnd;
            m_processor.StateChanged += Processor_StateChanged;
            m_processor.MessageUpdate += Processor_MessageUpdate;
            m_processor.MessageChanged += Processor_MessageChanged;
            m_processor.PollTime += Processor_PollTime;
        }

        private void InitializeUI()
        {
            // Clears the three message labels; runs at construction, on ProcessBegin and on
            // interrupt, so stale values from an earlier message never show.
            ctrlCorrelationID.Text = ctrlReceived.Text = ctrlMessageType.Text = string.Empty;
        }

        private void Processor_ProcessBegin(object sender, PvsBatchProcessor.ProcessBeginEventArgs e)
        {
            // Every Processor_* handler follows this pattern: off the UI thread it uses Invoke, so
            // the processor's thread waits until the labels are updated; if Invoke throws, the
            // catch runs the same update on the calling thread instead.
            if(this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new MethodInvoker(() => OnProcessBegin(e)));
                }
                catch
                {
                    OnProcessBegin(e);
                }
            }
            else
            {
                OnProcessBegin(e);
            }
        }

        private void Processor_ProcessEnd(object sender, PvsBatchProcessor.ProcessEndEventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new MethodInvoker(() => OnProcessEnd(e)));
                }
                catch
                {
                    OnProcessEnd(e);
                }
            }
            else
            {
                OnProcessEnd(e);
            }
        }

        private void Processor_StateChanged(object sender, PvsBatchProcessor.StateChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new MethodInvoker(() => OnStateChanged(e)));
                }
                catch
                {
                    OnStateChanged(e);
                }
            }
            else
            {
                OnStateChanged(e);
            }
        }

        private void Processor_MessageUpdate(object sender, PvsBatchProcessor.MessageChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new MethodInvoker(() => OnMessageUpdate(e)));
                }
                catch
                {
                    OnMessageUpdate(e);
                }
            }
            else
            {
                OnMessageUpdate(e);
            }
        }

        private void Processor_MessageChanged(object sender, PvsBatchProcessor.MessageChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new MethodInvoker(() => OnMessageChanged(e)));
                }
                catch
                {
                    OnMessageChanged(e);
                }
            }
            else
            {
                OnMessageChanged(e);
            }
        }

        private void Processor_PollTime(object sender, PvsBatchProcessor.MessageChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new MethodInvoker(() => OnPollTime(e)));
                }
                catch
                {
                    OnPollTime(e);
                }
            }
            else
            {
                OnPollTime(e);
            }
        }

        private void OnProcessBegin(PvsBatchProcessor.ProcessBeginEventArgs e)
        {
            InitializeUI();
        }

        private void OnProcessEnd(PvsBatchProcessor.ProcessEndEventArgs e)
        {
            var interrupted = e.Interrupted;
            // Closing ends the ShowDialog call in Process, which is what returns control to its
            // caller.
            this.Close();
        }

        private void OnStateChanged(PvsBatchProcessor.StateChangedEventArgs e)
        {
            // The bar's range becomes the number of messages in the new state and starts at zero;
            // with 3 messages, each of three MessageChanged events moves it to 1, 2 and 3.
            ctrlProgressCurrent.Properties.Maximum = e.NewStateCount;
            ctrlProgressCurrent.Position = 0;
            ctrlStateProcessing.Text = string.Format(ResourcePartners.Pvs_BatchProcessingStateSingle, GetMessageTypeNameSingle(e.NewState));
        }

        private void OnMessageChanged(PvsBatchProcessor.MessageChangedEventArgs e)
        {
            ctrlProgressCurrent.Position++;
            MessageUpdate(e);
        }

        private void OnPollTime(PvsBatchProcessor.MessageChangedEventArgs e)
        {
            MessageUpdate(e);

            // -1 means no wait is known. A PollTime 29.6 s ahead rounds through Convert.ToInt32 to
            // 30 and shows the labels. A time 0.4 s past rounds to 0, which still counts as a
            // wait. A time further past becomes negative and hides them.
            int pollTime = -1;
            if (e.MessageInfo.PvsMessageInfo != null
                && e.MessageInfo.PvsMessageInfo.PollTime.HasValue)
            {
                pollTime = Convert.ToInt32((e.MessageInfo.PvsMessageInfo.PollTime.Value - DateTime.Now).TotalSeconds);                
            }

            if (pollTime >= 0)
            {
                labelControlPollTime.Text = string.Format("Portál vyžaduje čekat {0} sekund.", pollTime);
                labelControlPollTime.Visible = true;
                labelControlPollDescription.Visible = true;
            }
            else
            {
                labelControlPollTime.Visible = false;
                labelControlPollDescription.Visible = false;
            }

            // Forces an immediate repaint so the wait notice appears while the processor is still
            // blocked in Invoke.
            this.Refresh();
        }

        private void OnMessageUpdate(PvsBatchProcessor.MessageChangedEventArgs e)
        {
            MessageUpdate(e);
        }

        private void MessageUpdate(PvsBatchProcessor.MessageChangedEventArgs e)
        {
            // The type line joins the partner name from GetMessageInfoPartner with the enum
            // description of the message type.
            ctrlMessageType.Text = string.Format("{0} - {1}", GetMessageInfoPartner(e.MessageInfo.Partner, e.MessageInfo.MessageType), e.MessageInfo.MessageType.GetEnumDescription());
            ctrlCorrelationID.Text = e.MessageInfo.ExternalId;
            ctrlReceived.Text = string.Format("{0} {1}", e.MessageInfo.Received.ToLongDateString(), e.MessageInfo.Received.ToLongTimeString());

            // podklad preruseni
            if (e.MessageInfo.PvsMessageInfo == null
                || !e.MessageInfo.PvsMessageInfo.PollTime.HasValue)
            {
                // A message without a poll time hides any wait notice left from an earlier
                // message; OnPollTime re-shows it afterwards when needed.
                labelControlPollTime.Visible = false;
                labelControlPollDescription.Visible = false;
            }
        }

        /// <summary>
        /// Zjisteni externiho partnera. Rozliseni mezi MPSV a PVS.
        /// </summary>
        private object GetMessageInfoPartner(Partner partner, MessageType messageType)
        {
            // 501--Žádost o vyplacení přídavku 
            // 502--Prohlášení k DoPPP
            // 503--Žádost o prohlášení DoPP
            // 504--Žádost o zapojení do DoPP
            if (messageType == MessageType.MPSV8
                || messageType == MessageType.MPSV9
                || messageType == MessageType.MPSV22
                || messageType == MessageType.MPSV26)
            {
                // These four message types are always shown as MPSV whatever partner the message
                // carries; every other type uses the partner's enum name.
                return "MPSV";
            }
            else
            {
                return partner.GetEnumName();
            }
        }

        private string GetMessageTypeNameSingle(MessageState messageState)
        {
            // Maps the state to a resource text for the state heading; any state other than the
            // three listed falls back to the recover-error text.
            switch (messageState)
            {
                case MessageState.ReadyToSend:
                    return ResourcePartners.Pvs_BatchProcessingStateSingle_New;

                case MessageState.SubmissionPoll:
                    return ResourcePartners.Pvs_BatchProcessingStateSingle_Sent;

                case MessageState.SubmissionResponse:
                    return ResourcePartners.Pvs_BatchProcessingStateSingle_Processed;

                default:
                    return ResourcePartners.Pvs_BatchProcessingStateSingle_RecoverError;
            }
        }

        public void Process(Partner partner, object messages)
        {
            // For SSZ nothing happens: no dialog opens and the background services keep running.
            if (partner == Partner.SSZ)
                return;

            try
            {
                // The watcher and processor are stopped before the batch starts; this method
                // restarts them only in the catch block, when something here throws.
                BrireDexApplication.MainForm.MessageWatcher.Stop();
                BrireDexApplication.MainForm.MessageProcessor.Stop();

                m_processor.DoMessageToEnd = true;
                CreateHandle(); // okno ještě není zobrazené: bez handle by InvokeRequired neplatilo a události dávky by běžely ve vlákně úloh
                // Started before ShowDialog; because the handle exists, events raised in the
                // meantime queue on the UI thread and run once the dialog's message loop starts.
                m_processor.ProcessAsync(partner, messages);
                ShowDialog();
            }
            catch (Exception ex)
            {
                LogManager.Error(GetType().FullName + ".Process", ex);
                BrireDexApplication.MainForm.MessageWatcher.Start();
                BrireDexApplication.MainForm.MessageProcessor.Start();
            }
        }

        private void cmdInterrupt_Click(object sender, EventArgs e)
        {
            // Only asks the processor to stop; the button's DialogResult of Cancel also closes the
            // modal dialog once this handler returns.
            m_processor.Interrupt();

            // The click normally arrives on the UI thread, so the direct call is the usual path.
            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(() => InitializeUI()));
            else
                InitializeUI();
        }
    }
}
