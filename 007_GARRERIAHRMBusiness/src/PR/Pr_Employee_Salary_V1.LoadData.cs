/*
 * Loads payroll salary rows into the shared DataSet through stored procedures, filtered by the
 * user's organization lists, the Day_Start–Day_End period and TimeKeepingType. LoadData refills
 * the table and builds View_DataTable_Total over it, then runs the column-position and extra-data
 * steps before accepting changes. LoadDataConfig loads the salary configuration for a form name
 * and rebuilds Column_Pos_Type from it. LoadEmptyData fetches the table structure, sets its
 * composite key, adds missing decimal columns and creates a per-employee helper table.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_V1 : ObjectBase
    {
        public override void LoadData()
        {
            string procedureName = "P3331036";
            System.Data.Common.DbCommand sqlStringCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(procedureName);
            sqlStringCommand.CommandType = System.Data.CommandType.StoredProcedure;
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(sqlStringCommand, "@pOrganizationID", System.Data.DbType.String, ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).UserInfo.ListOrganizationID);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(sqlStringCommand, "@pPrOrganizationID", System.Data.DbType.String, ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).UserInfo.ListPrOrganizationID);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(sqlStringCommand, "@pDay_Start", System.Data.DbType.DateTime, (object)this.Day_Start);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(sqlStringCommand, "@pDay_End", System.Data.DbType.DateTime, (object)this.Day_End);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(sqlStringCommand, "@pTimekeeping_Type", System.Data.DbType.String, (object)this.TimeKeepingType);
            // Existing rows are cleared first so the fill does not add to rows left from an
            // earlier load.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            // The table is taken again by name because LoadDataSet may have created it if it did
            // not exist before.
            base.DataTable = base.DataSet.Tables[base.TableName];
            this.View_DataTable_Total = new System.Data.DataView(base.DataTable);
            this.View_DataTable_Total.Sort = "Employee_Code,Employee_Name";
            // Keeps only rows whose seven Level_D0..Level_D6 columns are all 0 or null; a row with
            // Level_D2 = 1 is hidden from this view.
            this.View_DataTable_Total.RowFilter = "(Level_D0 = 0 Or Level_D0 = null) And (Level_D1 = 0 Or Level_D1 = null) And (Level_D2 = 0 Or Level_D2 = null) And (Level_D3 = 0 Or Level_D3 = null) And (Level_D4 = 0 Or Level_D4 = null) And (Level_D5 = 0 Or Level_D5 = null) And (Level_D6 = 0 Or Level_D6 = null)";
            this.CreateColumnPosTypeInView();
            this.LoadOtherDm();
            // Accepting changes last marks every row, including anything the two previous calls
            // changed, as unchanged, so later edits are the only ones tracked.
            base.DataSet.AcceptChanges();
        }

        /// <summary>
        /// On the first call this only creates the config object and returns; its period, form and
        /// type are set and Column_Pos_Type is built on later calls.
        /// </summary>
        public void LoadDataConfig(string _name_form)
        {
            this.c7cf66d81fa2ed8227f4f28985b6bbcf7 = _name_form;
            if (this.mPr_Employee_Salary_Config_V1 == null)
            {
                this.mPr_Employee_Salary_Config_V1 = new Pr_Employee_Salary_Config_V1(base.GARRERIAMain, true);
                return;
            }
            this.mPr_Employee_Salary_Config_V1.Day_Start = this.Day_Start;
            this.mPr_Employee_Salary_Config_V1.Day_End = this.Day_End;
            // Form name and timekeeping type are passed in upper case, so callers can pass either
            // case.
            this.mPr_Employee_Salary_Config_V1.FormName = this.c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper();
            this.mPr_Employee_Salary_Config_V1.Timekeeping_Type = this.TimeKeepingType.ToUpper();
            this.mPr_Employee_Salary_Config_V1.LoadData();
            // A new Hashtable replaces the old one, so positions from an earlier config load do
            // not carry over.
            this.Column_Pos_Type = new System.Collections.Hashtable();
            foreach (System.Data.DataRow current in this.mPr_Employee_Salary_Config_V1.DataTable.Rows)
            {
                // Deleted rows are skipped because reading their current column values throws.
                if (current.RowState != System.Data.DataRowState.Deleted)
                {
                    if (string.Compare(current["Pos_Type"].ToString(), string.Empty) != 0)
                    {
                        // Only rows whose Pos_Type is neither empty nor
                        // Pr_Calculate_Position_Type.NONE add an entry, keyed by the row's
                        // NextFormulaResult.
                        if (string.Compare(current["Pos_Type"].ToString(), Pr_Calculate_Position_Type.NONE) != 0)
                        {
                            this.UpdateColumnPosType(current["NextFormulaResult"].ToString(), current["Pos_Type"].ToString());
                        }
                    }
                }
            }
        }

        public override void LoadEmptyData()
        {
            string sqlCommand = string.Format("P3331099", base.TableName, "1");
            System.Data.Common.DbCommand sqlStringCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(sqlCommand);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            System.Data.DataTable mainTable = base.DataTable;
            // Rows are unique on DetailRefID, Employee_Code, Start_Date and End_Date together;
            // adding a second row with the same four values throws.
            System.Data.DataColumn[] keyColumns = new System.Data.DataColumn[4];
            keyColumns[0] = base.DataTable.Columns["DetailRefID"];
            keyColumns[1] = base.DataTable.Columns["Employee_Code"];
            keyColumns[2] = base.DataTable.Columns["Start_Date"];
            keyColumns[3] = base.DataTable.Columns["End_Date"];
            mainTable.PrimaryKey = keyColumns;
            for (int i = 0; i < Pr_Employee_Salary_V1.ARR_LIST_COLUMN_TMP.Length; i++)
            {
                // Each column is added only if absent, so calling this again on the same table
                // does not fail on duplicate names; new columns are decimal with default 0.
                if (!base.DataTable.Columns.Contains(Pr_Employee_Salary_V1.ARR_LIST_COLUMN_TMP[i]))
                {
                    System.Data.DataColumn workingColumn = new System.Data.DataColumn();
                    workingColumn.ColumnName = Pr_Employee_Salary_V1.ARR_LIST_COLUMN_TMP[i];
                    workingColumn.DataType = System.Type.GetType("System.Decimal");
                    workingColumn.DefaultValue = 0;
                    base.DataTable.Columns.Add(workingColumn);
                }
            }
            // The helper table is created once per DataSet and keyed on Employee_Code, so it holds
            // at most one row per employee.
            if (base.DataSet.Tables["_Pr_EMPLOYEE_TOTAL_NOT_ZERO"] == null)
            {
                System.Data.DataTable helperTable = new System.Data.DataTable("_Pr_EMPLOYEE_TOTAL_NOT_ZERO");
                helperTable.Columns.Add("Employee_Code", System.Type.GetType("System.String"));
                helperTable.Columns.Add("Pos_Row", System.Type.GetType("System.Boolean"));
                helperTable.Columns.Add("Pos_Diff_Config", System.Type.GetType("System.Boolean"));
                base.DataSet.Tables.Add(helperTable);
                System.Data.DataTable totalTable = base.DataSet.Tables["_Pr_EMPLOYEE_TOTAL_NOT_ZERO"];
                System.Data.DataColumn[] totalKeyColumns = new System.Data.DataColumn[1];
                totalKeyColumns[0] = base.DataSet.Tables["_Pr_EMPLOYEE_TOTAL_NOT_ZERO"].Columns["Employee_Code"];
                totalTable.PrimaryKey = totalKeyColumns;
            }
            // View_DataTable is the table's DefaultView, so its sort also applies to any other
            // code that uses that default view.
            this.View_DataTable = base.DataTable.DefaultView;
            this.View_DataTable.Sort = "Employee_Code,Employee_Name";
            this.LoadOtherDm();
        }
    }
}
