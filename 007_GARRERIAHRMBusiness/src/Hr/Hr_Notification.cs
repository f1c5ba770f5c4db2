/*
 * Loads, edits and checks HR notification rows through the ObjectBase data layer, and builds
 * recipient lists for sending a notification by email or Zalo. Each load method builds its SQL
 * from SQL.* fragments and the object's public filter fields, then fills a named table in the
 * object's DataSet. LoadNotification is the exception: it fills a new DataSet and returns it.
 * LoadOtherDm adds lookup tables once per DataSet, and GetListEmail and GetListZalo read its
 * Hr_Notification_Employee table, so one of the loads that calls it must run first.
 * CheckBusinessRules stamps creation data and refuses some deletions, and UpdateData stamps
 * modification time before the base save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Filter fields below are read only when the matching load method runs, so they must be set
    /// before calling LoadDataByOrg or AddNew.
    /// </summary>
    public class Hr_Notification : ObjectBase
    {
        /// <summary>
        /// When true and ListPrKey is empty, LoadDataByOrg adds the withdraw/draft status fragment
        /// to its query.
        /// </summary>
        public bool IsManage = false;
        public string pr_key = string.Empty;
        /// <summary>
        /// A non-empty value makes LoadDataByOrg add a status condition bound to the Status
        /// parameter, but only while ListPrKey is empty.
        /// </summary>
        public string Status = string.Empty;
        /// <summary>
        /// When true, AddNew fills the new row as a draft of Job_Tran_Id and copies routing fields
        /// from the step configuration.
        /// </summary>
        public bool isAddNewTran = false;
        /// <summary>
        /// LoadDataByOrg replaces an empty value with SQL.EMPTY_GUID and keeps that value in this
        /// field afterwards.
        /// </summary>
        public string Job_Tran_Id = string.Empty;
        /// <summary>
        /// When non-empty, LoadDataByOrg adds the list fragment and skips the manage, status, step
        /// and date filters entirely.
        /// </summary>
        public string ListPrKey = string.Empty;
        private string _Employee_id = string.Empty;

        /// <summary>
        /// Both default to today, so LoadDataByOrg applies a today-to-today date filter unless a
        /// caller sets either one to 1900-01-01.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today, mDay_End = DateTime.Today;
        /// <summary>
        /// Non-empty adds step conditions in LoadDataByOrg, both through ConditionEmployee_Id and
        /// through the step filter block.
        /// </summary>
        public string Step_Employee_Id = string.Empty;
        /// <summary>
        /// With isemty false the rows are queried by LoadData before LoadFields runs; with true no
        /// query is made.
        /// </summary>
        public Hr_Notification(GARRERIAMain ftsmain, bool isemty)
            : base(ftsmain, ProgramConstant.Hr_Notification)
        {
            if (!isemty) LoadData();
            LoadFields();
        }
        /// <summary>
        /// Same as the first constructor, with nodanhmuc passed to the base; LoadOtherDm skips all
        /// lookup tables when NoDanhmuc is true.
        /// </summary>
        public Hr_Notification(GARRERIAMain ftsmain, bool isemty, bool nodanhmuc)
            : base(ftsmain, ProgramConstant.Hr_Notification, nodanhmuc)
        {
            if (!isemty) LoadData();
            LoadFields();
        }
        public Hr_Notification(GARRERIAMain ftsmain, string condittion)
            : base(ftsmain, ProgramConstant.Hr_Notification)
        {
            // Condittion must be set before LoadData because LoadData appends it to the query.
            Condittion = condittion;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// LoadDataByOrg reads the backing field: a non-empty value adds an employee condition, and
        /// the value is always bound as the EMPLOYEE_ID parameter.
        /// </summary>
        public string Employee_id
        {
            get { return _Employee_id; }
            set { _Employee_id = value; }
        }
        public override void LoadFields()
        {
            // Column list for the notification table, each typed for the FieldManager; PR_KEY is
            // listed here and also named in ExcludedFieldList.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.PR_KEY, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.EMPLOYEE_ID, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.CONTENT, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.NOTE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.SUBJECT, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.CREATED_USERID, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.CREATED_DATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.job_tran_id, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.Status, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.Step_Employee_Id, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.Assign_To_Id, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.Assign_To_Date, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.MODIFIED_USERID, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.MODIFIED_DATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.Posittion_Id, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.Pr_Org_Id, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.Manager_Id, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.DisCount_Status, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.Approve_Status, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.ccpr_org, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.ccposition, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.Expired_Date, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.note2, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ProgramField.is_read, DbType.Byte, true));
            ExcludedFieldList = ProgramField.PR_KEY;
        }
        public override void LoadData()
        {
            string strsql = SQL.Hr_Notification_Selects_1;
            // The extra condition is not used on its own; the current user's employee id is placed
            // between the two fragments, and Condittion is appended as given.
            if (Condittion.Length > 0)
            {
                strsql = strsql + SQL.SELECT_WITH_CONDITION + GARRERIAMain.UserInfo.EmployeeId + SQL.AND_CONDITION + Condittion;
            }
            strsql += SQL.Hr_Notification_Order_By;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // Clearing first keeps a reload from mixing with rows left from an earlier load into
            // the same table.
            if (DataSet.Tables[TableName] != null) DataSet.Tables[TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
        }
        /// <summary>
        /// Results go into a fresh DataSet under Hr_Notification_List, leaving this object's
        /// DataSet untouched.
        /// </summary>
        public DataSet LoadNotification(string position_id, string pr_org_id)
        {
            DataSet ds = new DataSet();
            // Position and org ids are escaped and each inserted twice, and the user's employee id
            // also appears twice, once at the start and once before the closing fragment.
            string strsql = SQL.Hr_Notification_Selects_2 + GARRERIAMain.UserInfo.EmployeeId
                + CustomVar.Posittion_Id + EscapeSql(position_id) + CustomVar.Pr_Org_Id + EscapeSql(pr_org_id)
                + CustomVar.Posittion_Id + EscapeSql(position_id) + CustomVar.Pr_Org_Id + EscapeSql(pr_org_id)
                + SQL.Hr_Notification_Selects_2_User + GARRERIAMain.UserInfo.EmployeeId + SQL.Hr_Notification_Selects_2_End;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, ds, Tab.Hr_Notification_List);
            return ds;
        }
        /// <summary>
        /// Fills the Hr_Notification_Detail table, either for one notification or for a date range.
        /// </summary>
        public void LoadNotification_Detail(DateTime Day_Start, DateTime Day_End, string pr_key, string Condittion)
        {
            string strsql = SQL.Hr_Notification_Selects_3;
            // A non-empty pr_key selects a single notification and ignores the Condittion
            // argument.
            if (pr_key != string.Empty)
            {
                // new Guid throws FormatException for a string that is not a GUID; parsing and
                // reformatting also normalises the text before it is inlined.
                strsql = strsql + SQL.SELECT_BY_ID + new Guid(pr_key).ToString() + SQL.QUOTE;
            }
            else
            {
                // Here the Condittion argument, which hides the property of the same name, is
                // inserted verbatim before the FromDate/ToDate range.
                strsql = strsql + Condittion + SQL.SELECT_WITH_CONDITION_3 + GARRERIAMain.BuildParameterName(CustomVar.FromDate)
                    + SQL.AND + GARRERIAMain.BuildParameterName(CustomVar.ToDate);
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // Both date parameters are bound on both paths, even when the single-id query does not
            // refer to them.
            GARRERIAMain.DbMain.AddInParameter(cmd, CustomVar.FromDate, DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, CustomVar.ToDate, DbType.DateTime, Day_End);
            if (DataSet.Tables[Tab.Hr_Notification_Detail] != null) DataSet.Tables[Tab.Hr_Notification_Detail].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Tab.Hr_Notification_Detail);
        }

        /// <summary>
        /// Each lookup table is added only when the DataSet lacks it, so repeated loads reuse the
        /// first copy.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(Tab.Hr_Notification_Employee) < 0)
                {
                    string strsql = SQL.Hr_Notification_Employee_Select;
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Tab.Hr_Notification_Employee, ProgramField.PR_KEY,
                                       ProgramField.FULL_NAME, strsql);
                }

                if (DataSet.Tables.IndexOf(Tab.Hr_Job_Tran_Config_Employee_Step) < 0)
                {
                    string strsql = SQL.Hr_Notification_Step_Select;
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Tab.Hr_Job_Tran_Config_Employee_Step, ProgramField.PR_KEY,
                                       ProgramField.FULL_NAME, strsql);
                }

                if (DataSet.Tables.IndexOf(Tab.Hr_position) < 0)
                {
                    // A copy is added because a DataTable that already belongs to one DataSet
                    // cannot be added to another. The presence check looks for Tab.Hr_position,
                    // and GetListEmail later iterates that table.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }

                if (DataSet.Tables.IndexOf(Tab.hr_employee) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tab.hr_employee, ProgramField.PR_KEY, ProgramField.NAME);
                }

                if (DataSet.Tables.IndexOf(Tab.Job_Tran_STATUS) < 0)
                {
                    // Copied for the same reason: the table returned by LoadStatus2 may already
                    // belong to another DataSet.
                    DataSet.Tables.Add(Job_Tran_Status.LoadStatus2(GARRERIAMain).Copy());
                }
                if (DataSet.Tables.IndexOf(Tab.HR_NOTIFICATION_TYPE) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tab.HR_NOTIFICATION_TYPE, ProgramField.PR_KEY, ProgramField.NAME);
                }
            }
        }
        /// <summary>
        /// Returns three strings: [0] the Zalo ids of the recipients joined by SQL.StringChoice,
        /// [1] the notification content and [2] its subject.
        /// </summary>
        public string[] GetListZalo(GARRERIAMain garreRiaMain, string pr_key)
        {
            var tbl = DataSet.Tables[Tab.Hr_Notification_Employee];
            // Rows.Find below needs a primary key. This line throws a NullReferenceException if
            // LoadOtherDm has not loaded the employee table.
            tbl.PrimaryKey = new DataColumn[] { DataSet.Tables[Tab.Hr_Notification_Employee].Columns[ProgramField.EMPLOYEE_ID] };

            var strlistsend = new string[3];
            string strsql = SQL.Hr_Notification_Select_WITH_Condittion_SendEmail + GARRERIAMain.BuildParameterName(SystemConstant.PR_KEY);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(cmd, SystemConstant.PR_KEY, DbType.Guid, new Guid(pr_key));
            // The same send query as GetListEmail, loaded into a separate Zalo table.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Tab.Hr_Notification_SendZalo);
            if (DataSet.Tables[Tab.Hr_Notification_SendZalo].Rows.Count > 0)
            {
                // Recipient source order: the explicit employee list wins, otherwise the org list,
                // otherwise the position list; only the first non-empty source is used.
                if (DataSet.Tables[Tab.Hr_Notification_SendZalo].Rows[0][ProgramField.LIST_CC_EMPLOYEE_ID].ToString().Length > 0)
                {
                    string[] listemployee = DataSet.Tables[Tab.Hr_Notification_SendZalo].Rows[0][ProgramField.LIST_CC_EMPLOYEE_ID].ToString().Split('|');
                    // Index 0 is skipped. For a value like "|A|B" the split gives "", "A", "B", so
                    // only A and B are looked up.
                    for (int i = 1; i < listemployee.Length; i++)
                    {
                        string strs = listemployee[i];
                        DataRow r = DataSet.Tables[Tab.Hr_Notification_Employee].Rows.Find(strs);
                        if (r != null)
                        {
                            if (r[ProgramField.zalo_id].ToString().Length > 0)
                            {
                                // Each id gets the separator in front, so the string starts with
                                // one extra separator that is stripped after the loops.
                                strlistsend[0] = strlistsend[0] + SQL.StringChoice + r[ProgramField.zalo_id].ToString();
                            }
                        }
                    }
                }
                else
                {
                    string pr_org_id;
                    DataRow[] dr;
                    if (DataSet.Tables[Tab.Hr_Notification_SendZalo].Rows[0][ProgramField.LIST_CC_PR_ORG_ID].ToString().Length > 0)
                    {
                        pr_org_id = DataSet.Tables[Tab.Hr_Notification_SendZalo].Rows[0][ProgramField.LIST_CC_PR_ORG_ID].ToString();
                        // The org list value passes through Functions.PopulateString into a
                        // DataTable.Select filter. Employees with an empty zalo_id are left out.
                        dr = DataSet.Tables[Tab.Hr_Notification_Employee].Select(SQL.WHERE_PR_ORG_ID + Functions.PopulateString(pr_org_id));
                        if (dr.Length != 0)
                        {
                            foreach (DataRow r in dr)
                            {
                                if (r[ProgramField.zalo_id].ToString().Length > 0)
                                {
                                    strlistsend[0] = strlistsend[0] + SQL.StringChoice + r[ProgramField.zalo_id].ToString();
                                }
                            }
                        }
                    }
                    else if (DataSet.Tables[Tab.Hr_Notification_SendZalo].Rows[0][ProgramField.LIST_CC_POSITION_ID].ToString().Length > 0)
                    {
                        pr_org_id = DataSet.Tables[Tab.Hr_Notification_SendZalo].Rows[0][ProgramField.LIST_CC_POSITION_ID].ToString();
                        dr = DataSet.Tables[Tab.Hr_Notification_Employee].Select(SQL.WHERE_POSITION_ID + Functions.PopulateString(pr_org_id));
                        if (dr.Length != 0)
                        {
                            foreach (DataRow r in dr)
                            {
                                if (r[ProgramField.zalo_id].ToString().Length > 0)
                                {
                                    strlistsend[0] = strlistsend[0] + SQL.StringChoice + r[ProgramField.zalo_id].ToString();
                                }
                            }
                        }
                    }
                }
            }
            if (strlistsend[0] != null && strlistsend[0].Length > 0)
            {
                // Remove(0, 1) drops exactly one leading character, which strips the separator
                // only if SQL.StringChoice is one character long.
                strlistsend[0] = strlistsend[0].Remove(0, 1);
            }
            // If the send query returned no row, this indexing throws IndexOutOfRangeException.
            strlistsend[1] = DataSet.Tables[Tab.Hr_Notification_SendZalo].Rows[0][ProgramField.CONTENT].ToString(); //content
            strlistsend[2] = DataSet.Tables[Tab.Hr_Notification_SendZalo].Rows[0][ProgramField.SUBJECT].ToString();//subject
            return strlistsend;
        }
        /// <summary>
        /// Only Modified rows are stamped here. Added rows get their creation stamp in
        /// CheckBusinessRules instead.
        /// </summary>
        public override void UpdateData()
        {
            foreach (DataRow r in DataTable.Rows)
            {
                if (r.RowState == DataRowState.Modified)
                {
                    r[ProgramField.MODIFIED_DATE] = DateTime.Now;
                    // A null ccpr_org is replaced with an empty string before the base update
                    // writes the row.
                    if (r[ProgramField.ccpr_org] == DBNull.Value || r[ProgramField.ccpr_org] == null)
                    {
                        r[ProgramField.ccpr_org] = string.Empty;
                    }
                }
            }
            base.UpdateData();
        }
        /// <summary>
        /// Same stamping as the overload above, but the base write runs inside the caller's
        /// transaction.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            foreach (DataRow r in DataTable.Rows)
            {
                if (r.RowState == DataRowState.Modified)
                {
                    r[ProgramField.MODIFIED_DATE] = DateTime.Now;
                    if (r[ProgramField.ccpr_org] == DBNull.Value || r[ProgramField.ccpr_org] == null)
                    {
                        r[ProgramField.ccpr_org] = string.Empty;
                    }
                }
            }
            base.UpdateData(tran);
        }
        public override void LoadEmptyData()
        {
            // Loads the empty-record query so the table has its columns for AddNew, then points
            // DataTable at it and loads the lookups.
            string strsql = SQL.Hr_Notification_Select_Empty;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            if (DataSet.Tables[TableName] != null) DataSet.Tables[TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadDataByID(object idvalue)
        {
            // The id is bound as a parameter of type IdFieldType, not inlined; DataTable and the
            // lookup tables are refreshed afterwards.
            string strsql = SQL.Hr_Notification_Select_By_Id + IdField + SQL.EQUAL + GARRERIAMain.BuildParameterName(IdField);
            if (DataSet.Tables[TableName] != null) DataSet.Tables[TableName].Clear();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Same return layout as GetListZalo, built from EMAIL values. It also adds all position
        /// holders when the notification is marked as priority.
        /// </summary>
        public string[] GetListEmail(GARRERIAMain garreRiaMain, string pr_key)
        {
            var tbl = DataSet.Tables[Tab.Hr_Notification_Employee];
            tbl.PrimaryKey = new DataColumn[] { DataSet.Tables[Tab.Hr_Notification_Employee].Columns[ProgramField.EMPLOYEE_ID] };

            var strlistsend = new string[3];
            //Load danh sach duoc email
            string strsql = SQL.Hr_Notification_Select_WITH_Condittion_SendEmail + GARRERIAMain.BuildParameterName(SystemConstant.PR_KEY);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(cmd, SystemConstant.PR_KEY, DbType.Guid, new Guid(pr_key));
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Tab.Hr_Notification_SendEmail);
            if (DataSet.Tables[Tab.Hr_Notification_SendEmail].Rows.Count > 0)
            {
                DataRow row0 = DataSet.Tables[Tab.Hr_Notification_SendEmail].Rows[0];
                if (row0[ProgramField.LIST_CC_EMPLOYEE_ID].ToString().Length > 0)
                {
                    string[] listemployee = row0[ProgramField.LIST_CC_EMPLOYEE_ID].ToString().Split('|');
                    for (int i = 1; i < listemployee.Length; i++)
                    {
                        DataRow r = DataSet.Tables[Tab.Hr_Notification_Employee].Rows.Find(listemployee[i]);
                        if (r != null && r[ProgramField.EMAIL].ToString().Length > 0)
                        {
                            strlistsend[0] = strlistsend[0] + SQL.StringChoice + r[ProgramField.EMAIL].ToString();
                        }
                    }
                }
                // These conditions reproduce the else-if order of GetListZalo: org only when there
                // is no employee list, position only when both lists are empty.
                if (row0[ProgramField.LIST_CC_EMPLOYEE_ID].ToString().Length == 0
                    && row0[ProgramField.LIST_CC_PR_ORG_ID].ToString().Length > 0)
                {
                    string pr_org_id = row0[ProgramField.LIST_CC_PR_ORG_ID].ToString();
                    DataRow[] dr = DataSet.Tables[Tab.Hr_Notification_Employee].Select(SQL.WHERE_PR_ORG_ID + Functions.PopulateString(pr_org_id));
                    foreach (DataRow r in dr)
                    {
                        if (r[ProgramField.EMAIL].ToString().Length > 0)
                        {
                            strlistsend[0] = strlistsend[0] + SQL.StringChoice + r[ProgramField.EMAIL].ToString();
                        }
                    }
                }
                if (row0[ProgramField.LIST_CC_EMPLOYEE_ID].ToString().Length == 0
                    && row0[ProgramField.LIST_CC_PR_ORG_ID].ToString().Length == 0
                    && row0[ProgramField.LIST_CC_POSITION_ID].ToString().Length > 0)
                {
                    string position_id = row0[ProgramField.LIST_CC_POSITION_ID].ToString();
                    DataRow[] dr = DataSet.Tables[Tab.Hr_Notification_Employee].Select(SQL.WHERE_POSITION_ID + Functions.PopulateString(position_id));
                    foreach (DataRow r in dr)
                    {
                        if (r[ProgramField.EMAIL].ToString().Length > 0)
                        {
                            strlistsend[0] = strlistsend[0] + SQL.StringChoice + r[ProgramField.EMAIL].ToString();
                        }
                    }
                }
                // Convert.ToBoolean on a string accepts only "True"/"False". A DBNull value
                // becomes "" and throws FormatException.
                if (Convert.ToBoolean(row0[ProgramField.IS_PRIORITY].ToString()))
                {
                    // For every row of the Hr_position lookup, the employees holding that
                    // posittion_id are added. Their addresses may repeat ones already collected
                    // above.
                    foreach (DataRow position in DataSet.Tables[Tab.Hr_position].Rows)
                    {
                        DataRow[] dr = DataSet.Tables[Tab.Hr_Notification_Employee].Select(SQL.WHERE_POSITION + position[ProgramField.posittion_id].ToString() + SQL.QUOTE);
                        foreach (DataRow r in dr)
                        {
                            if (r[ProgramField.EMAIL].ToString().Length > 0)
                            {
                                strlistsend[0] = strlistsend[0] + SQL.StringChoice + r[ProgramField.EMAIL].ToString();
                            }
                        }
                    }
                }
            }
            if (strlistsend[0] != null && strlistsend[0].Length > 0)
            {
                strlistsend[0] = strlistsend[0].Remove(0, 1);
            }
            strlistsend[1] = DataSet.Tables[Tab.Hr_Notification_SendEmail].Rows[0][ProgramField.CONTENT].ToString(); //content
            strlistsend[2] = DataSet.Tables[Tab.Hr_Notification_SendEmail].Rows[0][ProgramField.SUBJECT].ToString();//subject
            return strlistsend;
        }
        // chi load theo id
        public void LoadDataById1(string pr_key)
        {
            // Unlike LoadDataByID, this does not reload the lookup tables, and the key is escaped
            // and inlined into the SQL text rather than bound.
            if (DataTable != null) DataTable.Clear();
            string strsql = SQL.Hr_Notification_Select_WITH_Condittion_chitiet + TableNameOrig + CustomVar.PR_KEY
                + EscapeSql(pr_key) + SQL.QUOTE;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        private string WhereCondition()
        {
            // Base filter used by AddDataByOrg through AbilityCondition when no other condition is
            // given.
            return SQL.Hr_Notification_Selects_4;
        }

        private string AbilityCondition(string whereCondition = "")
        {
            // Both null and empty fall back to WhereCondition. LoadDataByOrg passes Selects_4 with
            // the org WHERE fragment appended.
            if (string.IsNullOrEmpty(whereCondition))
            {
                whereCondition = WhereCondition();
            }

            return SQL.Hr_Position_With_Ability + whereCondition + SQL.Hr_Position_With_Ability_End;

        }

        /// <summary>
        /// Returns empty when Step_Employee_Id is unset. An empty alias argument gives a
        /// stand-alone WHERE form. Otherwise it gives an AND clause on the given alias, "STEP_1" by
        /// default.
        /// </summary>
        private string ConditionEmployee_Id(string Employee_Id = "STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                if (string.IsNullOrEmpty(Employee_Id))
                {
                    return SQL.WHERE_OTHER_CONDITION + GARRERIAMain.BuildParameterName(CustomVar.Step_Employee_Id) + CustomVar.CONDITION;
                }
                return SQL.AND + Employee_Id + SQL.Hr_Notification_Condition_Employee_Id_1
                    + GARRERIAMain.BuildParameterName(CustomVar.Step_Employee_Id) + CustomVar.CONDITION;
            }

            return string.Empty;

        }

        private string ConditionListId()
        {
            // The fragment is added only when ListPrKey is set; the list itself is bound later as
            // the ListPrKey parameter.
            if (!string.IsNullOrEmpty(ListPrKey))
            {
                return SQL.Hr_Notification_Condition_ListPrKey;
            }
            return string.Empty;

        }

        private static string EscapeSql(string value)
        {
            // Doubles single quotes so the value stays inside a SQL string literal, for example
            // it's becomes it''s; null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        public void LoadDataByOrg()
        {
            DbCommand cmd;
            string strsql2 = string.Empty;
            // Job_Tran_Id is bound as a Guid parameter below, so an empty value is replaced here
            // with SQL.EMPTY_GUID.
            Job_Tran_Id = !string.IsNullOrEmpty(Job_Tran_Id) ? Job_Tran_Id : SQL.EMPTY_GUID;

            string strsql = WhereCondition();
            strsql = strsql + SQL.Hr_Notification_Condition_Org_Where;
            // Fixed part of the query: the org/ability filter, the optional id list, exclusion by
            // Job_Tran_Status.REJECT, and the step condition on the Hr_Notification_Step_Alias
            // alias.
            strsql2 = SQL.Hr_Notification_Condition_Org + AbilityCondition(strsql) + SQL.Hr_Notification_Condition_Org_ListId
                + ConditionListId() + SQL.Hr_Notification_Condition_Org_Reject + Job_Tran_Status.REJECT
                + SQL.Hr_Notification_Condition_Org_Step + ConditionEmployee_Id(SQL.Hr_Notification_Step_Alias)
                + SQL.Hr_Notification_Condition_Org_End;
            if (!string.IsNullOrEmpty(_Employee_id))
            {
                strsql2 = strsql2 + SQL.Hr_Notification_Condition_EmployeeId;
            }
            // With an explicit ListPrKey, the manage, status, step and date filters below are
            // skipped so every listed row is returned.
            if (string.IsNullOrEmpty(ListPrKey))
            {
                if (IsManage)
                {
                    strsql2 = strsql2 + SQL.Hr_Notification_Condition_Withdraw + Job_Tran_Status.WITHDRAW
                        + SQL.Hr_Notification_Condition_Draft + Job_Tran_Status.DRAFT + SQL.Hr_Notification_Condition_Withdraw_End;
                }

                if (!string.IsNullOrEmpty(Status))
                {
                    strsql2 = strsql2 + SQL.Hr_Notification_Condition_Org_2 + GARRERIAMain.BuildParameterName(ProgramField.Status)
                        + CustomVar.CONDITION;
                }
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    // The step filter uses the LIKE pattern parameter once and the exact
                    // Step_Employee_Id parameter three times.
                    strsql2 = strsql2 + SQL.Hr_Notification_Condition_Org_3 + GARRERIAMain.BuildParameterName(SystemConstant.RECRUITMENT_PLAN_STEP_ID)
                        + SQL.Hr_Notification_Condition_Org_3_Employee + GARRERIAMain.BuildParameterName(CustomVar.Step_Employee_Id)
                        + SQL.Hr_Notification_Condition_Org_3_Note + GARRERIAMain.BuildParameterName(CustomVar.Step_Employee_Id)
                        + SQL.Hr_Notification_Condition_Org_3_Note2 + GARRERIAMain.BuildParameterName(CustomVar.Step_Employee_Id)
                        + SQL.Hr_Notification_Condition_Org_3_End;
                }
                // Either date set to 1900-01-01 turns the range off. These dates are formatted
                // into the SQL by Functions.ParseDate, not bound as parameters.
                if (mDay_Start != new DateTime(1900, 01, 01) && mDay_End != new DateTime(1900, 01, 01))
                {
                    strsql2 = strsql2 + SQL.Hr_Notification_Condition_Org4 + Functions.ParseDate(mDay_Start) + SQL.AND
                        + Functions.ParseDate(mDay_End) + CustomVar.CONDITION;
                }
            }
            strsql2 = strsql2 + SQL.Hr_Notification_Condition_Org5;
            {
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql2);
                // Every parameter is bound whether or not its fragment was appended, so the
                // command always carries the same parameter set.
                GARRERIAMain.DbMain.AddInParameter(cmd, ProgramField.EMPLOYEE_ID, DbType.String, _Employee_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, CustomVar.ListPrKey, DbType.String, ListPrKey);
                GARRERIAMain.DbMain.AddInParameter(cmd, ProgramField.job_tran_id, DbType.Guid, Job_Tran_Id);
                // Step_Employee_Id is wrapped in SQL.LIKE_START and SQL.LIKE_END to form the
                // pattern for the step LIKE condition.
                GARRERIAMain.DbMain.AddInParameter(cmd, SystemConstant.RECRUITMENT_PLAN_STEP_ID, DbType.String,
                    SQL.LIKE_START + Step_Employee_Id + SQL.LIKE_END);
                GARRERIAMain.DbMain.AddInParameter(cmd, CustomVar.Step_Employee_Id, DbType.String, Step_Employee_Id);
                GARRERIAMain.DbMain.AddInParameter(cmd, CustomVar.FromDate, DbType.DateTime, mDay_Start);
                GARRERIAMain.DbMain.AddInParameter(cmd, CustomVar.mDay_End, DbType.DateTime, mDay_End);
                GARRERIAMain.DbMain.AddInParameter(cmd, ProgramField.Status, DbType.String, Status);
                if (DataTable != null) DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Creation time is taken from the database server clock, not the client, and replaces
            // the date AddNew set.
            DateTime datetime = Functions.GetDateTimeServer(GARRERIAMain);
            foreach (System.Data.DataRow r in DataTable.Rows)
            {
                if (r.RowState != System.Data.DataRowState.Deleted)
                {
                    if (r.RowState == System.Data.DataRowState.Added || r.RowState == System.Data.DataRowState.Modified)
                    {
                        if (r.RowState == DataRowState.Added)
                        {
                            r[ProgramField.created_date] = datetime;
                            r[ProgramField.created_userid] = GARRERIAMain.UserInfo.UserID;
                        }
                        // EndEdit commits any pending edit on the row before the save.
                        r.EndEdit();
                    }
                }
                else
                {
                    // A deleted row's values can be read only from the Original version; reading
                    // the current version throws DeletedRowInaccessibleException.
                    if (r[ProgramField.Status, DataRowVersion.Original].ToString() == Job_Tran_Status.CHECK
                        || r[ProgramField.Status, DataRowVersion.Original].ToString() == Job_Tran_Status.CHECKED
                        || r[ProgramField.Status, DataRowVersion.Original].ToString() == Job_Tran_Status.APPROVED)
                    {
                        throw new Exception(MessageUtil.CAN_NOT_REMOVED + r[ProgramField.Status, DataRowVersion.Original].ToString());
                    }
                    // A draft can be deleted only by the employee who owns it. Statuses not
                    // checked here can be deleted by anyone.
                    if (r[ProgramField.Status, DataRowVersion.Original].ToString() == Job_Tran_Status.DRAFT)
                    {
                        if (r[ProgramField.employee_id, DataRowVersion.Original].ToString() != GARRERIAMain.UserInfo.EmployeeId)
                        {
                            throw new Exception(MessageUtil.NotRolesDeleted);
                        }
                    }
                }
            }
        }

        public override DataRow AddNew()
        {
            var r = base.AddNew();
            // new Guid() gives Guid.Empty, not a fresh id; it stays unless the step lookup below
            // finds a row.
            r[ProgramField.tran_config_employee_step_id] = new Guid();
            r[ProgramField.CREATED_DATE] = DateTime.Today;
            r[ProgramField.employee_id] = GARRERIAMain.UserInfo.EmployeeId;
            if (isAddNewTran)
            {
                // Order number 0 marks a draft with no step configuration; it becomes 1 when a
                // configuration row is copied.
                r[ProgramField.ourderno] = 0;
                r[ProgramField.Status] = Job_Tran_Status.DRAFT;
                r[ProgramField.job_tran_id] = Job_Tran_Id;
                // Asks the step configuration for the manager route of this transaction and the
                // current employee in add mode; only the first returned row is used.
                var temp = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Job_Tran_Id, r[ProgramField.employee_id].ToString(), string.Empty, null, Form_Status.ADD);
                if (temp.Tables[Tab.Job_Tran_Config_Employee_Step].Rows.Count > 0)
                {
                    var ro = temp.Tables[Tab.Job_Tran_Config_Employee_Step].Rows[0];
                    // employee_id, set above to the current user, is replaced by the configuration
                    // row's employee.
                    r[ProgramField.employee_id] = ro[ProgramField.employee_id];
                    r[ProgramField.manager_id] = ro[ProgramField.manager_id];
                    r[ProgramField.assign_to_id] = ro[ProgramField.assign_to_id];
                    r[ProgramField.assign_to_date] = ro[ProgramField.assign_to_date];
                    r[ProgramField.posittion_id] = ro[ProgramField.posittion_id];
                    r[ProgramField.pr_org_id] = ro[ProgramField.pr_org_id];
                    r[ProgramField.ccpr_org] = ro[ProgramField.ccpr_org];
                    r[ProgramField.ccposition] = ro[ProgramField.ccposition];
                    r[ProgramField.tran_config_employee_id] = ro[ProgramField.tran_config_employee_id];
                    r[ProgramField.ccemployee] = ro[ProgramField.ccemployee];
                    r[ProgramField.tran_config_employee_step_id] = ro[ProgramField.tran_config_employee_step_id];
                    r[ProgramField.ourderno] = 1;
                }
            }
            r.EndEdit();
            return r;
        }
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            // The mail body comes from the notification e-mail template for this row's PR_KEY;
            // sending is delegated to the step helper along with the transfer row and template id.
            TemplateHtm maildt = new Rpt_Email_Hr_Notification(GARRERIAMain, Row[SystemConstant.PR_KEY].ToString());
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, maildt, TemplateId);
        }
    }
}
