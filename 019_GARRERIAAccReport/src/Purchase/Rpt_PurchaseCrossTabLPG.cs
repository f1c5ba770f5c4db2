/*
 * Builds a purchase cross-tab report that spreads quantities and amounts into one set of columns
 * per ITEM_OP_ID and PR_DETAIL_ID pair. CalculateReport loads summed TERM and SPOT purchase rows
 * into Template_Table_Tmp. It then loads the distinct key pairs into crosstabledata and copies
 * them to crosstable. For every key it adds expression columns, then fills per-row inland and
 * import totals, their percentage shares and an average price. Prepare renumbers the base report
 * fields and calls UpdateField for each one to configure the generated per-key fields. UpdateField
 * reads crosstable and crosstabledata, which only CalculateReport assigns, so CalculateReport must
 * run before Prepare.
 */
using System;
using System.Linq;
using System.Data;

using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport.Purchase
{
    public class Rpt_PurchaseCrossTabLPG : GARRERIAReport
    {
        public Rpt_PurchaseCrossTabLPG(string ma_baocao, GARRERIAMain garreriaMain) :
            base(ma_baocao, garreriaMain)
        {
        }

        #region System function

        /// <summary>
        /// Table name taken from the CROSS_TAB_TABLE_NAME report config value. It names the
        /// crosstabledata table and is passed to TableManager.GetRowValue when field and group
        /// captions are looked up.
        /// </summary>
        private string crosstablename;
        /// <summary>
        /// Distinct key pairs in ITEM_OP_ID, PR_DETAIL_ID order, with CKEY_ID as primary key. Its
        /// row index i decides each generated field's group number and order in UpdateField.
        /// </summary>
        private DataTable crosstabledata;
        /// <summary>
        /// Copy of crosstabledata taken after keys and labels are set. It drives creation of the
        /// expression columns, the running totals and the caption lookups.
        /// </summary>
        private DataTable crosstable;
        /// <summary>
        /// Name of the key column that the expression columns and report field ids are built from.
        /// </summary>
        private string crossidfield;
        /// <summary>
        /// Tinh toan du lieu bao cao
        /// </summary>
        public override void CalculateReport()
        {
            // Running per-row totals, reset for every data row in the loop further down.
            decimal d_num_domestic_total;
            d_num_domestic_total = 0;

            decimal d_num_import_total;
            d_num_import_total = 0;

            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();

            string sqlText;
            sqlText = string.Empty;

            // Filter column names are qualified because the query joins PO, which also has
            // PR_DETAIL_ID. Replace rewrites every occurrence of each text in the filter.
            this.FilterString = this.FilterString.Replace("ORGANIZATION_ID", "PURCHASE_VIEW.ORGANIZATION_ID");
            this.FilterString = this.FilterString.Replace("WAREHOUSE_ID", "PURCHASE_VIEW.WAREHOUSE_ID");
            this.FilterString = this.FilterString.Replace("PR_DETAIL_ID", "PURCHASE_VIEW.PR_DETAIL_ID");
            this.FilterString = this.FilterString.Replace("ITEM_OP_ID", "PURCHASE_VIEW.ITEM_OP_ID");

            System.Data.Common.DbCommand dbCommand = null;
            // The two UNION ALL branches differ only in PO_CLASS_ID ('TERM' or 'SPOT') and the
            // DESCRIPTONS label. Each groups by PR_DETAIL_ID, WAREHOUSE_ID, ITEM_OP_ID and
            // PO_CLASS_ID. The PO.PO_CLASS_ID filters drop unmatched rows, so the LEFT JOIN
            // behaves like an inner join. AVR_PRICE is summed as zero and is overwritten per row
            // later. The dates are inclusive at both ends.
            sqlText = @"select 
                    PURCHASE_VIEW.PR_DETAIL_ID, MAX(PURCHASE_VIEW.PR_DETAIL_NAME) AS PR_DETAIL_NAME, 
                    PURCHASE_VIEW.WAREHOUSE_ID, PURCHASE_VIEW.ITEM_OP_ID, PO.PO_CLASS_ID AS PO_CLASS_ID, SUM(PURCHASE_VIEW.QUANTITY) AS QUANTITY, SUM(PURCHASE_VIEW.QUANTITY_WH) AS QUANTITY_WH,SUM(PURCHASE_VIEW.QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(0*UNIT_PRICE) AS AVR_PRICE, SUM(PURCHASE_VIEW.AMOUNT_ORIG) AS AMOUNT_ORIG,SUM(PURCHASE_VIEW.AMOUNT) AS AMOUNT,SUM(PURCHASE_VIEW.AMOUNT_EXTRA) AS AMOUNT_EXTRA, N'Theo HĐ term: lượng(tấn)' AS DESCRIPTONS  from purchase_view LEFT JOIN PO ON PO.TRAN_ID = PURCHASE_VIEW.PO_TRAN_ID AND PO.TRAN_NO = PURCHASE_VIEW.PO_TRAN_NO AND PURCHASE_VIEW.PR_DETAIL_ID = PO.PR_DETAIL_ID  where " + FilterString + @" AND PURCHASE_VIEW.PO_TRAN_NO <> '' AND PO.PO_CLASS_ID is not NULL AND (PURCHASE_VIEW.ITEM_ID LIKE '1210%' OR PURCHASE_VIEW.ITEM_ID LIKE '1211%' OR PURCHASE_VIEW.ITEM_ID LIKE '12991101%')  AND PO.PO_CLASS_ID = 'TERM' AND (PURCHASE_VIEW.ITEM_OP_ID = '01100001' OR PURCHASE_VIEW.ITEM_OP_ID = '01200001') and PURCHASE_VIEW.tran_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStart) + " and PURCHASE_VIEW.tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayEnd) + @" GROUP BY PURCHASE_VIEW.PR_DETAIL_ID, PURCHASE_VIEW.WAREHOUSE_ID,PURCHASE_VIEW.ITEM_OP_ID,PO.PO_CLASS_ID  UNION ALL select PURCHASE_VIEW.PR_DETAIL_ID, MAX(PURCHASE_VIEW.PR_DETAIL_NAME) AS PR_DETAIL_NAME, PURCHASE_VIEW.WAREHOUSE_ID,PURCHASE_VIEW.ITEM_OP_ID, PO.PO_CLASS_ID AS PO_CLASS_ID,SUM(PURCHASE_VIEW.QUANTITY) AS QUANTITY, SUM(PURCHASE_VIEW.QUANTITY_WH) AS QUANTITY_WH,SUM(PURCHASE_VIEW.QUANTITY_EXTRA) AS QUANTITY_EXTRA,SUM(0*UNIT_PRICE) AS AVR_PRICE, SUM(PURCHASE_VIEW.AMOUNT_ORIG) AS AMOUNT_ORIG,SUM(PURCHASE_VIEW.AMOUNT) AS AMOUNT,SUM(PURCHASE_VIEW.AMOUNT_EXTRA) AS AMOUNT_EXTRA,N'Theo HĐ spot: lượng(tấn)' AS DESCRIPTONS  from purchase_view LEFT JOIN PO ON PO.TRAN_ID = PURCHASE_VIEW.PO_TRAN_ID AND PO.TRAN_NO = PURCHASE_VIEW.PO_TRAN_NO AND PURCHASE_VIEW.PR_DETAIL_ID = PO.PR_DETAIL_ID  where " + FilterString + @" AND PURCHASE_VIEW.PO_TRAN_NO <> '' AND PO.PO_CLASS_ID is not NULL AND (PURCHASE_VIEW.ITEM_ID LIKE '1210%' OR PURCHASE_VIEW.ITEM_ID LIKE '1211%' OR PURCHASE_VIEW.ITEM_ID LIKE '12991101%')  AND PO.PO_CLASS_ID = 'SPOT' AND (PURCHASE_VIEW.ITEM_OP_ID = '01100001' OR PURCHASE_VIEW.ITEM_OP_ID = '01200001') and PURCHASE_VIEW.tran_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStart) + " and PURCHASE_VIEW.tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayEnd) + @" GROUP BY PURCHASE_VIEW.PR_DETAIL_ID, PURCHASE_VIEW.WAREHOUSE_ID,PURCHASE_VIEW.ITEM_OP_ID,PO.PO_CLASS_ID
                    ";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            // The grouped rows land in DataSet under Template_Table_Tmp, which every later step
            // extends in place.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);


            int d_usd = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");


            //them cot vao bang du lieu
            DataColumn data_column;
            // CKEY_ID and the two totals get defaults, while the density columns start as DBNull
            // until the row loop assigns them.
            data_column = new DataColumn("CKEY_ID", System.Type.GetType("System.String"));
            data_column.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

            data_column = new DataColumn("INLAND_QUANTITY_TOTAL", System.Type.GetType("System.Decimal"));
            data_column.DefaultValue = 0m;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

            data_column = new DataColumn("IMPORT_QUANTITY_TOTAL", System.Type.GetType("System.Decimal"));
            data_column.DefaultValue = 0m;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

            data_column = new DataColumn("INLAND_DENSITY", System.Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

            data_column = new DataColumn("IMPORT_DENSITY", System.Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);



            //cot ckey_id
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                dr["CKEY_ID"] = dr["ITEM_OP_ID"].ToString().Trim() + "-" + dr["PR_DETAIL_ID"].ToString().Trim();
            }


            // sql
            sqlText = @"select distinct ITEM_OP_ID,PR_DETAIL_ID,PR_DETAIL_NAME from purchase_view  where  PURCHASE_VIEW.PO_TRAN_NO <> '' AND (PURCHASE_VIEW.ITEM_ID LIKE '1210%' OR PURCHASE_VIEW.ITEM_ID LIKE '1211%' OR PURCHASE_VIEW.ITEM_ID LIKE '12991101%') AND (PURCHASE_VIEW.ITEM_OP_ID = '01100001' OR PURCHASE_VIEW.ITEM_OP_ID = '01200001') AND " + FilterString + " and tran_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(this.ReportPeriod.DayEnd) + " order by ITEM_OP_ID,PR_DETAIL_ID";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            crosstabledata = GARRERIAMain.DbMain.LoadDataTable(dbCommand, crosstablename);


            data_column = new DataColumn("CKEY_ID", System.Type.GetType("System.String"));
            crosstabledata.Columns.Add(data_column);

            data_column = new DataColumn("CKEY_NAME", System.Type.GetType("System.String"));
            crosstabledata.Columns.Add(data_column);


            foreach (DataRow dr in crosstabledata.Rows)
            {
                dr["CKEY_ID"] = dr["ITEM_OP_ID"].ToString().Trim() + "-" + dr["PR_DETAIL_ID"].ToString().Trim();       
               
                    // The caption prefix marks 01100001 as inland and 01200001 as import. Any
                    // other code would leave CKEY_NAME null, though the query admits only these
                    // two.
                    if (dr["ITEM_OP_ID"].ToString().Trim() == "01100001")
                    {
                        dr["CKEY_NAME"] ="(Từ nội địa)  " + dr["PR_DETAIL_NAME"].ToString().Trim(); 
                    }
                    else if (dr["ITEM_OP_ID"].ToString().Trim() == "01200001")
                    {
                        dr["CKEY_NAME"] = "(Từ nhập khẩu)  " + dr["PR_DETAIL_NAME"].ToString().Trim(); 
                    }
                




                // Commits the edits so the table copied below carries no pending changes.
                crosstabledata.AcceptChanges();
            }

            // Enables Rows.Find and key lookups by CKEY_ID. The query's DISTINCT also includes
            // PR_DETAIL_NAME, and keys are trimmed, so one key pair with two names would give
            // duplicate keys and setting this key would throw.
            crosstabledata.PrimaryKey = new DataColumn[] { crosstabledata.Columns["CKEY_ID"] };//finded row

            // DataTable.Copy duplicates schema, primary key and rows, so crosstable and
            // crosstabledata hold the same keys in the same order.
            crosstable = crosstabledata.Copy();
            crossidfield = "CKEY_ID";

            // For every key, seven computed columns are added that show the row's own value when
            // its CKEY_ID equals that key, otherwise 0. For example, a row keyed "01100001-A1"
            // with QUANTITY 5 has QUANTITY_01100001-A1 = 5 and 0 in every other QUANTITY_ column.
            foreach (DataRow dr in crosstable.Rows)
            {
                data_column = new DataColumn(@"QUANTITY_" + dr[crossidfield], System.Type.GetType("System.Decimal"), @"iif(" + crossidfield + @"='" + dr[crossidfield] + @"',QUANTITY,0)");
                DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                data_column = new DataColumn(@"QUANTITY_WH_" + dr[crossidfield], System.Type.GetType("System.Decimal"), @"iif(" + crossidfield + @"='" + dr[crossidfield] + @"',QUANTITY_WH,0)");
                DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                data_column = new DataColumn(@"QUANTITY_EXTRA_" + dr[crossidfield], System.Type.GetType("System.Decimal"), @"iif(" + crossidfield + @"='" + dr[crossidfield] + @"',QUANTITY_EXTRA,0)");
                DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                data_column = new DataColumn(@"AMOUNT_" + dr[crossidfield], System.Type.GetType("System.Decimal"), @"iif(" + crossidfield + @"='" + dr[crossidfield] + @"',AMOUNT,0)");
                DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                data_column = new DataColumn(@"AMOUNT_ORIG" + dr[crossidfield], System.Type.GetType("System.Decimal"), @"iif(" + crossidfield + @"='" + dr[crossidfield] + @"',AMOUNT_ORIG,0)");
                DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                data_column = new DataColumn(@"AMOUNT_EXTRA_" + dr[crossidfield], System.Type.GetType("System.Decimal"), @"iif(" + crossidfield + @"='" + dr[crossidfield] + @"',AMOUNT_EXTRA,0)");
                DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                // The per-key average divides AMOUNT by QUANTITY_WH and yields 0 when QUANTITY_WH
                // is 0. The row-level AVR_PRICE set below divides by QUANTITY instead.
                data_column = new DataColumn(@"AVR_PRICE_" + dr[crossidfield], System.Type.GetType("System.Decimal"), @"iif(" + crossidfield + @"='" + dr[crossidfield] + @"',IIF(QUANTITY_WH = 0,0,AMOUNT/QUANTITY_WH),0)");
                DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);
            }

            // Only the column for a row's own key is non-zero, so the sum over all keys reduces to
            // that row's QUANTITY_WH. It goes to INLAND_QUANTITY_TOTAL for ITEM_OP_ID 01100001 and
            // to IMPORT_QUANTITY_TOTAL for any other key. For example, an inland row with
            // QUANTITY_WH 8 gets inland total 8 and import total 0.
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                d_num_domestic_total = 0;
                d_num_import_total = 0;
                 
                foreach (DataRow drCrosstable in crosstable.Rows)
                {

                    // Any ITEM_OP_ID other than 01100001 is counted on the import side.
                    if (drCrosstable["ITEM_OP_ID"].ToString() == "01100001")
                    {
                        dr["INLAND_QUANTITY_TOTAL"] = d_num_domestic_total + ((decimal)dr[@"QUANTITY_WH_" + drCrosstable[crossidfield]]);
                        d_num_domestic_total = (decimal)dr["INLAND_QUANTITY_TOTAL"];
                    }
                    else
                    {
                        dr["IMPORT_QUANTITY_TOTAL"] = d_num_import_total + ((decimal)dr[@"QUANTITY_WH_" + drCrosstable[crossidfield]]);
                        d_num_import_total = (decimal)dr["IMPORT_QUANTITY_TOTAL"];
                    }
                }

                // Shares are percentages of QUANTITY, e.g. total 8 and QUANTITY 10 give 80. A zero
                // QUANTITY yields 0 instead of dividing.
                if ((decimal)dr["QUANTITY"] != 0) 
                {
                    dr["INLAND_DENSITY"] = ((decimal)dr["INLAND_QUANTITY_TOTAL"]) / ((decimal)dr["QUANTITY"]) * 100;
                    dr["IMPORT_DENSITY"] = ((decimal)dr["IMPORT_QUANTITY_TOTAL"]) / ((decimal)dr["QUANTITY"]) * 100;
                }
                else
                {
                    dr["INLAND_DENSITY"] = 0;
                    dr["IMPORT_DENSITY"] = 0;
                }
                if ((decimal)dr["QUANTITY"] != 0)
                {
                    // Replaces the SQL zero placeholder, e.g. AMOUNT 1000 and QUANTITY 10 give
                    // 100.
                    dr["AVR_PRICE"] = ((decimal)dr["AMOUNT"]) / ((decimal)dr["QUANTITY"]);
                }
                else
                {
                    dr["AVR_PRICE"] = 0;
                }
            }
        }

        /// <summary>
        /// Chuan bi du lieu cho bao cao
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // The temporary key on field_id lets Rows.Find locate report fields by id. It is
            // removed again at the end of the method.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };

            int d_field_order;
            d_field_order = 0;
            int d_num_col;
            d_num_col = 0;
            // The first visible field among QUANTITY, QUANTITY_WH and AMOUNT seeds d_field_order.
            // Each later visible field is renumbered to the next consecutive order, and
            // AMOUNT_EXTRA and AVR_PRICE only renumber, never seed. For example, QUANTITY visible
            // at order 10, QUANTITY_WH visible, AMOUNT hidden and AMOUNT_EXTRA visible give 10, 11
            // and 12. d_num_col counts the visible base fields.
            DataRow dr = sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (dr != null && (short)dr["visible"] == 1) { d_field_order = (int)dr["field_order"]; d_num_col += 1;}
            dr = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");            
            if (dr != null && (short)dr["visible"] == 1) 
            { 
                d_num_col += 1; 
                if (d_field_order > 0) 
                {
                    d_field_order += 1; dr["field_order"] = d_field_order; 
                } 
                else 
                {
                    d_field_order = (int)dr["field_order"]; 
                } 
            } 
            
            dr = sys_reportfield.DataTable.Rows.Find("AMOUNT"); 
            if (dr != null && (short)dr["visible"] == 1) 
            { 
                d_num_col += 1; 
                if (d_field_order > 0) 
                {
                    d_field_order += 1; dr["field_order"] = d_field_order; 
                } 
                else 
                {
                    d_field_order = (int)dr["field_order"]; 
                } 
            } 

            dr = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (dr != null && (short)dr["visible"] == 1) 
            { 
                d_num_col += 1; 
                if (d_field_order > 0) 
                {
                    d_field_order += 1; dr["field_order"] = d_field_order; 
                } 
            }

            dr = sys_reportfield.DataTable.Rows.Find("AVR_PRICE");
            if (dr != null && (short)dr["visible"] == 1)
            {
                d_num_col += 1;
                if (d_field_order > 0)
                {
                    d_field_order += 1; dr["field_order"] = d_field_order;
                }
            }

            bool b_onlyone;
            b_onlyone = false;

            // With exactly one visible base field, UpdateField lays the generated fields out flat,
            // without column groups.
            if (d_num_col == 1)
            {
                b_onlyone = true;
            }

            // UpdateField also runs for hidden base fields, so their generated fields copy the
            // hidden flag.
            dr = sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (dr != null) { UpdateField("QUANTITY", dr, b_onlyone); }

            dr = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
            if (dr != null) { UpdateField("QUANTITY_WH", dr, b_onlyone); }

            dr = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (dr != null) { UpdateField("AMOUNT", dr, b_onlyone); }

            dr = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (dr != null) { UpdateField("AMOUNT_EXTRA", dr, b_onlyone); }

            dr = sys_reportfield.DataTable.Rows.Find("AVR_PRICE");
            if (dr != null) { UpdateField("AVR_PRICE", dr, b_onlyone); }

            sys_reportfield.DataTable.PrimaryKey = null;
        }

        /// <summary>
        /// Configures the generated fields "&lt;fieldname&gt;_&lt;key&gt;" for one base field. All
        /// of them are hidden first. Those that exist are then given the base field's visibility,
        /// width, decimals and sum flag. Keys without a matching report field are skipped.
        /// </summary>
        void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow fieldrow = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
                if (fieldrow != null)
                {
                    fieldrow["visible"] = 0;
                }
            }
            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                DataRow fieldrow = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);
                if (fieldrow != null)
                {
                    // Flat layout: no group, and the field caption becomes the key's value looked
                    // up in crosstable.
                    if (onlyone)
                    {
                        fieldrow["visible"] = row["visible"];
                        fieldrow["field_width"] = row["field_width"];
                        fieldrow["decimal_digit"] = row["decimal_digit"];
                        fieldrow["is_sum"] = row["is_sum"];
                        fieldrow["field_group_id"] = "";
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, fieldrow["field_id"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        // Each key takes a step of 6 after the base order, e.g. base order 10
                        // gives 22 for the first key and 28 for the second.
                        fieldrow["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                    else
                    {
                        fieldrow["visible"] = row["visible"];
                        fieldrow["field_width"] = row["field_width"];
                        fieldrow["decimal_digit"] = row["decimal_digit"];
                        fieldrow["is_sum"] = row["is_sum"];
                        // Grouped layout: key i gets group "i+2", so the first key is group "2".
                        // The group caption comes from the key's lookup value, and the field keeps
                        // the base field's display name.
                        fieldrow["field_group_id"] = Convert.ToString(i + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, fieldrow["FIELD_GROUP_ID"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, fieldrow["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["FIELD_ID"]));
                        fieldrow["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                }
            }
            // Writes the edited field rows back, once per base field processed.
            sys_reportfield.UpdateData();
        }



        #endregion
    }
}
