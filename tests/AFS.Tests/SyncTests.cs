/*
 * Tests synchronisation through FrmMain against an AfsServiceHost that holds a DataSet. The tests
 * check what is uploaded, what is downloaded into the local database, the stored sync date, the
 * progress percentages and which buttons stay enabled. Each sync goes through Dialogs.Answer,
 * which runs the action and pumps until a condition holds, returning the messages shown. Other
 * tests cover the timer's connection label and when Sync is unlocked, a newer version arriving by
 * sync that leaves only Update and About and opens its source, and a technician marked inactive on
 * the server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Vellalio.AFS;
using Vellalio.AFS.App_Code;
using Vellalio.AFS.Properties;
using Xunit;

namespace AFS.Tests
{
    /// <summary>
    /// Job 3 (Synchronise) through FrmMain's Sync button against the web service stand-in, the
    /// connection label of the one-second timer, and the update check that a sync can bring.
    /// </summary>
    public class SyncTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// The entry assembly's version. Writing its major.minor both locally and remotely means no
        /// update is due.
        /// </summary>
        private static readonly Version Client = Assembly.GetEntryAssembly().GetName().Version;

        private static int Int(string sql)
        {
            return Convert.ToInt32(TestEnv.Scalar(sql));
        }

        /// <summary>
        /// Technician 7, registered and active here, with one pending history row (5) and its ELT
        /// row (3); AFS_update holds the program's own major.minor. The returned stand-in data
        /// knows technician 7 with the given activity.
        /// </summary>
        private static DataSet Prepare(int remoteActive)
        {
            TestEnv.NewDataDirectory();
            TestEnv.Register(7, 1);
            TestEnv.Exec("UPDATE AFS_update SET version = @version", "@version", Client.Major + "." + Client.Minor);
            TestEnv.Exec("INSERT INTO AFS_history (history_id, history_type, item_number, item_serial, data_TAAxT, log_date, log_user, update_required) " +
                         "VALUES (5, 1, 'CBL-20', '1001', 30, '2024-05-06 07:08:09', 7, 1)");
            TestEnv.Exec("INSERT INTO AFS_history_elt (history_elt_id, history_id, elt_list_id, elt_serial_number, elt_replaced) VALUES (3, 5, 1, '123456', 1)");
            DataSet data = AfsServiceHost.ShippedData();
            // Columns: id, active flag, name, email. A remoteActive of 0 leaves the technician
            // suspended after a sync.
            data.Tables["technicians"].Rows.Add(7, remoteActive, "Tess Technician", "tess@example.com");
            data.Tables["AFS_update"].Rows[0]["version"] = Client.Major + "." + Client.Minor;
            return data;
        }

        /// <summary>
        /// Shows the main window, presses Sync and waits for the closing message; returns the
        /// messages shown. CBLApplication's static sync events still hold the handlers of earlier
        /// tests' windows, so they are emptied first.
        /// </summary>
        private static List<string> Sync(FrmMain form, List<int> progress)
        {
            // Setting each static event's backing delegate to null drops every subscriber at once.
            typeof(CBLApplication).GetField("SaveCompleted", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(CBLApplication).GetField("RetrieveCompleted", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // Records each reported percentage in order.
            FormTest.Field<BackgroundWorker>(form, "bgwSync").ProgressChanged += (s, e) => progress.Add(e.ProgressPercentage);
            // Pumping stops as soon as any message has been shown.
            return Dialogs.Answer(() =>
            {
                form.Show();
                form.BtnSync_Click(form, EventArgs.Empty);
            }, texts => texts.Count > 0);
        }

        [Fact]
        public void SyncButtonUploadsHistoryDownloadsReferenceDataAndStoresTheDate()
        {
            using (AfsServiceHost service = new AfsServiceHost(Prepare(1)))
            using (FrmMain form = new FrmMain())
            {
                List<int> progress = new List<int>();
                Assert.Equal(new[] { Resources.MsgSyncOk }, Sync(form, progress));
                // Exactly three progress reports, at 20, 50 and 80 percent.
                Assert.Equal(new[] { 20, 50, 80 }, progress);
                DataSet stored = service.Data();
                // Rows.Find by primary key shows that history row 5 and its ELT row 3 reached the
                // service.
                Assert.Equal("CBL-20", stored.Tables["AFS_history"].Rows.Find(5)["item_number"]);
                Assert.Equal("123456", stored.Tables["AFS_history_elt"].Rows.Find(3)["elt_serial_number"]);
                Assert.Equal(2, Int("SELECT COUNT(*) FROM AFS_item_number"));
                Assert.Equal(2, Int("SELECT COUNT(*) FROM AFS_elt_list"));
                // The uploaded row is no longer pending, and its ELT row stays in the local
                // database.
                Assert.Equal(0, Int("SELECT update_required FROM AFS_history WHERE history_id = 5"));
                Assert.Equal(1, Int("SELECT COUNT(*) FROM AFS_history_elt WHERE history_id = 5"));
                // The technician record stored locally now has the name from the server's
                // technicians table.
                Assert.Equal("Tess Technician", CBLApplication.RetrieveAndDeserialize().Name);
                // The sync date is set to the time of this sync.
                Assert.InRange(CBLApplication.GetSettings().SyncDate, DateTime.Now.AddMinutes(-1), DateTime.Now);
                Assert.Equal("BtnSync,BtnService,BtnSparepart,BtnSettings,BtnAbout", FormTest.Enabled(form));
            }
        }

        [Fact]
        public void SyncWithServiceDownShowsSyncNotOkAndKeepsHistoryPending()
        {
            Prepare(1);
            using (AfsServiceHost.Down())
            using (FrmMain form = new FrmMain())
            {
                Assert.Equal(new[] { Resources.MsgSyncNotOk }, Sync(form, new List<int>()));
                Assert.Equal(1, Int("SELECT update_required FROM AFS_history WHERE history_id = 5"));
                // DateTime.MinValue means no date was stored, so the install still counts as never
                // synced.
                Assert.Equal(DateTime.MinValue, CBLApplication.GetSettings().SyncDate);
                Assert.Equal("BtnSync,BtnSettings,BtnAbout", FormTest.Enabled(form));
            }
        }

        [Fact]
        public void TimerShowsConnectionAndUnlocksSyncOnlyWithoutPendingUpdate()
        {
            TestEnv.NewDataDirectory();
            TestEnv.Register(7, 1);
            using (FrmMain form = new FrmMain())
            {
                Label label = FormTest.Field<Label>(form, "LblConnection");
                Button sync = FormTest.Field<Button>(form, "BtnSync");
                Button update = FormTest.Field<Button>(form, "BtnUpdate");
                string designerText = label.Text;
                bool connected = CBLApplication.IsConnected();
                // Sync is disabled and Update enabled, so the test can see that a tick keeps Sync
                // locked while an update is pending.
                sync.Enabled = false;
                update.Enabled = true;
                // Runs nothing and pumps until a tick changes the label from its designer text.
                Dialogs.Answer(() => { }, texts => label.Text != designerText);
                Assert.Equal(connected ? Resources.StatusConnected : Resources.StatusNotConnected, label.Text);
                Assert.False(sync.Enabled);
                update.Enabled = false;
                // 1.5 seconds gives the timer room for another tick before giving up.
                DateTime end = DateTime.Now.AddSeconds(1.5);
                Dialogs.Answer(() => { }, texts => sync.Enabled || DateTime.Now > end);
                // Sync comes back only when a network is available.
                Assert.Equal(connected, sync.Enabled);
            }
        }

        [Fact]
        public void UpdateArrivingBySyncLeavesOnlyUpdateAndAboutAndOpensTheSource()
        {
            DataSet data = Prepare(1);
            DataRow update = data.Tables["AFS_update"].Rows[0];
            // A major version one above the program's makes NeedToUpdate true once the sync stores
            // it.
            update["version"] = (Client.Major + 1) + "." + Client.Minor;
            update["source"] = "http://update.vendor-example.test/afs/setup";
            // Mono finds no URL handler here, but runs a file named like the source relative to the
            // working directory: a script there records that the program opened the source.
            string cwd = Path.Combine(CBLApplication.DataDirectory, "cwd"), opened = Path.Combine(cwd, "opened");
            // The script path repeats the source's segments below cwd, one directory per segment.
            string opener = Path.Combine(cwd, "http:", "update.vendor-example.test", "afs", "setup");
            Directory.CreateDirectory(Path.GetDirectoryName(opener));
            // The script writes the path it was run as into the opened file.
            File.WriteAllText(opener, "#!/bin/sh\necho \"$0\" > \"" + opened + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + opener + "\"").WaitForExit();
            string oldCwd = Environment.CurrentDirectory;
            using (new AfsServiceHost(data))
            using (FrmMain form = new FrmMain())
            {
                Assert.False(CBLApplication.NeedToUpdate());
                Assert.Equal(new[] { Resources.MsgSyncOk }, Sync(form, new List<int>()));
                Assert.True(CBLApplication.NeedToUpdate());
                Assert.Equal("BtnUpdate,BtnAbout", FormTest.Enabled(form));
                try
                {
                    // The working directory is process-wide, so it is changed only around the
                    // click and restored in finally.
                    Environment.CurrentDirectory = cwd;
                    MethodInfo click = typeof(FrmMain).GetMethod("BtnUpdate_Click", Private);
                    Assert.Equal(new[] { Resources.MsgUpdate }, Dialogs.Answer(() => click.Invoke(form, new object[] { form, EventArgs.Empty }), texts => File.Exists(opened)));
                }
                finally
                {
                    Environment.CurrentDirectory = oldCwd;
                }
                // Collapsing the double slash turns the recorded path back into the script path.
                Assert.Equal(opener, File.ReadAllText(opened).Trim().Replace("//", "/"));
                // After the update message the main window is hidden.
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void TechnicianDeactivatedOnServerIsKeptAndLeavesOnlySyncAndAbout()
        {
            using (AfsServiceHost service = new AfsServiceHost(Prepare(0)))
            using (FrmMain form = new FrmMain())
            {
                Assert.Equal(new[] { Resources.MsgSyncOk }, Sync(form, new List<int>()));
                // The server's inactive flag suspends the technician locally.
                Assert.True(CBLApplication.IsSuspended());
                Assert.Equal("BtnSync,BtnAbout", FormTest.Enabled(form));
                // While suspended, the history row stays pending and never reaches the service.
                Assert.Equal(1, Int("SELECT update_required FROM AFS_history WHERE history_id = 5"));
                Assert.Null(service.Data().Tables["AFS_history"].Rows.Find(5));
            }
        }
    }
}
