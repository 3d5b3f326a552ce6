/*
 * Drives FrmSparepart through its buttons for unit P1, serial 1500. It reads the old box from the
 * box file on the test port, replaces that file with another box, then presses Transfer. Modals
 * collects the message texts in the order they appear, and FormTest.Pump waits until the form's
 * background work reaches a checked state. The tests check the box contents after a transfer, the
 * type-3 history rows it adds, the refusal of a transfer to the same box, and the fallback to the
 * product's AFS_default_values row when the old box cannot be read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vellalio.AFS;
using Vellalio.AFS.App_Code;
using Vellalio.AFS.Properties;
using Xunit;

namespace AFS.Tests
{
    /// <summary>
    /// Job 8 (Spare part): FrmSparepart through its own buttons; the old and the new box are the
    /// box file on the stored port before and after the technician swaps them.
    /// </summary>
    public class SparepartTests
    {
        /// <summary>
        /// These parameters keep the new box's values after a transfer. Every other parameter
        /// except SINTT must carry the old box's value.
        /// </summary>
        private static readonly string[] ReadOnly = { "IDNR", "SFSTAT", "ELT", "CLIM_1", "CLCT", "CLIM_2", "SINTT" };

        public SparepartTests()
        {
            FormTest.Setup();
        }

        /// <summary>
        /// Opens the form, sets the unit to P1/1500 and clicks Read. Reading may continue after
        /// this returns, so tests pump until Transfer is enabled.
        /// </summary>
        private static FrmSparepart Open()
        {
            FrmSparepart form = new FrmSparepart();
            form.Show();
            FormTest.SetUnit(form, "P1", "1500");
            FormTest.Get<Button>(form, "BtnReadValues").PerformClick();
            return form;
        }

        private static UcCBLValuesNew Values(FrmSparepart form)
        {
            return FormTest.Get<UcCBLValuesNew>(form, "ucCBLValues");
        }

        /// <summary>
        /// Counts history rows of type 3, the rows a transfer writes.
        /// </summary>
        private static long NewCblRows()
        {
            return Convert.ToInt64(TestEnv.Scalar("SELECT COUNT(*) FROM AFS_history WHERE history_type = 3"));
        }

        [Fact]
        public void TransferMovesTheOldBoxValuesToTheNewBox()
        {
            Dictionary<string, int> old = FormTest.Box(1), fresh = FormTest.Box(2);
            TestBox.Write(FormTest.Port, old);
            // The serial history gives the old box to another product: a warning only.
            TestEnv.Exec("INSERT INTO AFS_serial_history (snbox, item_number, item_serial, record_date, record_type) VALUES (1000, 'P9', '7', '2020-01-01', 1)");
            using (Modals dialogs = new Modals())
            using (FrmSparepart form = Open())
            {
                Button transfer = FormTest.Get<Button>(form, "BtnTransfer");
                // The read ends with Transfer enabled and exactly one message, the
                // product-difference warning. That warning does not block the transfer.
                Assert.True(FormTest.Pump(() => transfer.Enabled && dialogs.Texts.Count == 1));
                Assert.Equal(Resources.MsgSnBoxProductDifference, dialogs.Texts[0]);

                TestBox.Write(FormTest.Port, fresh);
                // The chosen SINTT replaces the old box's value, so SINTT is checked on its own
                // below.
                FormTest.Get<ComboBox>(Values(form), "CboSINTT").SelectedItem = "9";
                transfer.PerformClick();
                // Three messages in all: the earlier warning, the reconnect question that Modals
                // answers, and the success message.
                Assert.True(FormTest.Pump(() => dialogs.Texts.Count == 3));
                Assert.Equal(new[] { Resources.MsgReconnectQuestion, Resources.MsgTransferOk }, dialogs.Texts.Skip(1));

                Dictionary<string, int> now = TestBox.Read(FormTest.Port);
                foreach (string name in CBL.GetParameterNames())
                    Assert.True((ReadOnly.Contains(name) ? fresh : old)[name] == now[name] || name == "SINTT", name);
                Assert.Equal(9, now["SINTT"]);
                // Both rows hold the old box's values: one under the old box's id, one under the new.
                Assert.Equal(2L, NewCblRows());
                // MIN and MAX of data_IDNR over the rows with the old box's AAS give the two ids,
                // joined as 1000,2000.
                Assert.Equal("1000,2000", string.Join(",", new[] { "MIN", "MAX" }.Select(f => TestEnv.Scalar("SELECT " + f + "(data_IDNR) FROM AFS_history WHERE data_AAS = @aas", "@aas", old["AAS"]))));
                // The row under the new box's id records the chosen SINTT of 9.
                Assert.Equal(9L, Convert.ToInt64(TestEnv.Scalar("SELECT data_SINTT FROM AFS_history WHERE data_IDNR = 2000 AND item_number = 'P1' AND item_serial = '1500'")));
            }
        }

        [Fact]
        public void TransferToTheSameBoxIsRefused()
        {
            Dictionary<string, int> old = FormTest.Box(1);
            TestBox.Write(FormTest.Port, old);
            using (Modals dialogs = new Modals())
            using (FrmSparepart form = Open())
            {
                Button transfer = FormTest.Get<Button>(form, "BtnTransfer");
                Assert.True(FormTest.Pump(() => transfer.Enabled));
                FormTest.Get<ComboBox>(Values(form), "CboSINTT").SelectedItem = "9";
                transfer.PerformClick();
                // The second message is the id validation error, because the box on the port still
                // has the old box's id.
                Assert.True(FormTest.Pump(() => dialogs.Texts.Count == 2));
                Assert.Equal(Resources.MsgCBLIdValidateError, dialogs.Texts[1]);
                // The box is compared only on the old dictionary's keys. Nothing was written to
                // it, no history row was added, and Transfer stays usable.
                Assert.Equal(old, TestBox.Read(FormTest.Port).Where(r => old.ContainsKey(r.Key)).ToDictionary(r => r.Key, r => r.Value));
                Assert.Equal(0L, NewCblRows());
                Assert.True(transfer.Enabled);

                // Another old box is read, with a SINTT the list lacks, and the first box goes in as the new one.
                Dictionary<string, int> other = FormTest.Box(2);
                // 24 is missing from the SINTT list, yet the value read from the box is kept and
                // transferred.
                other["SINTT"] = 24;
                TestBox.Write(FormTest.Port, other);
                FormTest.Get<Button>(form, "BtnReadValues").PerformClick();
                Assert.True(FormTest.Pump(() => transfer.Enabled));
                TestBox.Write(FormTest.Port, old);
                transfer.PerformClick();
                // Four messages: two from the refused attempt and two from this one, the last
                // being success.
                Assert.True(FormTest.Pump(() => dialogs.Texts.Count == 4));
                Assert.Equal(Resources.MsgTransferOk, dialogs.Texts[3]);
                Assert.Equal(24, TestBox.Read(FormTest.Port)["SINTT"]);
                // group_concat over the rows ordered by data_IDNR gives both ids, so both rows
                // carry the other box's AAS and SINTT 24.
                Assert.Equal("1000,2000", TestEnv.Scalar("SELECT group_concat(data_IDNR) FROM (SELECT data_IDNR FROM AFS_history WHERE data_AAS = @aas AND data_SINTT = 24 ORDER BY data_IDNR)", "@aas", other["AAS"]));
            }
        }

        [Fact]
        public void WithoutTheOldBoxTheProductDefaultsAreTaken()
        {
            // With no box file on the port, reading the old box fails.
            TestBox.Remove(FormTest.Port);
            using (Modals dialogs = new Modals())
            {
                using (FrmSparepart form = Open())
                {
                    // With no default row for P1 either, both failure messages appear and Transfer
                    // stays disabled.
                    Assert.Equal(new[] { Resources.MsgFailedToConnectOldCBL, Resources.MsgErrDefaultValues }, dialogs.Texts);
                    Assert.False(FormTest.Get<Button>(form, "BtnTransfer").Enabled);
                }
                dialogs.Texts.Clear();
                Dictionary<string, int> defaults = FormTest.Box(3);
                // Inserts a default row for P1 from box 3's values. Column names the columns, and
                // there is one named parameter per value.
                TestEnv.Exec("INSERT INTO AFS_default_values (item_number, " + string.Join(", ", defaults.Keys.Select(Column)) +
                    ") VALUES ('P1', " + string.Join(", ", defaults.Keys.Select(k => "@" + k)) + ")",
                    defaults.SelectMany(d => new object[] { "@" + d.Key, d.Value }).ToArray());
                using (FrmSparepart form = Open())
                {
                    // Now only the connection failure is reported, and the defaults fill the
                    // values, IDNR 3000 included.
                    Assert.Equal(new[] { Resources.MsgFailedToConnectOldCBL }, dialogs.Texts);
                    Assert.True(FormTest.Get<Button>(form, "BtnTransfer").Enabled);
                    Assert.Equal(defaults["AAS"].ToString(), FormTest.Shown(Values(form), "AAS"));
                    Assert.Equal("3000", FormTest.Shown(Values(form), "IDNR"));
                }
            }
        }

        /// <summary>
        /// Maps a parameter to its AFS_default_values column. ELT and ELTCNT are stored as data_EOL
        /// and data_EOLCNT; any other name, e.g. AAS, becomes data_AAS.
        /// </summary>
        private static string Column(string name)
        {
            return "data_" + (name == "ELT" ? "EOL" : name == "ELTCNT" ? "EOLCNT" : name);
        }
    }
}
