/*
 * User control for choosing a product and typing its serial number, with faults marked through an
 * ErrorProvider. The constructor fills the drop-down from AFS_item_number and caches each item's
 * serial span from the same table. Each key release in the serial box and each product change runs
 * ValidateInput. That method marks faulty fields, raises SerialNumberChanged every time, and
 * raises ValidatedChanged only when validity flips.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Vellalio.AFS.Properties;
using Vellalio.App_Misc;

namespace Vellalio.AFS.App_Code
{
    public partial class UcIdInput : UserControl
    {
        public event EventHandler ValidatedChanged;
        public event EventHandler SerialNumberChanged;

        /// <summary>
        /// Last validation result; it starts true although the constructor announces false, so the
        /// first ValidateInput that finds bad input still raises ValidatedChanged.
        /// </summary>
        private bool valid = true;
        /// <summary>
        /// Serial spans loaded once; an item number may appear in several entries, and
        /// ValidateInput accepts a serial inside any one of them.
        /// </summary>
        private List<ItemNumberSerialSpan> itemnumbers = new List<ItemNumberSerialSpan>();


        public UcIdInput()
        {
            InitializeComponent();

            CboProductNo.DisplayMember = "item_number_description";
            CboProductNo.ValueMember = "item_number";
            CboProductNo.DataSource = GetProductList();

            TxtSerialNo.Focus();
            OnValidatedChanged(new UcIdInputEventArgs(false));
            OnSeriesNumberChanged(new UcIdInputEventArgs(false));
            SetSerialNumberInterval();
        }

        private DataTable GetProductList()
        {
            const string query = "SELECT distinct item_number,item_number + ' ' + Description1 AS item_number_description FROM AFS_item_number " +
                                 "ORDER BY item_number";
            var dbHandler = new DbHandler(query, "ProductList", false, true);
            return dbHandler.GetDataSet().Tables["ProductList"];
        }

        /// <summary>
        /// Coalesce turns missing bounds into 0, which ValidateInput treats as no span at all.
        /// </summary>
        private void SetSerialNumberInterval()
        {
            const string query = "SELECT item_number,coalesce(item_serial_min,0) as item_serial_min, coalesce(item_serial_max,0) as item_serial_max FROM AFS_item_number " +
                                 "ORDER BY item_number";
            var dbHandler = new DbHandler(query, "ProductList", false, true);
            var items = dbHandler.GetDataSet();

            if (items.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in items.Tables[0].Rows)
                {
                    var itemNoSerial = new ItemNumberSerialSpan();
                    itemNoSerial.ItemNumber = Convert.ToString(row["item_number"]);
                    itemNoSerial.SerialNumberStart = Convert.ToInt32(row["item_serial_min"]);
                    itemNoSerial.SerialNumberStop = Convert.ToInt32(row["item_serial_max"]);
                    this.itemnumbers.Add(itemNoSerial);
                }
            }
        }

        /// <summary>
        /// Copies the serial text, selected item number and its display text into CBLApplication;
        /// nothing here checks the input.
        /// </summary>
        public void Save()
        {
            CBLApplication.SeriesNumber = TxtSerialNo.Text;
            CBLApplication.ProductNumber = CboProductNo.SelectedValue.ToString();
            CBLApplication.Description = ((DataRowView)CboProductNo.SelectedItem).Row["item_number_description"].ToString();
        }

        /// <summary>
        /// Returns the new validity. For example, serial 150 with a span of 100 to 200 for the
        /// selected item is valid, while 50 fails the span test.
        /// </summary>
        private bool ValidateInput()
        {
            bool isSerialNoOk = false;
            int serialNo = 0;
            try
            {
                // Empty, non-numeric or too-large text makes Convert throw, which is caught below;
                // zero and negatives parse but are rejected.
                serialNo = Convert.ToInt32(TxtSerialNo.Text);
                if (serialNo > 0)
                {
                    isSerialNoOk = true;
                }
            }
            catch
            {
                isSerialNoOk = false;
            }
            bool isItemNrOk = CboProductNo.SelectedValue != null;

            if (!isSerialNoOk)
            {
                errorProvider1.SetError(TxtSerialNo, Resources.MsgSeriesNumberNotValid);
            }
            else
            {
                errorProvider1.SetError(TxtSerialNo, string.Empty);
            }

            if (!isItemNrOk)
            {
                errorProvider1.SetError(CboProductNo, Resources.MsgProductNotValid);
            }
            else
            {
                string productNo = CboProductNo.SelectedValue.ToString();
                List<ItemNumberSerialSpan> interval;

                interval = itemnumbers.FindAll(
                    delegate(ItemNumberSerialSpan iNr)
                    {
                        return iNr.ItemNumber.Equals(productNo);
                    }
                    );
                if (interval != null)
                {
                    bool isSerialInterval = false;
                    foreach (ItemNumberSerialSpan isNr in interval)
                    {
                        // Spans starting at 0 are skipped, so an item with only such spans, or
                        // with no cached entries, rejects every serial.
                        if (isNr.SerialNumberStart > 0)
                        {
                            if (serialNo >= isNr.SerialNumberStart && serialNo <= isNr.SerialNumberStop)
                            {
                                isSerialInterval = true;
                                break;
                            }
                        }
                    }

                    if (!isSerialInterval)
                    {
                        isSerialNoOk = false;
                        // When parsing failed, serialNo is 0, which no checked span can contain,
                        // so with a product selected this message replaces the not-valid one.
                        errorProvider1.SetError(TxtSerialNo, Resources.MsgSerialNoIntervalNotValid);
                    }
                }
                


                // The product error is cleared only together with a good serial, so an earlier
                // product error stays visible until both fields pass.
                if (isSerialNoOk)
                {
                    if (isItemNrOk)
                    {
                        errorProvider1.SetError(CboProductNo, string.Empty);
                    }
                }
            }

            bool isValid = (isSerialNoOk && isItemNrOk);
            // Valid is updated after both events, so this comparison sees the previous result.
            if (isValid != this.valid)
            {
                OnValidatedChanged(new UcIdInputEventArgs(isValid));
            }
            OnSeriesNumberChanged(new UcIdInputEventArgs(isValid));
            valid = isValid;

            return valid;
        }

        #region "Events"
        protected virtual void OnValidatedChanged(UcIdInputEventArgs e)
        {
            if (ValidatedChanged != null)
            {
                ValidatedChanged(this, e);
            }
        }

        protected virtual void OnSeriesNumberChanged(UcIdInputEventArgs e)
        {
            if (SerialNumberChanged != null)
            {
                SerialNumberChanged(this, e);
            }
        }
        #endregion

        private void TxtSerialNo_KeyUp(object sender, KeyEventArgs e)
        {
            ValidateInput();
        }

        private void CboProductNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }

        /// <summary>
        /// Runs validation on demand; callers learn the outcome only through the raised events.
        /// </summary>
        public void ValidateControl()
        {
            ValidateInput();
        }
    }
}
