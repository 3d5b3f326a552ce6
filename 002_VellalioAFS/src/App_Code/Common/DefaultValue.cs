using System;
using System.Collections.Generic;
using System.Data;
using Vellalio.App_Misc;

namespace Vellalio.AFS.App_Code.Common
{
    /// <summary>
    /// The default register values of a product, from AFS_default_values, which comes down with
    /// synchronisation. A spare part takes these when neither the old box nor an inspection can
    /// give its values.
    /// </summary>
    internal class DefaultValue
    {
        public string ProductNumber { get; set; }
        public bool HasValues { get; set; }

        public List<CBLParameter> Values;

        public DefaultValue()
        {
            ProductNumber = CBLApplication.ProductNumber;
        }

        public static DefaultValue GetDefaultValue()
        {
            try
            {
                DefaultValue DV = new DefaultValue();

                DbHandler dbH = new DbHandler("SELECT * FROM AFS_default_values WHERE item_number = @item_number", "AFS_default_values", false, true);
                dbH.AddParameter("@item_number", SqlDbType.NVarChar, CBLApplication.ProductNumber);

                DataSet ds = dbH.GetDataSet();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DV.HasValues = true;

                    // The first row for the product is taken. The data is in raw format, so it is
                    // pushed through the GetManual methods in the order GetPI uses.
                    DataRow row = ds.Tables[0].Rows[0];
                    DV.Values = new List<CBLParameter>();

                    DV.Values.Add(CBL.GetManualTAAxT(Convert.ToInt32(row["data_TAAxT"])));
                    DV.Values.Add(CBL.GetManualTAAxTR(Convert.ToInt32(row["data_TAAxTR"])));
                    DV.Values.Add(CBL.GetManualPAAxT(Convert.ToInt32(row["data_PAAxT"])));
                    DV.Values.Add(CBL.GetManualPAKT(Convert.ToInt32(row["data_PAKT"])));
                    DV.Values.Add(CBL.GetManualTADT(Convert.ToInt32(row["data_TADT"])));
                    DV.Values.Add(CBL.GetManualAAS(Convert.ToInt32(row["data_AAS"])));
                    DV.Values.Add(CBL.GetManualASERV(Convert.ToInt32(row["data_ASERV"])));
                    DV.Values.Add(CBL.GetManualIMED(Convert.ToInt32(row["data_IMED"])));
                    DV.Values.Add(CBL.GetManualALA(Convert.ToInt32(row["data_ALA"])));
                    DV.Values.Add(CBL.GetManualAALA(Convert.ToInt32(row["data_AALA"])));
                    DV.Values.Add(CBL.GetManualAOLA(Convert.ToInt32(row["data_AOLA"])));
                    DV.Values.Add(CBL.GetManualAABT(Convert.ToInt32(row["data_AABT"])));
                    DV.Values.Add(CBL.GetManualAEUP(Convert.ToInt32(row["data_AEUP"])));
                    DV.Values.Add(CBL.GetManualAFSERV(DbHandler.GetIntColumn(row, "data_AFSERV", 0)));
                    DV.Values.Add(CBL.GetManualAEDWN(Convert.ToInt32(row["data_AEDWN"])));
                    DV.Values.Add(CBL.GetManualSFSTAT(Convert.ToInt32(row["data_SFSTAT"])));
                    DV.Values.Add(CBL.GetManualIDNR(Convert.ToInt32(row["data_IDNR"])));
                    DV.Values.Add(CBL.GetManualAOLUP(Convert.ToInt32(row["data_AOLUP"])));
                    DV.Values.Add(CBL.GetManualPADT(Convert.ToInt32(row["data_PADT"])));
                    DV.Values.Add(CBL.GetManualIMED20(Convert.ToInt32(row["data_IMED20"])));
                    DV.Values.Add(CBL.GetManualEOL(Convert.ToInt32(row["data_EOL"])));
                    DV.Values.Add(CBL.GetManualEOLCNT(Convert.ToInt32(row["data_EOLCNT"])));
                    DV.Values.Add(CBL.GetManualCLIM_1(Convert.ToInt32(row["data_CLIM_1"])));
                    DV.Values.Add(CBL.GetManualCLCT(DbHandler.GetIntColumn(row, "data_CLCT", 700)));
                    DV.Values.Add(CBL.GetManualCLIM_2(Convert.ToInt32(row["data_CLIM_2"])));
                    DV.Values.Add(CBL.GetManualSINTT(Convert.ToInt32(row["data_SINTT"])));
                    DV.Values.Add(CBL.GetManualSINTAS(Convert.ToInt32(row["data_SINTAS"])));
                    DV.Values.Add(CBL.GetManualCYCLET(Convert.ToInt32(row["data_CYCLET"])));
                    DV.Values.Add(CBL.GetManualPAOLUP(DbHandler.GetIntColumn(row, "data_PAOLUP", 0)));
                }

                return DV;
            }
            catch (Exception ex)
            {
                throw new Exception("Error in DefaultValue, GetDefaultValue.", ex);
            }
        }
    }
}
