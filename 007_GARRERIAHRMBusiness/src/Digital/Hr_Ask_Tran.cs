/*
 * Reads and creates rows of the HR_ASK_TRAN table through the ObjectBase data layer. All loaded
 * tables share one DataSet: the main table, plus lookup tables that LoadOtherDm adds once each,
 * plus the Hr_Ask_Type table. The public fields act as query inputs, so callers set Employee_Id,
 * Pr_Key, isManager and the Day_Start/Day_End window before calling AddNew, LoadDataByStep or
 * LoadData_All_ASK_TRANS. SQL is built with string.Format for status and language values, while
 * Pr_Key and Employee_Id travel as named command parameters. AddNew asks
 * Job_Tran_Config_Employee_Step.GetManager for the approver and copies the first row of each
 * returned table into the new row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Common;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.ASK;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Hr_Ask_Tran: GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Bound the date window that both period queries format into the SQL with
        /// Functions.ParseDate; LoadDataByStep uses it only when Pr_Key is non-empty.
        /// </summary>
        public DateTime Day_Start;
        public DateTime Day_End;
        /// <summary>
        /// Chooses between the two Pr_Key queries in LoadDataByStep; true adds the exclusion of
        /// draft, withdrawn and rejected rows.
        /// </summary>
        public Boolean isManager;
        public string
            Employee_Id = string.Empty,
            Pr_Key = string.Empty,
            ASK_TYPE = string.Empty;
        
        /// <summary>
        /// When isEmpty is true no data is loaded, but the field list is still built. LoadFields
        /// runs after LoadData in either case, so nothing reached from LoadData can depend on
        /// FieldCollection being filled.
        /// </summary>
        public Hr_Ask_Tran(GARRERIAMain garreriaMain, Boolean isEmpty, Boolean NoDanhMuc)
            :
            base(garreriaMain, "HR_ASK_TRAN", NoDanhMuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Creates a new list on every call instead of appending, so calling it twice does not
        /// duplicate entries. Every column is registered as DbType.String with the same flag,
        /// including the date and hour columns.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ask_Tran_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ask_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ask_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ask_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Key", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Cv_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Cv_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ask_Type", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Accept_Ask_Type", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Accept_Ask_Date", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_Start", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_End", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ask_Total_Hour", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ask_Total_Hour_Use", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pending_Emp", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pending_Pos_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Content_Email", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Confirm_Emp_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Confirm_Emp_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Confirm_Pos_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Confirm_Pos_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Register_Emp", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Register_Emp_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Register_Pos_Name", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Comment", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Temp_Reject", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Comment_Status_Id", DbType.String, true));

            // A single comma-and-space separated string of column names rather than a list.
            ExcludedFieldList = "Ask_Tran_Id, Ask_Id, Ask_Code, Ask_Name, Pr_Key, Employee_Id, TOTAL, Pending_Emp, Pending_Pos_Name";
        }

        public override void LoadEmptyData()
        {
            // The trailing 1 <> 1 is false for every row, so the load returns the table's columns
            // with no rows. This gives an empty table with the schema to which new rows can be
            // added.
            string strSql = string.Format("SELECT * FROM {0} WHERE STATUS_ID = [{1}] AND LANG_CODE = [{2}] AND 1 <> 1"
                , TableName, Job_Tran_Status.CANCEL, GARRERIAMain.MainLanguage);

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // Rebinds DataTable to the table in the DataSet so later edits and AddNew act on the
            // loaded table.
            DataTable = DataSet.Tables[TableName];

            // Tai cac bien khong thuoc lien ket Master Detail
            LoadOtherDm();
        }

        /// <summary>
        /// Does nothing when NoDanhmuc is set. Otherwise each lookup is loaded only if no table of
        /// that name is in the DataSet yet, so repeated calls do not reload or duplicate tables.
        /// Every lookup is filtered to the EN language code rather than MainLanguage.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("HR_ASK") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_ASK", "*", "LANG_CODE = [EN]");
                }

                if (DataSet.Tables.IndexOf("HR_ASK_TYPE") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_ASK_TYPE", "*", "LANG_CODE = [EN]");
                }

                if (DataSet.Tables.IndexOf("HR_DM_HOTEL") < 0)
                {
                    // Only the id and name columns are loaded here; the position and status
                    // lookups below likewise take a column subset, while HR_ASK, HR_ASK_TYPE and
                    // HR_DM_LEVEL_JOB take all columns.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_DM_HOTEL", "HOTEL_ID, HOTEL_NAME", "LANG_CODE = [EN]");
                }

                if (DataSet.Tables.IndexOf("HR_DM_KIND_OF_EXPENSE") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_DM_KIND_OF_EXPENSE", "KIND_OF_EXPENSE_ID, KIND_OF_EXPENSE_NAME", "LANG_CODE = [EN]");
                }

                if (DataSet.Tables.IndexOf("HR_DM_LEVEL_JOB") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_DM_LEVEL_JOB", "*", "LANG_CODE = [EN]");
                }

                if (DataSet.Tables.IndexOf("HR_DM_POSITION") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_DM_POSITION", "POSITION_ID, POS_CODE, POSITION_NAME", "LANG_CODE = [EN]");
                }

                if (DataSet.Tables.IndexOf("JOB_TRAN_STATUS") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "JOB_TRAN_STATUS", "STATUS_ID, STATUS_NAME, STATUS_NOTE", "LANG_CODE = [EN]");
                }

                if (DataSet.Tables.IndexOf("Hr_Ask_Type") < 0)
                {
                    // This table comes from Hr_Ask_Type.ASK_TYPE rather than from the database
                    // lookup loader used above.
                    DataSet.Tables.Add(Hr_Ask_Type.ASK_TYPE(GARRERIAMain));
                }
            }
        }

        public override void LoadData()
        {
            // Adds nothing to the base load; it exists only as the overridable entry point the
            // constructor calls.
            base.LoadData();
        }

        public override DataRow AddNew()
        {
            // The new row starts as a draft with HI_TYPE "1"; the approver fields are then filled
            // from the step configuration for this employee and the ask process code.
            DataRow theRow = base.AddNew();
            theRow["HI_TYPE"] = "1";
            theRow["STATUS_ID"] = Job_Tran_Status.DRAFT;

            DataSet set = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, "1", Employee_Id, string.Empty, null, Global_Config.ProcessCode.HR_PROCESS_CODE_ASK);
            // Each table in the GetManager result is optional and is checked by name and row count
            // before use. Only the first row is read, so if HR_DM_POSITION returns two positions,
            // only the first POSITION_ID reaches CONFIRM_POS_CODE. A missing or empty table leaves
            // that column as the base AddNew set it.
            if (set.Tables.IndexOf("HR_DM_POSITION") >= 0)
            {
                if (set.Tables["HR_DM_POSITION"].Rows.Count > 0)
                {
                    theRow["CONFIRM_POS_CODE"] = set.Tables["HR_DM_POSITION"].Rows[0]["POSITION_ID"];
                    // Set only when a confirming position was found, together with
                    // CONFIRM_POS_CODE.
                    theRow["PENDING_POS_NAME"] = 0;
                }
            }
            if (set.Tables.IndexOf("HR_VIEW_EMPLOYEE_LIST") >= 0)
            {
                if (set.Tables["HR_VIEW_EMPLOYEE_LIST"].Rows.Count > 0)
                {
                    theRow["CONFIRM_EMP_ID"] = set.Tables["HR_VIEW_EMPLOYEE_LIST"].Rows[0]["EMPLOYEE_ID"];
                }
            }
            if (set.Tables.IndexOf("HR_DM_POSITION1") >= 0)
            {
                if (set.Tables["HR_DM_POSITION1"].Rows.Count > 0)
                {
                    // HR_DM_POSITION1 is a second position table in the result; its first
                    // POSITION_ID becomes the registering employee's position.
                    theRow["REGISTER_POS_NAME"] = set.Tables["HR_DM_POSITION1"].Rows[0]["POSITION_ID"];
                }
            }

            return theRow;
        }

        /// <summary>
        /// Load data quyen view danh sach tu nguoi duyet
        /// </summary>
        public void LoadDataByStep()
        {
            // Rows from an earlier load are dropped before the new result is loaded into the same
            // named table.
            DataTable.Clear();

            string strSql = string.Empty;
            if (Pr_Key == string.Empty)
            {
                // Employee path: only rows of @EMPLOYEE_ID are returned, because QueryPrKey yields
                // its always-true text here. The joined position names use the session language,
                // while the view rows use MainLanguage.
                strSql = string.Format(@"
                    select M.*,C.POSITION_ID CP_ID, C.POS_CODE CP_CODE,C.POSITION_NAME CP_NAME, C.POS_LEVEL, C.POS_LEVEL_NAME
                    from v_hr_ask_tran M left join hr_dm_position C on C.POSITION_ID = M.REGISTER_POS_NAME and C.LANG_CODE = '{4}'
                    where  M.Employee_Id = @EMPLOYEE_ID and M.STATUS_ID <> '{0}' and M.LANG_CODE = '{1}' and ({2}) And TYPE_ID = '{3}'                     
                    ", Job_Tran_Status.CANCEL, GARRERIAMain.MainLanguage, QueryPrKey(), Global_Config.Approve_Status.PENDING, GARRERIAMain.SessionObject.Lang_code);
            }

            // Key path: there is no employee filter. Rows must match the QueryPrKey condition and
            // lie wholly inside the window. For a window from the 1st to the 31st, a request from
            // the 30th to the 2nd of the next month is left out because Day_End exceeds the end.
            if (Pr_Key != string.Empty)
            {
                // Managers see no draft, withdrawn or rejected requests, so only requests that
                // were submitted and are still live reach the approver list.
                if (isManager)
                {
                    strSql = string.Format(@"
                        select M.*,C.POSITION_ID CP_ID, C.POS_CODE CP_CODE,C.POSITION_NAME CP_NAME, C.POS_LEVEL, C.POS_LEVEL_NAME
                        from v_hr_ask_tran M left join hr_dm_position C on C.POSITION_ID = M.REGISTER_POS_NAME and C.LANG_CODE = '{9}'
                        where  M.STATUS_ID <> '{0}' and M.LANG_CODE = '{1}' and ({2}) And TYPE_ID = '{3}' 
                        and(M.Day_Start >= '{4}' And M.Day_End <= '{5}') ANd M.STATUS_ID != '{6}' ANd M.STATUS_ID != '{7}' And M.STATUS_ID != '{8}'
                            ", Job_Tran_Status.CANCEL, GARRERIAMain.MainLanguage, QueryPrKey(), Global_Config.Approve_Status.PENDING, Functions.ParseDate(Day_Start), Functions.ParseDate(Day_End)
                        , Job_Tran_Status.DRAFT, Job_Tran_Status.WITHDRAW, Job_Tran_Status.REJECT, GARRERIAMain.SessionObject.Lang_code);
                }
                else
                {
                    // Non-managers get every status except cancelled within the window.
                    strSql = string.Format(@"
                        select M.*,C.POSITION_ID CP_ID, C.POS_CODE CP_CODE,C.POSITION_NAME CP_NAME, C.POS_LEVEL, C.POS_LEVEL_NAME
                        from v_hr_ask_tran M left join hr_dm_position C on C.POSITION_ID = M.REGISTER_POS_NAME and C.LANG_CODE = '{9}'
                        where M.STATUS_ID <> '{0}' and M.LANG_CODE = '{1}' and ({2}) And TYPE_ID = '{3}' 
                        and(M.Day_Start >= '{4}' And M.Day_End <= '{5}')
                            ", Job_Tran_Status.CANCEL, GARRERIAMain.MainLanguage, QueryPrKey(), Global_Config.Approve_Status.PENDING, Functions.ParseDate(Day_Start), Functions.ParseDate(Day_End)
                        , Job_Tran_Status.DRAFT, Job_Tran_Status.WITHDRAW, Job_Tran_Status.REJECT, GARRERIAMain.SessionObject.Lang_code);
                }
            }
                        

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The same parameters are bound whichever query was built; @PR_KEY is read only
            // through the QueryPrKey text and @EMPLOYEE_ID only by the employee query.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.String, Pr_Key);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "ASK_TYPE", DbType.String, ASK_TYPE);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "COMPANY_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Loads the period's fully approved requests into the main table and then copies each
        /// row's Ask_Id into Hr_Ask_Id. That copy needs a Hr_Ask_Id column in the loaded table;
        /// without one, the DataRow indexer throws ArgumentException.
        /// </summary>
        public void LoadData_All_ASK_TRANS()
        {
            // Only requests fully approved at both status levels are returned. Pending_Emp must be
            // below 1, and Day_Start must fall on or after the start of the period, while Day_End
            // only has to fall on or before the end.
            string strSql = string.Format(@"
                        select * from V_HR_ASK_TRAN where STRING_ID like '%ERP_ORTEM%' and (Day_Start >= '{0}' And Day_End <= '{1}') and Ask_id not like 'AB6084581%' and STATUS_ID = '{2}'
                        and Pending_Emp < 1 and Comment_Status_Id = '{3}'
                            ", Functions.ParseDate(Day_Start), Functions.ParseDate(Day_End), Job_Tran_Status.APPROVED, GARRERIA.HRMBusiness.Common.Approve_Status.APPROVED);
            
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Runs over every loaded row; an empty result simply skips the loop.
            foreach(DataRow row in DataTable.Rows)
            {
                row["Hr_Ask_Id"] = row["Ask_Id"];
            }
        }
        /// <summary>
        /// Lay cac Key
        /// </summary>
        public string QueryPrKey()
        {
            // Pr_Key must not be null here because Equals is called on it; the field starts as
            // string.Empty.
            if (!Pr_Key.Equals(string.Empty))
            {
                return "STRING_ID LIKE '%' + @PR_KEY + '%'";
            }

            // An always-true condition is returned when Pr_Key is empty, and this text is placed inside the
            // parentheses of the WHERE clause.
            return "1 = 1";
        }
    }
}
