/*
 * Lists warehouse rows of one Issue_Receive kind for the report period, with the shift ID joined
 * from POS_SHIFT. It then adds VEHICLE_ID and SHIPPING_METHOD_ID taken from sale and purchase
 * documents that have the same key. The constructor excludes DM_SHIFT from the general filter, and
 * CalculateReport appends that table's condition itself. A scratch table named TMP holds the sale
 * and purchase keys between the two queries and is cleared before and after use.
 */
using System;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.Base.Forms;


namespace GARRERIA.AccReport.Warehouse
{
    [Serializable()]
    public class Rpt_WarehouseJournal : GARRERIAReport
    {
        /// <summary>
        /// Issue_Receive value the query keeps; null is treated as an empty string when the query
        /// is built.
        /// </summary>
        private string mIssueReceive;
        public Rpt_WarehouseJournal(string ma_baocao, GARRERIAMain garreriaMain, string issuereceive)
            : base(ma_baocao, garreriaMain)
        {
            this.mIssueReceive = issuereceive;
            this.ExcludedFilterStringTables = "DM_SHIFT";
        }
        public override void CalculateReport()
        {
            string strShift = string.Empty;

            // The shift condition is added only when the filter tables hold a non-blank DM_SHIFT
            // entry; otherwise strShift stays empty and no shift restriction applies.
            if (FilterStringTables.Contains("DM_SHIFT") && FilterStringTables["DM_SHIFT"].ToString().Trim() != string.Empty)
            {
                strShift = strShift + " and " + FilterStringTables["DM_SHIFT"].ToString().Trim();
                
            }
            
            // ORGANIZATION_ID in the filter is prefixed with warehouse_view so it refers to the
            // view's column inside the join, and the left outer join keeps warehouse rows that
            // have no shift.
            string strsql = "select warehouse_view.*, SHIFT_ID from warehouse_view left outer join POS_SHIFT on POS_SHIFT.PR_KEY = warehouse_view.POS_SHIFT_PR_KEY " +
                " where Issue_Receive='" + (this.mIssueReceive ?? string.Empty).Replace("'", "''") + "' and " + this.FilterString.Replace("ORGANIZATION_ID", "warehouse_view.ORGANIZATION_ID") + strShift + " and tran_date >= " +
                       Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

            //Them vehicle_id
            if (this.DataSet.Tables["TMP"] != null)
            {
                // Emptying TMP first keeps rows from an earlier run out of the lookup.
                this.DataSet.Tables["TMP"].Clear();
            }
            // Purchase rows have no shipping method, so that side of the union supplies an empty
            // string to keep the columns aligned.
            strsql = "(select PR_KEY_CTU as PR_KEY, VEHICLE_ID, SHIPPING_METHOD_ID from SALE_ALL_VIEW where " + this.FilterString + " and tran_date >= " +
                       Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                       ") union all (select PR_KEY_CTU as PR_KEY, VEHICLE_ID,'' as SHIPPING_METHOD_ID from PURCHASE_ALL_VIEW where " + this.FilterString +
                       " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                       " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + ")";
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TMP");
            DataTable table = this.DataSet.Tables[Template_Table_Tmp];
            DataColumn colClassName = new DataColumn("VEHICLE_ID", System.Type.GetType("System.String"));
            colClassName.DefaultValue = string.Empty;
            table.Columns.Add(colClassName);

            colClassName = new DataColumn("SHIPPING_METHOD_ID", System.Type.GetType("System.String"));
            colClassName.DefaultValue = string.Empty;
            table.Columns.Add(colClassName);
            DataView tmpView = null;
            foreach (DataRow row in table.Rows)
            {
                // Matches on the row's trimmed PR_KEY; the first match supplies both values, and
                // rows with no match keep the empty-string defaults.
                tmpView = new DataView(this.DataSet.Tables["TMP"], "PR_KEY = '" + row["PR_KEY"].ToString().Trim() + "'", "", DataViewRowState.CurrentRows);
                if (tmpView.Count > 0)
                {
                    row["VEHICLE_ID"] = tmpView[0]["VEHICLE_ID"];
                    row["SHIPPING_METHOD_ID"] =tmpView[0]["SHIPPING_METHOD_ID"];
                }
            }
            table.AcceptChanges();
            this.DataSet.Tables["TMP"].Clear();

            
        }
        public override void DrillDown(DataRow row)
        {
            if (this.Print_Style == "DETAIL")
            {
                GARRERIA.Base.Forms.GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY"]);
            }
        }
    }
}
