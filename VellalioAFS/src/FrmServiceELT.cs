/*
 * Shows the active ELT items for CBLApplication.ProductNumber as a table and enables the clear
 * button only when every item is either ticked as replaced or has a serial that passes its
 * pattern. On confirmation, a BackgroundWorker clears the ELT through the ICBL. It then saves a
 * history record through the owner form's values control, writes one history row per item, and
 * re-reads the values. During that re-read it polls saveStatus, which the control's completed and
 * error handlers set. The completion handler brings the owner back and reports the outcome. The
 * owner must be a FrmService, because history saving and re-reading go through its UcValues.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Vellalio.AFS.App_Code;
using Vellalio.AFS.App_Code.Common;
using Vellalio.App_Misc;

namespace Vellalio.AFS
{
    public partial class FrmServiceELT : Form
    {
        #region Private Fields
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(FrmServiceELT));

        /// <summary>
        /// Controller passed to the constructor; the worker calls its ClearElt(true) as the first
        /// step.
        /// </summary>
        ICBL cbl;
        List<ELTListItem> items = new List<ELTListItem>();
        /// <summary>
        /// Shared between threads: the worker thread polls RetrieveCompleted while the retrieve
        /// event handlers set both flags. ClearELT resets both flags before each retrieve.
        /// </summary>
        FrmService.SaveStatus saveStatus = new FrmService.SaveStatus();
        #endregion

        #region Constructor
        /// <summary>
        /// Order matters. The designer controls must exist before FillTable fills TblEltList, and
        /// ValidateInput runs last so the clear button starts out reflecting the loaded items. The
        /// designer declares bgwELT but does not create it; InitWorker does.
        /// </summary>
        public FrmServiceELT(ICBL cbl)
        {
            logger.Debug("Instantiating ELT form constructor");

            InitializeComponent();
            this.cbl = cbl;
            FormFontFixer.Fix(this);

            InitWorker();
            FillTable();
            ValidateInput();
            
            logger.Debug("ELT form constructor instantiated");
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Each item adds three controls in sequence. With three columns, TableLayoutPanel places
        /// them left to right: item number, description, then either a serial text box or a
        /// checkbox, depending on SerialRequired.
        /// </summary>
        private void FillTable()
        {
            InitTable();
            items = GetELTItemList();
            if (items != null)
            {
                foreach (ELTListItem elt in items)
                {
                    TblEltList.RowStyles.Add(new RowStyle(SizeType.Absolute));

                    Label lblItemNo = new Label();
                    lblItemNo.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
                    lblItemNo.AutoSize = true;
                    // Every binding points at the item object itself, which is how ValidateInput
                    // gets back from a control to its item through DataBindings[...].DataSource.
                    lblItemNo.DataBindings.Add("Text", elt, "ELTItemNumber");
                    Label lblDesc = new Label();
                    lblDesc.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);
                    lblDesc.DataBindings.Add("Text", elt, "Description");
                    lblDesc.AutoSize = true;
                    TextBox txtSerial = new TextBox();
                    txtSerial.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Regular);
                    txtSerial.Width = 200;
                    // OnValidation would delay copying typed text into Serial until the box
                    // validates. ValidateInput calls WriteValue on every key-up so the check
                    // always sees the current text.
                    txtSerial.DataBindings.Add("Text", elt, "Serial").DataSourceUpdateMode = DataSourceUpdateMode.OnValidation;
                    txtSerial.AutoSize = true;
                    txtSerial.KeyUp += new KeyEventHandler(txtSerial_KeyUp);
                    CheckBox chbReplaced = new CheckBox();
                    chbReplaced.DataBindings.Add("Checked", elt, "Replaced");
                    chbReplaced.Size = txtSerial.Size;
                    chbReplaced.CheckedChanged += new EventHandler(chbReplaced_CheckedChanged);

                    TblEltList.Controls.Add(lblItemNo);
                    TblEltList.Controls.Add(lblDesc);
                    if (elt.SerialRequired)
                    {
                        TblEltList.Controls.Add(txtSerial);
                    }
                    else
                    {
                        TblEltList.Controls.Add(chbReplaced);
                    }
                }
                // InitTable clears controls but not RowStyles, so this list still holds the six
                // designer styles plus one per added row. All of them are fixed at 30 pixels.
                foreach (RowStyle r in TblEltList.RowStyles)
                {
                    r.SizeType = SizeType.Absolute;
                    r.Height = 30;
                }
            }
        }

        void chbReplaced_CheckedChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }
        void txtSerial_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateInput();
        }

        /// <summary>
        /// Walks the table, pushes each bound value into its item, and decides whether clearing may
        /// start. Header labels are neither text boxes nor checkboxes, so they are skipped. The
        /// button is enabled only if every text box has a non-empty serial that matches its pattern
        /// (any serial when there is no pattern) and every checkbox is ticked. Setting an error
        /// message of "" removes the error icon from that control.
        /// </summary>
        private void ValidateInput()
        {
            bool enableSaveButton = true;
            foreach (Control c in TblEltList.Controls)
            {
                if (c is TextBox)
                {
                    c.DataBindings["Text"].WriteValue();
                    ELTListItem elt = (ELTListItem)c.DataBindings["Text"].DataSource;
                    if (string.IsNullOrEmpty(elt.Serial))
                    {
                        // For an empty serial, the item's own hint text is preferred over the
                        // generic missing-serial resource message.
                        string errMsg = (string.IsNullOrEmpty(elt.PregMatchInfo) ? Properties.Resources.MsgEltSerialMissing : elt.PregMatchInfo);
                        errorProvider1.SetError(c, errMsg);
                        enableSaveButton = false;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(elt.PregMatch))
                        {
                            // The pattern comes from item_preg_match and is compiled again on
                            // every call. IsMatch succeeds on a match anywhere in the serial
                            // unless the pattern is anchored. For example, with ^\d{6}$, "12345"
                            // fails and keeps the button disabled, while "123456" passes.
                            Regex regEx = new Regex(elt.PregMatch);
                            bool matched = regEx.IsMatch(elt.Serial);
                            if (!matched)
                            {
                                errorProvider1.SetError(c, elt.PregMatchInfo);
                                enableSaveButton = false;
                            }
                            else
                            {
                                errorProvider1.SetError(c, "");
                            }
                        }
                        else
                        {
                            errorProvider1.SetError(c, "");
                        }
                    }
                }
                else if (c is CheckBox)
                {
                    c.DataBindings["Checked"].WriteValue();
                    ELTListItem elt = (ELTListItem)c.DataBindings["Checked"].DataSource;
                    if (!elt.Replaced)
                    {
                        enableSaveButton = false;
                        errorProvider1.SetError(c, Properties.Resources.MsgEltNotChecked);
                    }
                    else
                    {
                        errorProvider1.SetError(c, "");
                    }
                }
            }
            // A single failing control anywhere in the table is enough to keep the button
            // disabled.
            BtnClearELT.Enabled = enableSaveButton;
        }
        /// <summary>
        /// Removes every control, including the designer's sample labels and text boxes, so only
        /// rows built at runtime remain. It then adds the three header labels that fill the first
        /// row.
        /// </summary>
        private void InitTable()
        {
            logger.Debug("InitTable");

            TblEltList.Controls.Clear();
            TblEltList.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            TblEltList.RowStyles.Add(new RowStyle(SizeType.Absolute));

            Font headerFont = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
            Label lblHdrItemNo = new Label();
            lblHdrItemNo.Font = headerFont;
            lblHdrItemNo.Text = "Item number";
            lblHdrItemNo.AutoSize = true;
            Label lblHdrDesc = new Label();
            lblHdrDesc.Font = headerFont;
            lblHdrDesc.Text = "Description";
            lblHdrDesc.AutoSize = true;
            Label lblHdrSerial = new Label();
            lblHdrSerial.Font = headerFont;
            lblHdrSerial.Text = "Replaced (Serial no. if required)";
            lblHdrSerial.AutoSize = true;
            TblEltList.Controls.Add(lblHdrItemNo);
            TblEltList.Controls.Add(lblHdrDesc);
            TblEltList.Controls.Add(lblHdrSerial);
            // RowStyles[0] is the first style in the list, which still belongs to the designer,
            // not the style just added above. Because layout uses styles by index, it governs the
            // header row.
            TblEltList.RowStyles[0].SizeType = SizeType.Absolute;
            TblEltList.RowStyles[0].Height = 30;

            logger.Debug("End InitTable");
        }

        /// <summary>
        /// DoWork runs on a pool thread. ProgressChanged and RunWorkerCompleted are raised back on
        /// the UI thread when the worker is started from it, as BtnClearELT_Click does.
        /// </summary>
        void InitWorker()
        {
            logger.Debug("InitWorker");

            bgwELT = new BackgroundWorker();
            // Needed because ClearELT calls ReportProgress, which throws InvalidOperationException
            // when progress reporting is off.
            bgwELT.WorkerReportsProgress = true;
            bgwELT.DoWork += ClearELT;
            bgwELT.RunWorkerCompleted += bgwELT_RunWorkerCompleted;
            bgwELT.ProgressChanged += bgwELT_ProgressChanged;

            logger.Debug("End InitWorker");
        }

        /// <summary>
        /// Only the message is shown; the percentage is ignored because ShowProgress puts the bar
        /// in marquee style.
        /// </summary>
        void bgwELT_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
            {
                pBarLabel.Text = Convert.ToString(e.UserState);
            }
        }

        /// <summary>
        /// Runs on the worker thread, with steps in a fixed order: clear the ELT, save a ClearELT
        /// history record, write the item rows under its id, then re-read the values. An exception
        /// in any step ends the work and reaches RunWorkerCompleted as e.Error. The result is true
        /// only if GetCBLValues returned true and the completed event, not the error event,
        /// arrived.
        /// </summary>
        private void ClearELT(object sender, DoWorkEventArgs e)
        {
            logger.Debug("ClearELT " + CBLApplication.GetAppInfo());

            cbl.ClearElt(true);
            logger.Debug("ClearELT, ELT cleard. " + CBLApplication.GetAppInfo());
            logger.Debug("Saving history. " + CBLApplication.GetAppInfo());
            bgwELT.ReportProgress(20, Properties.Resources.MsgSavingValues);
            // The id returned here is what links each AFS_history_elt row written by
            // SaveReplacedItems to this history entry.
            int historyId = GetUcCBLValues().SaveHistory(CBLApplication.HistoryType.ClearELT, 0);
            bgwELT.ReportProgress(30, Properties.Resources.MsgSavingReplacedParts);
            logger.Debug("Saving replaced parts. " + CBLApplication.GetAppInfo());
            SaveReplacedItems(items, historyId);
            bgwELT.ReportProgress(50, Properties.Resources.MsgReadingValues);

            UcCBLValuesNew ucValues = GetUcCBLValues();
            // Handlers are attached and the flags reset before GetCBLValues starts. This way an
            // event raised during the call is caught, and stale flags from an earlier run cannot
            // end the wait early.
            ucValues.RetrieveCompleted += FrmServiceELT_RetrieveCompleted;
            ucValues.Error += ucCBLValues_Error;
            saveStatus.RetrieveCompleted = false;
            saveStatus.RetrieveCompletedOk = false;
            bool result = ucValues.GetCBLValues();

            // Sleeps in 10 ms steps until one of the two handlers sets RetrieveCompleted. When
            // GetCBLValues returns false, the loop is skipped and the result is false.
            while (result && !saveStatus.RetrieveCompleted)
            {
                System.Threading.Thread.Sleep(10);
            }
            // Detaching keeps the owner's shared control from collecting one more pair of handlers
            // on every run.
            ucValues.RetrieveCompleted -= FrmServiceELT_RetrieveCompleted;
            ucValues.Error -= ucCBLValues_Error;

            if (!result || !saveStatus.RetrieveCompletedOk)
            {
                logger.Debug("ClearELT, ELT could not be cleard. " + CBLApplication.GetAppInfo());
                e.Result = false;
            }
            else
            {
                e.Result = true;
            }
            bgwELT.ReportProgress(100, Properties.Resources.LblReady);
        }
        /// <summary>
        /// Marks the retrieve as finished but failed. This ends the polling loop in ClearELT and
        /// makes its result false.
        /// </summary>
        void ucCBLValues_Error(object sender, CBLErrorEventArgs e)
        {
            logger.Error("ucCBLValues_Error", e.Exception);
            saveStatus.RetrieveCompleted = true;
            saveStatus.RetrieveCompletedOk = false;
        }
        /// <summary>
        /// Marks the retrieve as finished and successful, letting ClearELT return true.
        /// </summary>
        void FrmServiceELT_RetrieveCompleted(object sender, EventArgs e)
        {
            logger.Debug("FrmServiceELT_RetrieveCompleted");
            saveStatus.RetrieveCompleted = true;
            saveStatus.RetrieveCompletedOk = true;
        }
        /// <summary>
        /// Handles three outcomes: an exception, a true result, or a false result. e.Error is
        /// checked first because reading e.Result after the worker threw rethrows the exception.
        /// Only success closes the form; otherwise HideProgress has already restored the table and
        /// buttons so the user can try again.
        /// </summary>
        private void bgwELT_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Owner.Show();
            Owner.BringToFront();
            HideProgress();
            if (e.Error != null)
            {
                logger.Error(Properties.Resources.MsgEltNotOk + " Worker reported an error" + CBLApplication.GetAppInfo(), e.Error);
                FrmMessage.Show(this, Properties.Resources.MsgEltNotOk + " " + e.Error.Message,
                    "Message", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else if (Convert.ToBoolean(e.Result))
            {
                logger.Info(Properties.Resources.MsgEltOk + ", " + CBLApplication.GetAppInfo());
                FrmMessage.Show(this, Properties.Resources.MsgEltOk,
                    "Message", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                Owner.Show();
                // Closing from code does not set UserInitiatedClose, so FormClosed leaves the
                // application running with the owner visible.
                base.Close();
            }
            else
            {
                logger.Error(Properties.Resources.MsgEltNotOk + " Result returned false." + CBLApplication.GetAppInfo());
                FrmMessage.Show(this, Properties.Resources.MsgEltNotOk,
                    "Message", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Reached only when ValidateInput has enabled the button. The worker starts before the
        /// progress panel appears, and the panel hides the buttons so the worker cannot be started
        /// twice.
        /// </summary>
        private void BtnClearELT_Click(object sender, EventArgs e)
        {
            logger.Debug("BtnClearELT_Click");
            DialogResult dr = FrmMessage.Show(this, Properties.Resources.MsgServiceConfirm,
                    Properties.Resources.CaptionMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (dr.Equals(DialogResult.Yes))
            {
                logger.Debug("BtnClearELT_Click result Yes");
                bgwELT.RunWorkerAsync();
                ShowProgress("Clearing ELT");
            }
            else
            {
                logger.Debug("BtnClearELT_Click result No");
            }
        }
        /// <summary>
        /// The owner is shown before closing, and closing from code leaves the application running.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            logger.Debug("BtnCancel_Click");
            DialogResult dr = FrmMessage.Show(this, Properties.Resources.MsgConfirmCancel,
                    Properties.Resources.CaptionConfirmCancel, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (dr.Equals(DialogResult.Yes))
            {
                logger.Debug("BtnCancel_Click Yes");
                Owner.Show();
                Close();
            }
            else
            {
                logger.Debug("BtnCancel_Click No");
            }
        }

        private void FrmServiceELT_Load(object sender, EventArgs e)
        {
            logger.Debug("FrmServiceELT_Load");
            
            PnlProgress.Hide();
        }
        /// <summary>
        /// Hides the table and buttons so nothing can be edited or clicked during the run. It then
        /// moves the progress panel to y=200 on top and starts the marquee.
        /// </summary>
        private void ShowProgress(string msg)
        {
            logger.Debug("ShowProgress");

            PnlChoice.Hide();
            PnlExistingValues.Hide();
            pBarLabel.Text = msg;
            PnlProgress.Location = new Point(0, 200);
            PnlProgress.Show();
            PnlProgress.BringToFront();
            pBar1.Style = ProgressBarStyle.Marquee;
        }
        private void HideProgress()
        {
            logger.Debug("HideProgress");

            PnlExistingValues.Show();
            PnlChoice.Show();
            PnlProgress.Hide();
            pBarLabel.Text = "";
        }

        /// <summary>
        /// Returns the active AFS_elt_list rows for the product number; the ORDER BY on
        /// elt_item_number sets the table's row order. A DBNull id becomes -1 and DBNull flags
        /// become false. For text columns, a database NULL arrives as DBNull, which
        /// Convert.ToString turns into an empty string.
        /// </summary>
        private List<ELTListItem> GetELTItemList()
        {
            logger.Info("GetELTItemList, " + CBLApplication.GetAppInfo());

            string SQL = "SELECT elt_list_id, elt_item_number, item_number, item_description, item_serial_required, " +
                            "                   active, item_preg_match, item_preg_match_info " +
                            " FROM AFS_elt_list " +
                            " WHERE item_number = @itemNumber" +
                            " AND active = 1" +
                            " ORDER BY elt_item_number";
            DbHandler db = new DbHandler(SQL, "ItemList", false, true);
            db.AddParameter("itemNumber", SqlDbType.NVarChar, CBLApplication.ProductNumber);
            DataTable dt = db.GetDataSet().Tables["ItemList"];
            List<ELTListItem> items = new List<ELTListItem>();
            logger.Info("GetELTItemList, found " + dt.Rows.Count + " rows.");
            ELTListItem item;
            foreach (DataRow row in dt.Rows)
            {
                item = new ELTListItem();
                item.Id = row["elt_list_id"] is DBNull ? -1 : Convert.ToInt32(row["elt_list_id"]);
                item.ELTItemNumber = row["elt_item_number"] == null ? "" : Convert.ToString(row["elt_item_number"]);
                item.ItemNumber = CBLApplication.ProductNumber;
                item.Description = row["item_description"] == null ? "" : Convert.ToString(row["item_description"]);
                item.SerialRequired = !(row["item_serial_required"] is DBNull) && Convert.ToBoolean(row["item_serial_required"]);
                item.Active = !(row["active"] is DBNull) && Convert.ToBoolean(row["active"]);
                item.PregMatch = row["item_preg_match"] == null ? "" : Convert.ToString(row["item_preg_match"]);
                item.PregMatchInfo = row["item_preg_match_info"] == null ? "" : Convert.ToString(row["item_preg_match_info"]);
                // Starting unticked means every checkbox row keeps the clear button disabled until
                // the user ticks it.
                item.Replaced = false;
                if (!string.IsNullOrEmpty(item.PregMatch))
                {
                    logger.Info("GetELTItemList item: " + item.ELTItemNumber + " has a pregmatch: " + item.PregMatch + ", " + item.PregMatchInfo);
                }
                items.Add(item);
            }
            logger.Debug("GetELTItemList, return.");
            return items;
        }
        /// <summary>
        /// Inserts one AFS_history_elt row per item. Ids are consecutive numbers following the
        /// table's current maximum: with a maximum of 57, three items get 58, 59 and 60. On an
        /// empty table, coalesce yields 1, so the first id is 2. Any insert that affects a row
        /// count other than one throws, and the exception reaches the worker's completion handler.
        /// </summary>
        private void SaveReplacedItems(List<ELTListItem> items, int historyId)
        {
            logger.Info("SaveReplacedItems history: " + historyId + ", " + CBLApplication.GetAppInfo());

            // No items means nothing is written and no error is raised, so the history record
            // stands alone.
            if (items == null || items.Count < 1) return;

            DbHandler db = new DbHandler("SELECT coalesce(MAX(history_elt_id), 1) FROM AFS_history_elt", "Result", false, true);
            int histEltNo = Convert.ToInt32(db.GetSingleValue());
            if (histEltNo == 0)
            {
                throw new Exception("Could not retrieve max history_elt_id");
            }
            histEltNo++;
            string sql = "INSERT INTO AFS_history_elt (history_elt_id, history_id, elt_list_id, elt_serial_number, elt_replaced) " +
                            "VALUES (@history_elt_id, @history_id, @elt_list_id, @elt_serial_number, @elt_replaced); ";
            DbHandler dbInsert = new DbHandler(sql, "Result", false, true);

            foreach (ELTListItem item in items)
            {
                dbInsert.AddParameter("@history_elt_id", SqlDbType.Int, histEltNo);
                dbInsert.AddParameter("@history_id", SqlDbType.Int, historyId);
                dbInsert.AddParameter("@elt_list_id", SqlDbType.Int, item.Id);
                if (string.IsNullOrEmpty(item.Serial))
                {
                    dbInsert.AddParameter("@elt_serial_number", SqlDbType.NVarChar, DBNull.Value);
                }
                else
                {
                    dbInsert.AddParameter("@elt_serial_number", SqlDbType.NVarChar, item.Serial);
                }
                // Items that need a serial have no checkbox, so for those a non-empty serial is
                // what counts as replaced.
                dbInsert.AddParameter("@elt_replaced", SqlDbType.Int, (item.Replaced || !string.IsNullOrEmpty(item.Serial)));
                if (dbInsert.Update() != 1)
                {
                    throw new Exception("Insert did not only accect one row");
                }
                // Clearing after each row lets the same insert handler be reused without duplicate
                // parameter names.
                dbInsert.ClearParameter();
                histEltNo++;
            }
            logger.Info("SaveReplacedItems OK");
        }
        /// <summary>
        /// The values control lives on the owner, so this form has to be shown with a FrmService as
        /// its Owner for ClearELT to work.
        /// </summary>
        private UcCBLValuesNew GetUcCBLValues()
        {
            logger.Debug("GetUcCBLValues");
            
            FrmService frmService = Owner as FrmService;
            return frmService.UcValues;
        }

        /// <summary>
        /// Exits the whole application only when WndProc saw the window's close command. Closes
        /// from the buttons or after a successful clear keep the application running.
        /// </summary>
        private void FrmServiceELT_FormClosed(object sender, FormClosedEventArgs e)
        {
            logger.Debug("FrmServiceELT_FormClosed");
            if (this.UserInitiatedClose)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Only this message and parameter set the flag, and every message still goes on to the
        /// base handler so the close proceeds normally.
        /// </summary>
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

        /// <summary>
        /// Set only in WndProc and read in FrmServiceELT_FormClosed.
        /// </summary>
        bool UserInitiatedClose
        {
            get;
            set;
        }
        #endregion
    }
}
