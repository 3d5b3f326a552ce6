using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Vellalio.AFS.App_Code;
using Vellalio.AFS.App_Code.Common;
using Vellalio.AFS.Sync;

namespace Vellalio.AFS
{
    /// <summary>
    /// Registration of this installation: the technician's e-mail is sent to the web service, then
    /// the registration code that the technician receives is confirmed there.
    /// </summary>
    public partial class FrmRegister : Form
    {
        #region Private Fields
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(FrmRegister));
        #endregion

        #region Constructor
        /// <summary>
        /// Without the web service nothing can be registered: the form says so and disposes itself,
        /// which FrmMain.ShowRegister checks before showing it.
        /// </summary>
        public FrmRegister()
        {
            logger.Debug("Instantiating Register form constructor");

            InitializeComponent();
            FormFontFixer.Fix(this);
            LblRegister.Text = Properties.Resources.LblRegister;

            if (!CBLApplication.IsConnectedToWS())
            {
                logger.Warn("FrmRegister, web service not reachable");
                FrmMessage.Show(this, Properties.Resources.LblConnectionRequired, Properties.Resources.CaptionMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                Dispose();
                return;
            }
            ShowStatus();

            logger.Debug("Register form constructor instantiated");
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Sets the texts for the stored status: the e-mail step, or the registration code step.
        /// </summary>
        private void ShowStatus()
        {
            TxtInput.Text = string.Empty;
            if (CBLApplication.GetSettings().Status == AFSSettings.AppStatus.WaitingForRegCode)
            {
                LblInfo.Text = Properties.Resources.MsgWaitForRegistrationCode;
                BtnSend.Text = Properties.Resources.LblRegister;
            }
            else
            {
                LblInfo.Text = "E-mail";
                BtnSend.Text = Properties.Resources.Send;
            }
        }

        private void BtnSend_Click(object sender, EventArgs e)
        {
            logger.Debug("BtnSend_Click");
            AFSSettings setting = CBLApplication.GetSettings();
            if (setting.Status == AFSSettings.AppStatus.WaitingForRegCode)
            {
                ConfirmCode(setting);
            }
            else
            {
                SendEmail(setting);
            }
        }

        /// <summary>
        /// The address must match the pattern of the active update row (AFS_update.preg_match).
        /// </summary>
        private void SendEmail(AFSSettings setting)
        {
            string email = TxtInput.Text.Trim();
            if (email.Length == 0 || !Regex.IsMatch(email, CBLApplication.GetUpdate().EmailRegex))
            {
                FrmMessage.Show(this, Properties.Resources.MsgEmailNotValid, Properties.Resources.CaptionMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                AfsService AfsServiceObject = new AfsService();
                if (!AfsServiceObject.RegisterUser(email))
                {
                    throw new Exception("The web service refused the address");
                }
            }
            catch (Exception ex)
            {
                logger.Error("SendEmail, could not register user " + email, ex);
                FrmMessage.Show(this, Properties.Resources.MsgRegisterUserFailed + " " + ex.Message, Properties.Resources.CaptionErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, true, 20);
                return;
            }
            logger.Info("SendEmail, user registered, waiting for registration code");
            setting.Status = AFSSettings.AppStatus.WaitingForRegCode;
            CBLApplication.UpdateSettings(setting);
            ShowStatus();
        }

        /// <summary>
        /// The web service answers a valid code with the technician, which is stored before the
        /// status becomes OK. No answer, or an error, leaves the status as it is.
        /// </summary>
        private void ConfirmCode(AFSSettings setting)
        {
            string code = TxtInput.Text.Trim();
            if (code.Length == 0)
            {
                FrmMessage.Show(this, Properties.Resources.MsgFillInRegistrationCode, Properties.Resources.CaptionMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            CBLUser user = null;
            try
            {
                AfsService AfsServiceObject = new AfsService();
                user = AfsServiceObject.ConfirmUser(code);
            }
            catch (Exception ex)
            {
                logger.Error("ConfirmCode, could not confirm registration code", ex);
            }
            if (user == null)
            {
                FrmMessage.Show(this, Properties.Resources.MsgInvalidRegistrationCode, Properties.Resources.CaptionMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            logger.Info("ConfirmCode, registration confirmed for technician " + user.Id);
            CBLApplication.SerializeAndSave(user);
            setting = CBLApplication.GetSettings();
            setting.Status = AFSSettings.AppStatus.OK;
            CBLApplication.UpdateSettings(setting);
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
    }
}
