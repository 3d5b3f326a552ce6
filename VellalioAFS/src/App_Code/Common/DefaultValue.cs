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
                    DV.Values = PeriodicInspection.GetValues(row);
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
