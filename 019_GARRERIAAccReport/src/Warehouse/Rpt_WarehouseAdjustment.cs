/*
 * Loads inventory adjustment records from ADJUSTMENT_VIEW that match the report filter and whose
 * adjustment date equals the last day of the report period.
 */
using System;
using System.Data;
using System.Data.OleDb;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Properties;

using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Warehouse
{
	[Serializable]
    public class Rpt_WarehouseAdjustment : GARRERIAReport
    {
        private DataTable ptnx = new DataTable("DM_ITEM_OP");

        public Rpt_WarehouseAdjustment(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain) { }

        #region Overrided methods

        public override void CalculateReport()
        {
            // The date is tested for equality with DayEnd, so only adjustments dated exactly on
            // the period end are loaded.
            string sql = "select * from ADJUSTMENT_VIEW where " + FilterString + " and ADJUSTMENT_DATE = " + Functions.ParseDate(ReportPeriod.DayEnd);

			var dbcommand =GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, Template_Table_Tmp);
        }

        #endregion
    }
}
