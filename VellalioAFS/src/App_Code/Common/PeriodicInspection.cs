/*
 * Loads the newest periodic inspection record from AFS_history for the product and serial number
 * currently selected in CBLApplication, skipping rows whose history_type is 3. DoesPIExist runs
 * the same filtered query for just the id, to say whether such a record exists. GetPI fetches the
 * full row, decodes its raw data_ columns into CBLParameter values through GetValues, and loads
 * the linked ELT items by history_id. Both read the shared CBLApplication selection, so it must be
 * set first, and both wrap any error in a new Exception that keeps the original as its inner
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Vellalio.App_Misc;
using Vellalio.AFS.Properties;
using System.Text;

namespace Vellalio.AFS.App_Code.Common
{
    /// <summary>
    /// One inspection record: the product and serial it belongs to, the logged action and date, the
    /// decoded register values and the ELT items. When GetPI finds no matching row, HasValues stays
    /// false and Values and ELTListItems stay null.
    /// </summary>
    internal class PeriodicInspection
    {
        public DateTime Date { get; set; }
        public string ProductNumber { get; set; }
        public string SerialNumber { get; set; }
        public string Comment { get; set; }
        public bool HasValues { get; set; }
        public CBLApplication.HistoryType Action { get; set; }

        /// <summary>
        /// Null until GetPI finds a row; then it holds the values in the order GetValues adds them.
        /// </summary>
        public List<CBLParameter> Values;

        public List<ELTListItem> ELTListItems; 

        /// <summary>
        /// The constructor copies the selection as it is at construction time, so later changes to
        /// CBLApplication do not reach an existing instance.
        /// </summary>
        public PeriodicInspection()
        {
            ProductNumber = CBLApplication.ProductNumber;
            SerialNumber = CBLApplication.SeriesNumber;
        }

        public static bool DoesPIExist()
        {
            try
            {
                // With no product or serial selected there is nothing to look up, so this returns
                // false without querying.
                if (CBLApplication.ProductNumber.Equals(string.Empty) || CBLApplication.SeriesNumber.Equals(string.Empty))
                {
                    return false;
                }

                // TOP(1) with log_date DESC keeps only the newest matching row. The item_number
                // and item_serial sort keys are fixed by the WHERE clause, so they do not change
                // which row is picked.
                StringBuilder query = new StringBuilder("SELECT TOP(1) history_id FROM AFS_history AS h WHERE h.item_number = @item_number AND h.item_serial = @item_serial AND h.history_type <> 3 ORDER BY h.log_date DESC, h.item_number, h.item_serial");
                DbHandler dbH = new DbHandler(query.ToString(), "AFS_history", false, true);

                dbH.AddParameter("@item_number", SqlDbType.NVarChar, CBLApplication.ProductNumber);
                dbH.AddParameter("@item_serial", SqlDbType.NVarChar, CBLApplication.SeriesNumber);

                DataSet ds = dbH.GetDataSet();

                // Any returned row means a non-type-3 history entry exists for this product and
                // serial.
                return ds.Tables[0].Rows.Count > 0;
            }
            catch (Exception ex)
            {
                throw new Exception("Error in PeriodicInspection, GetPI.", ex);
            }
        }

        public static PeriodicInspection GetPI()
        {
            try
            {
                PeriodicInspection PI = new PeriodicInspection();

                // Unlike DoesPIExist, a missing selection is an error here; the catch below wraps
                // this throw like any other.
                if (CBLApplication.ProductNumber.Equals(string.Empty) || CBLApplication.SeriesNumber.Equals(string.Empty))
                {
                    throw new Exception("Product number and serial number must be set");
                }

                StringBuilder query = new StringBuilder("SELECT TOP(1) * FROM AFS_history AS h WHERE h.item_number = @item_number AND h.item_serial = @item_serial AND h.history_type <> 3 ORDER BY h.log_date DESC, h.item_number, h.item_serial");
                DbHandler dbH = new DbHandler(query.ToString(), "AFS_history", false, true);

                dbH.AddParameter("@item_number", SqlDbType.NVarChar, CBLApplication.ProductNumber);
                dbH.AddParameter("@item_serial", SqlDbType.NVarChar, CBLApplication.SeriesNumber);

                DataSet ds = dbH.GetDataSet();
                // With no row, PI is returned as constructed: ProductNumber and SerialNumber set,
                // HasValues false.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    PI.HasValues = true;

                    int rows = ds.Tables[0].Rows.Count;
                    if (rows > 1)
                    {
                        throw new Exception(Resources.MsgErrGetPI);
                    }

                    DataRowCollection DataRows = ds.Tables[0].Rows;
                    PI.Values = new List<CBLParameter>();

                    // TOP(1) limits the result to one row, so the loop body runs once and Action,
                    // Date and ELTListItems come from that row.
                    for (int i = 0; i < rows; i++)
                    {
                        DataRow row = DataRows[i];

                        PI.Values.AddRange(GetValues(row));

                        // The stored integer history_type is cast directly to the HistoryType
                        // enum.
                        PI.Action = (CBLApplication.HistoryType)Convert.ToInt32(row["history_type"]);
                        PI.Date = Convert.ToDateTime(row["log_date"]);
                        // history_id is the key that links this history row to its rows in
                        // AFS_history_elt.
                        PI.ELTListItems = GetELTListItem(Convert.ToInt32(row["history_id"]));
                    }
                }

                return PI;
            }
            catch (Exception ex)
            {
                throw new Exception("Error in PeriodicInspection, GetPI.", ex);
            }
        }

        /// <summary>
        /// The register values of one AFS_history row (or a row with the same data_ columns), in
        /// the order CBL.GetParameterNames lists them.
        /// </summary>
        internal static List<CBLParameter> GetValues(DataRow row)
        {
            // Each data_ column is read as an int and passed to its matching CBL.GetManual
            // converter. Convert.ToInt32 throws on a DBNull value, so a null in any of these
            // columns fails the whole read.
            List<CBLParameter> values = new List<CBLParameter>();
            //The data retrieved from the database is in raw format, so the data is pushed through the GetManual methods
            values.Add(CBL.GetManualTAAxT(Convert.ToInt32(row["data_TAAxT"])));
            values.Add(CBL.GetManualTAAxTR(Convert.ToInt32(row["data_TAAxTR"])));
            values.Add(CBL.GetManualPAAxT(Convert.ToInt32(row["data_PAAxT"])));
            values.Add(CBL.GetManualPAKT(Convert.ToInt32(row["data_PAKT"])));
            values.Add(CBL.GetManualTADT(Convert.ToInt32(row["data_TADT"])));
            values.Add(CBL.GetManualAAS(Convert.ToInt32(row["data_AAS"])));
            values.Add(CBL.GetManualASERV(Convert.ToInt32(row["data_ASERV"])));
            values.Add(CBL.GetManualIMED(Convert.ToInt32(row["data_IMED"])));
            values.Add(CBL.GetManualALA(Convert.ToInt32(row["data_ALA"])));
            values.Add(CBL.GetManualAALA(Convert.ToInt32(row["data_AALA"])));
            values.Add(CBL.GetManualAOLA(Convert.ToInt32(row["data_AOLA"])));
            values.Add(CBL.GetManualAABT(Convert.ToInt32(row["data_AABT"])));
            values.Add(CBL.GetManualAEUP(Convert.ToInt32(row["data_AEUP"])));
            // AFSERV, CLCT and PAOLUP are read through DbHandler.GetIntColumn instead, with a
            // third argument of 0, 700 and 0 respectively.
            values.Add(CBL.GetManualAFSERV(DbHandler.GetIntColumn(row, "data_AFSERV", 0)));
            values.Add(CBL.GetManualAEDWN(Convert.ToInt32(row["data_AEDWN"])));
            values.Add(CBL.GetManualSFSTAT(Convert.ToInt32(row["data_SFSTAT"])));
            values.Add(CBL.GetManualIDNR(Convert.ToInt32(row["data_IDNR"])));
            values.Add(CBL.GetManualAOLUP(Convert.ToInt32(row["data_AOLUP"])));
            values.Add(CBL.GetManualPADT(Convert.ToInt32(row["data_PADT"])));
            values.Add(CBL.GetManualIMED20(Convert.ToInt32(row["data_IMED20"])));
            values.Add(CBL.GetManualEOL(Convert.ToInt32(row["data_EOL"])));
            values.Add(CBL.GetManualEOLCNT(Convert.ToInt32(row["data_EOLCNT"])));
            values.Add(CBL.GetManualCLIM_1(Convert.ToInt32(row["data_CLIM_1"])));
            values.Add(CBL.GetManualCLCT(DbHandler.GetIntColumn(row, "data_CLCT", 700)));
            values.Add(CBL.GetManualCLIM_2(Convert.ToInt32(row["data_CLIM_2"])));
            values.Add(CBL.GetManualSINTT(Convert.ToInt32(row["data_SINTT"])));
            values.Add(CBL.GetManualSINTAS(Convert.ToInt32(row["data_SINTAS"])));
            values.Add(CBL.GetManualCYCLET(Convert.ToInt32(row["data_CYCLET"])));
            values.Add(CBL.GetManualPAOLUP(DbHandler.GetIntColumn(row, "data_PAOLUP", 0)));
            return values;
        }

        private static List<ELTListItem> GetELTListItem(int historyId)
        {
            // Returns one item per AFS_history_elt row for the history id, joined to its
            // AFS_elt_list entry and sorted by elt_item_number.
            DbHandler db = new DbHandler(@"SELECT l.elt_list_id, l.elt_item_number, l.item_description, l.item_serial_required, h.elt_serial_number, h.elt_replaced FROM AFS_history_elt h INNER JOIN AFS_elt_list l ON h.elt_list_id = l.elt_list_id WHERE h.history_id = @history_id ORDER BY l.elt_item_number ", "ItemList", false, true);
            db.AddParameter("history_id", SqlDbType.Int, historyId);
            // The table is looked up by the name "ItemList" given to the DbHandler constructor
            // above.
            DataTable table = db.GetDataSet().Tables["ItemList"];

            List<ELTListItem> items = new List<ELTListItem>();
            foreach (DataRow row in table.Rows)
            {
                ELTListItem item = new ELTListItem();
                // A null database value arrives as DBNull, so the checks test for DBNull.
                item.Id = row["elt_list_id"] is DBNull ? -1 : Convert.ToInt32(row["elt_list_id"]);
                item.ELTItemNumber = row["elt_item_number"] is DBNull ? "" : Convert.ToString(row["elt_item_number"]);
                // ItemNumber takes the selected product number, the one the history row is for.
                item.ItemNumber = CBLApplication.ProductNumber;
                
                item.Description = row["item_description"] is DBNull ? "" : Convert.ToString(row["item_description"]);

                // A null flag counts as false, so SerialRequired and Replaced are false unless the
                // database holds true. Serial, unlike Description, stays null rather than empty
                // when no serial was stored, and a null id becomes -1.
                item.SerialRequired = !(row["item_serial_required"] is DBNull) && Convert.ToBoolean(row["item_serial_required"]);
                item.Serial = row["elt_serial_number"] is DBNull ? null : Convert.ToString(row["elt_serial_number"]);
                item.Replaced = !(row["elt_replaced"] is DBNull) && Convert.ToBoolean(row["elt_replaced"]);

                items.Add(item);
            }
            return items;
        }
    }
}
