/*
 * Lets the user choose a fixed COM port for the cable or detection, which is stored as port -1.
 * The constructor loads the stored port into the checkbox and text box. The check box enables or
 * disables typing a port. Saving checks the typed port, writes the settings only when the port
 * changed, and closes the dialog with OK.
 */
using System;
using System.Windows.Forms;
using Vellalio.AFS.App_Code;
using Vellalio.AFS.App_Code.Common;

namespace Vellalio.AFS
{
    /// <summary>
    /// The COM port of the cable. Port -1 means the port is detected on the next connection, as
    /// CBL.OpenConnection does.
    /// </summary>
    public partial class FrmSettings : Form
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(FrmSettings));

        public FrmSettings()
        {
            InitializeComponent();
            FormFontFixer.Fix(this);

            int port = CBLApplication.GetSettings().PortNumber;
            // Stored -1 ticks detection and leaves the box empty; a stored 3 shows "3".
            ChkDetect.Checked = port == -1;
            TxtPortNumber.Text = port == -1 ? string.Empty : port.ToString();
        }

        private void ChkDetect_CheckedChanged(object sender, EventArgs e)
        {
            TxtPortNumber.Enabled = !ChkDetect.Checked;
            // Clears an earlier error so it does not stay on a box that is now disabled.
            errorProvider1.SetError(TxtPortNumber, string.Empty);
        }

        /// <summary>
        /// A port that is not a positive number is refused and the dialog stays open.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            int port = -1;
            if (!ChkDetect.Checked)
            {
                try
                {
                    port = Convert.ToInt32(TxtPortNumber.Text);
                }
                catch
                {
                    // Text that Convert.ToInt32 rejects, such as "COM3", an empty box or an
                    // overflowing number, becomes 0 so the check below refuses it.
                    port = 0;
                }
                if (port < 1)
                {
                    errorProvider1.SetError(TxtPortNumber, "The port must be a number from 1 up.");
                    return;
                }
            }
            errorProvider1.SetError(TxtPortNumber, string.Empty);

            AFSSettings settings = CBLApplication.GetSettings();
            // An unchanged port skips both the log entry and the settings write.
            if (settings.PortNumber != port)
            {
                logger.Info("COM port changed from " + settings.PortNumber + " to " + port);
                settings.PortNumber = port;
                CBLApplication.UpdateSettings(settings);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
