/*
 * Builds a warehouse balance report that spreads quantity and amount totals across columns, one
 * set per month or per active row of a configured lookup table. CalculateReport merges opening
 * balances, receipts and negated issues into a TMP table. It groups that table into the template
 * table and adds one computed column per measure and cross-tab key. Prepare renumbers the visible
 * measures and calls UpdateField for each one, which shows and labels the matching per-key report
 * fields and counts them to pick Num_File_Report. UpdateField reads crosstabtable, crosstabledata
 * and crosstabidfield, which only CalculateReport assigns, so CalculateReport has to run first.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Data.Common;

namespace GARRERIA.AccReport.Warehouse
{
    [Serializable()]
    public class Rpt_WarehouseBalanceCrossTab : GARRERIAReport
    {
        /// <summary>
        /// Select list and GROUP BY list built from Group_Field plus the cross-tab key, each entry
        /// led by a comma until the unit columns are put in front.
        /// </summary>
        private string fieldlist = string.Empty;
        private string fieldlistgroup = string.Empty;
        /// <summary>
        /// Unit-prefixed lists without UNIT_ID_ACTUAL; fieldlist1 is the key list handed to
        /// Functions.GroupTable.
        /// </summary>
        private string fieldlist1 = string.Empty;
        private string fieldlistgroup1 = string.Empty;

        /// <summary>
        /// Value "MONTH" selects month mode; any other value names a lookup table whose key column
        /// becomes crosstabidfield.
        /// </summary>
        private string crosstabtablename;
        private string crosstabidfield;
        /// <summary>
        /// crosstabtable is the full lookup used for display names and hiding; crosstabledata holds
        /// the candidate keys, whose ACTIVE flag decides which columns UpdateField shows.
        /// </summary>
        private DataTable crosstabtable;
        private DataTable crosstabledata;

        /// <summary>
        /// Count of visible generated columns, used at the end of Prepare to choose
        /// Num_File_Report.
        /// </summary>
        private int numfield;

        public Rpt_WarehouseBalanceCrossTab(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }


        public override void CalculateReport()
        {
            // The lists are built by appending, so they are cleared first; otherwise a second run
            // would repeat the columns.
            fieldlist = string.Empty;
            fieldlistgroup = string.Empty;
            DataColumn dc;

            //GROUP FIELD
            for (int i = 0; i < Group_Field.Length; i++)
            {
                // Blank entries are skipped and each name is added with a leading comma, e.g.
                // ITEM_ID and WAREHOUSE_ID give ",ITEM_ID,WAREHOUSE_ID".
                string grpfield = Group_Field[i].ToUpper().Trim();
                if (grpfield != string.Empty)
                {
                    fieldlist = fieldlist + "," + grpfield;
                    fieldlistgroup = fieldlistgroup + "," + grpfield;
                }
            }

            //lay ten cot du lieu Cross-tab
            crosstabtablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            if (crosstabtablename == "MONTH")
            {
                fieldlist += ",MONTH(TRAN_DATE) AS MONTH";
                fieldlistgroup += ",MONTH(TRAN_DATE)";
                // The grouped table only knows the alias MONTH, while SQL needs the expression in
                // GROUP BY. For example ",ITEM_ID,MONTH(TRAN_DATE) AS MONTH" becomes
                // "UNIT_ID_WH,UNIT_ID_EXTRA,ITEM_ID,MONTH".
                fieldlist1 = "UNIT_ID_WH,UNIT_ID_EXTRA" + fieldlist.Replace("MONTH(TRAN_DATE) AS MONTH", "MONTH");
                fieldlistgroup1 = "UNIT_ID_WH,UNIT_ID_EXTRA" + fieldlistgroup;
            }
            else
            {
                //CrossTab Field
                crosstabidfield = this.GARRERIAMain.TableManager.GetKeyColumn(crosstabtablename);
                // Only active lookup rows become candidate columns.
                crosstabledata = GARRERIAMain.TableManager.LoadTableWithFilter(crosstabtablename, "ACTIVE=1");

                // The key is added to both lists so the queries return one row per key value,
                // which the per-key columns later pick apart.
                if (crosstabidfield != string.Empty)
                {
                    fieldlist = fieldlist + "," + crosstabidfield;
                    fieldlistgroup = fieldlistgroup + "," + crosstabidfield;
                }

                //Bo sung them group don vi
                fieldlist1 = "UNIT_ID_WH,UNIT_ID_EXTRA" + fieldlist;
                fieldlistgroup1 = "UNIT_ID_WH,UNIT_ID_EXTRA" + fieldlistgroup;
            }
            // can phai bo sung unit_id_actual de adjus crystal tinh ton
            //SUM FIELD
            fieldlist = "UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA" + fieldlist;
            fieldlistgroup = "UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA" + fieldlistgroup;


            //calculate beginning_balance
            //get begining blance
            string sqlinserttmp = "select  sum(QUANTITY) as QUANTITY, sum(QUANTITY_EXTRA) as QUANTITY_EXTRA, sum(AMOUNT) as AMOUNT, sum(AMOUNT_EXTRA) as AMOUNT_EXTRA,  " +
                                fieldlist + " from WAREHOUSE_BALANCE_VIEW where WAREHOUSE_ID <> '' AND ITEM_ID <> '' and " +
                                FilterString + " and TRAN_DATE = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                                " group by " + fieldlistgroup;
            // All three queries load into the same TMP table. Opening balances come at
            // DayStartOfFirstYear, receipts (ISSUE_RECEIVE='N') add, and issues ('X') are negated.
            // Summing the rows then gives the balance at DayEnd, e.g. 10 opening, 5 received and 3
            // issued give rows 10, 5 and -3, totalling 12.
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlinserttmp);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "TMP");
            //receive transaction
            sqlinserttmp = "select  sum(QUANTITY) as QUANTITY, sum(QUANTITY_EXTRA) as QUANTITY_EXTRA, sum(AMOUNT) as AMOUNT, sum(AMOUNT_EXTRA) as AMOUNT_EXTRA,  " +
                                    fieldlist + " from WAREHOUSE_VIEW where ISSUE_RECEIVE='N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' and " +
                                    FilterString + " and TRAN_DATE BETWEEN " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " +
                                    Functions.ParseDate(ReportPeriod.DayEnd) +
                                     " group by " + fieldlistgroup;
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlinserttmp);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "TMP");
            //issue transaction
            sqlinserttmp = "select  sum(QUANTITY * (-1)) as QUANTITY, sum(QUANTITY_EXTRA* (-1)) as QUANTITY_EXTRA, sum(AMOUNT* (-1)) as AMOUNT, sum(AMOUNT_EXTRA* (-1)) as AMOUNT_EXTRA,  " +
                                    fieldlist + " from WAREHOUSE_VIEW where ISSUE_RECEIVE='X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' and " +
                                    FilterString + " and TRAN_DATE BETWEEN " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " +
                                    Functions.ParseDate(ReportPeriod.DayEnd) +
                                     " group by " + fieldlistgroup;
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlinserttmp);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "TMP");
            // With this system variable set, the extra unit is overwritten by the actual unit
            // before grouping, so UNIT_ID_EXTRA in the grouped rows reflects the actual unit.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
            {
                foreach (DataRow dr in DataSet.Tables["TMP"].Rows)
                {
                    dr["UNIT_ID_EXTRA"] = dr["UNIT_ID_ACTUAL"];
                }
            }

            // Adjust WHEN FIELD IS INVISIBLE

            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { this.sys_reportfield.DataTable.Columns["field_id"] };

            // Measures whose report field is hidden are zeroed in every row before grouping, so
            // they add nothing to the totals; QUANTITY is never zeroed here.
            foreach (DataRow dr in DataSet.Tables["TMP"].Rows)
            {
                DataRow qtyextra = this.sys_reportfield.DataTable.Rows.Find("QUANTITY_EXTRA");
                if (qtyextra != null && (Int16)qtyextra["visible"] == 0)
                {
                    dr["QUANTITY_EXTRA"] = 0;
                }
                DataRow amount = this.sys_reportfield.DataTable.Rows.Find("AMOUNT");
                if (amount != null && (Int16)amount["visible"] == 0)
                {
                    dr["AMOUNT"] = 0;
                }
                DataRow amountextra = this.sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
                if (amountextra != null && (Int16)amountextra["visible"] == 0)
                {
                    dr["AMOUNT_EXTRA"] = 0;
                }
            }

            //Group table tam
            Functions.GroupTable(DataSet, "TMP", Template_Table_Tmp, fieldlist1, "QUANTITY,QUANTITY_EXTRA,AMOUNT,AMOUNT_EXTRA");

            if (crosstabtablename == "MONTH")
            {
                // MONTH_ID is the month number padded to two characters, e.g. 3 becomes "03",
                // matching the keys of the month lookup built below.
                DataColumn dcol1 = new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
                dcol1.DefaultValue = string.Empty;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(dcol1);
                foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    dr["MONTH_ID"] = dr["MONTH"].ToString().PadLeft(2, '0');
                }

                // Month mode has no database lookup, so an in-memory table with MONTH_ID,
                // MONTH_NAME and ACTIVE stands in for one.
                crosstabledata = new DataTable();
                DataColumn dc1;

                dc1 = new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
                crosstabledata.Columns.Add(dc1);

                dc1 = new DataColumn("MONTH_NAME", System.Type.GetType("System.String"));
                crosstabledata.Columns.Add(dc1);

                dc1 = new DataColumn("ACTIVE", System.Type.GetType("System.Int16"));
                crosstabledata.Columns.Add(dc1);

                crosstabledata.PrimaryKey = new DataColumn[] { crosstabledata.Columns["MONTH_ID"] };

                DataRow dr3;
                int sm, em, distm;
                // Months are counted as year*12+month. For a period from month 11 of one year to
                // month 2 of the next, the difference is 3, so z runs 0 to 3 and covers months 11,
                // 12, 01 and 02.
                sm = this.ReportPeriod.DayEnd.Month + this.ReportPeriod.DayEnd.Year * 12;
                em = this.ReportPeriod.DayStart.Month + this.ReportPeriod.DayStart.Year * 12;
                distm = sm - em;

                for (int z = 0; z <= distm; z++)
                {
                    // Keys hold the month only, so for a period longer than twelve months a
                    // repeated month number is skipped and keeps the first year's name; the
                    // query's MONTH(TRAN_DATE) likewise merges both years into one key.
                    if (crosstabledata.Rows.Find(System.Convert.ToString(ReportPeriod.DayStart.AddMonths(z).Month).PadLeft(2, '0')) != null)
                        continue;
                    dr3 = crosstabledata.NewRow();
                    dr3["MONTH_ID"] = System.Convert.ToString(ReportPeriod.DayStart.AddMonths(z).Month).PadLeft(2, '0');
                    dr3["MONTH_NAME"] = ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddMonths(z).Month) + " - " + ReportPeriod.DayStart.AddMonths(z).Year;
                    dr3["ACTIVE"] = 1;
                    crosstabledata.Rows.Add(dr3);
                    crosstabledata.AcceptChanges();
                }
                // The copy serves UpdateField for hiding and naming, and crosstabidfield is set to
                // MONTH_ID so the shared column code uses the month key.
                crosstabtable = crosstabledata.Copy();
                crosstabidfield = "MONTH_ID";
                crosstabtable.AcceptChanges();

                foreach (DataRow dr1 in crosstabledata.Rows)
                {
                    // Every month gets four expression columns, each taking the measure only when
                    // the row's key matches. A row with MONTH_ID "03" and QUANTITY 12 gives
                    // QUANTITY_03 = 12 and 0 in every other QUANTITY_ column.
                    dc = new DataColumn("QUANTITY_" + dr1[crosstabidfield], System.Type.GetType("System.Decimal"),
                        "iif(" + crosstabidfield + "='" + dr1[crosstabidfield] + "',QUANTITY,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

                    dc = new DataColumn("QUANTITY_EXTRA_" + dr1[crosstabidfield], System.Type.GetType("System.Decimal"),
                        "iif(" + crosstabidfield + "='" + dr1[crosstabidfield] + "',QUANTITY_EXTRA,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

                    dc = new DataColumn("AMOUNT_" + dr1[crosstabidfield], System.Type.GetType("System.Decimal"),
                        "iif(" + crosstabidfield + "='" + dr1[crosstabidfield] + "',AMOUNT,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

                    dc = new DataColumn("AMOUNT_EXTRA_" + dr1[crosstabidfield], System.Type.GetType("System.Decimal"),
                        "iif(" + crosstabidfield + "='" + dr1[crosstabidfield] + "',AMOUNT_EXTRA,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                }
            }
            else
            {
                //Sinh ra cac Cot CrossTab
                foreach (DataRow dr in crosstabledata.Rows)
                {
                    // In lookup mode columns are added only for keys with a nonzero QUANTITY or
                    // AMOUNT in the grouped data. Other keys get ACTIVE=0, and UpdateField then
                    // leaves their fields hidden.
                    DataView dv = new DataView(DataSet.Tables[Template_Table_Tmp],
                        crosstabidfield + "='" + dr[crosstabidfield] + "' AND (QUANTITY <> 0 OR AMOUNT<>0)", string.Empty, DataViewRowState.CurrentRows);

                    if (dv.Count > 0)
                    {
                        dc = new DataColumn("QUANTITY_" + dr[crosstabidfield], System.Type.GetType("System.Decimal"),
                            "iif(" + crosstabidfield + "='" + dr[crosstabidfield] + "',QUANTITY,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);


                        dc = new DataColumn("QUANTITY_EXTRA_" + dr[crosstabidfield], System.Type.GetType("System.Decimal"),
                            "iif(" + crosstabidfield + "='" + dr[crosstabidfield] + "',QUANTITY_EXTRA,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);


                        dc = new DataColumn("AMOUNT_" + dr[crosstabidfield], System.Type.GetType("System.Decimal"),
                            "iif(" + crosstabidfield + "='" + dr[crosstabidfield] + "',AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

                        dc = new DataColumn("AMOUNT_EXTRA_" + dr[crosstabidfield], System.Type.GetType("System.Decimal"),
                            "iif(" + crosstabidfield + "='" + dr[crosstabidfield] + "',AMOUNT_EXTRA,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                    }
                    else
                    {
                        dr["ACTIVE"] = 0;
                    }
                }
                // Afterwards crosstabtable is reloaded with the organization filter;
                // crosstabledata keeps the ACTIVE flags set above.
                crosstabledata.AcceptChanges();
                crosstabtable = GARRERIAMain.TableManager.LoadTableWithFilter(crosstabtablename, this.GetOrganizationFilter());
            }
        }

        public override void Prepare()
        {
            Print_Style = "SUMMARY";
            base.Prepare();

            // The key on field_id is set again for the Find calls below and removed at the end of
            // Prepare.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { this.sys_reportfield.DataTable.Columns["field_id"] };
            // The first visible measure keeps its field_order and each later visible measure gets
            // the next number. With QUANTITY visible at 20, QUANTITY_EXTRA hidden and AMOUNT
            // visible at 40, AMOUNT becomes 21.
            int numvisible = 0;
            int fieldorder = 0;
            DataRow row = this.sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (row != null && (Int16)row["visible"] == 1)
            {
                fieldorder = (int)row["field_order"];
                numvisible++;
            }

            row = this.sys_reportfield.DataTable.Rows.Find("QUANTITY_EXTRA");
            if (row != null && (Int16)row["visible"] == 1)
            {
                numvisible++;
                if (fieldorder > 0)
                {
                    fieldorder++;
                    row["field_order"] = fieldorder;
                }
                else
                {
                    fieldorder = (int)row["field_order"];
                }
            }

            row = this.sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (row != null && (Int16)row["visible"] == 1)
            {
                numvisible++;
                if (fieldorder > 0)
                {
                    fieldorder++;
                    row["field_order"] = fieldorder;
                }
                else
                {
                    fieldorder = (int)row["field_order"];
                }
            }


            row = this.sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (row != null && (Int16)row["visible"] == 1)
            {
                numvisible++;
                if (fieldorder > 0)
                {
                    fieldorder++;
                    row["field_order"] = fieldorder;
                }
            }
            // With exactly one visible measure, UpdateField names each column after its key and
            // puts it in no group; otherwise the columns are grouped per key.
            bool onlyone = false;
            if (numvisible == 1)
            {
                onlyone = true;
            }
            numfield = 0;

            row = this.sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (row != null)
            {
                UpdateField("QUANTITY", row, onlyone);
            }

            row = this.sys_reportfield.DataTable.Rows.Find("QUANTITY_EXTRA");
            if (row != null)
            {
                UpdateField("QUANTITY_EXTRA", row, onlyone);
            }

            row = this.sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (row != null)
            {
                UpdateField("AMOUNT", row, onlyone);
            }


            row = this.sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (row != null)
            {
                UpdateField("AMOUNT_EXTRA", row, onlyone);
            }

            // More than 39 columns sets 4; more than 25 raises the value to at least 3; more than
            // 10 to at least 2. Four visible measures over 8 active keys give 32, so 3.
            if (numfield > 39)
            {
                Num_File_Report = 4;
            }
            else if (numfield > 25)
            {
                if (Num_File_Report < 3)
                {
                    Num_File_Report = 3;
                }
            }
            else if (numfield > 10)
            {
                if (Num_File_Report < 2)
                {
                    Num_File_Report = 2;
                }

            }

            // The key is cleared again once the lookups are done.
            sys_reportfield.DataTable.PrimaryKey = null;
        }

        /// <summary>
        /// Cap nhat lai field cho cai report
        /// </summary>
        /// <param name="fieldname">Ten field se copy thanh nhieu field</param>
        /// <param name="row">Dong chua field</param>
        /// <param name="onlyone">Co hay khong chi co duy nhat mot field</param>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            // Every generated field for every key in crosstabtable is hidden first, so keys that
            // are not active stay hidden.
            for (int j = 0; j < crosstabtable.Rows.Count; j++)
            {
                DataRow row1 = this.sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabtable.Rows[j][crosstabidfield]);
                if (row1 != null)
                {
                    row1["visible"] = 0;
                }
            }

            // For each active key, the field named measure_key gets the base measure's visibility,
            // width, decimals and sum flag.
            for (int j = 0; j < crosstabledata.Rows.Count; j++)
            {
                if ((Int16)crosstabledata.Rows[j]["ACTIVE"] == 1)
                {
                    DataRow row1 = this.sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[j][crosstabidfield]);
                    if (row1 != null)
                    {
                        if ((Int16)row["visible"] == 1)
                        {
                            // Only columns of a visible base measure count toward numfield.
                            numfield++;
                        }
                        if (onlyone)
                        {
                            row1["visible"] = row["visible"];
                            row1["field_width"] = row["field_width"];
                            row1["decimal_digit"] = row["decimal_digit"];
                            row1["is_sum"] = row["is_sum"];
                            // Single-measure layout: no group, and the column title is the lookup
                            // value for its key.
                            row1["field_group_id"] = "";
                            GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row1["field_id"],
                                GARRERIAMain.TableManager.GetRowValue(crosstabtable, crosstabtablename, crosstabledata.Rows[j][crosstabidfield].ToString()));
                            // Orders are base order + 6*(j+1) + 6. With measure orders 20 to 23,
                            // key j=0 gets 32 to 35 and j=1 gets 38 to 41, so each key's measures
                            // sit together.
                            row1["field_order"] = (int)row["field_order"] + ((j + 1) * 6) + 6;

                        }
                        else
                        {
                            row1["visible"] = row["visible"];
                            row1["field_width"] = row["field_width"];
                            row1["decimal_digit"] = row["decimal_digit"];
                            row1["is_sum"] = row["is_sum"];
                            // Multi-measure layout: each key gets group j+2 titled with its lookup
                            // value, and each column keeps the base measure's name.
                            row1["field_group_id"] = System.Convert.ToString(j + 2);
                            GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, row1["FIELD_GROUP_ID"],
                                GARRERIAMain.TableManager.GetRowValue(crosstabtable, crosstabtablename, crosstabledata.Rows[j][crosstabidfield].ToString()));
                            GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row1["field_id"],
                            GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["FIELD_ID"]));
                            row1["field_order"] = (int)row["field_order"] + ((j + 1) * 6) + 6;

                        }

                    }

                }
            }

            // Saves the changed visibility, orders and grouping back through sys_reportfield.
            sys_reportfield.UpdateData();
        }



    }
}
