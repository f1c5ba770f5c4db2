/*
 * Loads an employee salary sheet from the stored procedure Pr_Calculate_Salary_Employee_New,
 * limited to the user's organization list, the Day_Start to Day_End range and the timekeeping
 * type. LoadData fills the table, builds a filtered total view sorted by employee and hands it to
 * UpdateTotalDM_BACH before LoadOtherDm runs. LoadEmptyData runs the same query but prepares
 * structure instead: a composite key, the extra columns listed in ARR_LIST_COLUMN_TMP and a
 * separate View_DataTable_Total table. LoadDataConfig reloads the column configuration and
 * rebuilds the Column_Pos_Type map from it.
 */
using System;
using System.Collections;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR {
    public partial class Pr_Employee_Salary_New: ObjectBase {
        public override void LoadData() {
            string sqlCommand = "Pr_Calculate_Salary_Employee_New";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            cmd.CommandType = CommandType.StoredProcedure;
            // A null organization list is sent as an empty string rather than a null parameter.
            GARRERIAMain.DbMain.AddInParameter(cmd, "LIST_ORGID_CHOOSE", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Day_Start", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Day_End", DbType.DateTime, Day_End);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@TIMEKEEPING_TYPE", DbType.String, this.TimeKeepingType);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@SHOW_COLUMN_EMPTY", DbType.Boolean, true);
            // The old rows are cleared so that LoadDataSet refills the table instead of adding
            // fresh rows to the previous result.
            if (this.DataTable != null) {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // The total view keeps rows whose currency is empty or one of the four listed IDs, and
            // sorting by EMPLOYEEID lets lookups by employee work on it.
            View_DataTable_Total = new DataView(this.DataTable);
            View_DataTable_Total.Sort = "EMPLOYEEID";
            View_DataTable_Total.RowFilter = "CURRENCYUNITID IS NULL OR CURRENCYUNITID IN ('TI00001','TI00002', 'TI00003', 'TI00004')";
            UpdateTotalDM_BACH(View_DataTable_Total);
            LoadOtherDm();
            // Loaded and computed values are marked unchanged, so they do not count as pending
            // edits.
            this.DataSet.AcceptChanges();
        }

        /// <summary>
        /// The form name is stored first, because an existing config object receives it
        /// upper-cased, along with the current dates and timekeeping type, before it reloads.
        /// </summary>
        public void LoadDataConfig(string _name_form) {
            c7cf66d81fa2ed8227f4f28985b6bbcf7 = _name_form;
            if (mPr_Employee_Salary_New_Config == null) {
                mPr_Employee_Salary_New_Config = new Pr_Employee_Salary_New_Config(GARRERIAMain, false);
            } else {
                mPr_Employee_Salary_New_Config.Day_Start = this.Day_Start;
                mPr_Employee_Salary_New_Config.Day_End = this.Day_End;
                mPr_Employee_Salary_New_Config.FormName = c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper();
                mPr_Employee_Salary_New_Config.Timekeeping_Type = TimeKeepingType.ToUpper();
            }

            mPr_Employee_Salary_New_Config.LoadData();
            // The map is rebuilt from scratch on every call, so entries from an earlier form or
            // period do not survive.
            Column_Pos_Type = new Hashtable();
            foreach (DataRow tmpSalary in mPr_Employee_Salary_New_Config.DataTable.Rows) {
                // Deleted rows, rows with an empty POSTYPE and rows set to NONE add no entry to
                // the map.
                if (tmpSalary.RowState != DataRowState.Deleted) {
                    if (!string.IsNullOrEmpty(tmpSalary[Pr_Employee_Salary_New_Config.POSTYPE].ToString())) {
                        if (tmpSalary[Pr_Employee_Salary_New_Config.POSTYPE].ToString() != Pr_Calculate_Position_Type.NONE) {
                            UpdateColumnPosType(tmpSalary[Pr_Employee_Salary_New_Config.COLUMNNAME].ToString(), tmpSalary[Pr_Employee_Salary_New_Config.POSTYPE].ToString());
                        }
                    }
                }
            }
        }
        public override void LoadEmptyData() {
            string sqlCommand = "Pr_Calculate_Salary_Employee_New";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            cmd.CommandType = CommandType.StoredProcedure;
            GARRERIAMain.DbMain.AddInParameter(cmd, "LIST_ORGID_CHOOSE", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Day_Start", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Day_End", DbType.DateTime, Day_End);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@TIMEKEEPING_TYPE", DbType.String, this.TimeKeepingType);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@SHOW_COLUMN_EMPTY", DbType.Boolean, true);
            if (this.DataTable != null) {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The invariant culture keeps sorting and filter comparisons the same on every
            // machine.
            this.DataTable.Locale = System.Globalization.CultureInfo.InvariantCulture;
            // Rows are keyed by employee, sign day, EPC code and organization together, so one
            // employee may appear once per combination.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["EMPLOYEEID"], this.DataTable.Columns["LATEST_DAY_SIGN"],
                this.DataTable.Columns["EPC_CODE"], this.DataTable.Columns["ORGANIZATIONID"] };
            // Only columns missing from the query result are added. For example, CS02 becomes a
            // string column defaulting to empty, while any other name becomes a Decimal column
            // defaulting to 0.
            for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++) {
                if (!this.DataTable.Columns.Contains(ARR_LIST_COLUMN_TMP[i])) {
                    if (ARR_LIST_COLUMN_TMP[i].StartsWith("CS")) { //kiểu string cs01, cs02
                        DataColumn column = new DataColumn{ColumnName = ARR_LIST_COLUMN_TMP[i], DataType = typeof(string), DefaultValue = string.Empty };
                        this.DataTable.Columns.Add(column);
                    } else {
                        DataColumn column = new DataColumn{ColumnName = ARR_LIST_COLUMN_TMP[i], DataType = System.Type.GetType("System.Decimal"), DefaultValue = 0 };
                        this.DataTable.Columns.Add(column);
                    }
                }
            }
            // This totals table is created only once per DataSet, keyed by EMPLOYEEID, so repeated
            // calls reuse it.
            if (this.DataSet.Tables["View_DataTable_Total"] == null) {
                //tổng phòng ban
                DataTable tableTotalDepart = new DataTable("View_DataTable_Total");
                DataColumn COLUMN1 = tableTotalDepart.Columns.Add("EMPLOYEEID", typeof(System.String));
                DataColumn COLUMN2 = tableTotalDepart.Columns.Add("CURRENCYUNITID", typeof(System.Decimal));
                DataColumn COLUMN3 = tableTotalDepart.Columns.Add("EXCOVERTIME", typeof(System.Decimal));
                this.DataSet.Tables.Add(tableTotalDepart);
                this.DataSet.Tables["View_DataTable_Total"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["View_DataTable_Total"].Columns["EMPLOYEEID"] };
            }
            View_DataTable = this.DataTable.DefaultView;
            View_DataTable.Sort = "EMPLOYEEID";
            View_DataTable_Total = this.DataSet.Tables["View_DataTable_Total"].DefaultView;
            View_DataTable_Total.Sort = "EMPLOYEEID";
            LoadOtherDm();
        }
    }
}
