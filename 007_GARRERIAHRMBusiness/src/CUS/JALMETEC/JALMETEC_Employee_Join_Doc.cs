/*
 * Loads and saves rows of one table for the signed-in employee through the ObjectBase data layer,
 * plus the lookup tables shown beside them. The constructor can load rows, then registers the
 * field list; LoadOtherDm adds lookup tables to the same DataSet; UpdateData stamps workflow
 * columns on changed rows before the base save runs. Several public fields are inputs that must be
 * set before the call that reads them: Fr_Key and Is_View shape LoadData's filter, Step_Id drives
 * UpdateData, Day_Start and Day_End feed Procedure, and Pr_Key feeds ProcedureByPrKey. Every
 * loader fills this.DataSet under this.TableName and then points this.DataTable at that table.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.CUS.JALMETEC
{
    /// <summary>
    /// The public fields are inputs read by the loaders and by UpdateData, not mapped columns; the
    /// column list is built in LoadFields.
    /// </summary>
    public class JALMETEC_Employee_Join_Doc : ObjectBase
    {
        /// <summary>
        /// Must hold a GUID string before ProcedureByPrKey runs, because the empty default makes
        /// Guid.Parse throw a FormatException.
        /// </summary>
        public string Pr_Key = string.Empty;
        public string Employee_Id = string.Empty;
        public string Type_Major = string.Empty;
        /// <summary>
        /// Passed with Day_End as the DayStart and DayEnd parameters of Procedure; if never
        /// assigned, both are DateTime.MinValue.
        /// </summary>
        public DateTime Day_Start;
        public DateTime Day_End;
        /// <summary>
        /// Read only by UpdateData: it is copied into STEP_ID for rows that fail checkAcconceptEmp,
        /// or lowered by one for rows that pass it.
        /// </summary>
        public int Step_Id;
        /// <summary>
        /// When true and Condittion is empty, LoadData limits rows to those whose EMP_ID is the
        /// signed-in employee instead of applying the KIND_DOC rule.
        /// </summary>
        public bool Is_View;
        /// <summary>
        /// Optional GUID string; when it is non-empty, LoadData adds an FR_KEY filter and parses it
        /// with Guid.Parse, which throws on any non-GUID text.
        /// </summary>
        public string Fr_Key = string.Empty;

        #region “Constructor”
        /// <summary>
        /// Field initializers run before this body, so the LoadData call here sees an empty Fr_Key
        /// and a false Is_View and, if Condittion is empty, applies the KIND_DOC filter. LoadFields
        /// runs whether or not rows were loaded.
        /// </summary>
        public JALMETEC_Employee_Join_Doc(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc) : base(garreriaMain, "JALMETEC_EMPLOYEE_JOIN_DOCINFO", nodanhmuc)
        {
            if (!isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the
            // registered fields rather than appending duplicates. Each of the 42 calls below
            // passes an expression that evaluates to true as the last argument.
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.String, (1 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMP_ID", DbType.String, (2 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMP_TN", DbType.String, (3 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DOC_ID", DbType.Int32, (4 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "E_ACTION_FLAG", DbType.String, (5 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STEP_ID", DbType.Int32, (6 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTION_FLAG", DbType.String, (7 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORDER_BY", DbType.Int32, (8 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOIN_STATUS", DbType.String, (9 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCEPT_EMP_ID", DbType.String, (10 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOIN_DATE", DbType.DateTime, (11 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REASON", DbType.String, (12 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LAST_DATE", DbType.DateTime, (13 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LAST_USER", DbType.String, (14 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BRCH_ID", DbType.String, (15 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LV_TYPE", DbType.String, (16 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LV_ID", DbType.String, (17 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AT_TYPE", DbType.String, (18 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AT_ID", DbType.String, (19 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.String, (20 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DATE", DbType.String, (21 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_REMARK", DbType.String, (22 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ATT_TYPE", DbType.String, (23 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, (24 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPE_OF_DISCIPLINE", DbType.String, (25 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DIS_DAYS", DbType.Int32, (26 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EFFECTIVE", DbType.DateTime, (27 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RELEASEDDATE", DbType.DateTime, (28 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UIN", DbType.String, (29 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", DbType.Int32, (30 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAVEL", DbType.String, (31 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAVEL_ADD", DbType.String, (32 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REASON_ADD", DbType.String, (33 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BEGIN_LEAVE", DbType.DateTime, (34 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BEGIN_DATE_WORK", DbType.DateTime, (35 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REASON_CANCEL", DbType.String, (36 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_CANCEL", DbType.String, (37 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_CANCEL", DbType.DateTime, (38 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEE_DAY", DbType.DateTime, (39 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BPPS_FR_KEY", DbType.String, (40 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BPD_FR_KEY", DbType.String, (41 > 0)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY_WOT", DbType.String, (42 > 0)));
            // Comma-separated list of table and view names, assigned after the field collection is
            // complete.
            this.ExcludedFieldList = "BSA,BHA,HRM_EMPLOYEEINFO,JALMETEC_EMPLOYEE_JOINACTION,JALMETEC_EMPLOYEE_RECEIVE,V_POSITION,HRM_DEPARTMENT,JALMETEC_TYPEOFDIS,JALMETEC_JOIN_DOCINFO,HRP_GROUP,HRP_LEAVE,HRP_PLAN_DETAIL,HRP_PLAN,V_BPPS,BPD,BPA,V_BSA_STAFF,HRM_WORK_PERMIT,HRM_ANNUALLEAVE_REGISTERED,HRM_ANNUALLEAVE,HRM_RESIGN,V_EMPLOYEE_WOT_COMP,V_POSITION2,V_HRM_ATTENDANCE_REGISTER_NEW,V_JALMETEC_HOSPITAL_BOOK,LIST,V_BSA_WOT,BIT_BYPASS_AUDIT_LV,V_HRP_BOOKING_LV,V_POSITION_EMPLOYEE";

        }
        public override void LoadOtherDm()
        {
            // Each lookup block runs only when no table of that name is in the DataSet yet, so a
            // second call neither reloads it nor trips the duplicate-name exception that
            // DataSet.Tables.Add raises.
            if (this.DataSet.Tables.IndexOf("JALMETEC_JOIN_DOCINFO") == -1)
            {
                DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "JALMETEC_JOIN_DOCINFO", "GARRERIA_WEB", null);
            }
            if (this.DataSet.Tables.IndexOf("JALMETEC_TYPE_DOCUMENT") == -1)
            {
                // Copies the ItemCombobox list into a two-column table, with Id in STEP_ID and
                // Name in STEP_NAME, so it lines up with the STEP_ID field registered in
                // LoadFields. Columns added by name alone hold strings, and an empty list still
                // yields an empty table that is added.
                List<ItemCombobox> listTypeDoc = JALMETEC_Static.GetTypeDocument(GARRERIAMain);
                DataTable dt = new DataTable("JALMETEC_TYPE_DOCUMENT");
                DataColumn dcl = dt.Columns.Add("STEP_ID");
                DataColumn dcn = dt.Columns.Add("STEP_NAME");
                foreach (ItemCombobox item in listTypeDoc)
                {
                    DataRow dr = dt.NewRow();
                    dr[dcl.ColumnName] = item.Id;
                    dr[dcn.ColumnName] = item.Name;
                    dt.Rows.Add(dr);
                }
                this.DataSet.Tables.Add(dt);
            }
            if (this.DataSet.Tables.IndexOf("LIST_STATUS_EMP") == -1)
            {
                // Same pattern, keyed by ORDER_BY, the column that UpdateData sets to FINISH or
                // NOT_SEEN.
                List<ItemCombobox> listStatusEmp = JALMETEC_Static.GetTypeManager(GARRERIAMain);
                DataTable dt = new DataTable("LIST_STATUS_EMP");
                DataColumn dcl = dt.Columns.Add("ORDER_BY");
                DataColumn dcn = dt.Columns.Add("STEP_NAME");
                foreach (ItemCombobox item in listStatusEmp)
                {
                    DataRow dr = dt.NewRow();
                    dr[dcl.ColumnName] = item.Id;
                    dr[dcn.ColumnName] = item.Name;
                    dt.Rows.Add(dr);
                }
                this.DataSet.Tables.Add(dt);
            }
            if (this.DataSet.Tables.IndexOf("JALMETEC_STATUS_EMERGENCY") == -1)
            {
                // Same pattern, keyed by LIST_STATUS, which is not among the fields registered in
                // LoadFields.
                List<ItemCombobox> listStatusEmp = JALMETEC_Static.GetStatusEmergency(GARRERIAMain);
                DataTable dt = new DataTable("JALMETEC_STATUS_EMERGENCY");
                DataColumn dcl = dt.Columns.Add("LIST_STATUS");
                DataColumn dcn = dt.Columns.Add("STATUS_NAME");
                foreach (ItemCombobox item in listStatusEmp)
                {
                    DataRow dr = dt.NewRow();
                    dr[dcl.ColumnName] = item.Id;
                    dr[dcn.ColumnName] = item.Name;
                    dt.Rows.Add(dr);
                }
                this.DataSet.Tables.Add(dt);
            }
            if (this.DataSet.Tables.IndexOf("JALMETEC_STATUS_TYPE") == -1)
            {
                // Keyed by STATUS to match the Int32 STATUS field, although this lookup column
                // holds strings.
                List<ItemCombobox> listStatusEmp = JALMETEC_Static.GetStatus(GARRERIAMain);
                DataTable dt = new DataTable("JALMETEC_STATUS_TYPE");
                DataColumn dcl = dt.Columns.Add("STATUS");
                DataColumn dcn = dt.Columns.Add("STATUS_NAME");
                foreach (ItemCombobox item in listStatusEmp)
                {
                    DataRow dr = dt.NewRow();
                    dr[dcl.ColumnName] = item.Id;
                    dr[dcn.ColumnName] = item.Name;
                    dt.Rows.Add(dr);
                }
                this.DataSet.Tables.Add(dt);
            }
            if (this.DataSet.Tables.IndexOf("HRM_DEPARTMENT") == -1)
            {
                // Departments and, below, positions are loaded through LoadLocalizedTable with
                // their id and name column names as arguments.
                DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_DEPARTMENT", "HRM_DEPT_ID", "HRM_DEPARTMENT_NAME");
            }
            if (this.DataSet.Tables.IndexOf("HRM_POSITION") == -1)
            {
                DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_POSITION", "HRM_POS_ID", "HRM_POSITION_NAME");
            }
        }
        /// <summary>
        /// Walks every row in the table and rewrites workflow fields only on rows the user added
        /// or edited, then hands the whole table to the base save inside the caller's
        /// transaction.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Unchanged rows are skipped so that loading a list and saving it does not restamp
                // every entry with the current user and time; deleted rows cannot be read or written.
                if (dr.RowState == DataRowState.Unchanged || dr.RowState == DataRowState.Deleted) continue;
                // A DBNull EMP_ID becomes an empty string here. For a matching row, ORDER_BY
                // becomes FINISH and STEP_ID moves back one step: with Step_Id 3 it is set to 2,
                // while with Step_Id 0 it keeps whatever value the row already had.
                if (JALMETEC_Static.checkAcconceptEmp(dr["EMP_ID"].ToString(), GARRERIAMain.UserInfo.EmployeeId))
                {
                    dr["ORDER_BY"] = JALMETEC_Static.FINISH;
                    if (this.Step_Id > 0)
                    {
                        dr["STEP_ID"] = Step_Id - 1 ;
                    }
                }
                else
                {
                    // For a row that does not match, STEP_ID takes Step_Id unchanged, ORDER_BY is
                    // reset to NOT_SEEN, and the signed-in employee is recorded as ACCEPT_EMP_ID.
                    dr["STEP_ID"] = Step_Id;
                    dr["ORDER_BY"] = JALMETEC_Static.NOT_SEEN;
                    dr["ACCEPT_EMP_ID"] = GARRERIAMain.UserInfo.EmployeeId;
                }
                // Both branches stamp the current time and the signed-in user's UserID, which is a
                // different value from the EmployeeId used above.
                dr["JOIN_DATE"] = DateTime.Now;
                dr["LAST_USER"] = GARRERIAMain.UserInfo.UserID;
                // EndEdit commits the row's pending edits before the save reads it.
                dr.EndEdit();
            }
            // The base save runs after the loop so it sees the stamped values, and it uses the
            // caller's transaction.
            base.UpdateData(tran);
        }
        public override void LoadEmptyData()
        {
            // TOP 0 returns no rows, so the table gets the columns but stays empty and ready for
            // new entries.
            string strSQL = StringTool.AddString("SELECT TOP 0  * FROM ", this.TableName, " WITH(NOLOCK) ");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // This is the only loader here that also adds the lookup tables.
            this.LoadOtherDm();
        }
        public override void LoadData()
        {
            // The query is built in pieces. For example, with Fr_Key empty, Is_View false and
            // Condittion empty, the result is "SELECT * FROM <table> WITH(NOLOCK) WHERE (KIND_DOC
            // = 1 OR (KIND_DOC = 2 AND EMP_ID = @EMP_ID))".
            string strSQL = StringTool.AddString("SELECT * FROM ", this.TableName, " WITH(NOLOCK) ");
            if (!StringTool.IsEmpty(Fr_Key, string.Empty))
            {
                strSQL = StringTool.AddString(strSQL, "WHERE FR_KEY = @Fr_Key ");
            }
            // The employee-based filter applies only when Condittion is empty; when Condittion
            // holds text, only the ORDER BY clause is appended, so rows are not narrowed to the
            // signed-in employee.
            if (StringTool.IsEmpty(this.Condittion, string.Empty))
            {
                if (Is_View)
                {
                    // The keyword is WHERE when no FR_KEY clause came first, and AND when it did.
                    strSQL = StringTool.AddString(strSQL, StringTool.IsEmpty(Fr_Key, string.Empty) ? "WHERE " : "AND ", "EMP_ID = @EMP_ID ");
                }
                else
                {
                    // Rows with KIND_DOC 1 are returned for everyone, and rows with KIND_DOC 2
                    // only for the signed-in employee.
                    strSQL = StringTool.AddString(strSQL, StringTool.IsEmpty(Fr_Key, string.Empty) ? "WHERE " : "AND ", "(KIND_DOC = 1 OR (KIND_DOC = 2 AND EMP_ID = @EMP_ID)) ");
                }
            }
            else
            {
                strSQL = StringTool.AddString(strSQL, "ORDER BY ORDER_BY ");
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            if (!StringTool.IsEmpty(Fr_Key, string.Empty))
            {
                // Fr_Key is parsed once more here, so any text that is not a GUID throws before
                // the query runs.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@FR_KEY", DbType.String, Guid.Parse(Fr_Key));
            }
            // @EMP_ID is added on every path, including those whose SQL does not reference it.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@EMP_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        public override void LoadDataByFrkey(object fr_key)
        {
            string strSQL = StringTool.AddString("SELECT * FROM ", this.TableName, " WITH(NOLOCK) ");
            // Rows must match both the given key and the signed-in employee, so another employee's
            // rows with the same FR_KEY are not loaded.
            strSQL = StringTool.AddString(strSQL, "WHERE FR_KEY = @FR_KEY AND EMP_ID = @EMP_ID  ");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // A null fr_key throws NullReferenceException on ToString, and any text that is not a
            // GUID throws FormatException.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@FR_KEY", DbType.String, Guid.Parse(fr_key.ToString()));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@EMP_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        public override void LoadDataByID(object idvalue)
        {
            // TOP 0 yields an empty table with the columns whatever idvalue is, but idvalue must
            // still parse as a GUID or the method throws.
            string strSQL = StringTool.AddString("SELECT TOP 0  * FROM ", this.TableName, " WITH(NOLOCK) ");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.String, Guid.Parse(idvalue.ToString()));
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        public void Procedure()
        {
            // Runs a stored procedure over the Day_Start to Day_End range and loads its result
            // into the same table.
            string strSQL = "CUS_JALMETEC_EMPLOYEE_JOIN_DOC_PROC";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            dbCommand.CommandType = CommandType.StoredProcedure;
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "DayStart", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "DayEnd", DbType.DateTime, Day_End);
            // createBy receives the EmployeeId, not the UserID that UpdateData writes to
            // LAST_USER.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "createBy", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        public void ProcedureByPrKey()
        {
            string strSQL = "CUS_JALMETEC_EMPLOYEE_PLDETAIL_BY_PLKEY_PROC";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            dbCommand.CommandType = CommandType.StoredProcedure;
            // Guid.Parse throws if Pr_Key is still empty or is not a GUID, so set Pr_Key first.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.String, Guid.Parse(Pr_Key));
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        public override void SetRole()
        {
            // Binds this object to its CRUD function constant.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_JALMETEC_EMPLOYEE_JOIN_DOC;
        }

        #endregion
    }
}
