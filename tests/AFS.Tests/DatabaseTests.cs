/*
 * Exercises the local database through CBLApplication, DbHandler, PeriodicInspection and a few of
 * the program's controls and forms. Each test starts from a fresh database made by
 * TestEnv.NewDataDirectory. Rows are seeded with TestEnv.Exec and checked with TestEnv.Scalar
 * alongside the program's own getters, so both what is stored and how the program reads it back
 * are covered. The history tests depend on Registers matching the data_ columns of AFS_history.
 * The bulk-load test checks that a failing load leaves the earlier contents in place.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Vellalio.AFS;
using Vellalio.AFS.App_Code;
using Vellalio.AFS.App_Code.Common;
using Vellalio.AFS.Sync;
using Vellalio.App_Misc;
using Xunit;

namespace AFS.Tests
{
    /// <summary>
    /// The local database jobs, through the program's own classes, on a database made by the
    /// install step.
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// The 29 data_ column suffixes of AFS_history, here with EOL and EOLCNT where BoxTests
        /// uses ELT and ELTCNT; the list's length is also the expected count of a read-back
        /// inspection's values.
        /// </summary>
        private static readonly string[] Registers = { "TAAxT", "TAAxTR", "PAAxT", "PAKT", "TADT", "AAS", "ASERV", "IMED", "ALA",
            "AALA", "AOLA", "AABT", "AEUP", "AEDWN", "SFSTAT", "IDNR", "AOLUP", "PADT", "IMED20", "EOL", "EOLCNT", "CLIM_1",
            "CLCT", "CLIM_2", "SINTT", "SINTAS", "CYCLET", "AFSERV", "PAOLUP" };

        [Fact]
        public void SettingsAreReadAndWritten()
        {
            TestEnv.NewDataDirectory();
            AFSSettings setting = CBLApplication.GetSettings();
            // A fresh database has no stored port (-1), no user info and no registration, and
            // NeedToSynchronize both asks for a sync and sets lastSync to DateTime.MinValue.
            Assert.Equal(-1, setting.PortNumber);
            Assert.Null(setting.UserInfo);
            Assert.False(CBLApplication.IsRegistered());
            DateTime lastSync = DateTime.Now;
            Assert.True(CBLApplication.NeedToSynchronize(ref lastSync));
            Assert.Equal(DateTime.MinValue, lastSync);

            setting.PortNumber = 4;
            // Status OK is the state that IsRegistered then reports as registered.
            setting.Status = AFSSettings.AppStatus.OK;
            CBLApplication.UpdateSettings(setting);
            DateTime synced = CBLApplication.SetSyncDate();
            Assert.Equal(4, CBLApplication.GetSettings().PortNumber);
            Assert.True(CBLApplication.IsRegistered());
            Assert.False(CBLApplication.NeedToSynchronize(ref lastSync));
            // The stored sync date comes back without its fraction of a second. A SetSyncDate at
            // 10:15:30.640 reads back as 10:15:30, which subtracting Ticks % TicksPerSecond
            // reproduces.
            Assert.Equal(synced.AddTicks(-(synced.Ticks % TimeSpan.TicksPerSecond)), lastSync);

            setting.SyncDate = DateTime.Now.AddDays(-20);
            CBLApplication.UpdateSettings(setting);
            // GetDays is expected to give 20 once the stored sync date lies 20 days back.
            Assert.Equal(20, CBLApplication.GetDays(lastSync));
            setting.SyncDate = DateTime.Now.AddMonths(-1).AddMinutes(-1);
            CBLApplication.UpdateSettings(setting);
            // A stored date one month and one minute back makes a sync due again.
            Assert.True(CBLApplication.NeedToSynchronize(ref lastSync));

            // UpdateSettings must change exactly one row.
            Assert.Throws<Exception>(() => CBLApplication.UpdateSettings(new AFSSettings(2)));

            // A handler given its query later runs it with its parameters; a null port means detect.
            DbHandler dh = new DbHandler();
            dh.SetQuery("UPDATE AFS_settings SET port_number = @port", CommandType.Text);
            dh.AddParameter("@port", DbHandler.INT, DBNull.Value);
            // Update returns the affected row count, 1 for the single settings row, and the stored
            // NULL reads back through GetSettings as -1.
            Assert.Equal(1, dh.Update());
            Assert.Equal(-1, CBLApplication.GetSettings().PortNumber);
        }

        [Fact]
        public void UpdateRowIsReadAndWritten()
        {
            TestEnv.NewDataDirectory();
            AFSUpdate update = CBLApplication.GetUpdate();
            Version program = typeof(CBLApplication).Assembly.GetName().Version;
            // The install step's update row carries the program's major.minor version, an
            // EmailRegex that accepts an address but refuses a bare name, and non-empty contact
            // info.
            Assert.Equal(new Version(program.Major, program.Minor), update.Version);
            Assert.Matches(update.EmailRegex, "technician@example.com");
            Assert.DoesNotMatch(update.EmailRegex, "technician");
            Assert.NotEqual("", update.ContactInfo);

            update.Version = new Version(2, 5, 1);
            update.Source = "http://127.0.0.1/afs";
            // Version keeps all three parts, 2.5.1, and Source and ContactInfo also round-trip.
            CBLApplication.UpdateUpdate(update);
            AFSUpdate stored = CBLApplication.GetUpdate();
            Assert.Equal(new object[] { update.Version, "http://127.0.0.1/afs", update.ContactInfo },
                new object[] { stored.Version, stored.Source, stored.ContactInfo });

            update.Active = 0;
            CBLApplication.UpdateUpdate(update);
            // Once Active is 0, GetUpdate returns null instead of the row.
            Assert.Null(CBLApplication.GetUpdate());
            // UpdateUpdate throws for an AFSUpdate constructed with 2, just as UpdateSettings does
            // for AFSSettings(2).
            Assert.Throws<Exception>(() => CBLApplication.UpdateUpdate(new AFSUpdate(2) { Version = update.Version }));
        }

        [Fact]
        public void HistoryIsSavedAndReadBackAsTheLastInspection()
        {
            TestEnv.NewDataDirectory();
            // The first argument of Register later appears as log_user 7 on saved rows; P1 and
            // 1001 match the history row inserted next.
            TestEnv.Register(7, 1);
            CBLApplication.ProductNumber = "P1";
            CBLApplication.SeriesNumber = "1001";
            Assert.False(PeriodicInspection.DoesPIExist());
            // One history row, id 5 and type 2, whose data_ values run 100, 101 and on in
            // Registers order, e.g. data_TAAxT 100 and data_PAOLUP 128; parameters are passed as
            // alternating names and values.
            TestEnv.Exec("INSERT INTO AFS_history (history_id, history_type, item_number, item_serial, log_date, log_user, update_required, " +
                string.Join(",", Registers.Select(r => "data_" + r)) + ") VALUES (5, 2, 'P1', '1001', '2020-01-02 03:04:05', 3, 0, " +
                string.Join(",", Registers.Select(r => "@" + r)) + ")", Registers.SelectMany((r, i) => new object[] { "@" + r, 100 + i }).ToArray());
            // Part E2 gets id 1 and E1 gets id 2. History 5 marks part 1 (E2) as replaced with
            // serial S-9, and part 2 with no serial and no flag.
            TestEnv.Exec("INSERT INTO AFS_elt_list (elt_list_id, elt_item_number, item_number, item_description, item_serial_required, active) " +
                "VALUES (1, 'E2', 'P1', 'Brake', 1, 1), (2, 'E1', 'P1', 'Belt', 0, 1)");
            TestEnv.Exec("INSERT INTO AFS_history_elt VALUES (1, 5, 1, 'S-9', 1), (2, 5, 2, NULL, NULL)");

            PeriodicInspection pi = PeriodicInspection.GetPI();
            // The stored history_type 2 comes back as ClearELT.
            Assert.Equal(CBLApplication.HistoryType.ClearELT, pi.Action);
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), pi.Date);
            // Parts come back ordered by elt_item_number rather than by id, so E1 comes first.
            Assert.Equal(new[] { "E1", "E2" }, pi.ELTListItems.Select(i => i.ELTItemNumber));
            Assert.True(pi.ELTListItems[1].SerialRequired && pi.ELTListItems[1].Replaced);
            Assert.Equal("S-9", pi.ELTListItems[1].Serial);
            Assert.True(pi.ELTListItems[0].Serial == null && !pi.ELTListItems[0].Replaced);

            using (UcCBLValuesNew values = new UcCBLValuesNew())
            {
                // GetPIValues shows its status through BeginInvoke, which needs a handle.
                IntPtr handle = values.Handle;
                // GetPIValues loads the last inspection's values into the control; SaveHistory
                // then writes them as new rows.
                Assert.True(values.GetPIValues());
                // SaveHistory returns the new history_id, 6 and then 7, and the second call stores
                // the given 4242 as data_IDNR.
                Assert.Equal(6, values.SaveHistory(CBLApplication.HistoryType.ClearService, 0));
                Assert.Equal(7, values.SaveHistory(CBLApplication.HistoryType.NewCBL, 4242));
            }
            // Row 6 copies every data_ column of row 5 and is marked with log_user 7 and
            // update_required 1.
            Assert.Equal(1L, TestEnv.Scalar("SELECT COUNT(*) FROM AFS_history a, AFS_history b WHERE a.history_id = 5 AND b.history_id = 6 " +
                "AND b.log_user = 7 AND b.update_required = 1 AND " + string.Join(" AND ", Registers.Select(r => "a.data_" + r + " = b.data_" + r))));
            Assert.Equal(4242, Convert.ToInt32(TestEnv.Scalar("SELECT data_IDNR FROM AFS_history WHERE history_id = 7")));

            // The newest record that is not of type NewCBL.
            pi = PeriodicInspection.GetPI();
            Assert.Equal(CBLApplication.HistoryType.ClearService, pi.Action);
            Assert.Equal(DateTime.Today, pi.Date.Date);
            // Row 6 carries all 29 values but no parts, since no AFS_history_elt row points to it.
            Assert.Equal(Registers.Length, pi.Values.Count);
            Assert.Empty(pi.ELTListItems);
            Assert.True(PeriodicInspection.DoesPIExist());
        }

        [Fact]
        public void EltFormListsTheActivePartsOfTheProduct()
        {
            TestEnv.NewDataDirectory();
            // Four parts: two active ones for P1 (one with a NULL serial-required flag), an
            // inactive one for P1, and one for P2. Only E1 and E2 are expected in the table.
            TestEnv.Exec("INSERT INTO AFS_elt_list (elt_list_id, elt_item_number, item_number, item_description, item_serial_required, active, item_preg_match) " +
                "VALUES (1, 'E2', 'P1', 'Brake', 1, 1, '^S-\\d+$'), (2, 'E1', 'P1', 'Belt', NULL, 1, NULL), (3, 'E0', 'P1', 'Old', 0, 0, NULL), (4, 'E3', 'P2', 'Other', 0, 1, NULL)");
            CBLApplication.ProductNumber = "P1";
            using (FrmServiceELT form = new FrmServiceELT(null))
            {
                Control table = form.Controls.Find("TblEltList", true)[0];
                // Each listed part has one text box or check box whose first binding's source is
                // its ELTListItem, so gathering those controls gives the parts in table order.
                ELTListItem[] parts = table.Controls.Cast<Control>().Where(c => c is TextBox || c is CheckBox)
                    .Select(c => (ELTListItem)c.DataBindings[0].DataSource).ToArray();
                Assert.Equal(new[] { "E1", "E2" }, parts.Select(p => p.ELTItemNumber));
                // The NULL serial-required flag reads as not required.
                Assert.True(parts[1].SerialRequired && !parts[0].SerialRequired);
                Assert.Equal(@"^S-\d+$", parts[1].PregMatch);
            }
        }

        [Fact]
        public void IdInputListsProductsAndChecksTheirSerialRanges()
        {
            TestEnv.NewDataDirectory();
            // P1 has two serial ranges and so fills two rows, yet it is listed once, giving two
            // products in all.
            TestEnv.Exec("INSERT INTO AFS_item_number VALUES ('P2', 'Lift two', 1, 99), ('P1', 'Lift one', 1000, 1999), ('P1', 'Lift one', 3000, 3999)");
            using (Form form = new Form())
            {
                UcIdInput input = new UcIdInput();
                form.Controls.Add(input);
                bool valid = false;
                // Keeps the validity reported by the latest SerialNumberChanged.
                input.SerialNumberChanged += (s, e) => valid = ((UcIdInputEventArgs)e).IsValid;
                ComboBox products = (ComboBox)input.Controls.Find("CboProductNo", true)[0];
                TextBox serial = (TextBox)input.Controls.Find("TxtSerialNo", true)[0];
                Assert.Equal(2, products.Items.Count);
                products.SelectedValue = "P1";
                // 1999 ends the first range, 2500 lies in the gap, 3000 starts the second range
                // and "x" is no number. ValidateControl runs the check at once.
                foreach (var (text, ok) in new[] { ("1999", true), ("2500", false), ("3000", true), ("x", false) })
                {
                    serial.Text = text;
                    input.ValidateControl();
                    Assert.True(ok == valid, text);
                }
                input.Save();
                // Save sets Description from the product number and its description.
                Assert.Equal("P1 Lift one", CBLApplication.Description);
            }
        }

        [Fact]
        public void SerialHistoryGivesTheRowOfTheRecordType()
        {
            TestEnv.NewDataDirectory();
            // The first row has trailing spaces and record type 1; the second has record type 2.
            TestEnv.Exec("INSERT INTO AFS_serial_history VALUES (4242, 'P1 ', '1001 ', '2021-03-04 05:06:07', 1), (4242, 'P9', '9', '2021-01-01 00:00:00', 2)");
            // Scala selects the record-type-1 row, and its padded text comes back trimmed.
            AFSSerialHistory history = CBLApplication.GetSerialHistory(4242, CBLApplication.SerialHistoryType.Scala);
            Assert.Equal(new object[] { "P1", "1001", new DateTime(2021, 3, 4, 5, 6, 7), 1 },
                new object[] { history.ItemNumber, history.ItemSerial, history.RecordDate, history.RecordType });
            // An unknown id still gives an object, with a null ItemNumber.
            Assert.Null(CBLApplication.GetSerialHistory(1, CBLApplication.SerialHistoryType.Scala).ItemNumber);
        }

        [Fact]
        public void TechnicianIsStoredAsBlob()
        {
            TestEnv.NewDataDirectory();
            // With nothing stored, a user with Id 0 comes back rather than null.
            Assert.Equal(0, CBLApplication.RetrieveAndDeserialize().Id);
            CBLApplication.SerializeAndSave(new CBLUser { Id = 12, Active = 1 });
            CBLUser user = CBLApplication.RetrieveAndDeserialize();
            Assert.Equal(12, user.Id);
            Assert.Equal(1, user.Active);
            // With Active 1 the technician is not suspended, and GetAppInfo opens with the
            // technician line.
            Assert.False(CBLApplication.IsSuspended());
            Assert.StartsWith("Technician: 12, Active: 1", CBLApplication.GetAppInfo());
        }

        [Fact]
        public void InsertMassiveBulkReplacesTablesOrNothing()
        {
            TestEnv.NewDataDirectory();
            // A row that the bulk load must replace.
            TestEnv.Exec("INSERT INTO AFS_item_number VALUES ('OLD', 'Old lift', 1, 9)");
            DataSet ds = new DataSet();
            DataTable items = ds.Tables.Add("AFS_item_number");
            items.Columns.Add("item_number", typeof(string));
            items.Columns.Add("Description1", typeof(string));
            items.Columns.Add("item_serial_min", typeof(int));
            // The table has no not_in_database column, and the load is still expected to succeed
            // with it present.
            items.Columns.Add("not_in_database", typeof(int));
            items.Rows.Add("P1", "Lift one", 1000, 5);
            items.Rows.Add("P2", "Lift two", 1, 6);
            DataTable parts = ds.Tables.Add("AFS_elt_list");
            parts.Columns.Add("elt_list_id", typeof(int));
            parts.Columns.Add("active", typeof(bool));
            parts.Rows.Add(1, true);
            // The failing copy keeps only P1 and repeats elt_list_id 1.
            DataSet failing = ds.Copy();
            failing.Tables["AFS_item_number"].Rows.RemoveAt(1);
            failing.Tables["AFS_elt_list"].Rows.Add(1, false);
            // Both sets are marked unchanged before loading.
            ds.AcceptChanges();
            failing.AcceptChanges();

            Assert.True(DbHandler.InsertMassiveBulk(ds));
            // OLD is gone, and both new products are stored with the columns given.
            Assert.Equal("P1 Lift one 1000,P2 Lift two 1",
                TestEnv.Scalar("SELECT group_concat(item_number || ' ' || Description1 || ' ' || item_serial_min) FROM (SELECT * FROM AFS_item_number ORDER BY item_number)"));
            Assert.Equal(1L, TestEnv.Scalar("SELECT COUNT(*) FROM AFS_elt_list WHERE active = 1"));

            // A duplicate key in the second table rolls back the first table too.
            Assert.Throws<Exception>(() => DbHandler.InsertMassiveBulk(failing));
            // After the failure, the two products and the one part from the first load remain.
            Assert.Equal(2L, TestEnv.Scalar("SELECT COUNT(*) FROM AFS_item_number"));
            Assert.Equal(1L, TestEnv.Scalar("SELECT COUNT(*) FROM AFS_elt_list"));
        }
    }
}
