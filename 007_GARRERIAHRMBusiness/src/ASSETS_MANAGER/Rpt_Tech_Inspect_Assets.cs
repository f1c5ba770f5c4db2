/*
 * Builds a monthly inspection-plan report for one asset from the Job_Plan_Insp table. The full
 * constructor stores the asset, task and dates, then calls LoadData, SetDataSource and
 * SetParameter in that order, so DataRpt is filled before the report is bound to it. LoadData
 * settles the month and assembles four tables: the header table loaded as "Result", a
 * "Result_Data" grid with one row per distinct task and a value/note column pair per day, and
 * single-row "Day" and "Month" tables that label each day column. GetParameter and
 * GetPrarameterList supply header text from system variables and localized labels.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using DevExpress.DataAccess.Sql;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Rpt_Tech_Inspect_Assets : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Holds the DataSet that LoadData builds and SetDataSource binds; it stays null when only
        /// the parameterless constructor runs.
        /// </summary>
        DataSet DataRpt = null;
        private System.ComponentModel.IContainer components;
        // variable
        public string ASSETS_NO = string.Empty;
        public string Job_Tran_Id = string.Empty;
        public string TASK_ID = string.Empty;

        // param
        public DateTime TimeCheck;
        public DateTime DayStart;
        public DateTime DayEnd;
        /// <summary>
        /// Read only when ASSETS_NO is empty, where it filters Input_Date; it stays -1 unless a
        /// caller sets it before LoadData runs.
        /// </summary>
        public int Input_date = -1;
        /// <summary>
        /// Only initializes components: no data is loaded, so DataRpt remains null.
        /// </summary>
        public Rpt_Tech_Inspect_Assets() 
        {
            InitializeComponent();
        }
        public Rpt_Tech_Inspect_Assets(GARRERIAMain garreriaMain, string filename, int numberblank, string Assets_No, string Task_Id, DateTime Start, DateTime End) : base(garreriaMain, null, null, DocNo.CodeType.ASSETS_INSPECT_PLAN, filename, numberblank)
        {
            ASSETS_NO = Assets_No;
            TASK_ID = Task_Id;
            DayStart = Start;
            DayEnd = End;
            DataRpt = new DataSet();
            InitializeComponent();
            // LoadData must come first, because it resolves ASSETS_NO, TASK_ID and the month and
            // fills DataRpt, which SetDataSource then assigns.
            LoadData(null);
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Load data from tables to dataset
        /// </summary>
        /// <param name="data"></param>
        public void LoadData(DataTable data)
        {
            string sql = string.Empty;
            DataSet DataSource = new DataSet();
            DataTable dtResult = null;
            DataRow drResult = null;
            DbCommand dbResult = null;
            if (ASSETS_NO == "")
            {
                // With no asset number, the header row is chosen by Input_Date while still
                // filtering on the empty asset number.
                sql = @"Select * From [BELRATO].[Job_Plan_Insp] (nolock) WHERE [ASSETS_NO] = @ASSETS_NO AND [Input_Date] = @Input_Date";
                dbResult = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbResult, "@ASSETS_NO", DbType.String, ASSETS_NO);
                GARRERIAMain.DbMain.AddInParameter(dbResult, "@Input_Date", DbType.Int32, Input_date);
                dtResult = GARRERIAMain.DbMain.LoadDataTable(dbResult, "Result");
                // When no row matches, one blank row is added so the report prints empty.
                if (dtResult.Rows.Count == 0) dtResult.Rows.Add(dtResult.NewRow());
                drResult = dtResult.Rows[0];
            }
            else
            {
                sql = @"Select * From [BELRATO].[Job_Plan_Insp] (nolock) WHERE [ASSETS_NO] = @ASSETS_NO AND [Start_Date] BETWEEN @DayStart AND @DayEnd";
                dbResult = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbResult, "@ASSETS_NO", DbType.String, ASSETS_NO);
                GARRERIAMain.DbMain.AddInParameter(dbResult, "@DayStart", DbType.DateTime, DayStart);
                GARRERIAMain.DbMain.AddInParameter(dbResult, "@DayEnd", DbType.DateTime, DayEnd);
                dtResult = GARRERIAMain.DbMain.LoadDataTable(dbResult, "Result");
                // When no plan row starts in the given range, one blank row is added so the report prints empty.
                if (dtResult.Rows.Count == 0) dtResult.Rows.Add(dtResult.NewRow());
                drResult = dtResult.Rows[0];
            }

            // When DayStart equals the SQL Server datetime minimum, the month comes from the
            // header row's Start_Date. Otherwise, or when that column is null, the current date is
            // used, so any other DayStart passed in still yields the current month.
            DateTime d = DayStart == new DateTime(1753, 1, 1, 0, 0, 0) && !drResult.IsNull("Start_Date") ? Convert.ToDateTime(drResult["Start_Date"].ToString()) : DateTime.Now;
            // Empty asset number and task id are taken from the header row; on the added blank row
            // both stay empty, since DBNull converts to an empty string.
            ASSETS_NO = ASSETS_NO == "" ? drResult["ASSETS_NO"].ToString() : ASSETS_NO;
            TASK_ID = TASK_ID == "" ? drResult["TASK_ID"].ToString() : TASK_ID;
            // DayStart and DayEnd are replaced by the first and last day of d's month at midnight;
            // for a 31-day month DayEnd is the 31st.
            DayStart = new DateTime(d.Year, d.Month, 01);
            DayEnd = new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month));
            // The header table must contain DayStart and DayEnd columns, because these writes go
            // by column name.
            drResult["DayStart"] =  DayStart;
            drResult["DayEnd"] = DayEnd;

            DataSource.Tables.Add(dtResult);

            // Together the two conditions take every plan row of the asset that starts on or
            // before DayEnd, earlier months included; only rows on a day of this month fill a day
            // column below.
            sql = @"Select * from [BELRATO].[Job_Plan_Insp] (nolock)
                    WHERE (( [START_DATE] <= @DayStart)  
                                    OR ([START_DATE]  BETWEEN @DayStart AND @DayEnd )) 
                    AND [ASSETS_NO] = @ASSETS_NO";
            dbResult = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbResult, "@ASSETS_NO", DbType.String, ASSETS_NO);
            GARRERIAMain.DbMain.AddInParameter(dbResult, "@DayStart", DbType.DateTime, DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbResult, "@DayEnd", DbType.DateTime, DayEnd);
          
            DataTable dtData = GARRERIAMain.DbMain.LoadDataTable(dbResult, "005_Data");
            
            // Each distinct task gives one grid row.
            string sqlTask = @"Select Distinct [ASSETS_NO], [TASK_ID], [TASK_NAME], [ASSETS_NAME], [FREQUENCY] from [BELRATO].[Job_Plan_Insp] (nolock) WHERE [ASSETS_NO] = @ASSETS_NO";
            DbCommand dbResultTask = GARRERIAMain.DbMain.GetSqlStringCommand(sqlTask);
            GARRERIAMain.DbMain.AddInParameter(dbResultTask, "@ASSETS_NO", DbType.String, ASSETS_NO);
            DataTable dtTask = GARRERIAMain.DbMain.LoadDataTable(dbResultTask, "Task");
            // Clone copies only the five columns of the distinct-task query, with no rows.
            DataTable dtResultSub = dtTask.Clone();
            dtResultSub.TableName = "Result_Data";
            
            int intDay = System.DateTime.DaysInMonth(DayStart.Year, DayStart.Month);
           
            // Adds "Day", then for each day n a pair "n" and "n_Note"; a 30-day month adds 61
            // columns in all.
            DataColumn newcol = dtResultSub.Columns.Add("Day");
            for (int i = 1; i <= intDay; i++)
            {
                DataColumn newcol2 = dtResultSub.Columns.Add(i.ToString());
                DataColumn newcol3 = dtResultSub.Columns.Add(i.ToString() + "_Note");
            }

            DataRow DR = dtData.Rows.Count > 0 ? dtData.Rows[0] : null;
            int i1 = 0;
            foreach (DataRow dr in dtTask.Rows)
            {
                DataRow newDr = dtResultSub.NewRow();
                i1 = i1 + 1;
                // The ASSETS_NO column is reused for a running row number 1, 2, 3 in task order,
                // not the asset number.
                newDr["ASSETS_NO"] = i1;
                newDr["TASK_ID"] = dr["TASK_ID"];
                newDr["TASK_NAME"] = dr["TASK_NAME"];
                newDr["ASSETS_NAME"] = dr["ASSETS_NAME"];
                newDr["FREQUENCY"] = dr["FREQUENCY"];
                // Every grid row gets the same text: the Start_Date of the first loaded plan row,
                // or an empty string when none was loaded.
                newDr["Day"] = DR != null ? DR["Start_Date"].ToString() : "";
                FillDateTime(newDr, intDay, dtData, DayStart, dr["TASK_ID"].ToString());
                dtResultSub.Rows.Add(newDr);
            }
            DataSource.Tables.Add(dtResultSub);

            DataTable tblDay = dtResultSub.Clone();
            tblDay.TableName = "Day";
            DataTable tblMonth = dtResultSub.Clone();
            tblMonth.TableName = "Month";
            DataRow rowDay = tblDay.NewRow();
            DataRow rowMonth = tblMonth.NewRow();
            // Labels each day column from the first plan row of any task on that day; days without
            // a row get empty strings in both tables.
            for (int i = 0; i <= intDay - 1; i++)
            {
                string s = i.ToString();
                // The match is exact equality with midnight of day i, so a Start_Date carrying a
                // time of day lands in no column.
                var lstTask = dtData.AsEnumerable().Where(x => x.Field<DateTime>("Start_Date") == DayStart.AddDays(i));
                DataTable tbl = lstTask.Any() ? lstTask.CopyToDataTable() : dtData.Clone();
                {
                    if (tbl.Rows.Count > 0)
                    {
                        DataRow row = tbl.Rows[0];
                        s = (i + 1).ToString();
                        // The label is day and month in "dd/MM/" form taken from the matched row's
                        // own DayStart column, while Month_Year is copied as stored.
                        rowDay[s] = Convert.ToDateTime(row["DayStart"].ToString()).ToString("dd/MM/");
                        rowMonth[s] = row["Month_Year"].ToString();
                    }
                    else 
                    {
                        s = (i + 1).ToString();
                        rowDay[s] = string.Empty;
                        rowMonth[s] = string.Empty;
                    }
                }
            }
            tblDay.Rows.Add(rowDay);
            tblMonth.Rows.Add(rowMonth);
            DataSource.Tables.Add(tblDay);
            DataSource.Tables.Add(tblMonth);

            // DataRpt is replaced only after all four tables have been added.
            DataRpt = DataSource;
        }

        /// <summary>
        /// Fills one task's grid row: for each day it finds that task's plan rows on that exact
        /// date and writes the value and note columns, or empty strings when there are none.
        /// </summary>
        private void FillDateTime(DataRow drNew, int intday, DataTable tbdt, DateTime dtStart, string TASK_ID)
        {
            for (int i = 0; i <= intday - 1; i++)
            {
                string s = i.ToString();
                // Filters on both the date and the task id, so each grid row shows only its own
                // task.
                var lstTask = tbdt.AsEnumerable().Where(x => x.Field<DateTime>("Start_Date") == dtStart.AddDays(i) && x.Field<string>("TASK_ID") == TASK_ID);
                DataTable tbl = lstTask.Any() ? lstTask.CopyToDataTable() : tbdt.Clone();
                {
                    if (tbl.Rows.Count > 0)
                    {
                        DataRow row = tbl.Rows[0];
                        s = (i + 1).ToString();
                        // Loop index i fills column i+1, so index 0 writes day "1"; only the first
                        // matching row's Plan_Qty is used and further rows on the same day are
                        // ignored.
                        drNew[s] = row["Plan_Qty"].ToString();
                        // The note holds a Status line and a Date line, each ending in CRLF, plus
                        // a Note line only when Remark is not blank; with an empty remark it reads
                        // "Status: X\r\nDate: dd/MM/\r\n".
                        string note = string.Concat("Status: ", row["Status"].ToString(), "\r\n");
                        note = string.Concat(note, "Date: ", Convert.ToDateTime(row["DayStart"]).ToString("dd/MM/"), "\r\n");
                        if (!string.IsNullOrWhiteSpace(row["Remark"].ToString()))
                        {
                            note = string.Concat(note, "Note: ", row["Remark"].ToString());
                        }
                        drNew[s + "_Note"] = note;
                    }
                    else
                    {
                        s = (i + 1).ToString();
                        drNew[s] = string.Empty;
                        drNew[s + "_Note"] = string.Empty;
                    }
                }
            }
        }


        /// <summary>
        /// Set data source of report from data in dataset
        /// </summary>
        public override void SetDataSource()
        {
            // The base class's tablename picks which of the four tables the report iterates as its
            // data member.
            DataSource = DataRpt;
            DataMember = tablename;
        }

        /// <summary>
        /// Get parameter of reports from proceduce name and it's param
        /// </summary>
        /// <param name="paraname">"param name of report = proceduce param name</param>
        /// <returns></returns>
        protected override string GetParameter(string paraname)
        {
            // Names with no case here, including "Signer" and "DDD2" from GetPrarameterList,
            // return an empty string.
            switch (paraname)
            {
                case "Company":
                    return GARRERIAMain.SystemVars.GetSystemVar("Company").ToString().Trim();
                case "Branch":
                    return GARRERIAMain.SystemVars.GetSystemVar("Division").ToString().Trim();
                case "User":
                    return GARRERIAMain.SystemVars.GetSystemVar("User").ToString().Trim();
                case "AppDate":
                    return GARRERIAMain.SystemVars.GetSystemVar("AppDate").ToString().Trim();
                case "AppUser":
                    return GARRERIAMain.SystemVars.GetSystemVar("InLoginName").ToString().Trim();
                case "Address":
                    return GARRERIAMain.SystemVars.GetSystemVar("CompanyAddress").ToString().Trim();
                case "TaxCode":
                    return GARRERIAMain.SystemVars.GetSystemVar("CompanyTaxCode").ToString().Trim();
                case "DDD":
                    // Eleven pieces alternate localized labels with today's day, month and year;
                    // the empty entries add nothing, so the result is label, day, label, month,
                    // label, year with only the spacing the localized texts carry.
                    string[] pDDD = new string[11];
                    pDDD[0] = GARRERIAMain.MsgManager.Localize("140196");
                    pDDD[1] = string.Empty;
                    pDDD[2] = DateTime.Today.Day.ToString();
                    pDDD[3] = string.Empty;
                    pDDD[4] = GARRERIAMain.MsgManager.Localize("140197");
                    pDDD[5] = string.Empty;
                    pDDD[6] = DateTime.Today.Month.ToString();
                    pDDD[7] = string.Empty;
                    pDDD[8] = GARRERIAMain.MsgManager.Localize("140198");
                    pDDD[9] = string.Empty;
                    pDDD[10] = DateTime.Today.Year.ToString();
                    return string.Concat(pDDD);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Get parameter list of report
        /// </summary>
        /// <returns></returns>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList listParam = new System.Collections.ArrayList();
            // Ten names are returned in this order; "Signer" and "DDD2" have no case in
            // GetParameter.
            int labelamt = listParam.Add("Company");
            int Label2 = listParam.Add("Branch");
            int LabelA_YLD = listParam.Add("User");
            int LabelA_YLD2 = listParam.Add("AppDate");
            int EMPLOYEE_NAME = listParam.Add("AppUser");
            int LabelAddress = listParam.Add("Address");
            int LabelTaxCode = listParam.Add("TaxCode");
            int LabelSigner = listParam.Add("Signer");
            int Loopcount3 = listParam.Add("DDD");
            int LOC = listParam.Add("DDD2");
            return listParam;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Report Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
