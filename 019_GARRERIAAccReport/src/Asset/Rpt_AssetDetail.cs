/*
 * Builds a fixed-asset detail report for one transaction id, with a month-by-month breakdown of
 * value changes, depreciation and remaining value. CalculateReport stacks seven ASSET_VIEW and
 * ASSET_DEP query results into Template_Table_Tmp and spreads each row's month into VALUE_mm,
 * DEP_AMOUNT_mm and DEP_INCREASE_mm columns. It then groups the rows by asset and turns the month
 * columns into running totals and REMAIN_VALUE_mm columns. Prepare copies the layout of the
 * DEP_BEGINNING, VALUE_BEGINNING and DEP_INCREASE field rows onto each month's fields through
 * UpdateField. It reads crosstable and crosstabledata, which only CalculateReport fills, so
 * CalculateReport must run before Prepare.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness;
using GARRERIA.ReportBase;
namespace GARRERIA.AccReport.Asset
{
    /// <summary>
    /// Doi loc du lieu
    /// </summary>
    [Serializable]
    public class Rpt_AssetDetail : GARRERIAReport
    {
        /// <summary>
        /// Filled only by the two-argument constructor, from the Asset_View table it loads into
        /// DataSet.
        /// </summary>
        DataTable asset_view;
        /// <summary>
        /// Read from the CROSS_TAB_TABLE_NAME report setting in CalculateReport and passed to
        /// TableManager.GetRowValue when UpdateField sets month captions.
        /// </summary>
        private string crosstablename;
        /// <summary>
        /// One row per report month, with a two-digit MONTH_ID as key and a MONTH_NAME caption;
        /// UpdateField walks it to set up each month's fields.
        /// </summary>
        private DataTable crosstabledata;
        /// <summary>
        /// Copy of crosstabledata; UpdateField uses it to hide every month field first and as the
        /// lookup source for captions.
        /// </summary>
        private DataTable crosstable;
        private string crossidfield;
        /// <summary>
        /// Count of visible month fields, reset in Prepare and raised in UpdateField; it decides
        /// Num_File_Report.
        /// </summary>
        private int numfield;
        /// <summary>
        /// Inserted into every query as a quoted literal, always through EscapedTranID.
        /// </summary>
        string mTranID = string.Empty;

        /// <summary>
        /// Cac bien sl_fin_repvoucher 
        /// </summary>
        /// <param name="ma_baocao"></param>
        /// <param name="garreriaMain"></param>
        public Rpt_AssetDetail(string ma_baocao, GARRERIAMain garreriaMain, string tranid)
            : base(ma_baocao, garreriaMain)
        {
            mTranID = tranid;
        }

        /// <summary>
        /// Llay du lieu vo datatable
        /// </summary>
        /// <param name="garreriaMain"></param>
        public Rpt_AssetDetail(GARRERIAMain garreriaMain, string tranid)
            : base("RPT_ASSETJOURNAL", garreriaMain)
        {
            mTranID = tranid;
            string str;
            // Because the id sits inside quotes, EscapedTranID doubles any quote in it first, so
            // a'b is sent as a''b.
            str = "select * from asset_view where TRAN_ID='" + EscapedTranID() + "'";
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Asset_View");
            asset_view = DataSet.Tables["Asset_View"];

        }//

        /// <summary>
        /// Doubles each single quote so the id stays one SQL string literal; a null id is turned
        /// into an empty string instead of throwing.
        /// </summary>
        private string EscapedTranID()
        {
            return (mTranID ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Wraps a month counter that can run past 12 back into 01..12: m = 13 gives ((12 % 12) +
        /// 1) = 1, so "01", and m = 12 gives "12".
        /// </summary>
        private static string MonthKey(int m)
        {
            return (((m - 1) % 12) + 1).ToString().PadLeft(2, '0');
        }

        // Thực hiện tính toán
        public override void CalculateReport()
        {
            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();


            // Shared select list, also used as the GROUP BY key in the grouped queries below.
            string sfield = "ASSET_VIEW.PR_KEY, ASSET_VIEW.ASSET_NO,ASSET_VIEW.ASSET_ID,ASSET_VIEW.DESCRIPTION";
            // du dau nam
            string stmp = "select " + sfield + ",VALUE_ORIG AS VALUE_BEGINNING,VALUE_ORIG*0 AS VALUE_INCREASE,DEP_VALUE_ORIG AS DEP_BEGINNING, VALUE_ORIG*0 AS DEP_INCREASE,VALUE_ORIG*0 AS DEP_DECREASE,VALUE_ORIG*0 as MONTH from ASSET_VIEW " +
                " Where EFFECTIVE_DATE < " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " AND " + FilterString + " AND TRAN_ID='" + EscapedTranID() + "'";
            // Opening balances: assets effective before the first day of the first year bring
            // their original value and original depreciation, with MONTH zero.
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(stmp);
            // All seven queries load into Template_Table_Tmp, so their rows end up in one table
            // for the month split and grouping below.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


            // Increases dated from the start of the first year up to the period start are also
            // counted as opening balances.
            stmp = "select " + sfield + ",VALUE_INCREASE AS VALUE_BEGINNING,VALUE_ORIG*0 AS VALUE_INCREASE,DEP_VALUE_INCREASE AS DEP_BEGINNING, VALUE_ORIG*0 AS DEP_INCREASE,VALUE_ORIG*0 AS DEP_DECREASE, 0* DEP_LENGTH AS MONTH  from ASSET_VIEW " +
                  " Where EFFECTIVE_DATE >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " AND " + "EFFECTIVE_DATE <" + Functions.ParseDate(ReportPeriod.DayStart) + " AND " + FilterString + " AND TRAN_ID='" + EscapedTranID() + "'";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(stmp);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Depreciation periods that lie wholly between the first-year start and the period
            // start add their AMOUNT to DEP_BEGINNING. Filter columns get table prefixes because
            // this query joins ASSET_VIEW and ASSET_DEP.
            stmp = "select " + sfield + ",VALUE_ORIG*0 AS VALUE_BEGINNING,VALUE_ORIG*0 AS VALUE_INCREASE,VALUE_ORIG*0 AS VALUE_DECREASE_EXTRA,AMOUNT AS DEP_BEGINNING, VALUE_ORIG*0 AS DEP_INCREASE,VALUE_ORIG*0 AS DEP_DECREASE, 0* DEP_LENGTH AS MONTH from ASSET_VIEW INNER JOIN ASSET_DEP ON ASSET_VIEW.PR_KEY=ASSET_DEP.FR_KEY " +
                  " Where DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " AND " + "DAY_END <" + Functions.ParseDate(ReportPeriod.DayStart) + " AND " + FilterString.Replace("ACCOUNT_ID", "ASSET_VIEW.ACCOUNT_ID").
                  Replace("PR_DETAIL_ID", "ASSET_VIEW.PR_DETAIL_ID").Replace("JOB_ID", "ASSET_DEP.JOB_ID").Replace("EXPENSE_ID", "ASSET_DEP.EXPENSE_ID").
                  Replace("ORGANIZATION_ID", "ASSET_VIEW.ORGANIZATION_ID") + " AND " + "TRAN_ID='" + EscapedTranID() + "'";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(stmp);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
            // gia tri
            stmp = "select " + sfield + ",VALUE_ORIG*(-1)  AS VALUE_BEGINNING,VALUE_ORIG*0 AS VALUE_INCREASE,DEP_VALUE_CURRENT*(-1) AS DEP_BEGINNING,VALUE_ORIG*0 AS DEP_INCREASE,VALUE_ORIG*0 AS DEP_DECREASE, 0* DEP_LENGTH AS MONTH  from ASSET_VIEW " +
                   " Where END_DATE >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " AND END_DATE <" + Functions.ParseDate(ReportPeriod.DayStart) + " AND LIQUID_DATE IS NOT NULL AND END_DATE = LIQUID_DATE  AND " + FilterString + " AND TRAN_ID='" + EscapedTranID() + "'";
            // Assets liquidated before the period start, where END_DATE equals LIQUID_DATE,
            // subtract their original value and current depreciation from the opening balances.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(stmp);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Increases inside the period (INC_DEC = 1), tagged with the month of EFFECTIVE_DATE
            // so they land in that month's columns.
            stmp = "select " + sfield + ",VALUE_ORIG*0 AS VALUE_BEGINNING,VALUE_INCREASE,VALUE_ORIG*0 AS DEP_BEGINNING, DEP_VALUE_INCREASE AS DEP_INCREASE,VALUE_ORIG*0 AS DEP_DECREASE,MONTH(EFFECTIVE_DATE) AS MONTH from ASSET_VIEW " +
                            " Where EFFECTIVE_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND EFFECTIVE_DATE <=" + Functions.ParseDate(ReportPeriod.DayEnd)
                    + " AND INC_DEC = 1 AND " + FilterString + " AND TRAN_ID='" + EscapedTranID() + "' GROUP BY " + sfield + " ,VALUE_ORIG,VALUE_INCREASE,DEP_VALUE_INCREASE,MONTH(EFFECTIVE_DATE) ";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(stmp);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Depreciation inside the period, summed per asset and per month of DAY_START. Only
            // periods that both start and end within the report range are counted.
            stmp = "select " + sfield + ",VALUE_ORIG*0 AS VALUE_BEGINNING,VALUE_ORIG*0 AS VALUE_INCREASE,VALUE_ORIG*0 AS DEP_BEGINNING, SUM(AMOUNT) AS DEP_INCREASE,VALUE_ORIG*0 AS DEP_DECREASE,MONTH(DAY_START) as MONTH  from ASSET_VIEW INNER JOIN ASSET_DEP ON ASSET_VIEW.PR_KEY=ASSET_DEP.FR_KEY " +
                  " Where DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND DAY_END <=" + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString.Replace("ACCOUNT_ID", "ASSET_VIEW.ACCOUNT_ID").
                Replace("PR_DETAIL_ID", "ASSET_VIEW.PR_DETAIL_ID").Replace("JOB_ID", "ASSET_DEP.JOB_ID").Replace("EXPENSE_ID", "ASSET_DEP.EXPENSE_ID").
                Replace("ORGANIZATION_ID", "ASSET_VIEW.ORGANIZATION_ID") + " AND " + "TRAN_ID='" + EscapedTranID() + "' GROUP BY " + sfield + " ,VALUE_ORIG ,MONTH(DAY_START) ";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(stmp);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
            
            // Decreases inside the period (INC_DEC = 0). VALUE_INCREASE is negated so they
            // subtract in the month value columns.
            stmp = "select " + sfield + ",VALUE_ORIG*0 AS VALUE_BEGINNING,VALUE_INCREASE*(-1) as VALUE_INCREASE,VALUE_ORIG*0 AS DEP_BEGINNING, DEP_VALUE_INCREASE AS DEP_INCREASE,VALUE_ORIG*0 AS DEP_DECREASE,MONTH(EFFECTIVE_DATE) AS MONTH from ASSET_VIEW " +
                            " Where EFFECTIVE_DATE >= " +
                            Functions.ParseDate(ReportPeriod.DayStart) + " AND EFFECTIVE_DATE <=" + Functions.ParseDate(ReportPeriod.DayEnd)
                   + " AND INC_DEC = 0 AND " + FilterString + " AND TRAN_ID='" + EscapedTranID() + "' GROUP BY " + sfield + ", VALUE_ORIG,VALUE_INCREASE,DEP_VALUE_INCREASE,MONTH(EFFECTIVE_DATE) ";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(stmp);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);    

            // Collects the generated month column names, each followed by a comma, so they can be
            // placed directly before the fixed column list passed to GroupTable.
            string groups = "";



            DataColumn dc = new DataColumn("MONTH_ID", Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;

            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Month 3 becomes "03". Opening-balance rows carry MONTH zero, so their MONTH_ID
                // matches no month row and they get zeros in every month column.
                dr["MONTH_ID"] = dr["MONTH"].ToString().PadLeft(2, '0');
            }

            //Tao bang phu cua thang

            crosstabledata = new DataTable();

            dc = new DataColumn("MONTH_ID", Type.GetType("System.String"));
            crosstabledata.Columns.Add(dc);

            // Doi name month theo tin viet nam
            dc = new DataColumn("MONTH_NAME", Type.GetType("System.String"));
            crosstabledata.Columns.Add(dc);

            // Key on MONTH_ID; the loop below adds at most twelve consecutive months, so no month
            // number repeats.
            crosstabledata.PrimaryKey = new DataColumn[1] { crosstabledata.Columns["MONTH_ID"] };

            int imonth2 = ReportPeriod.DayEnd.Month;
            int imonth1 = ReportPeriod.DayStart.Month;
            // Whole months between start and end. For example, start month 3 and end month 2 of
            // the next year give (2 + 12) - 3 = 11.
            int nmonth = (imonth2 + ReportPeriod.DayEnd.Year * 12) - imonth1 - ReportPeriod.DayStart.Year * 12;

            // The cap at 11 keeps the table to twelve rows, one per distinct month number.
            for (int i = 0; i <= Math.Min(nmonth, 11); i++)
            {
                DataRow dr = crosstabledata.NewRow();
                dr["MONTH_ID"] = Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0');

                // Doi name month theo tin viet nam
                dr["MONTH_NAME"] = ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddMonths(i).Month) + " - " + ReportPeriod.DayStart.AddMonths(i).Year;
                crosstabledata.Rows.Add(dr);
                crosstabledata.AcceptChanges();
            }

            // crosstable keeps a separate copy so UpdateField can hide all month fields before
            // setting the visible ones.
            crosstable = crosstabledata.Copy();
            crossidfield = "MONTH_ID";

            foreach (DataRow dr in crosstabledata.Rows)
            {
                // Three decimal columns per month are added to every detail row, named with the
                // month key, for example VALUE_03, DEP_AMOUNT_03 and DEP_INCREASE_03.
                dc = new DataColumn("VALUE_" + dr[crossidfield], Type.GetType("System.Decimal"));
                DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

                string groupval = "";
                groupval = "VALUE_" + dr[crossidfield];

                dc = new DataColumn("DEP_AMOUNT_" + dr[crossidfield], Type.GetType("System.Decimal"));
                DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                string groupamount = "";
                groupamount = "DEP_AMOUNT_" + dr[crossidfield];

                dc = new DataColumn("DEP_INCREASE_" + dr[crossidfield], Type.GetType("System.Decimal"));
                DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                string groupdecrease = "";
                groupdecrease = "DEP_INCREASE_" + dr[crossidfield];

                groups += groupval + "," + groupamount + "," + groupdecrease + ",";

                foreach (DataRow rw in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                   // A row whose month is "03" copies its increase and depreciation into the _03
                   // columns. Every other month column gets 0 rather than DBNull, so the decimal
                   // casts below do not throw.
                   if (rw["MONTH_ID"].ToString() == dr[crossidfield].ToString())
                    {
                        rw["VALUE_" + dr[crossidfield]] = rw["VALUE_INCREASE"];
                        rw["DEP_AMOUNT_" + dr[crossidfield]] = rw["DEP_INCREASE"];
                        rw["DEP_INCREASE_" + dr[crossidfield]] = rw["DEP_INCREASE"];
                    }
                    else
                    {
                        rw["VALUE_" + dr[crossidfield]] = 0;
                        rw["DEP_AMOUNT_" + dr[crossidfield]] = 0;
                        rw["DEP_INCREASE_" + dr[crossidfield]] = 0;
                    }
                }


            }

            // Passes ASSET_NO,ASSET_ID as the key columns and the month and balance columns as the
            // value list, writing the result back over Template_Table_Tmp.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ASSET_NO,ASSET_ID", groups + "VALUE_BEGINNING,DEP_BEGINNING,VALUE_INCREASE,DEP_INCREASE");
            imonth1 = ReportPeriod.DayStart.Month;
            // imonth2 can pass 12 when the period crosses a year end; MonthKey wraps those
            // counters back to 01..12.
            imonth2 = imonth1 + nmonth;
            for (int i = imonth1; i <= imonth2; i++)
            {
                if (i == imonth1)
                {
                    foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
                    {

                        // The first month's depreciation also takes the opening depreciation. For
                        // example, DEP_BEGINNING 100 and 10 charged in month 03 give DEP_AMOUNT_03
                        // = 110.
                        dr["DEP_AMOUNT_" + MonthKey(i)] = (decimal)dr["DEP_AMOUNT_" + MonthKey(i)] + (decimal)dr["DEP_BEGINNING"];
                    }
                }
                else
                {
                    foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
                    {
                        // Each month adds the previous month's already updated total, so months
                        // must run in order. With 10 more charged in month 04, DEP_AMOUNT_04 = 110
                        // + 10 = 120. VALUE_mm is made cumulative the same way but without
                        // VALUE_BEGINNING.
                        dr["DEP_AMOUNT_" + MonthKey(i)] = (decimal)dr["DEP_AMOUNT_" + MonthKey(i - 1)] + (decimal)dr["DEP_AMOUNT_" + MonthKey(i)];
                        dr["VALUE_" + MonthKey(i)] = (decimal)dr["VALUE_" + MonthKey(i - 1)] + (decimal)dr["VALUE_" + MonthKey(i)];
                    }
                    DataSet.Tables[Template_Table_Tmp].AcceptChanges();
                }
            }
            //ko duoc doi thu tu vi muon de gia tri chinh xac ben tren

            for (int i = imonth1; i <= imonth2; i++)
            {
                dc = new DataColumn("REMAIN_VALUE_" + MonthKey(i), Type.GetType("System.Decimal"));
                DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

                foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    // Remaining value is the opening value plus cumulative value changes minus
                    // cumulative depreciation. With VALUE_BEGINNING 1000, VALUE_03 0 and
                    // DEP_AMOUNT_03 110, REMAIN_VALUE_03 is 890.
                    dr["REMAIN_VALUE_" + MonthKey(i)] = (decimal)dr["VALUE_BEGINNING"] + (decimal)dr["VALUE_" + MonthKey(i)] - (decimal)dr["DEP_AMOUNT_" + MonthKey(i)];
                }
                DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            }

        }//public override void CalculateReport() {    



        /// <summary>
        /// Dinh dang bao cao, ap style.
        /// </summary>
        public override void Prepare()
        {

            // base.Prepare runs first; this method then edits sys_reportfield.DataTable.
            base.Prepare();


            // A temporary key on field_id lets Rows.Find look up fields by name; it is removed
            // again before the file-count logic.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };

            int nthu = 0;
            int nmaxorder = 0;
            DataRow drFieldInfo;

            // The casts expect visible to be stored as short and field_order as int; any other
            // stored type throws on unboxing.
            drFieldInfo = sys_reportfield.DataTable.Rows.Find("DEP_BEGINNING");
            if (drFieldInfo != null)
            {
                if (((short)drFieldInfo["visible"]) == 1)
                {
                    nthu++;
                    // The first visible opening field keeps its own order, and the second is
                    // placed right after it, so the two sit next to each other.
                    if (nmaxorder > 0)
                    {
                        nmaxorder++;
                        drFieldInfo["field_order"] = nmaxorder;
                    }
                    else
                    {
                        nmaxorder = (int)drFieldInfo["field_order"];
                    }
                }
            }

            drFieldInfo = sys_reportfield.DataTable.Rows.Find("VALUE_BEGINNING");
            if (drFieldInfo != null)
            {
                if (((short)drFieldInfo["visible"]) == 1)
                {
                    nthu++;
                    if (nmaxorder > 0)
                    {
                        nmaxorder++;
                        drFieldInfo["field_order"] = nmaxorder;
                    }
                    else
                    {
                        nmaxorder = (int)drFieldInfo["field_order"];
                    }
                }
            }

            // True only when exactly one of DEP_BEGINNING and VALUE_BEGINNING is visible;
            // UpdateField then shows month fields without column groups.
            bool onlyOneVisible = false;
            if (nthu == 1)
            {
                onlyOneVisible = true;
            }

            numfield = 0;

            // Month DEP_AMOUNT fields copy DEP_BEGINNING settings, REMAIN_VALUE fields copy
            // VALUE_BEGINNING, and DEP_INCREASE fields copy DEP_INCREASE.
            drFieldInfo = sys_reportfield.DataTable.Rows.Find("DEP_BEGINNING");
            if (drFieldInfo != null)
            {
                UpdateField("DEP_AMOUNT", drFieldInfo, onlyOneVisible);
            }

            drFieldInfo = sys_reportfield.DataTable.Rows.Find("VALUE_BEGINNING");
            if (drFieldInfo != null)
            {
                UpdateField("REMAIN_VALUE", drFieldInfo, onlyOneVisible);
            }

            drFieldInfo = sys_reportfield.DataTable.Rows.Find("DEP_INCREASE");
            if (drFieldInfo != null)
            {
                UpdateField("DEP_INCREASE", drFieldInfo, onlyOneVisible);
            }

            sys_reportfield.DataTable.PrimaryKey = null;

            // More visible month fields need more report layout files: above 39 gives 4, above 25
            // at least 3, above 10 at least 2.
            if (numfield > 39)
            {
                Num_File_Report = 4;
                return;
            }
            else if (numfield > 25)
            {
                if (Num_File_Report < 3)
                {
                    Num_File_Report = 3;
                    return;
                }
            }
            else if (numfield > 10)
            {
                if (Num_File_Report < 2)
                {
                    Num_File_Report = 2;
                    return;
                }
            }

        }//public override void Prepare() {            

        /// <summary>
        /// Applies one template field row's settings to the month fields whose id is fieldname plus
        /// "_" plus a month key, then saves sys_reportfield.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {

            for (int j = 0; j < crosstable.Rows.Count; j++)
            {
                // Hides every month variant first, so months outside this period stay hidden.
                DataRow rws = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[j][this.crossidfield]);
                if (rws != null)
                {
                    rws["visible"] = 0;
                }
            }


            for (int j = 0; j < crosstabledata.Rows.Count; j++)
            {


                DataRow rws = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[j][this.crossidfield]);
                if (rws != null)
                {

                    // Counts each month field shown, for the file-count choice in Prepare.
                    if (((short)row["visible"]) == 1)
                    {
                        numfield++;
                    }

                    if (onlyone == true)
                    {

                        rws["visible"] = row["visible"];
                        rws["field_width"] = row["field_width"];
                        rws["decimal_digit"] = row["decimal_digit"];
                        rws["is_sum"] = row["is_sum"];
                        rws["field_group_id"] = "";
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, rws["field_id"],
                            GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[j][crossidfield].ToString()));
                        // Months are spaced six order steps apart after the template. For a
                        // template order of 5, month j = 0 gets 17 and j = 1 gets 23.
                        rws["field_order"] = (int)row["field_order"] + (j + 1) * 6 + 6;
                    }
                    else
                    {
                        rws["visible"] = row["visible"];
                        rws["field_width"] = row["field_width"];
                        rws["decimal_digit"] = row["decimal_digit"];
                        rws["is_sum"] = row["is_sum"];
                        // Each month gets its own column group, starting at "2" for the first
                        // month. The group header shows the month caption, and the field keeps the
                        // template's display name.
                        rws["field_group_id"] = Convert.ToString(j + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, rws["FIELD_GROUP_ID"],
                            GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[j][crossidfield].ToString()));

                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, rws["field_id"],
                            GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["FIELD_ID"]));

                        rws["field_order"] = (int)row["field_order"] + (j + 1) * 6 + 6;
                    }
                }
            }

            // Called once per UpdateField call, so Prepare saves sys_reportfield up to three
            // times.
            sys_reportfield.UpdateData();

        }


    }

}
