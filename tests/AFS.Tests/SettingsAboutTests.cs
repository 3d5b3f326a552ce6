/*
 * Checks through the form's own controls that the COM port FrmSettings saves is the port CBL
 * opens, and that choosing detection stores -1 until the next opening picks and stores a port. It
 * also checks that bad port text keeps the form open with an error, and that AboutAFS shows the
 * entry assembly's version and the registered technician. Each test starts from a fresh data
 * directory, with technician 7 registered as active and no box file on ports 1 to 9.
 */
using System.Reflection;
using System.Windows.Forms;
using Vellalio.AFS;
using Vellalio.AFS.App_Code;
using Xunit;

namespace AFS.Tests
{
    /// <summary>
    /// Jobs 5 (Settings) and 6 (About): the COM port that FrmSettings stores is the one
    /// CBL.OpenConnection opens, and AboutAFS shows the version.
    /// </summary>
    public class SettingsAboutTests
    {
        public SettingsAboutTests()
        {
            TestEnv.NewDataDirectory();
            TestEnv.Register(7, 1);
            // Ports 1 to 9 start empty, so detection can find only the boxes a test writes itself.
            for (int port = 1; port < 10; port++) TestBox.Remove(port);
        }

        /// <summary>
        /// Sets the detect check box and the port text, then clicks Save. The form is returned
        /// still shown, so callers can check whether it closed with OK or stayed visible with an
        /// error.
        /// </summary>
        private static FrmSettings Save(string port, bool detect)
        {
            FrmSettings form = new FrmSettings();
            form.Show();
            FormTest.Get<CheckBox>(form, "ChkDetect").Checked = detect;
            FormTest.Get<TextBox>(form, "TxtPortNumber").Text = port;
            FormTest.Get<Button>(form, "BtnSave").PerformClick();
            return form;
        }

        /// <summary>
        /// Opens and closes a connection and reports the port it used. With detection stored, this
        /// opening is what picks the port and saves it.
        /// </summary>
        private static int OpenedPort()
        {
            CBL cbl = new CBL();
            cbl.OpenConnection();
            cbl.CloseConnection();
            return cbl.ComPort;
        }

        [Fact]
        public void TheSavedPortIsTheOneOpenedAndDetectFindsTheBox()
        {
            // A box sits on port 3 from the start, yet with a fixed port of 7 the opening goes to
            // 7, not to the first box found.
            TestBox.Write(3, FormTest.Box(1));
            Assert.Equal(DialogResult.OK, Save("7", false).DialogResult);
            Assert.Equal(7, CBLApplication.GetSettings().PortNumber);
            TestBox.Write(7, FormTest.Box(2));
            Assert.Equal(7, OpenedPort());

            // A newly built form reads the stored port back into its text box.
            using (FrmSettings form = new FrmSettings())
                Assert.Equal("7", FormTest.Get<TextBox>(form, "TxtPortNumber").Text);
            Save("7", true);
            // -1 in the settings marks detection.
            Assert.Equal(-1, CBLApplication.GetSettings().PortNumber);
            // Detection takes the first port with a box and stores it.
            Assert.Equal(3, OpenedPort());
            Assert.Equal(3, CBLApplication.GetSettings().PortNumber);
        }

        [Fact]
        public void APortThatIsNotANumberIsRefused()
        {
            foreach (string port in new[] { "COM4", "", "0" })
            {
                using (FrmSettings form = Save(port, false))
                {
                    Assert.True(form.Visible);
                    ErrorProvider errors = (ErrorProvider)typeof(FrmSettings).GetField("errorProvider1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    Assert.NotEqual("", errors.GetError(FormTest.Get<TextBox>(form, "TxtPortNumber")));
                }
            }
            Assert.Equal(-1, CBLApplication.GetSettings().PortNumber);
        }

        [Fact]
        public void AboutShowsTheVersionAndTheTechnician()
        {
            using (AboutAFS about = new AboutAFS())
            {
                Assert.Equal("Version " + Assembly.GetEntryAssembly().GetName().Version, FormTest.Get<Label>(about, "LblVersion").Text);
                Assert.StartsWith("Technician: 7, Active: 1", FormTest.Get<Label>(about, "LblAppInfo").Text);
            }
        }
    }
}
