/*
 * Time-keeping data work for a partial business class: it formats computed columns from their
 * joined source columns, checks the payroll lock, deletes leave reasons, reads reason-type flags
 * and loads time-work rows through stored procedures. UpdateAllColumn handles either one row or
 * every row of a table. It reads the shared static lists listColTypeLeftJoin and
 * listColTypeLeftJoinForward, and it writes each prefixed source column's value into the column
 * named by stripping the prefix. LoadData and LoadDataPage first check the requested payroll
 * organizations against the user's allowed list, then fill DataSet[TableName] and call
 * LoadOtherDm. LoadEmptyData picks a stored procedure by business version, switches the culture to
 * en-US, sets a three-column primary key, and then adds columns and static variables.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Data.OleDb;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using System.Threading;
using static GARRERIA.Base.Systems.GARRERIAGlobalFunction;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4 : ObjectBase
    {
        #region table temp

        #region[update All column]

        /// <summary>
        /// Định dạng lại số liệu đúng logic
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="dataRowTable"></param>
        /// <param name="dataTableConfig"></param>
        /// <param name="msg"></param>
        public static void UpdateAllColumn(DataTable dataTable, DataRow dataRowTable, DataTable dataTableConfig, ref string msg, bool isUpdateIndex = true)
        {
            // Exceptions are logged and their message is returned through msg rather than thrown,
            // so callers must inspect msg after the call to detect failure.
            try
            {
                string columnCode = string.Empty;

                //Bổ sung cột tham chiếu mã nhân viên
                if (isUpdateIndex)
                {
                    Add_List_Column_Tmp_Index(dataTableConfig);
                }

                // A non-null single row takes precedence and dataTable is then ignored; when both
                // arguments are null the method does nothing.
                if (dataRowTable != null)
                {
                    // Rows whose Is_Deleted value is true are left untouched.
                    if (!Convert.ToBoolean(dataRowTable[Hr_Employee.COL_Is_Deleted]))
                    {
                        columnCode = string.Empty;
                        for (int j = 0; j < listColTypeLeftJoin.Count; j++)
                        {
                            // Removes the Text_ColumeHeader prefix to get the target column name;
                            // for example, with a prefix of length 4 and a source name of length
                            // 10, Substring(4, 6) yields the last six characters.
                            columnCode = listColTypeLeftJoin[j].ToString().Substring(Hr_Work_Leave_Type.Text_ColumeHeader.Length, listColTypeLeftJoin[j].ToString().Length - Hr_Work_Leave_Type.Text_ColumeHeader.Length);
                            // Only target columns for which CheckColumnIsExpressionNew returns a
                            // non-empty string are written; every other column keeps its current
                            // value.
                            if (CheckColumnIsExpressionNew(columnCode, dataTableConfig) != string.Empty)
                            {
                                //Chệ đỊnh dạng trên chuỗi string
                                if (columnCode.StartsWith(Hr_Employee.COL_Is_Probationary))
                                {
                                    // Columns whose name begins with Is_Probationary are copied as
                                    // text, and only when CheckStringIsEqual returns true for the
                                    // current and source text. The continue skips the numeric
                                    // formatting below.
                                    if (CheckStringIsEqual(dataRowTable[columnCode].ToString(), dataRowTable[listColTypeLeftJoin[j].ToString()].ToString()))
                                        dataRowTable[columnCode] = dataRowTable[listColTypeLeftJoin[j].ToString()].ToString();
                                    continue;
                                }

                                //Format trên dữ liệu dạng số
                                short iDecimalDL = GetDecimalPlaces(columnCode, true, dataTableConfig);
                                // All other targets receive the source value through
                                // MiroRiaFormulaColumn.SetValue, rounded to the decimal places
                                // that GetDecimalPlaces finds for that column in dataTableConfig.
                                GARRERIA.Base.Business.MiroRiaFormulaColumn.SetValue(dataRowTable, columnCode, dataRowTable[listColTypeLeftJoin[j].ToString()], true, iDecimalDL);
                            }
                        }

                        // Same pass for the forward-prefixed columns. Because it runs second, a
                        // target column reached from both lists ends up with the forward value.
                        for (int j = 0; j < listColTypeLeftJoinForward.Count; j++)
                        {
                            columnCode = listColTypeLeftJoinForward[j].ToString().Substring(Hr_Work_Leave_Type.Text_ColumeHeader_Forward.Length, listColTypeLeftJoinForward[j].ToString().Length - Hr_Work_Leave_Type.Text_ColumeHeader_Forward.Length);
                            if (CheckColumnIsExpressionNew(columnCode, dataTableConfig) != string.Empty)
                            {
                                //Chệ đỊnh dạng trên chuỗi string
                                if (columnCode.StartsWith(Hr_Employee.COL_Is_Probationary))
                                {
                                    if (CheckStringIsEqual(dataRowTable[columnCode].ToString(), dataRowTable[listColTypeLeftJoinForward[j].ToString()].ToString()))
                                        dataRowTable[columnCode] = dataRowTable[listColTypeLeftJoinForward[j].ToString()].ToString();
                                    continue;
                                }

                                //Format trên dữ liệu dạng số
                                short iDecimalDL = GetDecimalPlaces(columnCode, true, dataTableConfig);
                                GARRERIA.Base.Business.MiroRiaFormulaColumn.SetValue(dataRowTable, columnCode, dataRowTable[listColTypeLeftJoinForward[j].ToString()], true, iDecimalDL);
                            }
                        }

                        // Closes any edit that the writes above opened on the row.
                        dataRowTable.EndEdit();
                    }
                }
                else if (dataTable != null)
                {
                    // Applies the same two passes as the single-row branch to each row of
                    // dataTable.
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        if (!Convert.ToBoolean(dataRow[Hr_Employee.COL_Is_Deleted]))
                        {
                            columnCode = string.Empty;
                            for (int j = 0; j < listColTypeLeftJoin.Count; j++)
                            {
                                columnCode = listColTypeLeftJoin[j].ToString().Substring(Hr_Work_Leave_Type.Text_ColumeHeader.Length, listColTypeLeftJoin[j].ToString().Length - Hr_Work_Leave_Type.Text_ColumeHeader.Length);
                                if (CheckColumnIsExpressionNew(columnCode, dataTableConfig) != string.Empty)
                                {
                                    //Chệ đỊnh dạng trên chuỗi string
                                    if (columnCode.StartsWith(Hr_Employee.COL_Is_Probationary))
                                    {
                                        if (CheckStringIsEqual(dataRow[columnCode].ToString(), dataRow[listColTypeLeftJoin[j].ToString()].ToString()))
                                            dataRow[columnCode] = dataRow[listColTypeLeftJoin[j].ToString()].ToString();
                                        continue;
                                    }

                                    //Format trên dữ liệu dạng số
                                    short iDecimalDL = GetDecimalPlaces(columnCode, true, dataTableConfig);
                                    GARRERIA.Base.Business.MiroRiaFormulaColumn.SetValue(dataRow, columnCode, dataRow[listColTypeLeftJoin[j].ToString()], true, iDecimalDL);
                                }
                            }

                            for (int j = 0; j < listColTypeLeftJoinForward.Count; j++)
                            {
                                columnCode = listColTypeLeftJoinForward[j].ToString().Substring(Hr_Work_Leave_Type.Text_ColumeHeader_Forward.Length, listColTypeLeftJoinForward[j].ToString().Length - Hr_Work_Leave_Type.Text_ColumeHeader_Forward.Length);
                                if (CheckColumnIsExpressionNew(columnCode, dataTableConfig) != string.Empty)
                                {
                                    //Chệ đỊnh dạng trên chuỗi string
                                    if (columnCode.StartsWith(Hr_Employee.COL_Is_Probationary))
                                    {
                                        if (CheckStringIsEqual(dataRow[columnCode].ToString(), dataRow[listColTypeLeftJoinForward[j].ToString()].ToString()))
                                            dataRow[columnCode] = dataRow[listColTypeLeftJoinForward[j].ToString()].ToString();
                                        continue;
                                    }

                                    //Format trên dữ liệu dạng số
                                    short iDecimalDL = GetDecimalPlaces(columnCode, true, dataTableConfig);
                                    GARRERIA.Base.Business.MiroRiaFormulaColumn.SetValue(dataRow, columnCode, dataRow[listColTypeLeftJoinForward[j].ToString()], true, iDecimalDL);
                                }
                            }

                            dataRow.EndEdit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged under the update-all-column message before its text is
                // handed back to the caller.
                ExceptionManager.SaveLogError(Hr_Payroll_Master_TimeSheet.MESSAGE_UPDATE_ALL_COLUMN, ex);
                msg = ex.Message;
            }
        }

        #endregion

        /// <summary>
        /// hàm check đã khoá bảng lương chưa
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                // The lock is looked up for this instance's TimeWorkTypeId and the given start
                // date.
                return Pr_Employee_Salary_Lock.CheckLockTimeWork(GARRERIAMain, TimeWorkTypeId, start_date);
            }
            catch
            {
                // Any exception yields false, which is the same result as an unlocked period.
                return false;
            }
        }

        /// <summary>
        /// Xoá dữ liệu nghiệp vụ
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public bool Delete_Leave_Reason(string condition)
        {
            try
            {
                // condition is passed unchanged to Hr_Employee_Leave.Delete_Leave_Reason; this
                // method returns true only when that call does.
                if (GARRERIA.HRMBusiness.HR.Hr_Employee_Leave.Delete_Leave_Reason(GARRERIAMain, condition))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so control falls through to return false.
                ExceptionManager.SaveLogError(Hr_Employee.MESSAGE_ERROR_DELETE, ex);
            }

            return false;
        }

        /// <summary>
        /// Lấy giá trị cột Is_Forget trong bảng Hr_Reason_Type
        /// </summary>
        /// <returns></returns>
        public string GetIs_Forget()
        {
            // Returns the stored _Is_Forget_I value instead of scanning Hr_Reason_Type rows the
            // way GetIs_Unknow does.
            return _Is_Forget_I;
        }

        /// <summary>
        /// Lấy giá trị cột Is_Unknow trong bảng Hr_Reason_Type
        /// </summary>
        /// <returns></returns>
        public string GetIs_Unknow()
        {
            // The Hr_Reason_Type table must already be present in DataSet for this scan to work.
            foreach (DataRow dr in DataSet.Tables[Hr_Reason_Type.TABLE_NAME].Rows)
            {
                // Deleted rows are skipped because reading their current field values throws.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // A row matches when its Is_Unknow flag is set, and
                    // the first such row wins.
                    if (!Convert.IsDBNull(dr[Hr_Reason_Type.Is_Unknow]) && Convert.ToBoolean(dr[Hr_Reason_Type.Is_Unknow]))
                    {
                        return dr[Hr_Reason_Type.Reason_Type_Id].ToString();
                    }
                }
            }

            // Returned when no live row has the flag set, including when the table is empty.
            return string.Empty;
        }

        /// <summary>
        /// Lấy biến PrOrganizationFilter
        /// </summary>
        /// <returns></returns>
        public string GetPrOrganizationFilter()
        {
            // Exposes the base-class filter through a public method on this type.
            return base.GetPrOrganizationFilter();
        }

        #endregion

        #region method load
        /// <summary>
        /// Load dữ liệu
        /// </summary> 
        public override void LoadData()
        {
            try
            {
                // Defaults to every payroll organization the user is allowed to see.
                string _strPrOrg = GARRERIAMain.UserInfo.ListPrOrganizationID;

                //check trường hợp danh sách loại thlương
                if (!string.IsNullOrEmpty(ListPrOrg))
                {
                    // Splits the requested list on commas; for example "A,,B" gives "A", "" and
                    // "B", and the empty item is skipped.
                    string str = ListPrOrg;
                    string[] ArrWork = str.Split(','); ;
                    for (int i = 0; i < ArrWork.Length; i++)
                    {

                        if (!string.IsNullOrEmpty(ArrWork[i]))
                        {
                            // Each requested payroll unit must appear as a whole item in the
                            // user's allowed list.
                            if (!GARRERIA.Base.Utilities.Functions.InListAbsolute(ArrWork[i], _strPrOrg))
                            {
                                // The message includes both the requested list and the names of
                                // the user's allowed organizations.
                                throw new Exception(string.Format(Hr_Payroll.PR_ORG_INFO_E004, ListPrOrg, GARRERIAMain.UserInfo.ListPrOrganizationName));
                            }
                        }
                    }
                    // After validation passes, the query is narrowed to the requested
                    // organizations.
                    _strPrOrg = ListPrOrg;
                }

                //DataCommon//DataCommon
                string sqlCommand = "usp_Hr_Time_Work_Personal_List";
                // The command is built from the procedure name and then switched to
                // StoredProcedure before any parameters are added.
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                dbCommand.CommandTimeout = GARRERIAMain.SQLCommandTimeout;
                dbCommand.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.ShareBusiness.HR.Hr_Function.Organization, DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.ShareBusiness.PR.Pr_Function.Pr_Organization, DbType.String, _strPrOrg);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.ShareBusiness.HR.Hr_Function.Employee, DbType.String, EmployeeId);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.ShareBusiness.HR.Hr_Time_Work_Type_Id.TABLE_NAME, DbType.String, TimeWorkTypeId);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.ShareBusiness.HR.Hr_Function.Day_Start, DbType.DateTime, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.ShareBusiness.HR.Hr_Function.Day_End, DbType.DateTime, Day_End);
                // This load always asks for all employees; LoadDataPage sends no such parameter.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.ShareBusiness.HR.Hr_Function.All_Employee, DbType.Boolean, true);

                if (DataTable != null)
                {
                    // Clearing existing rows first makes the fill start from an empty table rather
                    // than adding to the previous result.
                    DataTable.Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                // Re-reads the table reference so DataTable points at the table that LoadDataSet
                // filled.
                DataTable = DataSet.Tables[TableName];
                LoadOtherDm();

                // Marks the loaded rows as unchanged so later change tracking only sees edits made
                // after the load; LoadDataPage does not do this, so its rows keep whatever state
                // the fill gave them.
                DataSet.AcceptChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Load dữ liệu
        /// </summary> 
        public void LoadDataPage(int pageNumber, int pageSize)
        {
            try
            {
                // Page 0 is treated as page 1; any other value, including a negative one, is sent
                // unchanged.
                if (pageNumber == 0)
                    pageNumber = 1;

                string _strPrOrg = GARRERIAMain.UserInfo.ListPrOrganizationID;

                //check trường hợp danh sách loại thlương
                if (!string.IsNullOrEmpty(ListPrOrg))
                {
                    string str = ListPrOrg;
                    string[] ArrWork = str.Split(','); ;
                    for (int i = 0; i < ArrWork.Length; i++)
                    {

                        if (!string.IsNullOrEmpty(ArrWork[i]))
                        {
                            // Uses the same rule as LoadData: each non-empty requested item must
                            // appear as a whole entry in the user's list, otherwise the load stops
                            // with an exception.
                            if (!GARRERIA.Base.Utilities.Functions.InListAbsolute(ArrWork[i], _strPrOrg))
                            {
                                throw new Exception(string.Format(Hr_Payroll.PR_ORG_INFO_E004, ListPrOrg, GARRERIAMain.UserInfo.ListPrOrganizationName));
                            }
                        }
                    }
                    _strPrOrg = ListPrOrg;
                }

                //DataCommon//DataCommon
                string sqlCommand = "usp_Hr_Time_Work_PaginationIndex";
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                dbCommand.CommandTimeout = GARRERIAMain.SQLCommandTimeout;
                dbCommand.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.ShareBusiness.HR.Hr_Function.Organization, DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.ShareBusiness.PR.Pr_Function.Pr_Organization, DbType.String, _strPrOrg);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.ShareBusiness.HR.Hr_Function.Employee, DbType.String, EmployeeId);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.ShareBusiness.HR.Hr_Time_Work_Type_Id.TABLE_NAME, DbType.String, TimeWorkTypeId);
                // Page number and size are handed to the procedure; this command has no
                // All_Employee parameter.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.ShareBusiness.HR.Hr_Function.PageNumber, DbType.Int32, pageNumber);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.ShareBusiness.HR.Hr_Function.PageSize, DbType.Int32, pageSize);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.ShareBusiness.HR.Hr_Function.Day_Start, DbType.DateTime, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.ShareBusiness.HR.Hr_Function.Day_End, DbType.DateTime, Day_End);

                if (DataTable != null)
                {
                    DataTable.Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                LoadOtherDm();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Load dữ liệu config
        /// </summary> 
        public void LoadDataConfig(string _name_form)
        {
            // On the first call the config object is created and _name_form is not applied. Later
            // calls set FormName and reload, so the form name only takes effect from the second
            // call onward.
            if (mHr_Time_Work_Config == null)
                mHr_Time_Work_Config = new Hr_Time_Work_Config(GARRERIAMain, true);
            else
            {
                mHr_Time_Work_Config.FormName = _name_form;
                mHr_Time_Work_Config.LoadData();
            }
        }

        /// <summary>
        /// Lấy dữ liệu rỗng
        /// </summary>
        public override void LoadEmptyData()
        {
            // DataCommon
            string sqlCommand = "usp_Hr_Time_Work_Load_GetEmptyData";

            // Each nested check moves to a newer procedure while CompareVersion does not return -1
            // against the next threshold. For example, a version that passes the V30 and V40
            // checks but not V42 ends with the _V40 procedure.
            if (CompareVersion(GARRERIAMain.UserInfo.Business_Version, Business_Version_Value.StringToValueEnum( GARRERIA.ShareBusiness.HR.Hr_TypeChange.GARRERIA_BUS_V30)) != -1)
            {
                sqlCommand = "usp_Hr_Time_Work_Load_GetEmptyData_V30";
                if (CompareVersion(GARRERIAMain.UserInfo.Business_Version, Business_Version_Value.StringToValueEnum(GARRERIA.ShareBusiness.HR.Hr_TypeChange.GARRERIA_BUS_V40)) != -1)
                {
                    sqlCommand = "usp_Hr_Time_Work_Load_GetEmptyData_V40";
                    if (CompareVersion(GARRERIAMain.UserInfo.Business_Version, Business_Version_Value.StringToValueEnum(GARRERIA.ShareBusiness.HR.Hr_TypeChange.GARRERIA_BUS_V42)) != -1)
                    {
                        sqlCommand = "usp_Hr_Time_Work_Load_GetEmptyData_V42";
                    }
                }
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // Sets en-US on the current thread, the DataSet and the table, so culture-dependent
            // parsing and formatting of numbers and dates after this point follow en-US rules.
            CultureInfo culInfo = new CultureInfo("EN-US");            
            var threadCi = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = culInfo;
            DataSet.Locale = culInfo;
            DataTable = DataSet.Tables[TableName];
            DataTable.Locale = culInfo;
            // Employee_Id, Work_Date and Work_Time together form the key, so each row must be
            // unique on that trio. Assigning the key throws if the loaded rows already break it,
            // and once set, rows can be looked up by these three values.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[(GARRERIA.ShareBusiness.HR.Hr_Function.Employee_Id)], DataTable.Columns[GARRERIA.ShareBusiness.TimeKeeping.Hr_Time_Work.Work_Date], DataTable.Columns[GARRERIA.ShareBusiness.TimeKeeping.Hr_Time_Work.Work_Time] };

            // Runs before AddColumnTableT and before LoadVariablesStatic reads the
            // Hr_Work_Leave_Type table from DataSet.
            LoadOtherDm();
            string msg = string.Empty;
         
            AddColumnTableT(DataTable, ref msg);

            // The static variables are built from the Hr_Work_Leave_Type table of this instance's
            // DataSet.
            LoadVariablesStatic(GARRERIAMain,this.DataSet.Tables[Hr_Work_Leave_Type.TABLE_NAME]);
        }
        #endregion
    }

}
