/*
 * Loads rows of the Hr0009 table into the shared DataSet under the object's TableName, in three
 * ways: an empty load, a load filtered by a Day_Start/Day_End range plus caller and organization
 * filters, and a single-row load by ID. Each load clears the current DataTable, fills the DataSet
 * through DbMain, then points DataTable back at the filled table. The private helpers build SQL
 * fragments from the object's properties: the table name, a step match on Employee_Status, a
 * ListPrKey EXISTS clause and a date-filter word.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Priority : GARRERIA.Base.Classes.ObjectBase
    {
        #region Get String for Condition
        private string GetTableName()
        {
            return @"Hr0009";
        }
        /// <summary>
        /// A null or empty tableName falls back to GetTableName, so GetSelectFrom("") yields
        /// "Hr0009"; the concatenation adds nothing around the name.
        /// </summary>
        private string GetSelectFrom(string tableName = "")
        {
            if (string.IsNullOrEmpty(tableName))
            {
                tableName = GetTableName();
            }
            return string.Concat("", tableName, "");
        }
        /// <summary>
        /// An empty Step_Employee_Id gives an empty string whatever stepColumn is; otherwise an
        /// empty stepColumn gives just the Employee_Status parameter name, and a named column,
        /// STEP_1 by default, gives an OR LIKE fragment built around that parameter.
        /// </summary>
        private string GetStepCondition(string stepColumn = "STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                if (string.IsNullOrEmpty(stepColumn))
                {
                    return string.Concat("", base.GARRERIAMain.BuildParameterName("Employee_Status"), "");
                }
                string[] strArray = new string[]
                {
                    "OR ", stepColumn, "] LIKE '%','' + ", base.GARRERIAMain.BuildParameterName("Employee_Status"), "+ ','%'"
                };
                return string.Concat(strArray);
            }
            return string.Empty;
        }
        private string GetListPrKeyCondition()
        {
            if (!string.IsNullOrEmpty(ListPrKey))
            {
                return " OR EXISTS (SELECT * FROM Hr0013 WHERE (OrgID IN (SELECT ArrayData FROM Premiere.ufn_GARRERIA_CONVERT_STRING_TO_TABLE(ListPrOrganizationID,','))) OR (" +
                    "AssignedOrg IN (SELECT ArrayData FROM Premiere.ufn_GARRERIA_CONVERT_STRING_TO_TABLE(ListPrOrganizationID,',')))) AND ListPrKey=@ListPrKey)";
            }
            return string.Empty;
        }
        /// <summary>
        /// A null or empty Datefilter falls back to the word "Today".
        /// </summary>
        private string GetDateFilter()
        {
            if (!string.IsNullOrEmpty(Datefilter))
            {
                return Datefilter;
            }
            return "Today";
        }
        #endregion Get String for Condition

        public override void LoadEmptyData()
        {
            // WHERE 1=0 matches no row, so the load brings the table's columns without data.
            string sql = string.Concat("", GetSelectFrom(""), " WHERE 1=0");
            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clearing first keeps rows from an earlier load from staying in the table that
            // LoadDataSet fills again.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            // DataTable is re-read from the DataSet by TableName so it refers to the table just
            // filled; LoadOtherDm then runs on that state.
            base.DataTable = base.DataSet.Tables[base.TableName];
            base.LoadOtherDm();
        }
        public override void LoadData()
        {
            // The table name follows the FROM clause, and each row's Day_Start and Day_End are
            // compared with the Day_Start and Day_End parameters; DISTINCT drops duplicate rows
            // across the listed columns.
            string[] strArray = new string[]
            {
                @"
SELECT DISTINCT BEGIN_ID,Hr0009.Employee_ID,Day_Start,Day_End,Employee_Status,Status_Type,Shift_ID,Work_Shift_ID,Shift_Type,Work_Shift_Type,HireDate,TenantID,IsFromMobile,ReasonOther,Other_WorkShift_ID  FROM HR0009 WITH (NOLOCK) ",
                GetSelectFrom(""),
                @"
 
WHERE (( DATE_FORMAT(CONVERT(DATETIME,Hr0009.Day_Start,110),'%Y/%m/%d %H:%i:%s') >= ",
                base.GARRERIAMain.BuildParameterName("Day_Start"),
                " AND ",
                base.GARRERIAMain.BuildParameterName("Day_End"),
                "",
                base.GARRERIAMain.BuildParameterName("Day_Start"),
                " AND ",
                base.GARRERIAMain.BuildParameterName("Day_End"),
                "",
                base.GARRERIAMain.BuildParameterName("Day_Start"),
                " AND DATE_FORMAT(CONVERT(DATETIME,Hr0009.Day_End,110),'%Y/%m/%d %H:%i:%s') <=",
                base.GARRERIAMain.BuildParameterName("Day_End"),
                @"
),0))"
            };
            string sql = string.Concat(strArray);
            // The caller's Condittion is ANDed in only when it is neither empty nor the word
            // "filter".
            if (base.Condittion != string.Empty)
            {
                if (base.Condittion != "filter")
                {
                    sql = string.Concat(sql, " AND ", base.Condittion);
                }
            }
            // For any user whose organization differs from the fixed ID, the shared organization
            // filter is added with DepartmentID IN renamed to Organization_Id IN.
            if (base.GARRERIAMain.UserInfo.OrganizationID != "60F40C80-F017-4E0D-8504-CB83D77D9E31")
            {
                sql = string.Concat(sql, " AND ", base.GetOrganizationFilter().Replace("DepartmentID IN", "Organization_Id IN"));
            }
            // A non-empty ListPrOrganizationID adds the PR organization filter with DepartmentID
            // renamed to OrgID.
            if (base.GARRERIAMain.UserInfo.ListPrOrganizationID != "")
            {
                sql = string.Concat(sql, " AND ", base.GetPrOrganizationFilter().Replace("DepartmentID", "OrgID"));
            }
            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Both dates are bound as strings from this object's Day_Start and Day_End, under the
            // same names the SQL was built with.
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Day_Start", DbType.String, this.Day_Start);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Day_End", DbType.String, this.Day_End);
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            // Unlike the other two loads, this one does not call LoadOtherDm afterwards.
            base.DataTable = base.DataSet.Tables[base.TableName];
        }
        public override void LoadDataByID(object idvalue)
        {
            // TOP 1 limits the result to one row, matched on BEGIN_ID against the parameter named
            // after IdField.
            string[] strArray = new string[]
            {
                @"
SELECT TOP 1 Hr0009.Employee_ID,Day_Start,Day_End,Employee_Status,Status_Type,Shift_ID,Work_Shift_ID,Shift_Type,Work_Shift_Type,HireDate,TenantID,IsFromMobile,ReasonOther,Other_WorkShift_ID FROM HR0009 WITH (NOLOCK) ",GetSelectFrom(""),@"
 
WHERE Hr0009.BEGIN_ID=",base.IdField," and ",base.GARRERIAMain.BuildParameterName(base.IdField)
            };
            string sql = string.Concat(strArray);
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The ID is bound with IdFieldType, so idvalue must fit that type.
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, base.IdField, base.IdFieldType, idvalue);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            base.LoadOtherDm();
        }
    }
}
