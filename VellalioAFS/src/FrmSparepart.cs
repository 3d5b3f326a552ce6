using System;
using System.Windows.Forms;
using Vellalio.AFS.App_Code;
using Vellalio.AFS.App_Code.Common;

namespace Vellalio.AFS
{
    /// <summary>
    /// Moves the values of an old box to a new box. The values come from the old box, or else
    /// from the last inspection or the product's defaults. ucCBLValues writes them to the new box and
    /// records both value sets as NewCBL history.
    /// </summary>
    public partial class FrmSparepart : Form
    {
        #region Private Fields
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(FrmSparepart));
        #endregion

        #region Constructor
        public FrmSparepart()
        {
            logger.Debug("Instantiating Sparepart form constructor");

            InitializeComponent();
            FormFontFixer.Fix(this);

            ucCBLValues.Legend = Properties.Resources.LblValuesCBL;
            ucCBLValues.RetrieveCompleted += UcValues_RetrieveCompleted;
            ucCBLValues.SaveCompleted += UcValues_SaveCompleted;
            ucCBLValues.Error += UcValues_Error;

            logger.Debug("Sparepart form constructor instantiated");
        }
        #endregion

        #region Private Methods
        private void ucIdInput1_ValidatedChanged(object sender, EventArgs e)
        {
            bool valid = ((UcIdInputEventArgs)e).IsValid;
            logger.Debug("ucIdInput1_ValidatedChanged " + valid);
            BtnReadValues.Enabled = valid;
        }

        /// <summary>
        /// Raised on every check. Values taken before belong to the previous unit, so the transfer
        /// waits for them to be taken again.
        /// </summary>
        private void ucIdInput1_SerialNumberChanged(object sender, EventArgs e)
        {
            BtnTransfer.Enabled = false;
            if (((UcIdInputEventArgs)e).IsValid)
            {
                ucIdInput1.Save();
            }
        }

        private void BtnReadValues_Click(object sender, EventArgs e)
        {
            logger.Debug("BtnReadValues_Click " + CBLApplication.GetAppInfo());
            BtnReadValues.Enabled = false;
            BtnTransfer.Enabled = false;
            ucCBLValues.Legend = Properties.Resources.LblValuesCBL;
            if (!ucCBLValues.GetCBLValues())
            {
                UseStoredValues();
            }
        }

        /// <summary>
        /// The old box could not be read: the last inspection's values stand in for it, or else
        /// the product's default values.
        /// </summary>
        private void UseStoredValues()
        {
            logger.Warn("Old CBL could not be read, " + CBLApplication.GetAppInfo());
            FrmMessage.Show(this, Properties.Resources.MsgFailedToConnectOldCBL,
                Properties.Resources.CaptionMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            bool hasValues = false;
            try
            {
                hasValues = (PeriodicInspection.DoesPIExist() && ucCBLValues.GetPIValues()) || ucCBLValues.GetDefaultValues();
            }
            catch (Exception ex)
            {
                logger.Error("UseStoredValues", ex);
            }
            if (!hasValues)
            {
                FrmMessage.Show(this, Properties.Resources.MsgErrDefaultValues,
                    Properties.Resources.CaptionErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            BtnReadValues.Enabled = true;
            BtnTransfer.Enabled = hasValues;
        }

        /// <summary>
        /// Raised on a pool thread once all values of the old box are read.
        /// </summary>
        void UcValues_RetrieveCompleted(object sender, EventArgs e)
        {
            logger.Debug("UcValues_RetrieveCompleted");
            BeginInvoke((MethodInvoker)CheckProduct);
        }

        /// <summary>
        /// Warns when the serial history of the box's id names another product than the chosen
        /// one. A box without history is not compared.
        /// </summary>
        private void CheckProduct()
        {
            BtnReadValues.Enabled = true;
            BtnTransfer.Enabled = true;
            CBLParameter idnr = ucCBLValues.GetParameter(CBL.IDNRName);
            AFSSerialHistory history = CBLApplication.GetSerialHistory(idnr.Value, CBLApplication.SerialHistoryType.Scala);
            if (!string.IsNullOrEmpty(history.ItemNumber) && !history.ItemNumber.Equals(CBLApplication.ProductNumber))
            {
                logger.Warn("Box " + idnr.Value + " belongs to product " + history.ItemNumber + ", " + CBLApplication.GetAppInfo());
                FrmMessage.Show(this, Properties.Resources.MsgSnBoxProductDifference,
                    Properties.Resources.CaptionMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        void UcValues_SaveCompleted(object sender, EventArgs e)
        {
            logger.Info(Properties.Resources.MsgTransferOk + ", " + CBLApplication.GetAppInfo());
            BeginInvoke((MethodInvoker)delegate
            {
                ucCBLValues.Legend = Properties.Resources.LblSavedToCBL;
                FrmMessage.Show(this, Properties.Resources.MsgTransferOk,
                    Properties.Resources.CaptionMessage, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            });
        }

        /// <summary>
        /// Raised on a pool thread. A failed read of the old box falls back to the stored values;
        /// a failed write leaves the transfer open for another try.
        /// </summary>
        void UcValues_Error(object sender, CBLErrorEventArgs e)
        {
            logger.Error("UcValues_Error", e.Exception);
            BeginInvoke((MethodInvoker)delegate
            {
                if (e.State == CBLErrorEventArgs.CBLState.Retrieve)
                {
                    UseStoredValues();
                }
                else
                {
                    TransferFailed();
                }
            });
        }

        private void TransferFailed()
        {
            FrmMessage.Show(this, Properties.Resources.MsgFailedToTransferToNewCBL,
                Properties.Resources.CaptionErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            BtnTransfer.Enabled = true;
        }

        private void BtnTransfer_Click(object sender, EventArgs e)
        {
            logger.Debug("BtnTransfer_Click");
            DialogResult dr = FrmMessage.Show(this, Properties.Resources.MsgReconnectQuestion,
                    Properties.Resources.CaptionMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (!dr.Equals(DialogResult.Yes))
            {
                return;
            }

            BtnTransfer.Enabled = false;
            try
            {
                if (!ucCBLValues.Save())
                {
                    TransferFailed();
                }
            }
            catch (CBLIdException ex)
            {
                logger.Warn("BtnTransfer_Click, " + ex.Message + " " + CBLApplication.GetAppInfo());
                FrmMessage.Show(this, ex.Message,
                    Properties.Resources.CaptionErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                BtnTransfer.Enabled = true;
            }
            catch (Exception ex)
            {
                logger.Error("BtnTransfer_Click, " + CBLApplication.GetAppInfo(), ex);
                TransferFailed();
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            logger.Debug("BtnCancel_Click");
            DialogResult dr = FrmMessage.Show(this, Properties.Resources.MsgConfirmCancel,
                    Properties.Resources.CaptionConfirmCancel, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (dr.Equals(DialogResult.Yes))
            {
                Owner.Show();
                Close();
            }
        }

        /// <summary>
        /// Only a close by the user from the title bar ends the application, as in FrmService.
        /// </summary>
        private void FrmSparepart_FormClosed(object sender, FormClosedEventArgs e)
        {
            logger.Debug("FrmSparepart_FormClosed");
            if (this.UserInitiatedClose)
            {
                Application.Exit();
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x112)
            {
                if (m.WParam.ToInt32() == 0xF060) // close event
                {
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
