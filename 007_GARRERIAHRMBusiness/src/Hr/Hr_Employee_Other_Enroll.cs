/*
 * Loads, checks and saves a table of enrollment rows holding employee ids, card codes, controller
 * connection settings and return or loss details. LoadData first turns card codes from one query
 * into messages in list_enroll_error. It passes them, with the user id and organization list, to
 * one of two stored procedures. It then fills this.DataSet and attaches lookup tables through
 * LoadOtherDm. LoadOtherDm also sets isSyAc, which decides whether CheckBusinessRules queries the
 * database for duplicate card codes and whether UpdateData and DeleteInData mirror changes into
 * the accounting detail list. ImportData merges spreadsheet rows into existing records by id and
 * leaves unmatched rows in the spreadsheet table.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    #region HR_EMPLOYEE
    /// <summary>
    /// Business object bound to DataConstant.TABLE_HR_EMPLOYEE_OTHER_ENROLL; the base class
    /// receives the table name, and the overrides below supply fields, queries, lookup tables,
    /// checks and accounting sync.
    /// </summary>
    public class Hr_Employee_Other_Enroll : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Set from the system variable BUSINESS_VAR_TT_ACC_SYNC and assigned only in LoadOtherDm,
        /// so it keeps its default false until LoadData or LoadEmptyData has run. It gates the
        /// database duplicate check in CheckBusinessRules and the accounting mirroring in
        /// UpdateData and DeleteInData.
        /// </summary>
        private bool isSyAc;
        /// <summary>
        /// Comma-combined messages, one per card code returned by SELECT_BY_ID, in Vietnamese when
        /// CommonData.Language is 0 and English otherwise. Reset at each LoadData before being
        /// passed to the stored procedure; being public, it can be read by callers after a load.
        /// </summary>
        public string list_enroll_error = string.Empty;

        /// <summary>
        /// LoadData runs before LoadFields, so rows and lookup tables are already in the DataSet
        /// when the field list is built.
        /// </summary>
        public Hr_Employee_Other_Enroll(GARRERIAMain ftsmain)
            : base(ftsmain, DataConstant.TABLE_HR_EMPLOYEE_OTHER_ENROLL)
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs here and isSyAc stays false until LoadData or
        /// LoadEmptyData is called; LoadFields runs either way.
        /// </summary>
        public Hr_Employee_Other_Enroll(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, DataConstant.TABLE_HR_EMPLOYEE_OTHER_ENROLL)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Registers the field list only; this constructor loads no data.
        /// </summary>
        public Hr_Employee_Other_Enroll(GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, DataConstant.TABLE_HR_EMPLOYEE_OTHER_ENROLL)
        {
            this.LoadFields();
        }

        /// <summary>
        /// Replaces FieldCollection with a new list on each call, so calling it twice does not
        /// duplicate entries. Each entry pairs a column constant with the DbType used for it: ids,
        /// ports, sex and control panel are Int32, flags such as IS_RETURN and IS_LOST are Byte,
        /// dates are DateTime, the rest String.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_HR_EMPLOYEE_OTHER_ENROLL_ID, DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_HR_EMPLOYEE_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_IS_ENROLL_ACCESS, DbType.Byte, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_IS_PREVIOUS_CARD, DbType.Byte, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_IS_CARD_KEY, DbType.Byte, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_COMPUTER_CODE, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_ACCESS_CODE, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_ID_CARINFO, DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_PREVIOUS_CARD, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_ID_CARDTYPE, DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_ID_CARTYPE, DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_CARD_CODE, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_DATE_START_USE, DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_NOTE1, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_NOTE2, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_NOTE3, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_EMPLOYEE_NAME, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_IS_RETURN, DbType.Byte, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_DATE_RETURN, DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_NOTE_RETURN, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_PR_ORGANIZATION_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_NOTE_LOST, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_IS_LOST, DbType.Byte, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_CONTROLLER_SERIAL_NUMBER, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_CONTROLLER_COMM_PORT, DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_CONTROLLER_TCP_IP, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_CONTROLLER_TCP_PORT, DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_CONTROLLER_BAUDRATE, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_CONTROLLER_DEVICE_NAME, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_PR_ORGANIZATION_LIST, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_FULL_NAME, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_COMMON_EMPLOYEE_CODE, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_HR_JOB_TITLES_CODE, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_PERSONAL_CODE, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_SEX, DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_CONTROL_PANEL_ID, DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataConstant.FIELD_HR_EMPLOYEE_OTHER_ENROLL_ADDRESS, DbType.String, false));
            // One comma-separated string of column names with no spaces, built from
            // Hr_Employee_Other_EnrollData constants in the same order as the entries above.
            this.ExcludedFieldList = Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_HR_EMPLOYEE_OTHER_ENROLL_ID + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_HR_EMPLOYEE_ID + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_IS_ENROLL_ACCESS + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_IS_PREVIOUS_CARD + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_IS_CARD_KEY + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_COMPUTER_CODE + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_ACCESS_CODE + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_ID_CARINFO + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_PREVIOUS_CARD + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_ID_CARDTYPE + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_ID_CARTYPE + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_CARD_CODE + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_DATE_START_USE + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_NOTE1 + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_NOTE2 + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_NOTE3 + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_EMPLOYEE_NAME + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_IS_RETURN + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_DATE_RETURN + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_NOTE_RETURN + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_PR_ORGANIZATION_ID + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_NOTE_LOST + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_IS_LOST + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_CONTROLLER_SERIAL_NUMBER + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_CONTROLLER_COMM_PORT + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_CONTROLLER_TCP_IP + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_CONTROLLER_TCP_PORT + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_CONTROLLER_BAUDRATE + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_CONTROLLER_DEVICE_NAME + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_PR_ORGANIZATION_LIST + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_FULL_NAME + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_COMMON_EMPLOYEE_CODE + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_HR_JOB_TITLES_CODE + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_PERSONAL_CODE + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_SEX + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_CONTROL_PANEL_ID + "," + Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_ADDRESS;
        }

        /// <summary>
        /// Runs two queries: the first gathers card codes into messages, the second calls a stored
        /// procedure that receives those messages and fills this.DataSet under TableName.
        /// </summary>
        public override void LoadData()
        {
            // Chooses which of the two stored procedures runs below.
            bool _UsedAccSys = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar("UsedAccSys"));

            string _strSQL = Hr_Employee_Other_EnrollFactory.SELECT_BY_ID;

            DbCommand _cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(_strSQL);
            // Each returned row contributes its HR_EMPLOYEE_CARD_CODE value to the message list.
            System.Data.DataTable dtFull = this.GARRERIAMain.DbMain.LoadDataTable(_cmd, Hr_EmployeeData.HR_EMPLOYEE_CARD_CODE);
            // Reset before the loop so messages from an earlier load do not carry over.
            list_enroll_error = string.Empty;
            foreach (DataRow dr in dtFull.Rows)
            {
                // Example: in English, with rows holding A1 and B2, the list combines "A1 is
                // existed" and "B2 is existed".
                list_enroll_error = StringUtil.CombineStringWithComma(list_enroll_error, CommonData.Language == 0 ? $"{dr[Hr_EmployeeData.HR_EMPLOYEE_CARD_CODE]} đã tồn tại" : $"{dr[Hr_EmployeeData.HR_EMPLOYEE_CARD_CODE]} is existed");
            }
            if (_UsedAccSys)
            {
                // This procedure takes the same three arguments in the same order as the other
                // branch: user id, message list, organization list.
                _strSQL = "exec hr_procHrEmployeeEnrollGetListByIDAccSys " + GARRERIA.Base.Utilities.Functions.PopulateString(this.GARRERIAMain.UserInfo.UserID) + ", ";
                // Substring(1) drops the first character of the combined string, and each single
                // quote is doubled so the text stays one SQL literal; a card code O'K becomes O''K
                // inside the quotes.
                if (this.list_enroll_error.Length > 0)
                    _strSQL += " '" + this.list_enroll_error.Substring(1).Replace("'", "''") + "', ";
                else
                    _strSQL += " default, ";
                // An empty message list or organization list is passed as default, so each value
                // keeps its position in the argument list.
                if (this.GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
                    _strSQL += GARRERIA.Base.Utilities.Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID);
                else
                    _strSQL += "default";
            }
            else
            {
                // Argument building matches the branch above; only the procedure name differs.
                _strSQL = "exec hr_procHrEmployeeEnrollGetListByID " + GARRERIA.Base.Utilities.Functions.PopulateString(this.GARRERIAMain.UserInfo.UserID) + ", ";
                if (this.list_enroll_error.Length > 0)
                    _strSQL += " '" + this.list_enroll_error.Substring(1).Replace("'", "''") + "', ";
                else
                    _strSQL += " default, ";
                if (this.GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
                    _strSQL += GARRERIA.Base.Utilities.Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID);
                else
                    _strSQL += "default";
            }
            // The assembled exec string runs as a plain text command, and its result set is loaded
            // into this.DataSet under TableName.
            _cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(_strSQL);
            this.GARRERIAMain.DbMain.LoadDataSet(_cmd, this.DataSet, this.TableName);
            // DataTable must point at the freshly loaded table before LoadOtherDm adds further
            // tables to the same DataSet.
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Also re-reads isSyAc, so each reload picks up a changed sync setting.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Loads SELECT_EMPTY_ALL into TableName instead of the procedure result, then attaches the
        /// same lookup tables as LoadData.
        /// </summary>
        public override void LoadEmptyData()
        {
            string _strSQL = Hr_Employee_Other_EnrollFactory.SELECT_EMPTY_ALL;

            DbCommand _cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(_strSQL);
            this.GARRERIAMain.DbMain.LoadDataSet(_cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            LoadOtherDm();
        }

        /// <summary>
        /// Each lookup table is added only when no table of that name exists in the DataSet yet, so
        /// repeated loads keep the first copy instead of fetching again.
        /// </summary>
        public override void LoadOtherDm()
        {
            // Read on every call, whether or not the lookup tables below are added.
            this.isSyAc = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(SystemConstant.BUSINESS_VAR_TT_ACC_SYNC));
            if (this.DataSet.Tables.IndexOf(DataConstant.TABLE_PR_DETAIL) < 0)
            {
                // The call adds the table to this.DataSet itself; later code reaches it by name,
                // with the dictionary joined by INNER_JOIN.
                DataTable dtPr_Detail = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DataConstant.TABLE_PR_DETAIL, DataConstant.TABLE_PR_DETAIL_TO_DIC, JoinType.INNER_JOIN);
            }
            if (this.DataSet.Tables.IndexOf(DataConstant.TABLE_PR_ORGANIZATION) < 0)
            {
                // Copy is needed because a DataTable can belong to only one DataSet, and Add
                // throws for a table already owned by another; edits here also stay away from the
                // shared table.
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (this.DataSet.Tables.IndexOf(DataConstant.TABLE_PR_CONTROL_PANEL) < 0)
            {
                // Control panels are joined to their accounting counterpart on the two panel id
                // columns with LEFT_JOIN, unlike the inner join used for the detail list.
                DataTable dtpr_control_panel = this.GARRERIAMain.TableManager.CreateTable(this.DataSet, DataConstant.TABLE_PR_CONTROL_PANEL, DataConstant.TABLE_PR_CONTROL_PANEL_TO_ACC_PR_CONTROL_PANEL, JoinType.LEFT_JOIN, DataConstant.FIELD_PR_CONTROL_PANEL_PR_CONTROL_PANEL_ID, DataConstant.FIELD_ACC_PR_CONTROL_PANEL_PR_CONTROL_PANEL_ID);
            }
            if (this.DataSet.Tables.IndexOf(DataConstant.TABLE_HR_JOB_TITLE) < 0)
            {
                // Job titles use LEFT_JOIN to their dictionary.
                DataTable dtHr_Job_Title = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DataConstant.TABLE_HR_JOB_TITLE, DataConstant.TABLE_HR_JOB_TITLE_TO_DIC, JoinType.LEFT_JOIN);
            }
            if (this.DataSet.Tables.IndexOf(DataConstant.TABLE_SV_VIEW_EMPLOYEE_YPE) < 0)
            {
                // Employee types come from a view table, joined with INNER_JOIN on the
                // employee-type mapping.
                DataTable dtdm_employee_type = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DataConstant.TABLE_SV_VIEW_EMPLOYEE_YPE, DataConstant.TABLE_DM_EMPLOYEE_TYPE_TO_HR_EMPLOYEE, JoinType.INNER_JOIN);
            }

        }

        /// <summary>
        /// Unlike LoadOtherDm, the four TableManager calls below run with no existence check, so
        /// each refresh asks TableManager for those tables again.
        /// </summary>
        public override void RefreshDm()
        {
            // As in LoadOtherDm, the organization table is added only when it is not already
            // there, since Add throws on a duplicate name.
            if (this.DataSet.Tables.IndexOf(this.GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            DataTable dtPr_Detail = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DataConstant.TABLE_PR_DETAIL, DataConstant.TABLE_PR_DETAIL_TO_DIC, JoinType.INNER_JOIN);
            DataTable dtdm_employee_type = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DataConstant.TABLE_SV_VIEW_EMPLOYEE_YPE, DataConstant.TABLE_DM_EMPLOYEE_TYPE_TO_HR_EMPLOYEE, JoinType.INNER_JOIN);
            DataTable dtHr_Job_Title = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DataConstant.TABLE_HR_JOB_TITLE, DataConstant.TABLE_HR_JOB_TITLE_TO_DIC, JoinType.LEFT_JOIN);
            DataTable dtpr_control_panel = this.GARRERIAMain.TableManager.CreateTable(this.DataSet, DataConstant.TABLE_PR_CONTROL_PANEL, DataConstant.TABLE_PR_CONTROL_PANEL_TO_ACC_PR_CONTROL_PANEL, JoinType.LEFT_JOIN, DataConstant.FIELD_PR_CONTROL_PANEL_PR_CONTROL_PANEL_ID, DataConstant.FIELD_ACC_PR_CONTROL_PANEL_PR_CONTROL_PANEL_ID);

        }

        /// <summary>
        /// Saves through the base class, then, when isSyAc is on, mirrors each changed enrollment
        /// row into the accounting detail list keyed by employee id.
        /// </summary>
        public override void UpdateData()
        {
            // Taken before base.UpdateData so the added, modified and deleted rows to mirror are
            // still known if the save accepts the changes; GetChanges returns null when nothing
            // has changed.
            DataSet dsChanges = this.DataSet.GetChanges();

            // The HR rows are written first, so an exception in the accounting step below comes
            // after they are saved.
            base.UpdateData();
            if (this.isSyAc)
            {
                if (dsChanges != null)
                {
                    // The DataTableCollection indexer returns null when the changes set has no
                    // table of that name.
                    if (dsChanges.Tables[TableName] != null)
                    {

                        // Built with an empty string argument; AllowCreateEmployee is switched off
                        // on this controller before any rows are added.
                        GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail _ctrl = new GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail(this.GARRERIAMain, string.Empty);
                        _ctrl.AllowCreateEmployee = false;
                        // Rows.Find needs a primary key; keying on DM_PR_DETAIL_CODE lets the
                        // lookups below match the employee id stored in that column.
                        _ctrl.DataTable.PrimaryKey = new DataColumn[] { _ctrl.DataTable.Columns[GARRERIA.ShareBusiness.Acc.Dm_Pr_DetailData.DM_PR_DETAIL_CODE] };

                        foreach (DataRow _dr in dsChanges.Tables[TableName].Rows)
                        {
                            if (_dr.RowState != DataRowState.Deleted)
                            {
                                // Detail rows use the enrollment's employee id as their code, so
                                // one detail row stands for one employee id.
                                DataRow _drFind = _ctrl.DataTable.Rows.Find(_dr[GARRERIA.HRMBusiness.HR.Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_HR_EMPLOYEE_ID]);
                                if (_drFind == null)
                                {
                                    // New detail row: name and type both take the card code,
                                    // remark takes the full name, and NUMBER_1 holds the EMPLOYEE
                                    // enum value.
                                    DataRow _drNew = _ctrl.AddNew();
                                    _drNew[GARRERIA.ShareBusiness.Acc.Dm_Pr_DetailData.DM_PR_DETAIL_CODE] = _dr[GARRERIA.HRMBusiness.HR.Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_HR_EMPLOYEE_ID];
                                    _drNew[GARRERIA.ShareBusiness.Acc.Dm_Pr_DetailData.DM_PR_DETAIL_NAME] = _dr[GARRERIA.HRMBusiness.HR.Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_CARD_CODE];
                                    _drNew[GARRERIA.ShareBusiness.Acc.Dm_Pr_DetailData.DM_PR_DETAIL_TYPE] = _dr[GARRERIA.HRMBusiness.HR.Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_CARD_CODE];
                                    _drNew[GARRERIA.ShareBusiness.Acc.Dm_Pr_DetailData.DM_PR_DETAIL_REMARK] = _dr[GARRERIA.HRMBusiness.HR.Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_FULL_NAME];
                                    _drNew[GARRERIA.ShareBusiness.Acc.Dm_Pr_DetailData.DM_PR_DETAIL_NUMBER_1] = (int)GARRERIA.ShareBusiness.Acc.PrDetailType.EMPLOYEE;
                                    // Filters the type-detail table with FILTER_DM_PR_TYPE plus
                                    // the employee type code and takes the first match; with no
                                    // match PR_TYPE_DETAIL_ID is left unset on the new row.
                                    DataView _dv = new DataView(_ctrl.DataSet.Tables[GARRERIA.ShareBusiness.Acc.DataConstant.TABLE_DM_PR_TYPE_DETAIL], GARRERIA.ShareBusiness.Acc.DataConstant.FILTER_DM_PR_TYPE + GARRERIA.ShareBusiness.Acc.PrDetailType.EMPLOYEE_CODE, string.Empty, DataViewRowState.CurrentRows);
                                    if (_dv.Count > 0)
                                    {
                                        _drNew[GARRERIA.ShareBusiness.Acc.Dm_Pr_DetailData.DM_PR_DETAIL_PR_TYPE_DETAIL_ID] = _dv[0][GARRERIA.ShareBusiness.Acc.Dm_Pr_DetailData.DM_PR_DETAIL_PR_TYPE_DETAIL_ID];
                                    }

                                    _drNew.EndEdit();
                                }
                                else
                                {
                                    // Existing detail row: only name, type and remark are
                                    // refreshed; code, NUMBER_1 and type detail keep their values.
                                    _drFind[GARRERIA.ShareBusiness.Acc.Dm_Pr_DetailData.DM_PR_DETAIL_NAME] = _dr[GARRERIA.HRMBusiness.HR.Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_CARD_CODE];
                                    _drFind[GARRERIA.ShareBusiness.Acc.Dm_Pr_DetailData.DM_PR_DETAIL_TYPE] = _dr[GARRERIA.HRMBusiness.HR.Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_CARD_CODE];
                                    _drFind[GARRERIA.ShareBusiness.Acc.Dm_Pr_DetailData.DM_PR_DETAIL_REMARK] = _dr[GARRERIA.HRMBusiness.HR.Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_FULL_NAME];
                                    _drFind.EndEdit();
                                }
                            }
                            else
                            {
                                // A deleted row throws when its current values are read, so the
                                // employee id comes from the Original version.
                                DataRow _drFind = _ctrl.DataTable.Rows.Find(_dr[GARRERIA.HRMBusiness.HR.Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_HR_EMPLOYEE_ID, DataRowVersion.Original]);
                                if (_drFind != null)
                                {
                                    _drFind.Delete();
                                }
                            }
                        }
                        // Saves all detail changes in one call, after every changed row has been
                        // handled.
                        _ctrl.UpdateData();
                    }

                }
            }
        }

        /// <summary>
        /// When sync is on, the accounting detail row with the same id is deleted first through its
        /// own controller, then the enrollment row through the base class.
        /// </summary>
        public override void DeleteInData(object id)
        {
            if (this.isSyAc)
            {
                // This overload takes false along with the empty string; AllowCreateEmployee is
                // again turned off before the delete.
                GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail _ctrl = new GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail(this.GARRERIAMain, false, string.Empty);
                _ctrl.AllowCreateEmployee = false;
                _ctrl.DeleteInData(id);
            }
            base.DeleteInData(id);
        }

        /// <summary>
        /// Chooses the permission by security mode: the new mode uses the CRUD card-code function,
        /// the other mode the older card-code function.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_LIST_CARD_CODE;
            }
            else
            {
                this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_LIST_CARD_CODE;
            }
        }

        /// <summary>
        /// Runs the base checks, then up to three duplicate checks per row; the first failure
        /// throws a GARRERIAException carrying the table name and row number, so later rows go
        /// unchecked.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            DataRow _drFind;
            // Row numbers start at 1 and advance for every row, deleted and added ones included,
            // so the number in an error matches the row's position in DataTable.
            int _rowNum = 1;
            string _strDup;
            foreach (DataRow _dr in this.DataTable.Rows)
            {
                if (_dr.RowState != DataRowState.Deleted)
                {
                    // Only rows that are neither deleted nor added, that is unchanged or modified
                    // ones, are checked; rows added since the last load skip all three checks.
                    if ((_dr.RowState != DataRowState.Added))
                    {
                        if (!StringUtil.IsEmpty(_dr[GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_CARD_CODE].ToString()))
                        {
                            // isFilerExits returns the first row with the same card code, scanning
                            // from the top. Example: rows 1 and 2 both hold C5, for employees E1
                            // and E2; row 1 finds itself and passes, row 2 finds row 1, E1 differs
                            // from E2, so it throws with row number 2.
                            if (isFilerExits(_dr[GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_CARD_CODE].ToString(), out _drFind))
                            {
                                if (!StringUtil.IsEquals(_drFind[GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_HR_EMPLOYEE_ID].ToString(), _dr[GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_HR_EMPLOYEE_ID].ToString()))
                                {
                                    // The message parameter joins with semicolons: localized
                                    // label, this row's employee id, the duplicated text, the
                                    // other row's employee id, then the record text, a colon and
                                    // the card code.
                                    string _strErrorParam = this.GARRERIAMain.ResourceManager.GetLocalizedText(ResourceCollection.HR_EMPLOYEE_RESOURCES_EMPLOYEE_NAME,ResourceCollection.HR_EMPLOYEE_RESOURCES_EMPLOYEE_NAME)
                                        + StringUtil.SEMI_COLON
                                        + _dr[GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_HR_EMPLOYEE_ID].ToString()
                                        + StringUtil.SEMI_COLON
                                        + this.GARRERIAMain.ResourceManager.GetString(ResourceCollection.GARRERIA_RESOURCES_DUPLICATED)
                                        + StringUtil.SEMI_COLON
                                        + _drFind[GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_HR_EMPLOYEE_ID].ToString()
                                        + StringUtil.SEMI_COLON
                                        + this.GARRERIAMain.ResourceManager.GetString(ResourceCollection.GARRERIA_RESOURCES_RECORD)
                                        + StringUtil.COLON
                                        + _dr[GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_CARD_CODE].ToString();

                                    throw new GARRERIAException(null, ResourceCollection.HR_EMPLOYEE_RESOURCES_EMPLOYEE_NAME, this.TableName, _strErrorParam, _rowNum);
                                }
                            }
                        }

                        // Same pattern on FIELD_CARDNO but with no emptiness test, so two rows
                        // with empty card numbers and different employee ids also match each
                        // other.
                        if (isFindCardCode(_dr[GARRERIAMain.TablePr_Employee.FIELD_CARDNO].ToString(), out _drFind))
                        {
                            if (!StringUtil.IsEquals(_drFind[GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_HR_EMPLOYEE_ID].ToString(), _dr[GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_HR_EMPLOYEE_ID].ToString()))
                            {
                                string _strErrorParam = this.GARRERIAMain.ResourceManager.GetLocalizedText(ResourceCollection.HR_LIST_CARD_CODE_RESOURCES_FORM_TEXT,ResourceCollection.HR_LIST_CARD_CODE_RESOURCES_FORM_TEXT)
                                    + StringUtil.SEMI_COLON
                                    + _dr[GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_HR_EMPLOYEE_ID].ToString()
                                    + StringUtil.SEMI_COLON
                                    + this.GARRERIAMain.ResourceManager.GetString(ResourceCollection.GARRERIA_RESOURCES_DUPLICATED)
                                    + StringUtil.SEMI_COLON
                                    + _drFind[GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_HR_EMPLOYEE_ID].ToString()
                                    + StringUtil.SEMI_COLON
                                    + this.GARRERIAMain.ResourceManager.GetString(ResourceCollection.GARRERIA_RESOURCES_RECORD)
                                    + StringUtil.COLON
                                    + _dr[GARRERIAMain.TablePr_Employee.FIELD_CARDNO].ToString();

                                throw new GARRERIAException(null, ResourceCollection.HR_LIST_CARD_CODE_RESOURCES_FORM_TEXT, this.TableName, _strErrorParam, _rowNum);
                            }
                        }

                        // The database check runs only under sync and looks for a stored row with
                        // this card code under a different employee id.
                        if (this.isSyAc)
                        {
                            if (isFindId(_dr[Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_HR_EMPLOYEE_ID].ToString(), _dr[GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_CARD_CODE].ToString(), out _strDup))
                            {
                                // _strDup holds the f_sv_getHREmployeeCode value for the other row
                                // and is compared with this row's raw employee id; equal strings
                                // pass.
                                if (!StringUtil.IsEquals(_strDup, _dr[Hr_Employee_Other_EnrollData.HR_EMPLOYEE_OTHER_ENROLL_HR_EMPLOYEE_ID].ToString()))
                                {
                                    string _strErrorParam = this.GARRERIAMain.ResourceManager.GetLocalizedText(ResourceCollection.HR_LIST_CARD_CODE_RESOURCES_FORM_TEXT, ResourceCollection.HR_LIST_CARD_CODE_RESOURCES_FORM_TEXT)
                                        + StringUtil.SEMI_COLON
                                        + _dr[GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_HR_EMPLOYEE_ID].ToString()
                                        + StringUtil.SEMI_COLON
                                        + this.GARRERIAMain.ResourceManager.GetString(ResourceCollection.GARRERIA_RESOURCES_DUPLICATED)
                                        + StringUtil.SEMI_COLON
                                        + _strDup
                                        + StringUtil.SEMI_COLON
                                        + this.GARRERIAMain.ResourceManager.GetString(ResourceCollection.GARRERIA_RESOURCES_RECORD)
                                        + StringUtil.COLON
                                        + _dr[GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_CARD_CODE].ToString();

                                    throw new GARRERIAException(null, ResourceCollection.HR_LIST_CARD_CODE_RESOURCES_FORM_TEXT, this.TableName, _strErrorParam, _rowNum);
                                }
                            }
                        }
                    }
                }
                _rowNum++;
            }
        }

        /// <summary>
        /// Linear scan for the first row whose trimmed HR_EMPLOYEE_CARD_CODE equals the given
        /// value; rows with an empty code are skipped, and the given value is compared as passed,
        /// untrimmed.
        /// </summary>
        private bool isFilerExits(string strEmployeeNameValue, out DataRow drFind)
        {
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (!StringUtil.IsEmpty(dr[GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_CARD_CODE].ToString().Trim()))
                {
                    if (StringUtil.IsEquals(dr[GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_CARD_CODE].ToString().Trim(), strEmployeeNameValue))
                    {
                        drFind = dr;
                        return true;
                    }
                }
            }
            drFind = null;
            return false;
        }

        /// <summary>
        /// Asks the database for a row with the same trimmed card code and a different employee id,
        /// returning that row's f_sv_getHREmployeeCode value in strIdentifer.
        /// </summary>
        private bool isFindId(string strHrEmployeeId, string strCardCode, out string strIdentifer)
        {
            strIdentifer = string.Empty;
            // A blank or whitespace card code returns false at once, with no query and
            // strIdentifer left empty.
            if (strCardCode.Trim().Length > 0)
            {
                // Only column names are concatenated into the SQL; the card code and employee id
                // values go in as command parameters named after those columns.
                string _strSQL = "select dbo.f_sv_getHREmployeeCode(pd.hr_employee_id) as hr_employee_id from hr_employee_other_enroll pd"
                            + " where pd." + GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_CARD_CODE + "=" + GARRERIAMain.PopulateString(GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_CARD_CODE)
                            + " and pd." + GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_HR_EMPLOYEE_ID + "!=" + GARRERIAMain.PopulateString(GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_HR_EMPLOYEE_ID)
                            + "";
                DbCommand _cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(_strSQL);
                this.GARRERIAMain.DbMain.AddInParameter(_cmd, GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_CARD_CODE, DbType.String, strCardCode.Trim());
                this.GARRERIAMain.DbMain.AddInParameter(_cmd, GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_HR_EMPLOYEE_ID, DbType.String, strHrEmployeeId.Trim());
                // ExecuteScalar yields the first column of the first row, so with several matches
                // only one is reported.
                object _obj = this.GARRERIAMain.DbMain.ExecuteScalar(_cmd);
                // No row gives null and a NULL result gives DBNull; both count as no duplicate.
                if (_obj != null)
                {
                    if (_obj != DBNull.Value)
                    {
                        strIdentifer = _obj.ToString();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Linear scan for the first row whose trimmed FIELD_CARDNO equals the given value; no row
        /// is skipped for being empty.
        /// </summary>
        private bool isFindCardCode(string strCardCodeName, out DataRow drFind)
        {
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (StringUtil.IsEquals(dr[GARRERIAMain.TablePr_Employee.FIELD_CARDNO].ToString().Trim(), strCardCodeName))
                {
                    drFind = dr;
                    return true;
                }
            }
            drFind = null;
            return false;
        }

        /// <summary>
        /// Merges spreadsheet rows into existing records matched by FIELD_ID, then removes the
        /// matched rows from excelData, so only rows that failed validation, had no id column or
        /// found no match remain there.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            try
            {
                // The current key is saved and replaced by FIELD_ID so Rows.Find can match on the
                // spreadsheet id; it is put back after the loop.
                DataColumn[] _cols = this.DataTable.PrimaryKey;
                this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns[GARRERIA.Base.Utilities.DataConstant.FIELD_ID] };
                System.Collections.Generic.List<DataRow> _listDrDelete = new System.Collections.Generic.List<DataRow>();
                foreach (DataRow _drToImport in excelData.Rows)
                {
                    if (base.IsValidExcelData(_drToImport, dm_template_detail))
                    {
                        // Without a FIELD_ID column in the spreadsheet nothing is updated and
                        // every row stays in excelData.
                        if (excelData.Columns.IndexOf(GARRERIA.Base.Utilities.DataConstant.FIELD_ID) >= 0)
                        {
                            // An id with no existing row leaves the spreadsheet row in place; this
                            // method adds no new records.
                            DataRow _drFind = this.DataTable.Rows.Find(new object[] { _drToImport[GARRERIA.Base.Utilities.DataConstant.FIELD_ID] });
                            if(_drFind != null)
                            {
                                foreach (DataColumn _col in excelData.Columns)
                                {
                                    // Only columns present in both tables are copied; FIELD_ID,
                                    // gender and birthday are never overwritten here.
                                    if (this.DataTable.Columns.IndexOf(_col.ColumnName) >= 0)
                                    {
                                        if (!StringUtil.IsEquals(_col.ColumnName, GARRERIA.Base.Utilities.DataConstant.FIELD_ID))
                                        {
                                            if (!StringUtil.IsEquals(_col.ColumnName, GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_GENDER))
                                            {
                                                if (!StringUtil.IsEquals(_col.ColumnName, GARRERIAMain.TablePr_Employee.FIELD_HR_EMPLOYEE_BIRTHDAY))
                                                {
                                                    if (StringUtil.IsTypeOf(this.DataTable.Columns[_col.ColumnName].DataType, Type.GetType(DataConstant.TYPE_INT32)))
                                                    {
                                                        _drFind[_col.ColumnName] = _drToImport[_col.ColumnName];
                                                    }
                                                    else if (StringUtil.IsTypeOf(this.DataTable.Columns[_col.ColumnName].DataType, Type.GetType(DataConstant.TYPE_DATETIME)))
                                                    {
                                                        _drFind[_col.ColumnName] = _drToImport[_col.ColumnName];
                                                    }
                                                    else if (StringUtil.IsTypeOf(this.DataTable.Columns[_col.ColumnName].DataType, Type.GetType(DataConstant.TYPE_STRING)))
                                                    {
                                                        // String columns get the trimmed text; Int32,
                                                        // DateTime and other types take the spreadsheet
                                                        // value as it is.
                                                        _drFind[_col.ColumnName] = _drToImport[_col.ColumnName].ToString().Trim();
                                                    }
                                                    else
                                                    {
                                                        _drFind[_col.ColumnName] = _drToImport[_col.ColumnName];
                                                    }
                                                }
                                            }
                                            
                                        } //hr_employee_id
                                    }
                                }
                                // Commits the edits made to the found row.
                                _drFind.EndEdit();
                                // Rows are collected instead of deleted in the loop, since Delete
                                // removes an added row from the collection at once and would break
                                // the enumeration.
                                _listDrDelete.Add(_drToImport);
                            }
                        }
                    }
                }
                foreach (DataRow dr in _listDrDelete)
                {
                    dr.Delete();
                }
                // AcceptChanges removes the rows marked deleted from excelData for good.
                excelData.AcceptChanges();
                this.DataTable.PrimaryKey = _cols;
            }
            catch (Exception)
            {

                // A bare throw keeps the original stack trace.
                throw;
            }

        }
    }
    #endregion
}
