/*
 * Shared setup and UI helpers for the form tests, plus the FrmService tests themselves. FormTest
 * prepares a registered database with product P1 and box port 5, and provides control lookup,
 * reflection into FrmMain and a message pump. While a test waits in Pump, Modals' timer answers
 * the modal dialogs that open. A test writes a box, sets the unit and clicks a button. It then
 * pumps until a message count or a button's state shows the background work has ended, and checks
 * the box, the history tables and the form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Vellalio.AFS;
using Vellalio.AFS.App_Code;
using Vellalio.AFS.App_Code.Common;
using Vellalio.AFS.Properties;
using Xunit;

namespace AFS.Tests
{
    /// <summary>
    /// What the form tests share: a registered database with product P1 (serials 1000 to 1999)
    /// and the box port stored, boxes, the unit input, and waiting while the form's events run.
    /// </summary>
    internal static class FormTest
    {
        /// <summary>
        /// The stored box port, and the port each form test writes its box on.
        /// </summary>
        public const int Port = 5;

        public static void Setup()
        {
            TestEnv.NewDataDirectory();
            TestEnv.Register(7, 1);
            // P1's one serial range, 1000 to 1999, is what the unit inputs validate against.
            TestEnv.Exec("INSERT INTO AFS_item_number (item_number, Description1, item_serial_min, item_serial_max) VALUES ('P1', 'Lift', 1000, 1999)");
            AFSSettings settings = CBLApplication.GetSettings();
            settings.PortNumber = Port;
            CBLApplication.UpdateSettings(settings);
        }

        /// <summary>
        /// A box whose registers all differ: seed * 100 + position, SINTT 6, IDNR seed * 1000.
        /// </summary>
        public static Dictionary<string, int> Box(int seed)
        {
            // For example, Box(2) gives the first name 200, the second 201 and so on, before SINTT
            // becomes 6 and IDNR becomes 2000.
            Dictionary<string, int> box = CBL.GetParameterNames().Select((n, i) => new { n, i }).ToDictionary(p => p.n, p => seed * 100 + p.i);
            box["SINTT"] = 6;
            box["IDNR"] = seed * 1000;
            return box;
        }

        public static T Get<T>(Control root, string name) where T : Control
        {
            // Takes the first match anywhere below root and throws when nothing matches.
            return (T)root.Controls.Find(name, true)[0];
        }

        public static void SetUnit(Form form, string product, string serial)
        {
            Get<ComboBox>(form, "CboProductNo").SelectedValue = product;
            Get<TextBox>(form, "TxtSerialNo").Text = serial;
            // ValidateControl applies the check at once, without waiting for focus to leave the
            // text box.
            Get<UcIdInput>(form, "ucIdInput1").ValidateControl();
        }

        /// <summary>
        /// Runs the message loop until done holds or the seconds pass.
        /// </summary>
        public static bool Pump(Func<bool> done, int seconds = 20)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // done is checked before each round, so a condition already true returns at once;
            // DoEvents lets UI callbacks and the Modals timer run in between.
            while (!done())
            {
                if (watch.Elapsed.TotalSeconds > seconds) return false;
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>
        /// A private field of FrmMain, such as one of its controls or components.
        /// </summary>
        public static T Field<T>(FrmMain form, string name)
        {
            // Reads the private field by reflection and casts it to T.
            return (T)typeof(FrmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// The names of FrmMain's enabled buttons, in their order.
        /// </summary>
        public static string Enabled(FrmMain form)
        {
            string[] buttons = { "BtnSync", "BtnUpdate", "BtnService", "BtnSparepart", "BtnSettings", "BtnAbout" };
            // The result is comma-joined, e.g. "BtnSync,BtnAbout".
            return string.Join(",", buttons.Where(b => Field<Button>(form, b).Enabled));
        }

        public static string Shown(UcCBLValuesNew values, string name)
        {
            // Each value control is named "uc" plus its parameter name.
            return Get<UcCBLValue>(values, "uc" + name).ParameterValue;
        }
    }

    /// <summary>
    /// Answers the modal dialogs that open while it lives: each FrmMessage gets Answer and its
    /// text is kept; any other dialog is handed to Other, or else its type name is kept, then it
    /// is closed.
    /// </summary>
    internal sealed class Modals : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        public Action<Form> Other;
        /// <summary>
        /// A Windows Forms timer, so its ticks run on the UI thread whenever messages are pumped,
        /// including inside a dialog's own modal loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Modals()
        {
            // BackgroundWorker completions then come back to the test thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            timer.Tick += delegate
            {
                // Only modal, visible dialogs without a result yet are taken, so each is handled
                // once; ToList takes a snapshot of OpenForms before any is closed.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None).ToList())
                {
                    if (f is FrmMessage) Texts.Add(FormTest.Get<Label>(f, "LblMsg").Text);
                    else if (Other != null) Other(f);
                    else Texts.Add(f.GetType().Name);
                    // Setting DialogResult on a modal form ends its ShowDialog, with Cancel for
                    // anything that is not a FrmMessage.
                    f.DialogResult = f is FrmMessage ? Answer : DialogResult.Cancel;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// Job 7 (Service): FrmService through its own buttons, on the database and box stand-ins.
    /// </summary>
    public class ServiceTests
    {
        public ServiceTests()
        {
            // xUnit builds a new instance for each test, so each test gets its own fresh database.
            FormTest.Setup();
        }

        private static FrmService Open(Modals dialogs, Dictionary<string, int> box)
        {
            TestBox.Write(FormTest.Port, box);
            FrmService form = new FrmService();
            form.Show();
            // Serial 1500 lies in P1's range; BtnClearService turning enabled is the sign that the
            // read has finished.
            FormTest.SetUnit(form, "P1", "1500");
            FormTest.Get<Button>(form, "BtnReadValues").PerformClick();
            Assert.True(FormTest.Pump(() => FormTest.Get<Button>(form, "BtnClearService").Enabled));
            return form;
        }

        [Fact]
        public void SerialOutsideTheRangeKeepsTheActionsDisabled()
        {
            using (FrmService form = new FrmService())
            {
                form.Show();
                Button[] actions = new[] { "BtnReadValues", "BtnClearService", "BtnClearELT", "BtnPrint" }.Select(n => FormTest.Get<Button>(form, n)).ToArray();
                // 1999 enables all four actions; 2000 and 999 fall outside 1000-1999, and 12a is
                // no number.
                FormTest.SetUnit(form, "P1", "1999");
                Assert.True(actions.All(b => b.Enabled));
                foreach (string serial in new[] { "2000", "999", "12a" })
                {
                    FormTest.SetUnit(form, "P1", serial);
                    Assert.False(actions.Any(b => b.Enabled), serial);
                }
                FormTest.SetUnit(form, "P1", "1999");
                // SeriesNumber follows the last valid entry.
                Assert.Equal("1999", CBLApplication.SeriesNumber);
            }
        }

        [Fact]
        public void ReadClearServiceAndPrintTheServiceDocument()
        {
            Dictionary<string, int> box = FormTest.Box(1);
            using (Modals dialogs = new Modals())
            using (FrmService form = Open(dialogs, box))
            {
                foreach (string name in CBL.GetParameterNames())
                    Assert.NotEqual("--", FormTest.Shown(form.UcValues, name));
                // IDNR shows 1000, which is seed 1 times 1000.
                Assert.Equal("1000", FormTest.Shown(form.UcValues, "IDNR"));

                FormTest.Get<Button>(form, "BtnClearService").PerformClick();
                Assert.True(FormTest.Pump(() => dialogs.Texts.Count == 2));
                // The confirmation, answered Yes by Modals' default, comes first, then the success
                // message.
                Assert.Equal(new[] { Resources.MsgServiceConfirm, Resources.MsgServiceOk }, dialogs.Texts);

                Dictionary<string, int> after = TestBox.Read(FormTest.Port);
                Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { after["PAAxT"], after["PAKT"], after["PADT"], after["PAOLUP"] });
                // ASERV rises by one while the four PA counters are zeroed.
                Assert.Equal(box["ASERV"] + 1, after["ASERV"]);
                // The history keeps the values read before the clear; the form shows the new read.
                Assert.Equal(1L, Convert.ToInt64(TestEnv.Scalar("SELECT COUNT(*) FROM AFS_history WHERE history_type = 1 AND item_number = 'P1' AND item_serial = '1500'")));
                // data_PAAxT holds the box's 1×100-plus-position value, which is nonzero before
                // the clear.
                Assert.Equal(box["PAAxT"], Convert.ToInt32(TestEnv.Scalar("SELECT data_PAAxT FROM AFS_history")));
                Assert.Equal(after["ASERV"].ToString(), FormTest.Shown(form.UcValues, "ASERV"));

                Dictionary<string, string> printed = null;
                // The print form is not a FrmMessage, so Other receives it and reads its value
                // controls before it is cancelled.
                dialogs.Other = f => printed = FormTest.Get<TableLayoutPanel>(f, "TLPValuesPrint").Controls.OfType<UcCBLValue>()
                    .ToDictionary(v => v.ParameterName, v => v.ParameterValue);
                FormTest.Get<Button>(form, "BtnPrint").PerformClick();
                // All 29 values are printed.
                Assert.Equal(29, printed.Count);
                Assert.Equal(box["ASERV"].ToString(), printed["ASERV"]);
                Assert.Equal("1000", printed["IDNR"]);
                Assert.Equal(FormTest.Shown(form.UcValues, "IMED"), printed["IMED"]);
            }
        }

        [Fact]
        public void ClearServiceWithTheBoxUnpluggedFailsAndWritesNoHistory()
        {
            using (Modals dialogs = new Modals())
            using (FrmService form = Open(dialogs, FormTest.Box(1)))
            {
                // The box is removed after the read, so the clear itself fails at the box.
                TestBox.Remove(FormTest.Port);
                FormTest.Get<Button>(form, "BtnClearService").PerformClick();
                Assert.True(FormTest.Pump(() => dialogs.Texts.Count == 2));
                Assert.StartsWith(Resources.MsgServiceNotOk, dialogs.Texts[1]);
                // No history row is written for the failed clear.
                Assert.Equal(0L, Convert.ToInt64(TestEnv.Scalar("SELECT COUNT(*) FROM AFS_history")));
            }
        }

        [Fact]
        public void ClearEltSavesTheReplacedPartsUnderANewHistoryEntry()
        {
            // E1 needs a serial and E2 does not.
            TestEnv.Exec("INSERT INTO AFS_elt_list (elt_list_id, elt_item_number, item_number, item_description, item_serial_required, active) VALUES (1, 'E1', 'P1', 'Actuator', 1, 1)");
            TestEnv.Exec("INSERT INTO AFS_elt_list (elt_list_id, elt_item_number, item_number, item_description, item_serial_required, active) VALUES (2, 'E2', 'P1', 'Cable', 0, 1)");
            Dictionary<string, int> box = FormTest.Box(2);
            using (Modals dialogs = new Modals())
            using (FrmService form = Open(dialogs, box))
            {
                FormTest.Get<Button>(form, "BtnClearELT").PerformClick();
                // The parts dialog opens owned by FrmService, which stays hidden until the clear
                // ends.
                FrmServiceELT elt = Application.OpenForms.OfType<FrmServiceELT>().Single();
                Assert.Same(form, elt.Owner);
                Assert.False(form.Visible);

                TableLayoutPanel parts = FormTest.Get<TableLayoutPanel>(elt, "TblEltList");
                // E1 gets its serial in the only text box, and E2 is ticked in the only check box.
                parts.Controls.OfType<TextBox>().Single().Text = "SN-42";
                parts.Controls.OfType<CheckBox>().Single().Checked = true;
                FormTest.Get<Button>(elt, "BtnClearELT").PerformClick();
                Assert.True(FormTest.Pump(() => dialogs.Texts.Count == 2));
                Assert.Equal(Resources.MsgEltOk, dialogs.Texts[1]);
                Assert.True(form.Visible);

                Dictionary<string, int> after = TestBox.Read(FormTest.Port);
                // ClearElt zeroes TAAxTR and raises ELTCNT by one.
                Assert.Equal(0, after["TAAxTR"]);
                Assert.Equal(box["ELTCNT"] + 1, after["ELTCNT"]);
                object historyId = TestEnv.Scalar("SELECT history_id FROM AFS_history WHERE history_type = 2");
                // Both parts are stored as replaced under the new type-2 history row, and E1 keeps
                // its serial.
                Assert.Equal(2L, Convert.ToInt64(TestEnv.Scalar("SELECT COUNT(*) FROM AFS_history_elt WHERE elt_replaced = 1 AND history_id = @id", "@id", historyId)));
                Assert.Equal("SN-42", TestEnv.Scalar("SELECT elt_serial_number FROM AFS_history_elt WHERE elt_list_id = 1"));
            }
        }
    }
}
