/*
 * Lets the user read a unit's values, clear its service counters, move on to the ELT clearing form
 * or print, once the id input reports a valid unit. Read values starts a read on the values
 * control and waits for its RetrieveCompleted or Error event to turn the buttons back on. Clear
 * service runs ClearService on a BackgroundWorker, which clears, saves history, starts a read and
 * then polls saveStatus until one of those same handlers sets it. While the worker runs, the
 * progress panel replaces the buttons. A close from the title bar ends the application, while
 * Cancel shows the owner form again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Vellalio.AFS.App_Code;
using Vellalio.AFS.App_Code.Common;

namespace Vellalio.AFS
{
    public partial class FrmService : Form
    {
        #region Private Fields
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(FrmService));

        /// <summary>
        /// Shared between the worker thread, which resets and polls it, and the event handlers,
        /// which set it; one instance serves every read.
        /// </summary>
        SaveStatus saveStatus = new SaveStatus();
        #endregion

        /// <summary>
        /// Completion flags of one read of the box. The RetrieveCompleted and Error handlers set
        /// them, and the worker that started the read polls them.
        /// </summary>
        public class SaveStatus
        {
            public bool RetrieveCompleted { get; set; }
            public bool RetrieveCompletedOk { get; set; }
        }

        #region Constructor
        public FrmService()
        {
            logger.Debug("Instantiating Service form constructor");

            InitializeComponent();
            FormFontFixer.Fix(this);

            // The designer declares bgwService but never creates it, so this must run before any
            // Clear service click can reach RunWorkerAsync.
            InitWorker();
            ucCBLValues.Legend = Properties.Resources.LblValuesCBL;
            // Both handlers set the completion flags and turn the buttons back on, so every read
            // ends with the actions enabled, whether it came from a button or from the worker.
            ucCBLValues.RetrieveCompleted += UcValues_RetrieveCompleted;
            ucCBLValues.Error += UcValues_Error;

            logger.Debug("Service form constructor instantiated");
        }
        #endregion

        /// <summary>
        /// The values of the chosen unit. FrmServiceELT saves its history from these and reads
        /// them again after the reset.
        /// </summary>
        public UcCBLValuesNew UcValues
        {
            get { return ucCBLValues; }
        }

        #region Private Methods
        void InitWorker()
        {
            logger.Debug("InitWorker");

            bgwService = new BackgroundWorker();
            // Without this, each ReportProgress call in ClearService would throw
            // InvalidOperationException.
            bgwService.WorkerReportsProgress = true;
            bgwService.DoWork += ClearService;
            bgwService.RunWorkerCompleted += bgwService_RunWorkerCompleted;
            bgwService.ProgressChanged += bgwService_ProgressChanged;

            logger.Debug("End InitWorker");
        }

        void bgwService_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Only the message is used; the percentage is ignored because ShowProgress puts the
            // bar in marquee style.
            if (e.UserState != null)
            {
                pBarLabel.Text = Convert.ToString(e.UserState);
            }
        }

        /// <summary>
        /// Clears the box's service counters, saves the values read before as a ClearService
        /// history entry, then reads the box again. The result is true only if that read raised
        /// RetrieveCompleted.
        /// </summary>
        private void ClearService(object sender, DoWorkEventArgs e)
        {
            logger.Debug("ClearService " + CBLApplication.GetAppInfo());

            new CBL().ClearService(true);
            logger.Debug("ClearService, service cleared. " + CBLApplication.GetAppInfo());
            bgwService.ReportProgress(20, Properties.Resources.MsgSavingValues);
            ucCBLValues.SaveHistory(CBLApplication.HistoryType.ClearService, 0);
            bgwService.ReportProgress(50, Properties.Resources.MsgReadingValues);

            // Reset before the read so the completion of an earlier read cannot end this wait
            // early.
            saveStatus.RetrieveCompleted = false;
            saveStatus.RetrieveCompletedOk = false;
            bool result = ucCBLValues.GetCBLValues();

            // When GetCBLValues returns false, no event follows, so the loop is skipped; otherwise
            // it sleeps in 10 ms steps until a handler sets RetrieveCompleted.
            while (result && !saveStatus.RetrieveCompleted)
            {
                System.Threading.Thread.Sleep(10);
            }

            // Example: the read starts (true) but Error fires, so RetrieveCompletedOk is false and
            // the result is false, which leads to the not-ok message.
            e.Result = result && saveStatus.RetrieveCompletedOk;
            bgwService.ReportProgress(100, Properties.Resources.LblReady);
        }

        /// <summary>
        /// Raised on a pool thread. Ok is set before Completed, so the polling worker never sees
        /// Completed without the outcome.
        /// </summary>
        void UcValues_RetrieveCompleted(object sender, EventArgs e)
        {
            logger.Debug("UcValues_RetrieveCompleted");
            saveStatus.RetrieveCompletedOk = true;
            saveStatus.RetrieveCompleted = true;
            // BeginInvoke moves the button change onto the UI thread, since this handler does not
            // run there.
            BeginInvoke((MethodInvoker)delegate { EnableActions(true); });
        }

        void UcValues_Error(object sender, CBLErrorEventArgs e)
        {
            logger.Error("UcValues_Error", e.Exception);
            saveStatus.RetrieveCompletedOk = false;
            saveStatus.RetrieveCompleted = true;
            BeginInvoke((MethodInvoker)delegate { EnableActions(true); });
        }

        private void bgwService_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs first so the buttons are back before the modal message box blocks.
            HideProgress();
            // Error is checked before Result because reading Result throws when the worker has
            // thrown.
            if (e.Error != null)
            {
                logger.Error(Properties.Resources.MsgServiceNotOk + " Worker reported an error" + CBLApplication.GetAppInfo(), e.Error);
                FrmMessage.Show(this, Properties.Resources.MsgServiceNotOk + " " + e.Error.Message,
                    Properties.Resources.CaptionMessage, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else if (Convert.ToBoolean(e.Result))
            {
                logger.Info(Properties.Resources.MsgServiceOk + ", " + CBLApplication.GetAppInfo());
                FrmMessage.Show(this, Properties.Resources.MsgServiceOk,
                    Properties.Resources.CaptionMessage, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                logger.Error(Properties.Resources.MsgServiceNotOk + " Result returned false." + CBLApplication.GetAppInfo());
                FrmMessage.Show(this, Properties.Resources.MsgServiceNotOk,
                    Properties.Resources.CaptionMessage, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// BtnPrint is left alone here; only the id input's validity turns it on or off.
        /// </summary>
        private void EnableActions(bool enabled)
        {
            BtnReadValues.Enabled = enabled;
            BtnClearService.Enabled = enabled;
            BtnClearELT.Enabled = enabled;
        }

        private void ucIdInput1_ValidatedChanged(object sender, EventArgs e)
        {
            // The control must raise these events with UcIdInputEventArgs, or this cast throws.
            bool valid = ((UcIdInputEventArgs)e).IsValid;
            logger.Debug("ucIdInput1_ValidatedChanged " + valid);
            EnableActions(valid);
            BtnPrint.Enabled = valid;
        }

        /// <summary>
        /// Raised on every check, while ValidatedChanged is raised only when the validity changes.
        /// </summary>
        private void ucIdInput1_SerialNumberChanged(object sender, EventArgs e)
        {
            if (((UcIdInputEventArgs)e).IsValid)
            {
                // Saving, and loading the periodic inspection values when one exists, happen only
                // for a valid serial number.
                ucIdInput1.Save();
                if (PeriodicInspection.DoesPIExist())
                {
                    ucCBLValues.GetPIValues();
                }
            }
        }

        private void BtnReadValues_Click(object sender, EventArgs e)
        {
            logger.Debug("BtnReadValues_Click " + CBLApplication.GetAppInfo());
            // The buttons stay off until RetrieveCompleted or Error turns them back on.
            EnableActions(false);
            // On false no event follows, so the buttons come back at once.
            if (!ucCBLValues.GetCBLValues())
            {
                EnableActions(true);
            }
        }

        private void BtnClearService_Click(object sender, EventArgs e)
        {
            logger.Debug("BtnClearService_Click");
            DialogResult dr = FrmMessage.Show(this, Properties.Resources.MsgServiceConfirm,
                    Properties.Resources.CaptionMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (dr.Equals(DialogResult.Yes))
            {
                logger.Debug("BtnClearService_Click result Yes");
                // The worker is started before the panel swap; the completed event cannot run
                // until this handler returns, so the order is harmless. Hiding the buttons also
                // keeps a second click from calling RunWorkerAsync while the worker is busy, which
                // would throw.
                bgwService.RunWorkerAsync();
                ShowProgress(Properties.Resources.MsgServiceProgress);
            }
        }

        private void BtnClearELT_Click(object sender, EventArgs e)
        {
            logger.Debug("BtnClearELT_Click");
            // The ELT form gets a new CBL and is owned by this form, which hides itself until that
            // form brings it back.
            FrmServiceELT elt = new FrmServiceELT(new CBL());
            elt.StartPosition = FormStartPosition.CenterScreen;
            elt.Show(this);
            this.Hide();
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            logger.Debug("BtnPrint_Click");
            new FrmPrintPI().ShowDialog(this);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            logger.Debug("BtnCancel_Click");
            DialogResult dr = FrmMessage.Show(this, Properties.Resources.MsgConfirmCancel,
                    Properties.Resources.CaptionConfirmCancel, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (dr.Equals(DialogResult.Yes))
            {
                // Needs the form to have been shown with an owner; without one, Owner is null and
                // this line throws.
                Owner.Show();
                Close();
            }
        }

        private void FrmService_Load(object sender, EventArgs e)
        {
            PnlProgress.Hide();
        }

        private void ShowProgress(string msg)
        {
            logger.Debug("ShowProgress");

            // Hiding the buttons and disabling the id input keep the user from starting another
            // action or changing the unit during the clear.
            PnlChoice.Hide();
            ucIdInput1.Enabled = false;
            pBarLabel.Text = msg;
            PnlProgress.Show();
            PnlProgress.BringToFront();
            pBar1.Style = ProgressBarStyle.Marquee;
        }

        private void HideProgress()
        {
            logger.Debug("HideProgress");

            PnlChoice.Show();
            ucIdInput1.Enabled = true;
            PnlProgress.Hide();
            // Cleared so that a later progress message never shows beside stale text.
            pBarLabel.Text = "";
        }

        /// <summary>
        /// The main form stays hidden while this one is open, so only a close by the user from the
        /// title bar ends the application; Close() from Cancel returns to the owner.
        /// </summary>
        private void FrmService_FormClosed(object sender, FormClosedEventArgs e)
        {
            logger.Debug("FrmService_FormClosed");
            if (this.UserInitiatedClose)
            {
                Application.Exit();
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Catches WM_SYSCOMMAND with SC_CLOSE, which the title-bar close button, the system
            // menu and Alt+F4 send. Close() from Cancel does not send it, so the flag stays false
            // in that case.
            if (m.Msg == 0x112)
            {
                if (m.WParam.ToInt32() == 0xF060) // close event
                {
                    // Set before base.WndProc handles the message, so the flag is already true
                    // when FormClosed runs during that call.
                    this.UserInitiatedClose = true;
                }
            }
            base.WndProc(ref m);
        }

        bool UserInitiatedClose
        {
            get;
            set;
        }
        #endregion
    }
}
