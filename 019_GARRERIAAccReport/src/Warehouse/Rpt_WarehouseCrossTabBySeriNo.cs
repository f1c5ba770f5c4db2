/*
 * Builds a warehouse cross-tab report that keeps item size, location, serial-number and grade
 * columns, spreading amounts and quantities into one column per value of a configured lookup
 * table. CalculateReport loads summed WAREHOUSE_VIEW rows for the chosen issue/receive side,
 * filter and period into Template_Table_Tmp. For a lookup-table dimension it adds computed columns
 * for each value and stores the value lists in crosstabledata and crosstable. Prepare renumbers
 * the visible base measures and calls UpdateField for each, which shows, orders and captions the
 * matching cross fields in sys_reportfield. It then sets Num_File_Report from the count of visible
 * cross fields. With no value lists, UpdateField only saves sys_reportfield and leaves the fields
 * unchanged.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Classes;

namespace GARRERIA.AccReport.Warehouse
{
    [Serializable]
    public class Rpt_WarehouseCrossTabBySeriNo : GARRERIAReport
    {
        /// <summary>
        /// Configured cross dimension. Only a value other than empty, DAY, MONTH and QUARTER
        /// creates cross columns; it is used as a table name.
        /// </summary>
        private string crosstablename;

        /// <summary>
        /// Distinct key values found for the period; each becomes a visible cross field group in
        /// UpdateField.
        /// </summary>
        private DataTable crosstabledata;
        /// <summary>
        /// Definition of the whole lookup table, used to hide every possible cross field and to
        /// read captions.
        /// </summary>
        private DataTable crosstable;
        private string crossidfield;
        /// <summary>
        /// Number of visible cross fields, reset in Prepare and incremented in UpdateField.
        /// </summary>
        private int numfield = 0;
        /// <summary>
        /// Compared with ISSUE_RECEIVE in every query; the constructor replaces this default.
        /// </summary>
        private string mIssueReceipt = IssueReceive.ISSUE;
        public Rpt_WarehouseCrossTabBySeriNo(string ma_baocao, GARRERIAMain garreriaMain, string issuereceipt)
            : base(ma_baocao, garreriaMain)
        {
            mIssueReceipt = issuereceipt;
        }

        public override void CalculateReport()
        {
            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            string sql = string.Empty;
            // MONTH and QUATER add MONTH(TRAN_DATE) to SELECT and GROUP BY, so sums are split per
            // month. Nothing later splits month values into columns here, and QUATER still goes to
            // the lookup-table path below.
            if (crosstablename == "MONTH" || crosstablename == "QUATER")
            {
                sql = @"select MONTH(TRAN_DATE) as MONTH,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,
                    TRAN_ID,WAREHOUSE_ID,ITEM_ID,ISSUE_RECEIVE,ACCOUNT_ID,ACCOUNT_ID_CONTRA,EXPENSE_ID,
                    JOB_ID,ORGANIZATION_ID,PR_DETAIL_ID,ITEM_SOURCE_ID,ITEM_OP_ID,ITEM_STATUS_ID
                    ,sum(QUANTITY) as QUANTITY, sum(QUANTITY_EXTRA) as QUANTITY_EXTRA,sum(AMOUNT) as AMOUNT,sum(AMOUNT_EXTRA) as AMOUNT_EXTRA,sum(JOB_QTY) as JOB_QTY from WAREHOUSE_VIEW " +
                    " where ISSUE_RECEIVE='" + mIssueReceipt + "' AND " + FilterString +
                    @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + 
                    @" GROUP BY MONTH(TRAN_DATE),ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,TRAN_ID,WAREHOUSE_ID,ITEM_ID,ISSUE_RECEIVE,ACCOUNT_ID,ACCOUNT_ID_CONTRA,EXPENSE_ID,
                    JOB_ID,ORGANIZATION_ID,PR_DETAIL_ID,ITEM_SOURCE_ID,ITEM_OP_ID,ITEM_STATUS_ID";
            }
            else
            {
                sql = @"select ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,
                    TRAN_ID,WAREHOUSE_ID,ITEM_ID,ISSUE_RECEIVE,ACCOUNT_ID,ACCOUNT_ID_CONTRA,EXPENSE_ID,
                    JOB_ID,ORGANIZATION_ID,PR_DETAIL_ID,ITEM_SOURCE_ID,ITEM_OP_ID,ITEM_STATUS_ID
                    ,sum(QUANTITY) as QUANTITY, sum(QUANTITY_EXTRA) as QUANTITY_EXTRA,sum(AMOUNT) as AMOUNT,sum(AMOUNT_EXTRA) as AMOUNT_EXTRA,sum(JOB_QTY) as JOB_QTY from WAREHOUSE_VIEW " +
                    " where ISSUE_RECEIVE='" + mIssueReceipt + "' AND " + FilterString +
                    @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                    @" GROUP BY ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,TRAN_ID,WAREHOUSE_ID,ITEM_ID,ISSUE_RECEIVE,ACCOUNT_ID,ACCOUNT_ID_CONTRA,EXPENSE_ID,
                    JOB_ID,ORGANIZATION_ID,PR_DETAIL_ID,ITEM_SOURCE_ID,ITEM_OP_ID,ITEM_STATUS_ID";
            }
            // Results go straight into Template_Table_Tmp. Unlike the plain cross-tab report,
            // hidden measures are not zeroed and there is no in-memory regrouping.
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            int decimal_digit = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // Empty, DAY, MONTH and QUARTER leave crosstable and crosstabledata null, which makes
            // UpdateField return early.
            if (crosstablename != string.Empty && crosstablename != "DAY" && crosstablename != "MONTH" && crosstablename != "QUARTER")
            {
                // Distinct key values of the lookup table occurring in the period, ordered by the
                // key, become the cross values.
                this.crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                sql = "select distinct " + crossidfield + " from WAREHOUSE_VIEW " +
                    " where ISSUE_RECEIVE='" + mIssueReceipt + "' AND " + FilterString +
                    @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + @" order by " + crossidfield;
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                crosstabledata = GARRERIAMain.DbMain.LoadDataTable(dbCommand, crosstablename);
                foreach (DataRow dr in crosstabledata.Rows)
                {
                    // Expression columns computed by ADO.NET. For value K, AMOUNT_K is AMOUNT on
                    // rows whose key equals 'K' and 0 elsewhere; likewise for AMOUNT_EXTRA,
                    // QUANTITY and QUANTITY_EXTRA.
                    DataColumn dc = new DataColumn("AMOUNT_" + dr[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dr[crossidfield].ToString() + "',AMOUNT,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                    dc = new DataColumn("AMOUNT_EXTRA_" + dr[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dr[crossidfield].ToString() + "',AMOUNT_EXTRA,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

                    dc = new DataColumn("QUANTITY_" + dr[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dr[crossidfield].ToString() + "',QUANTITY,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                    dc = new DataColumn("QUANTITY_EXTRA_" + dr[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dr[crossidfield].ToString() + "',QUANTITY_EXTRA,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                }
                // The full table definition lets UpdateField hide values that do not occur and
                // look up display text.
                this.crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
            }
        }

        /// <summary>
        /// Relies on base.Prepare having loaded sys_reportfield; keying it by field_id makes the
        /// Find calls work.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();

            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
            // Local count of visible base measures, separate from the numfield field. JOB_QTY is
            // not included.
            int numfield = 0;
            int field_order = 0;

            // Visible measures get consecutive orders after the first one. With QUANTITY at 5 and
            // AMOUNT visible, AMOUNT becomes 6. A hidden QUANTITY passes the anchor role to the
            // next visible measure, except AMOUNT_EXTRA.
            DataRow dr = sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (dr != null && (short)dr["visible"] == 1)
            {
                field_order = (int)dr["field_order"];
                numfield++;
            }

            dr = sys_reportfield.DataTable.Rows.Find("QUANTITY_EXTRA");
            if (dr != null && (short)dr["visible"] == 1)
            {
                numfield++;
                if (field_order > 0)
                {
                    field_order = field_order + 1;
                    dr["field_order"] = field_order;
                }
                else
                {
                    field_order = (int)dr["field_order"];
                }
            }

            dr = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (dr != null && (short)dr["visible"] == 1)
            {
                numfield++;
                if (field_order > 0)
                {
                    field_order = field_order + 1;
                    dr["field_order"] = field_order;
                }
                else
                {
                    field_order = (int)dr["field_order"];
                }
            }

            dr = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (dr != null && (short)dr["visible"] == 1)
            {
                numfield++;
                if (field_order > 0)
                {
                    field_order = field_order + 1;
                    dr["field_order"] = field_order;
                }
            }

            // One visible measure means its cross fields are captioned with the cross value itself
            // instead of being grouped.
            bool onlyone = false;
            if (numfield == 1)
                onlyone = true;

            // Every base row that exists is processed, so the cross fields of hidden measures end
            // up hidden too.
            this.numfield = 0;
            dr = sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (dr != null)
                this.UpdateField("QUANTITY", dr, onlyone);

            dr = sys_reportfield.DataTable.Rows.Find("QUANTITY_EXTRA");
            if (dr != null)
                this.UpdateField("QUANTITY_EXTRA", dr, onlyone);

            dr = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (dr != null)
                this.UpdateField("AMOUNT", dr, onlyone);

            dr = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (dr != null)
                this.UpdateField("AMOUNT_EXTRA", dr, onlyone);

            this.sys_reportfield.DataTable.PrimaryKey = null;


            // Above 39 visible fields Num_File_Report is forced to 4. Above 25 it is raised to at
            // least 3, and above 10 to at least 2.
            if (this.numfield > 39)
            {
                this.Num_File_Report = 4;
            }
            else
                if (this.numfield > 25)
                {
                    if (this.Num_File_Report < 3)
                        this.Num_File_Report = 3;
                }
                else
                    if (this.numfield > 10)
                    {
                        if (this.Num_File_Report < 2)
                            this.Num_File_Report = 2;
                    }
        }

        /// <summary>
        /// Applies one base measure's settings to its cross fields, whose ids are fieldname + "_" +
        /// value.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            // Either table being null means no lookup-table dimension, so only the pending field
            // changes are saved.
            if (crosstable == null || crosstabledata == null)
            {
                sys_reportfield.UpdateData();
                return;
            }
            // Hides all possible cross fields first, so absent values stay hidden.
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow drField;
                drField = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
                if (drField != null)
                {
                    drField["visible"] = 0;
                }
            }
            // Re-shows the values found in the period, copying visibility, width, decimals and sum
            // flag from the base row.
            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                DataRow drField;
                drField = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);
                if (drField != null)
                {
                    if ((short)row["visible"] == 1)
                        numfield++;

                    if (onlyone)
                    {

                        drField["visible"] = row["visible"];
                        drField["field_width"] = row["field_width"];
                        drField["decimal_digit"] = row["decimal_digit"];
                        drField["is_sum"] = row["is_sum"];
                        drField["field_group_id"] = "";
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, drField["field_id"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        // Order is the base order plus (i+1)*6+6. With base order 5, i=0 gives 17
                        // and i=1 gives 23, and the next measures at 6, 7 and 8 fill in beside
                        // them.
                        drField["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                    else
                    {
                        drField["visible"] = row["visible"];
                        drField["field_width"] = row["field_width"];
                        drField["decimal_digit"] = row["decimal_digit"];
                        drField["is_sum"] = row["is_sum"];
                        // Groups are numbered from 2 by value position; the group shows the cross
                        // value and each field keeps the base measure's caption.
                        drField["field_group_id"] = Convert.ToString(i + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, drField["FIELD_GROUP_ID"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, drField["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["FIELD_ID"]));
                        drField["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                }
            }
            sys_reportfield.UpdateData();
        }
    }
}
