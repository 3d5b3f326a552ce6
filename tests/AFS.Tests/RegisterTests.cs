using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Vellalio.AFS;
using Vellalio.AFS.App_Code;
using Vellalio.AFS.App_Code.Common;
using Vellalio.AFS.Properties;
using Xunit;

namespace AFS.Tests
{
    /// <summary>
    /// FrmRegister against the web service stand-in, which records addresses and confirms no code.
    /// </summary>
    public class RegisterTests
    {
        /// <summary>Types text into the dialog and presses its button; returns the messages shown.</summary>
        private static List<string> Send(FrmRegister form, string text)
        {
            ((TextBox)form.Controls.Find("TxtInput", true)[0]).Text = text;
            // BtnSend_Click is private, so it is found by reflection and invoked with the form as
            // sender; Dialogs.Answer answers and collects any message it opens.
            MethodInfo click = typeof(FrmRegister).GetMethod("BtnSend_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            return Dialogs.Answer(() => click.Invoke(form, new object[] { form, EventArgs.Empty }));
        }

        private static AFSSettings.AppStatus Status
        {
            // Reads the settings row anew on each access.
            get { return CBLApplication.GetSettings().Status; }
        }

        [Fact]
        public void EmptyOrMalformedEmailIsRefused()
        {
            TestEnv.NewDataDirectory();
            using (AfsServiceHost service = new AfsServiceHost(AfsServiceHost.ShippedData()))
            using (FrmRegister form = new FrmRegister())
            {
                Assert.Equal(new[] { Resources.MsgEmailNotValid }, Send(form, ""));
                Assert.Equal(new[] { Resources.MsgEmailNotValid }, Send(form, "technician.example.com"));
                Assert.Equal(AFSSettings.AppStatus.NotRegistered, Status);
                Assert.Empty(service.Data().Tables["registrations"].Rows);
            }
        }

        [Fact]
        public void GoodEmailIsSentAndStatusWaitsForCode()
        {
            TestEnv.NewDataDirectory();
            using (AfsServiceHost service = new AfsServiceHost(AfsServiceHost.ShippedData()))
            using (FrmRegister form = new FrmRegister())
            {
                // An accepted address opens no message at all.
                Assert.Empty(Send(form, "technician@example.com"));
                Assert.Equal(AFSSettings.AppStatus.WaitingForRegCode, Status);
                Assert.Equal("technician@example.com", service.Data().Tables["registrations"].Rows[0]["email"]);
            }
        }

        [Fact]
        public void CodeRefusedByServiceKeepsWaiting()
        {
            TestEnv.NewDataDirectory();
            AFSSettings setting = CBLApplication.GetSettings();
            setting.Status = AFSSettings.AppStatus.WaitingForRegCode;
            CBLApplication.UpdateSettings(setting);
            using (new AfsServiceHost(AfsServiceHost.ShippedData()))
            using (FrmRegister form = new FrmRegister())
            {
                Assert.Equal(new[] { Resources.MsgFillInRegistrationCode }, Send(form, ""));
                Assert.Equal(new[] { Resources.MsgInvalidRegistrationCode }, Send(form, "123456"));
                Assert.Equal(AFSSettings.AppStatus.WaitingForRegCode, Status);
                Assert.False(CBLApplication.IsRegistered());
            }
        }

        [Fact]
        public void WithServiceDownDialogDisposesItselfAndMainGoesOn()
        {
            TestEnv.NewDataDirectory();
            FrmMain main = null;
            using (AfsServiceHost.Down())
            {
                // Constructing FrmMain with true opens the connection-required message while the
                // service is down.
                Assert.Equal(new[] { Resources.LblConnectionRequired }, Dialogs.Answer(() => main = new FrmMain(true)));
            }
            // Once the setting is restored, the main form still shows.
            using (main)
            {
                main.Show();
                Application.DoEvents();
                Assert.True(main.Visible);
            }
        }
    }
}
