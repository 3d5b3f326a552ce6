/*
 * Runs FrmMain's private load and timer handlers by reflection, on a fresh data directory with
 * technician 1 registered. The tests then check the status icon, the status text, the tooltip and
 * which buttons are left enabled. The Resources class's cached resource manager is swapped for one
 * that tags each image with its resource name. This lets a test tell which icon PbStatus shows by
 * comparing Image.Tag with a name such as error, warning or information.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Vellalio.AFS;
using Vellalio.AFS.App_Code;
using Vellalio.AFS.App_Code.Common;
using Vellalio.AFS.Properties;
using Xunit;

namespace AFS.Tests
{
    /// <summary>
    /// Job 1 (Start): the status that FrmMain's load and timer handlers show, and the buttons they
    /// leave enabled.
    /// </summary>
    public class StartTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The placeholder images are all blank, so each one is tagged with its resource name.
        /// </summary>
        private class TaggingResourceManager : ResourceManager
        {
            /// <summary>
            /// Reads the same embedded resource set as the generated Resources class, from the same
            /// assembly.
            /// </summary>
            public TaggingResourceManager() : base("Vellalio.AFS.Properties.Resources", typeof(Resources).Assembly) { }

            public override object GetObject(string name, CultureInfo culture)
            {
                object value = base.GetObject(name, culture);
                // The tag is set on the object handed back for this request, so the image assigned
                // to PbStatus carries the name it was looked up by.
                if (value is Image) ((Image)value).Tag = name;
                return value;
            }
        }

        public StartTests()
        {
            // Replaces the static cached manager, so every later Resources lookup goes through the
            // tagging subclass.
            typeof(Resources).GetField("resourceMan", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new TaggingResourceManager());
            TestEnv.NewDataDirectory();
            TestEnv.Register(1, 1);
        }

        /// <summary>
        /// Calls the named private handler with the form as sender, without showing the form.
        /// </summary>
        private static FrmMain Run(string handler)
        {
            FrmMain form = new FrmMain();
            typeof(FrmMain).GetMethod(handler, Private).Invoke(form, new object[] { form, EventArgs.Empty });
            return form;
        }

        [Fact]
        public void NeverSyncedAsksForSyncAndOffersOnlySync()
        {
            using (FrmMain form = Run("FrmMain_Load"))
            {
                Assert.Equal("error", FormTest.Field<PictureBox>(form, "PbStatus").Image.Tag);
                // A never-synced install shows Never in place of the date, followed by the
                // need-sync line.
                Assert.Equal(Resources.StatusTimeSinceLastSync.Replace("[DATE]", "Never") + "\r\n" + Resources.StatusNeedSync,
                    FormTest.Field<Label>(form, "LblStatus").Text);
                Assert.Contains("Never", FormTest.Field<Label>(form, "LblStatus").Text);
                // Without a network only About stays.
                Assert.Equal(CBLApplication.IsConnected() ? "BtnSync,BtnSettings,BtnAbout" : "BtnAbout", FormTest.Enabled(form));
            }
        }

        /// <summary>
        /// Boundaries: 15 days gives error, 8 to 14 give warning, and 7 gives information.
        /// </summary>
        [Theory]
        [InlineData(15, "error")]
        [InlineData(14, "warning")]
        [InlineData(8, "warning")]
        [InlineData(7, "information")]
        public void DaysSinceSyncSetTheStatusIcon(int days, string icon)
        {
            AFSSettings setting = CBLApplication.GetSettings();
            // One hour past the whole days, so the tooltip shows the whole-day count; e.g. 14 days
            // and 1 hour shows 14.
            setting.SyncDate = DateTime.Now.AddDays(-days).AddHours(-1);
            CBLApplication.UpdateSettings(setting);
            using (FrmMain form = Run("FrmMain_Load"))
            {
                PictureBox status = FormTest.Field<PictureBox>(form, "PbStatus");
                Assert.Equal(icon, status.Image.Tag);
                string tip = FormTest.Field<ToolTip>(form, "toolTip1").GetToolTip(status);
                Assert.Equal(Resources.DaysSinceLastSync.Replace("[DAYS]", days.ToString()), tip);
                Assert.Contains(days.ToString(), tip);
                Assert.Equal(Resources.StatusTimeSinceLastSync.Replace("[DATE]", CBLApplication.FormatDate(CBLApplication.GetSettings().SyncDate)),
                    FormTest.Field<Label>(form, "LblStatus").Text);
            }
        }

        [Fact]
        public void DatabaseFailureLeavesOnlyAbout()
        {
            // Dropping the settings table makes every settings read fail.
            TestEnv.Exec("DROP TABLE AFS_settings");
            foreach (string handler in new[] { "FrmMain_Load", "t_Tick" })
            {
                using (FrmMain form = Run(handler))
                {
                    Assert.Equal("error", FormTest.Field<PictureBox>(form, "PbStatus").Image.Tag);
                    Assert.Equal(Resources.MsgDBError, FormTest.Field<Label>(form, "LblStatus").Text);
                    Assert.Equal("BtnAbout", FormTest.Enabled(form));
                    // A failing tick also stops the timer.
                    if (handler == "t_Tick") Assert.False(FormTest.Field<Timer>(form, "timer1").Enabled);
                }
            }
        }
    }
}
