using System;

using System.Data;
using System.Data.Common;
using System.Text;

using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data ;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;

using GARRERIA.Global;

using GARRERIA.Tools;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using Hr_Employee_Leave_Status = GARRERIA.IIBusiness.HR.Hr_Employee_Leave_Status;

namespace GARRERIA.HRMBusiness.HR
{
	/// <summary>
	/// Discription	: Lớp quản lý đăng ký ngày phép của nhân viên
	/// Table_Name	: HR_EMPLOYEE_LEAVE_ABOUT
	/// </summary>
	public partial class Hr_Employee_Leave_About: ObjectBase
	{
        public Hr_Employee_Leave mHr_Employee_Leave;
        public String mOrganizationFilter = BusinessRuleFileds.EMPLOYEE_TRIAL;
        public bool is_update_leave;
        public bool ckSendEmail;
        public string URL;
        string mDefaultStatusLeave = string.Empty;
        string mEmployee_id = string.Empty;
        string mPr_org_name = string.Empty;       
        public string Sabbatical_Reason_Id = string.Empty;

		#region Constructors
        public Hr_Employee_Leave_About(GARRERIAMain ftsmain):base(ftsmain,HrTables.HR_EMPLOYEE_LEAVE_ABOUT)
		{
			LoadData();
			LoadFields();
		}

        public Hr_Employee_Leave_About(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, HrTables.HR_EMPLOYEE_LEAVE_ABOUT)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public Hr_Employee_Leave_About(GARRERIAMain ftsmain, string condittion)
            : base(ftsmain, HrTables.HR_EMPLOYEE_LEAVE_ABOUT)
        {
            base.Condittion = condittion;
            LoadData();
            LoadFields();
        }

        public Hr_Employee_Leave_About(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename,HrTables.HR_EMPLOYEE_LEAVE_ABOUT)
		{
			LoadFields();
		}
		#endregion

        public string Employee_id
        {
            get { return mEmployee_id; }
            set { mEmployee_id = value; }
        }
        public string Pr_org_name
        {
            get { return mPr_org_name; }
            set { mPr_org_name = value; }
        }


		#region Methods

        public override void LoadFields()
        {
            // Khởi tạo bộ nhớ chứa thông tin các field
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ABOUT_ID", DbType.Guid, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LEAVE_ID", DbType.Guid, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UPDATE_USER", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CREATE_USER", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EMPLOYEE_ID", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_ORGANIZATION_ID", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EMPLOYEE_NAME", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EMAIL", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "REASON_ID", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "NOTE", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVE_EMPLOYEE_ID", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVE_DATE", DbType.DateTime, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVE_NOTE", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CANCEL_NOTE", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CREATE_EMPLOYEE_ID", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "START_DATE", DbType.DateTime, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "END_DATE", DbType.DateTime, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "NUMBER_OF_DAY", DbType.Decimal, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "STATUS_LEAVE", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CREATE_DATE", DbType.DateTime, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UPDATE_DATE", DbType.DateTime, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "GARRERIA_USER_ID", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "START_TIME", DbType.Boolean, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "END_TIME", DbType.Boolean, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "INCLUDE_HOLIDAY", DbType.Boolean, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ATTACH_FILE", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "MAIL_TO", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "MAIL_CC", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "MAIL_BCC", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SUB_EMPLOYEE_ID", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SUB_EMPLOYEE", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "HANDOVER_NOTE", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "WORKFLOW_ID", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ORGANIZATION_ID", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DEPARTMENT_ID", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_POSITION_ID", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_JOB_ID", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "JOB_TITLE_ID", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "POSITION_ID", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "GROUP_ID", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVER_ID_1", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVE_STATUS_1", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVER_ID_2", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVE_STATUS_2", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVER_ID_3", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVE_NOTE_1", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVE_NOTE_2", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVE_NOTE_3", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVE_STATUS_3", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PHONE", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ADDRESS", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CONTACT_NOTE", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DESCRIPTION", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CODE", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "STATUS", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "IS_ACTIVE", DbType.Boolean, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TIMESHEET_MONTH", DbType.Int32, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TIMESHEET_YEAR", DbType.Int32, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "IS_TIMESHEET", DbType.Boolean, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "REASON_NAME", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVE_DATE_1", DbType.DateTime, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVE_DATE_2", DbType.DateTime, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVE_DATE_3", DbType.DateTime, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SEND_MAIL_1", DbType.Boolean, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SEND_MAIL_2", DbType.Boolean, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SEND_MAIL_3", DbType.Boolean, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SEND_MAIL_NOTE", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "REPLACE_EMPLOYEE_ID", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ORG_PATH_INDEX", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ATTACH_PATH", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "WORK_PLACE", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CANCEL_DATE", DbType.DateTime, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CANCEL_USER", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "IS_SEND_MAIL", DbType.Boolean, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SEND_MAIL_DATE", DbType.DateTime, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CUSTOM_1", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CUSTOM_2", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CUSTOM_3", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CUSTOM_4", DbType.String, UseUnicode == true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DATE", DbType.DateTime, UseUnicode == true));
            //Cột Pr_Job_Tran_ID dùng để lưu trữ Pr_Job_Tran_Id phân công công việc cho nhân viên
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_JOB_TRAN_ID", DbType.Guid, UseUnicode == true));
            // These columns are named in ExcludedFieldList, so the base class treats them apart
            // from the other registered fields.
            base.ExcludedFieldList = "START_DATE,END_DATE,DATE,WORKFLOW_ID,PR_POSITION_ID,PR_ORGANIZATION_ID,POSITION_ID,ORGANIZATION_ID";
            // SABBATICAL_REASON_ID is read from system settings with its single quotes stripped,
            // and the first three characters are dropped when it is longer than three. The result
            // is the list that CheckBusinessRules tests REASON_ID against with InList.
            Sabbatical_Reason_Id = GARRERIAMain.SystemVars["SABBATICAL_REASON_ID"].ToString();
            Sabbatical_Reason_Id = Sabbatical_Reason_Id.Replace("'", "");
            if (Sabbatical_Reason_Id.Length > 3)
            {
                Sabbatical_Reason_Id = Sabbatical_Reason_Id.Substring(3, Sabbatical_Reason_Id.Length - 3);
            }

            // The SEND_MAIL_EMPLOYEE_ID_ADD setting is used as the STATUS_LEAVE given to new rows.
            // When it is blank, AddNew falls back to Wait.
            mDefaultStatusLeave = GARRERIAMain.SystemVars["SEND_MAIL_EMPLOYEE_ID_ADD"].ToString();
        }

        #region ---------- Load edit (Table_Name,Danhmuc,...) ----------

        public override void LoadEmptyData()
		{
			// The 1 = 0 condition returns no rows, so only the column layout of the joined tables
			// is loaded into the table.
			string sql = "select * from HR_EMPLOYEE_LEAVE_ABOUT,HR_EMPLOYEE_LEAVE_ABOUT_REASON where HR_EMPLOYEE_LEAVE_ABOUT.ABOUT_ID = HR_EMPLOYEE_LEAVE_ABOUT_REASON.ABOUT_ID AND HR_EMPLOYEE_LEAVE_ABOUT.LEAVE_ID = HR_EMPLOYEE_LEAVE_ABOUT_REASON.LEAVE_ID AND 1 = 0";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql); 
			if (DataTable != null) DataTable.Clear();
			//Load dữ liệu vào table
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

        public override void LoadData()
        {
            mOrganizationFilter = GetOrganizationFilter();
            string sql = string.Empty;
            DbCommand cmd = null;
            sql = " select * from HR_EMPLOYEE_LEAVE_ABOUT where 1 = 1 ";

            // A Condittion equal to EMPLOYEE_TRIAL is treated like an empty one and adds no
            // filter.
            if ((Condittion != ""))
            {
                if ((Condittion != BusinessRuleFileds.EMPLOYEE_TRIAL))
                {
                    sql = string.Concat(sql, " AND ", Condittion);
                }
            }

            // The organization filter is skipped for users whose OrganizationID is _all. The
            // ORGANIZATION_ID column in it is qualified with the table name before it is appended.
            if ((((GARRERIAMain)GARRERIAMain).UserInfo.OrganizationID != BusinessRuleFileds._all))
            {
                if ((mOrganizationFilter != BusinessRuleFileds.EMPLOYEE_TRIAL))
                {
                    sql = string.Concat(sql, " AND ", mOrganizationFilter.Replace(FieldNames.ORGANIZATION_ID, "HR_EMPLOYEE_LEAVE_ABOUT.ORGANIZATION_ID"));
                }
            }

            if (((GARRERIAMain)GARRERIAMain).UserInfo.ListPrOrganizationID != "")
            {
                sql = string.Concat(sql, " AND ", GetPrOrganizationFilter().Replace("PR_ORGANIZATION_ID", "HR_EMPLOYEE_LEAVE_ABOUT.PR_ORGANIZATION_ID"));
            }

            sql += " ORDER BY START_DATE DESC";
            
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null)
                DataTable.Clear();
            //Load dữ liệu vào table
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];

            // Rows are filled with display names of the substitute employees and then accepted.
            // This keeps the filled SUB_EMPLOYEE column from counting as a pending change.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr[HrFields.SUB_EMPLOYEE_ID].ToString().Trim().Length > 2)
                    dr["SUB_EMPLOYEE"] = GetSubEmployee(dr[HrFields.SUB_EMPLOYEE_ID].ToString());

                dr.EndEdit();
            }

            DataTable.AcceptChanges();
            // The leave-detail object is created only once and is reused by later loads and by
            // UpdateImport.
            if (mHr_Employee_Leave == null)
            {
                mHr_Employee_Leave = new Hr_Employee_Leave(GARRERIAMain, false, true);
            }
        }

        public override void LoadDataByID(object idvalue)
		{
            string sql = string.Concat("select * from HR_EMPLOYEE_LEAVE_ABOUT where ", IdField, " = ", GARRERIAMain.BuildParameterName(IdField));
			if (DataTable != null) DataTable.Clear();
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd,IdField, IdFieldType,idvalue);
			//Load dữ liệu vào table
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
			DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }       

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {               
                // Each lookup table is loaded only when the DataSet does not already hold it, so
                // later calls keep the first copy.
                if (DataSet.Tables.IndexOf(HrTables.HR_EMPLOYEE) < 0)
                {
                    string[] strings = new string[9];
                    // Only employees still active at some point in the current year are loaded:
                    // not terminated before its first day and not joined after its last day.
                    // EMPLOYEE_ID is set as the primary key because GetSubEmployee calls Rows.Find
                    // on it.
                    strings[0] = "Select EMPLOYEE_ID , EMPLOYEE_NAME , ORGANIZATION_ID, PR_ORGANIZATION_ID, PR_POSITION_ID, AVATAR  from HR_EMPLOYEE where (TERMINATE_DATE is null or TERMINATE_DATE >= "; 
                    strings[1] = GARRERIAMain.BuildParameterName("FROM_DATE");
                    strings[2] = ") AND (JOIN_DATE is null or JOIN_DATE <= ";
                    strings[3] = GARRERIAMain.BuildParameterName("TO_DATE");
                    strings[4] = ") AND ";
                    strings[5] = mOrganizationFilter;
                    strings[6] = " AND ";
                    strings[7] = GetPrOrganizationFilter();
                    strings[8] = " order by EMPLOYEE_NAME ";
                    string sql = String.Concat(strings);
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "FROM_DATE", DbType.DateTime, GARRERIAMain.DayStartOfCurrentYear);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TO_DATE", DbType.DateTime, GARRERIAMain.DayEndOfCurrentYear);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, HrTables.HR_EMPLOYEE);
                    DataTable tb1 = DataSet.Tables[HrTables.HR_EMPLOYEE];
                    DataColumn[] columns = new DataColumn[1];
                    columns[0] = DataSet.Tables[HrTables.HR_EMPLOYEE].Columns[FieldNames.EMPLOYEE_ID];
                    tb1.PrimaryKey = columns;
                }
                if (DataSet.Tables.IndexOf(HrTables.HR_LEAVE_REASON) < 0)
                {
                    // The web client and the desktop client load reason names from different
                    // columns.
                    if (((GARRERIAMain)GARRERIAMain).IsWeb)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, HrTables.HR_LEAVE_REASON, FieldSets._list, FieldNames.REASON_NAME);
                    }
                    else
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, HrTables.HR_LEAVE_REASON, FieldSets._list, FieldNames.REASON_NAME_replace);
                    }
                }
                if (DataSet.Tables.IndexOf(HrTables.HR_EMPLOYEE_POSITION) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, HrTables.HR_EMPLOYEE_POSITION, FieldSets._list, FieldNames.PR_ORGANIZATION_ID);
                }

                if (DataSet.Tables.IndexOf("HR_ORGANIZATION") < 0)
                {
                    string[] strings = new string[5];
                    strings[0] = "ISNULL(ACTIVE,1) = 1 AND ";
                    strings[1] = GetOrganizationFilter();
                    strings[2] = " AND ";
                    strings[3] = GetPrOrganizationFilter();
                    strings[4] = " ";
                    string condition = String.Concat(strings);
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HR_ORGANIZATION", FieldSets._list, "ORGANIZATION_ID,ORGANIZATION_NAME", condition);
                }

                if (DataSet.Tables.IndexOf(HrTables.HR_POSITION) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, HrTables.HR_POSITION, FieldSets._list, "ISNULL(ACTIVE,1) = 1");
                }

                if (DataSet.Tables.IndexOf("HR_PR_POSITION") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_PR_POSITION", FieldSets._list, "ISNULL(ACTIVE,1) = 1");
                }
            }
        }

        public override void LoadOtherDm(string table_name)
        {
            if (table_name == HrTables.HR_EMPLOYEE)
            {
                if (DataSet.Tables.IndexOf(HrTables.HR_EMPLOYEE) < 0)
                {
                    string condition = string.Concat("EMPLOYEE_ID IN (SELECT EMPLOYEE_ID FROM HR_EMPLOYEE WHERE ", mOrganizationFilter, ")");
                    DataTable tb1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, HrTables.HR_EMPLOYEE, FieldSets._list, condition);
                }
            }          
        }
        public override void RefreshDm()
        {
            //Load HR_LEAVE_REASON
            DataTable tb1 = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, HrTables.HR_LEAVE_REASON, FieldSets._load_name);
            string condition = string.Concat("EMPLOYEE_ID IN (SELECT EMPLOYEE_ID FROM HR_EMPLOYEE_LEAVE_ABOUT WHERE ", mOrganizationFilter, ")");
            DataTable employee_organization_emp = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, HrTables.HR_EMPLOYEE, FieldSets._list, BusinessRuleFileds.EMPLOYEE_TRIAL, condition);

            // With several organizations the method returns after loading the organization list.
            // The active-only organization load below then runs only in the single-organization
            // case.
            if (((GARRERIAMain)GARRERIAMain).IsMultiOrganization == true)
            {
                condition = string.Concat("ORGANIZATION_ID IN (SELECT ORGANIZATION_ID FROM HR_ORGANIZATION WHERE ", GetOrganizationFilter(), " )");
                DataTable employee_positon_organiation = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HR_ORGANIZATION", FieldSets._list, GetOrganizationFilter(), condition);
                return;
            }

            condition = "ISNULL(ACTIVE,1) = 1 ";
            DataTable organization = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HR_ORGANIZATION", FieldSets._list, "ORGANIZATION_ID,ORGANIZATION_NAME", condition);
        }

        #endregion ---------- Load edit (Table_Name,Danhmuc,...) ----------
        
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_LEAVE_ABOUT;
        }        

        /// <summary>
        /// A new request is dated now and takes the default status, the preset employee and
        /// position, and the current user as its creator. It gets a fresh PR_JOB_TRAN_ID only when
        /// that column exists.
        /// </summary>
        public override DataRow AddNew()
		{
			DataRow dr = base.AddNew();
            dr[HrFields.DATE] = DateTime.Now;
            if (mDefaultStatusLeave.Trim().Length == 0)
            {
                mDefaultStatusLeave = Hr_Employee_Leave_Status.Wait;
            }
            dr[HrFields.STATUS_LEAVE] = mDefaultStatusLeave;
            dr[FieldNames.EMPLOYEE_ID] = mEmployee_id;
            dr[FieldNames.PR_POSITION_ID] = mPr_org_name;
            dr["CREATE_EMPLOYEE_ID"] = ((GARRERIAMain)GARRERIAMain).UserInfo.EmployeeId;
            if (dr.Table.Columns.Contains(HrFields.PR_JOB_TRAN_ID))
            {
                dr[HrFields.PR_JOB_TRAN_ID] = Guid.NewGuid();
            }
            dr.EndEdit();
            return dr;
		}

		/// <summary>
		/// Each row that is not deleted must have an employee, a reason and a status, and
		/// START_DATE must not be after END_DATE. Added and modified rows are also checked for
		/// notice period, leave balance and overlaps. The error messages use i as the row number,
		/// counting from 1.
		/// </summary>
		public override void CheckBusinessRules()
		{
            base.CheckBusinessRules();
            int i = 1;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr[FieldNames.EMPLOYEE_ID].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MISS_DATA", TableName, FieldNames.EMPLOYEE_ID, i);
                    }
                    if (dr[FieldNames.REASON_ID].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MISS_DATA", TableName, FieldNames.REASON_ID, i);
                    }
                    if (Convert.ToDateTime(dr[FieldNames.START_DATE]).CompareTo(Convert.ToDateTime(dr[FieldNames.END_DATE])) > 0)
                    {
                        throw new GARRERIAException(null, "MODULENAME_DATA_INVALID", TableName, FieldNames.START_DATE, i);
                    }
                    if (dr[HrFields.STATUS_LEAVE].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MISS_DATA", TableName, HrFields.STATUS_LEAVE, i);
                    }
                    if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                    {
                        string organization_id, position_id;
                        // POSITION_ID is set from the employee's position that is in force on
                        // START_DATE.
                        Hr_Employee_Position.GetOrganizationIdAndPosstionID(this.GARRERIAMain, dr[FieldNames.EMPLOYEE_ID], Convert.ToDateTime(dr[FieldNames.START_DATE]), out organization_id, out position_id);
                        dr[FieldNames.POSITION_ID] = position_id;
                        DateTime start_date = Convert.ToDateTime(dr[FieldNames.START_DATE]);
                        // The cutoff date for last year's leave is 30 September of the year of
                        // START_DATE.
                        DateTime lastyearday = new DateTime(start_date.Year, BusinessRuleFileds.SEPTEMBER, BusinessRuleFileds._30_);
                        string sql;
                        // The notice period is checked only for requests in Wait status.
                        // START_DATE is first moved by a number of hours that depends on
                        // START_TIME. The server's time is then subtracted from it.
                        if (dr[HrFields.STATUS_LEAVE].ToString().Equals(Hr_Employee_Leave_Status.Wait))
                        {
                            decimal number_hour = System.Convert.ToDecimal(Dm_Hr_Leave_Reason.GetReason_Hour_Before(DataSet.Tables[HrTables.HR_LEAVE_REASON], dr[FieldNames.REASON_ID].ToString().Trim()));
                            DateTime localdateserver = Functions.GetDateTimeServer(this.GARRERIAMain);
                            if (!Convert.ToBoolean(dr[HrFields.START_TIME]))
                            {
                                start_date = start_date.AddHours(BusinessRuleFileds._23);
                            }
                            else
                            {
                                start_date = start_date.AddHours(BusinessRuleFileds._23_5);
                            }
                            TimeSpan resultDate = start_date - localdateserver;

                            // The hours left and the reason's required lead hours are scaled by
                            // the same factor and cut to integers before they are compared. When
                            // notice is too short, rear_days is that gap turned back into days. It
                            // is negative, and it is placed in the message.
                            if ((int)(resultDate.TotalHours * BusinessRuleFileds._24) < Convert.ToInt32(number_hour * new decimal(BusinessRuleFileds._24)))
                            {                               
                                decimal rear_days = ((int)(resultDate.TotalHours * BusinessRuleFileds._24) - Convert.ToInt32(number_hour*new decimal(BusinessRuleFileds._24)))/new decimal(BusinessRuleFileds._24);
                                throw new GARRERIAException(null,
                                    HrMessage.INVALID_REGISTER_TIME,
                                    TableName,
                                    FieldNames.START_DATE,
                                    i,
                                    string.Concat(HrMessage.MIN_REGISTER_TIME, rear_days.ToString(), HrMessage.DAY_FIVE));
                            }
                        }

                        // Balance is checked only for Wait and OK requests whose reason is in the
                        // sabbatical list. Other reasons are never limited here.
                        if (dr[HrFields.STATUS_LEAVE].ToString().Equals(Hr_Employee_Leave_Status.Wait)
                            || dr[HrFields.STATUS_LEAVE].ToString().Equals(Hr_Employee_Leave_Status.OK))
                        {
                            //Kiểm tra nếu là nghỉ phép năm, kiểm tra trong tháng 9 năm trước có được cộng vào làm nghỉ phép hay không
                            if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dr[FieldNames.REASON_ID].ToString(), Sabbatical_Reason_Id))
                            {
                                decimal number_virsion_hour = Dm_Hr_Leave_Reason.GetReason_Advence(DataSet.Tables[HrTables.HR_LEAVE_REASON], dr[FieldNames.REASON_ID].ToString().Trim());
                                
                                // Calc_Sabbatical is called with the employee ID already wrapped
                                // in quotes. It is checked only when it returns exactly one row,
                                // so no row or several rows skip the check.
                                DataTable table = Dm_Timesheet_Year_Sabbatical.Calc_Sabbatical(lastyearday.Date, this.GARRERIAMain,
                                    string.Concat("'", dr[FieldNames.EMPLOYEE_ID].ToString(), "'"));
                                if (table != null)
                                {
                                    if (table.Rows.Count == 1)
                                    {
                                        DataRow tr = table.Rows[0];
                                        decimal number_curenty_day = decimal.Zero;
                                        // For an edited row, the days it had before the edit are
                                        // given back before the new count is taken. Otherwise an
                                        // edit would count its old days twice.
                                        if (dr.RowState == DataRowState.Modified)
                                        {
                                            number_curenty_day = Convert.ToDecimal(dr[FieldNames.NUMBER_OF_DAY, DataRowVersion.Original]);
                                        }
                                        // Worked example: PREVOUS_YEAR_DAY 3, original 1 day, new
                                        // 5 days and advance 0 give 3 + 1 - 5 = -1. Since this is
                                        // below zero, the error reports 1 day. Subtracting advance
                                        // times -1 adds the reason's advance allowance.
                                        decimal number_Rear_day = System.Decimal.Subtract(System.Decimal.Add(Convert.ToDecimal(tr[FieldNames.PREVOUS_YEAR_DAY]), number_curenty_day), Convert.ToDecimal(dr[FieldNames.NUMBER_OF_DAY]));
                                        decimal remain_day = System.Decimal.Subtract(number_Rear_day, System.Decimal.Multiply(number_virsion_hour, System.Decimal.MinusOne));
                                        if (remain_day < decimal.Zero)
                                        {
                                            throw new GARRERIAException(null,
                                                HrMessage.PREVIOUS_YEAR,
                                                TableName,
                                                FieldNames.START_DATE,
                                                i,
                                                string.Concat(
                                                "Hạn sử dụng ngày phép nằm trong tháng 9, ngày phép trong vòng hạn sử dụng còn lại là: ",
                                                System.Decimal.Multiply(remain_day, System.Decimal.MinusOne).ToString("####0.##"),
                                                    " ngày"));
                                        }
                                    }
                                }
                            }
                        }

                        // mEmployee_id is set from the first row that reaches this point and is
                        // kept for all later rows. The overlap query and messages use each row's
                        // own EMPLOYEE_ID.
                        mEmployee_id = string.IsNullOrEmpty(mEmployee_id) ? dr[FieldNames.EMPLOYEE_ID].ToString() : mEmployee_id;
                        // A request overlaps another when its date range intersects one of the
                        // employee's other Wait or OK requests. It also needs the same START_TIME
                        // and END_TIME flags. The request's own ABOUT_ID is excluded so that it
                        // does not match itself.
                        sql = string.Concat(
                            "SELECT ABOUT_ID FROM HR_EMPLOYEE_LEAVE_ABOUT WHERE ABOUT_ID <> @ABOUT_ID",
                            " AND (STATUS_LEAVE = @STATUS_WAIT OR STATUS_LEAVE = @STATUS_OK)",
                            " AND EMPLOYEE_ID = @EMPLOYEE_ID",
                            " AND END_DATE >= @START_DATE AND START_DATE <= @END_DATE",
                            " AND START_TIME = @START_TIME AND END_TIME = @END_TIME");
                        DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "ABOUT_ID", DbType.String, dr[FieldNames.ABOUT_ID].ToString());
                        GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS_WAIT", DbType.String, Hr_Employee_Leave_Status.Wait);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS_OK", DbType.String, Hr_Employee_Leave_Status.OK);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, dr[FieldNames.EMPLOYEE_ID].ToString());
                        GARRERIAMain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, Convert.ToDateTime(dr[FieldNames.START_DATE]));
                        GARRERIAMain.DbMain.AddInParameter(cmd, "END_DATE", DbType.DateTime, Convert.ToDateTime(dr[FieldNames.END_DATE]));
                        GARRERIAMain.DbMain.AddInParameter(cmd, "START_TIME", DbType.Boolean, dr[FieldNames.START_TIME]);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "END_TIME", DbType.Boolean, dr[FieldNames.END_TIME]);
                        if (GARRERIAMain.DbMain.LoadDataTable(cmd, "SELECTEMPLOYEE").Rows.Count > 0)
                        {
                            if (dr.RowState == DataRowState.Added)
                            {
                                throw new GARRERIAException(
                                null,
                                HrMessage.DUPLI_REGISTER_TIME,
                                this.TableName,
                                FieldNames.START_DATE,
                                i,
                                string.Concat(dr[FieldNames.EMPLOYEE_ID].ToString(), ", ", Convert.ToDateTime(dr[FieldNames.START_DATE]).ToString("dd/MM/yyyy"), ", ", Convert.ToDateTime(dr[FieldNames.END_DATE]).ToString("dd/MM/yyyy")));
                            }
                            if (dr.RowState == DataRowState.Modified)
                            {
                                throw new GARRERIAException(
                                    null,
                                    HrMessage.DUPLI_REGISTER_TIME_UPDATE,
                                    this.TableName,
                                    FieldNames.START_DATE,
                                    i,
                                    string.Concat(dr[FieldNames.EMPLOYEE_ID].ToString(), ", ", Convert.ToDateTime(dr[FieldNames.START_DATE]).ToString("dd/MM/yyyy"), ", ", Convert.ToDateTime(dr[FieldNames.END_DATE]).ToString("dd/MM/yyyy")));
                            }
                        }

                        // A cancelled job gets PR_JOB_TRAN_ID equal to its ABOUT_ID. Any other
                        // status gets a new Guid on every check.
                        if (dr["STATUS"].ToString() == Job_Tran_Status.CANCEL)
                        {
                            dr[HrFields.PR_JOB_TRAN_ID] = dr[FieldNames.ABOUT_ID];
                        }
                        else
                        {
                            dr[HrFields.PR_JOB_TRAN_ID] = Guid.NewGuid();
                        }
                    }
                }
                i = i + 1;
            }
        }

        public override void UpdateData()
        {
            try
            {
                // Saving one row stamps dates and the user, then saves the expanded half-day
                // records and deals with timesheet rows and e-mail. Saving several rows only
                // stamps dates, and its follow-up work applies only on the web, to the last added
                // or modified row.
                if (DataTable.Rows.Count == 1)
                {
                    DataRow dr = DataTable.Rows[0];
                    if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                    {
                        DateTime localdate = Functions.GetDateTimeServer(this.GARRERIAMain);
                        string userid = string.Concat(((GARRERIAMain)GARRERIAMain).UserInfo.UserID, ", ", ((GARRERIAMain)GARRERIAMain).UserInfo.ClientIP, ", ", ((GARRERIAMain)GARRERIAMain).UserInfo.ClientMachineName);
                        if (dr.RowState == DataRowState.Added)
                        {
                            dr["CREATE_DATE"] = localdate;
                        }

                        dr["UPDATE_DATE"] = localdate;
                        // The user text joins user ID, client IP and machine name, and it is cut
                        // to 255 characters.
                        dr["UPDATE_USER"] = userid.Length > 255 ? userid.Substring(0, 255) : userid;
                        dr.EndEdit();
                    }
                    // The request is saved before the half-day records, which are then tied to it
                    // through LEAVE_ABOUT_ID.
                    base.UpdateData();

                    if (is_update_leave || GARRERIAMain.IsWeb)
                    {
                        if (mHr_Employee_Leave != null)
                        {
                            if (dr[HrFields.STATUS_LEAVE].ToString().Equals(Hr_Employee_Leave_Status.OK))
                            {
                                foreach (DataRow dr1 in mHr_Employee_Leave.DataTable.Rows)
                                {
                                    dr1["LEAVE_ABOUT_ID"] = dr[FieldNames.ABOUT_ID];
                                    mHr_Employee_Leave.UpdateData();
                                }
                            }
                        }
                        // A request in any status other than OK has its half-day records removed
                        // by ABOUT_ID.
                        if (dr[HrFields.STATUS_LEAVE].ToString() != Hr_Employee_Leave_Status.OK)
                        {
                            Guid about_id = Guid.Parse(dr[FieldNames.ABOUT_ID].ToString());
                            bool ok = Hr_Employee_Leave.Delete_Leave_About_Reason(this.GARRERIAMain, about_id);                       
                        }

                        if (GARRERIAMain.IsWeb || ckSendEmail)
                        {
                            // Mail is sent only for statuses other than Wait and Cancel. A failed
                            // send returns false and does not stop the save.
                            if (dr[HrFields.STATUS_LEAVE].ToString() != Hr_Employee_Leave_Status.Wait)
                            {
                                if (dr[HrFields.STATUS_LEAVE].ToString() != Hr_Employee_Leave_Status.Cancel)
                                {
                                    bool ok1 = Send_Mail_Leave(dr);
                                }
                            }                           
                            
                        }
                    }
                        
                }
                else
                {
                    DataRow about_leave_emp = null;
                    DateTime localdate = Functions.GetDateTimeServer(this.GARRERIAMain);
                    foreach (DataRow dr in DataTable.Rows)
                    {
                        if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                        {
                            if (dr.RowState == DataRowState.Added)
                            {
                                dr["CREATE_DATE"] = localdate;
                            }
                            dr["UPDATE_DATE"] = localdate;
                            dr.EndEdit();
                            about_leave_emp = dr;
                        }

                    }

                    base.UpdateData();
                    if (((GARRERIAMain)this.GARRERIAMain).IsWeb && about_leave_emp != null)
                    {
                        if (about_leave_emp[HrFields.STATUS_LEAVE].ToString().Equals(Hr_Employee_Leave_Status.OK))
                        {
                            mHr_Employee_Leave.UpdateData();
                        }

                        if (about_leave_emp[HrFields.STATUS_LEAVE].ToString() != Hr_Employee_Leave_Status.OK)
                        {
                            // This deletes the employee's "Nghỉ lý do" timesheet entries between
                            // the start and end dates. A half-day flag keeps the entry for that
                            // half: lot 1 on the first day when START_TIME is set, and lot 2 on
                            // the last day when END_TIME is set. Single quotes in the employee ID
                            // are doubled because it is placed straight into the SQL.
                            string employee_id = about_leave_emp[FieldNames.EMPLOYEE_ID].ToString();
                            string first_date = Functions.ParseDate(Convert.ToDateTime(about_leave_emp[FieldNames.START_DATE]));
                            string second_date = Functions.ParseDate(Convert.ToDateTime(about_leave_emp[FieldNames.END_DATE]));
                            string last_subject = string.Empty;
                            if (Convert.ToBoolean(about_leave_emp[FieldNames.START_TIME]) == true)
                            {
                                last_subject = String.Concat(" and not (start_date = ", first_date, " and lot = 1)");
                            }
                            if (Convert.ToBoolean(about_leave_emp[FieldNames.END_TIME]) == true)
                            {
                                last_subject = String.Concat(last_subject, " and not (start_date = ", second_date, " and lot = 2)");
                            }
                            string[] strings = new string[7];
                            strings[0] = "Delete from HR_TIMESHEET_SUBJECT where subject_name like N'Nghỉ lý do :%' and employee_id='";
                            strings[1] = employee_id.Replace("'", "''");
                            strings[2] = "' and start_date >= ";
                            strings[3] = first_date;
                            strings[4] = " and end_date <= ";
                            strings[5] = second_date;
                            strings[6] = last_subject;
                            string sql = String.Concat(strings);
                            bool ok = Hr_Employee_Leave.Delete_Leave_Reason(this.GARRERIAMain, sql);                         
                        }

                        if (about_leave_emp[HrFields.STATUS_LEAVE].ToString() != Hr_Employee_Leave_Status.Wait)
                        {
                            if (about_leave_emp[HrFields.STATUS_LEAVE].ToString() != Hr_Employee_Leave_Status.Cancel)
                            {
                                bool ok1 = Send_Mail_Leave(about_leave_emp);
                            }
                        }                                              
                        
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region +++++++++++ others method +++++++++++
        /// <summary>
        /// sub_employee_id is a comma-separated list of employee IDs. IDs not found in HR_EMPLOYEE
        /// are skipped. Each name found is added after a separator, and the first three characters
        /// of the joined text are removed.
        /// </summary>
        public string GetSubEmployee(string sub_employee_id)
        {
            string sub_employee_name = "";
            string[] strarr = sub_employee_id.Split(',');

            for (int i = 0; i < strarr.Length; i += 1)
            {
                string employee_id = strarr[i];

                DataRow row = base.DataSet.Tables[HrTables.HR_EMPLOYEE].Rows.Find(employee_id);
                if (row != null)
                {
                    sub_employee_name = sub_employee_name + SpecialCharater.Space + row[HrFields.EMPLOYEE_NAME].ToString();
                }
            }
            if (sub_employee_name.Length > 3)
            {
                sub_employee_name = sub_employee_name.Substring(3);
            }
            return sub_employee_name;
        }

        /// <summary>
        /// The holidays are loaded once per DataSet and only for the current year, so dates in
        /// other years are never holidays here. A date counts as a holiday when it falls within a
        /// holiday's from and to dates, both included.
        /// </summary>
        public bool IsHoliday(DateTime date_holiday)
        {
            if (!DataSet.Tables.Contains("HR_HOLIDAY"))
            {
                string strSQL = string.Concat("SELECT * FROM HR_HOLIDAY WHERE YEAR(HOLIDAY_FROM_DATE) = ", GARRERIAMain.BuildParameterName("year"));
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

                GARRERIAMain.DbMain.AddInParameter(cmd, "year", DbType.Int32, GARRERIAMain.DayStartOfCurrentYear.Year);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "HR_HOLIDAY");
            }
            DataTable dm_holiday = DataSet.Tables["HR_HOLIDAY"];
            foreach (DataRow dr in dm_holiday.Rows)
            {
                if ((date_holiday.Date.CompareTo(Convert.ToDateTime(dr[FieldNames.HOLIDAY_FROM_DATE])) >= 0) && (date_holiday.Date.CompareTo(Convert.ToDateTime(dr[FieldNames.HOLIDAY_TO_DATE])) <= 0))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Zero gives an empty string, and any other value is wrapped in red HTML font tags.
        /// </summary>
        public string FormatNumber(decimal Number)
        {
            if (Number == decimal.Zero)
            {
                return "";
            }
            else
                return string.Format("<font color=red>{0}</font>", Number);           
        }

        /// <summary>
        /// The body comes from the MAIL_LEAVE_3 template. It is sent to the employee's e-mail plus
        /// the row's MAIL_TO, with the row's CC and BCC. Any exception returns false rather than
        /// being thrown.
        /// </summary>
        public bool Send_Mail_Leave(DataRow row)
        {
            try
            {
                string mail_to = string.Empty;
                string templ_title = string.Empty;
                string templ_content = string.Empty; 
                TemplateHtm vtm = new Rpt_Email_Employee_Leave(this.GARRERIAMain, row[FieldNames.ABOUT_ID].ToString());
                vtm.GetHtml(string.Empty, "MAIL_LEAVE_3");
                templ_title = vtm.bindTitle(vtm.mDataSet, vtm.mtitle);
                templ_content = vtm.bindSource(vtm.mDataSet, vtm.mContent);
                mail_to = Get_MailEmployee(row[FieldNames.EMPLOYEE_ID].ToString());
                Sys_SendMail send_mail = new Sys_SendMail(this.GARRERIAMain, mail_to, templ_title, templ_content);
                send_mail.list_to = send_mail.list_to + "," + row["MAIL_TO"].ToString().Trim();
                send_mail.list_cc = row["MAIL_CC"].ToString().Trim();
                send_mail.list_bcc = row["MAIL_BCC"].ToString().Trim();
                bool kq = send_mail.Send_Mail(true);                
                return kq;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// When the cached reason table has REASON_NAME, an ID that is not found returns empty and
        /// the database is not asked. The query is used only when that cache is missing.
        /// </summary>
        public string Get_ReasonName(string reason_id)
        {
            if (DataSet.Tables.IndexOf(HrTables.HR_LEAVE_REASON) >= 0)
            {
                if (DataSet.Tables[HrTables.HR_LEAVE_REASON].Columns.Contains(FieldNames.REASON_NAME))
                {
                    foreach (DataRow dr in DataSet.Tables[HrTables.HR_LEAVE_REASON].Rows)
                    {
                        if (reason_id == dr[FieldNames.REASON_ID].ToString())
                        {
                            return dr[FieldNames.REASON_NAME].ToString();
                        }
                    }
                    return string.Empty;
                }
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM HR_LEAVE_REASON WHERE REASON_ID = @REASON_ID");
            GARRERIAMain.DbMain.AddInParameter(cmd, "REASON_ID", DbType.String, reason_id);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, HrTables.HR_LEAVE_REASON);
            return dt.Rows.Count > 0 ? dt.Rows[0][FieldNames.REASON_NAME].ToString() : string.Empty;           
        }

        /// <summary>
        /// This follows the same cache-first rule as Get_ReasonName, using the EMAIL column of
        /// HR_EMPLOYEE.
        /// </summary>
        public string Get_MailEmployee(string Employee_Id)
        {
            string employee_name = string.Empty;
            if (DataSet.Tables.IndexOf(HrTables.HR_EMPLOYEE) >= 0)
            {
                if (DataSet.Tables[HrTables.HR_EMPLOYEE].Columns.Contains(FieldNames.EMAIL))
                {
                    foreach (DataRow dr in DataSet.Tables[HrTables.HR_EMPLOYEE].Rows)
                    {
                        if (Employee_Id == dr[FieldNames.EMPLOYEE_ID].ToString())
                        {
                            return dr[FieldNames.EMAIL].ToString();
                        }
                    }
                    return employee_name;
                }

            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM HR_EMPLOYEE WHERE EMPLOYEE_ID = @EMPLOYEE_ID");
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, Employee_Id);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, HrTables.HR_EMPLOYEE);
            return dt.Rows.Count > 0 ? dt.Rows[0][FieldNames.EMAIL].ToString() : employee_name;
        }

        /// <summary>
        /// Only the first row is checked. A MAX_NUMBER_OF_DAY of zero or less means no limit. The
        /// method returns a message when the limit is exceeded and an empty string otherwise.
        /// </summary>
        public string Check_NumOfRegistrationDays_Exceed()
        {
            decimal reason_day = Convert.ToDecimal(DataTable.Rows[0][FieldNames.NUMBER_OF_DAY]);
            decimal max_day = decimal.Zero;

            foreach (DataRow dr in DataSet.Tables[HrTables.HR_LEAVE_REASON].Rows)
            {
                if (DataTable.Rows[0][FieldNames.REASON_ID].ToString().Equals(dr[FieldNames.REASON_ID].ToString()))
                {
                    max_day = Convert.ToDecimal(dr["MAX_NUMBER_OF_DAY"]);
                    break;
                }
            }

            string sql = string.Empty;

            if (max_day > decimal.Zero)
            {

                if (reason_day > max_day)
                {
                    sql = string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(HrMessage.REASON_DAY_EXCEED_MAX_DAY, HrMessage.DUYET_XIN_PHEP),
                        SpecialCharater.CarriageReturn + "reason_day: ", reason_day.ToString("####0.###"),
                        SpecialCharater.CarriageReturn + "max_day: ", max_day.ToString("####0.###"));
                }
            }
            else
            {
                sql = string.Empty;
            }
            return sql;
        }
        #endregion +++++++++++ end others method +++++++++++

        public override void ImportData(DataTable excelData, DataTable dm_template_detail, bool is_modify)
        {
            List<DataRow> wrong_org = new List<DataRow>();
            // REASON_ID is made the key of the reason table so that Rows.Find can be used. The
            // employee lookup relies on the key set in LoadOtherDm.
            DataSet.Tables[HrTables.HR_LEAVE_REASON].PrimaryKey = new DataColumn[] { DataSet.Tables[HrTables.HR_LEAVE_REASON].Columns[FieldNames.REASON_ID] };
            foreach (DataRow row in excelData.Rows)
            {
                DataRow emp_row = DataSet.Tables[HrTables.HR_LEAVE_REASON].Rows.Find(row[FieldNames.REASON_ID].ToString());
                DataRow emp_org = DataSet.Tables[HrTables.HR_EMPLOYEE].Rows.Find(row[FieldNames.EMPLOYEE_ID].ToString());
                // Rows whose reason and employee are both found are copied into a clone of the
                // sheet and passed to the base import. The originals are marked deleted in
                // excelData.
                if (emp_row != null)
                {
                    if (emp_org != null) wrong_org.Add(row);
                }
            }

            DataTable wrong_org_emp = excelData.Clone();
            {
                foreach (DataRow row in wrong_org)
                {
                    wrong_org_emp.ImportRow(row);
                    row.Delete();
                }
            }
            base.ImportData(wrong_org_emp, dm_template_detail, is_modify);
        }

        // Khi import thì cũng cập nhật lại các ngày nghỉ theo buổi trong khoảng ngày đăng ký
        public decimal UpdateImport()
        {
            decimal numofDay = decimal.Zero;
            // This runs only for a single request. It turns the date range into half-day records,
            // with LOT1 and LOT2 for each day, and then saves.
            if (DataTable.Rows.Count == 1)
            {
                DateTime start = Convert.ToDateTime(DataTable.Rows[0][FieldNames.START_DATE]);
                DateTime end = Convert.ToDateTime(DataTable.Rows[0][FieldNames.END_DATE]);
                string workTime = DataTable.Rows[0][FieldNames.REASON_ID].ToString();
                string employee_id = DataTable.Rows[0][FieldNames.EMPLOYEE_ID].ToString();
                mEmployee_id = employee_id;
                string note = DataTable.Rows[0][FieldNames.NOTE].ToString();
                // With INCLUDE_HOLIDAY set, holidays are expanded like other days. When the reason
                // has a list of working days, weekdays not in the list are skipped whole.
                bool isTime = Convert.ToBoolean(DataTable.Rows[0]["INCLUDE_HOLIDAY"]);
                string begin_time = DataTable.Rows[0][FieldNames.START_TIME].ToString();
                string last_time = DataTable.Rows[0][FieldNames.END_TIME].ToString();
                string dtWorking = Dm_Hr_Leave_Reason.GetList_Working_Day(DataSet.Tables[HrTables.HR_LEAVE_REASON], workTime);
                if (mHr_Employee_Leave == null)
                {
                    mHr_Employee_Leave = new Hr_Employee_Leave(this.GARRERIAMain, false, true);
                    mHr_Employee_Leave.Start_date = start;
                    mHr_Employee_Leave.End_date = end;
                    mHr_Employee_Leave.Employee_id = employee_id;
                    mHr_Employee_Leave.LoadData();
                }
                else
                {
                    mHr_Employee_Leave.Start_date = start;
                    mHr_Employee_Leave.End_date = end;
                    mHr_Employee_Leave.Employee_id = employee_id;
                    mHr_Employee_Leave.LoadData();
                }
                int dem = 0;
                // The loop covers every day from start to end, both included, and dem always
                // equals i.
                int days = (end - start).Days;
                for (int i = 0; i <= days; i++)
                {
                    DateTime daydayweek = start.AddDays(dem);
                    dem += 1;

                    if (!IsHoliday(daydayweek) || isTime)
                    {
                        DataRow drf = null;
                        if (dtWorking != string.Empty)
                        {
                            if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(daydayweek.DayOfWeek.ToString().Trim(), dtWorking))
                            {
                                continue;
                            }
                        }

                        // The first day gets LOT1 only when START_TIME is empty or false, and the last day
                        // gets LOT2 only when END_TIME is empty or false. Existing records found by the
                        // (date, lot) key are updated rather than added.
                        if (i != 0 || begin_time == "" || begin_time == bool.FalseString)
                        {
                            System.Data.DataRowCollection rowCollection = mHr_Employee_Leave.DataTable.Rows;
                            drf = rowCollection.Find(new object[] { daydayweek, Hr_LOT_Status.LOT1 });
                            if (drf == null)
                            {
                                DataRow dr = mHr_Employee_Leave.AddNew();
                                dr["DATE"] = daydayweek;
                                dr["LOT"] = Hr_LOT_Status.LOT1;
                                dr["EMPLOYEE_ID"] = employee_id;
                                dr["Reason_Id"] = workTime;
                                dr["NUMBER_OF_DAY"] = 0.5;
                                dr["NOTE"] = note;
                                dr["GARRERIA_USER_ID"] = ((GARRERIAMain)GARRERIAMain).UserInfo.UserID;        
                                dr.EndEdit();
                            }
                            else
                            {
                                if (drf[FieldNames.REASON_ID].ToString().Trim() != workTime)
                                {
                                    drf[FieldNames.REASON_ID] = workTime;
                                    drf.EndEdit();
                                }
                                if (drf[FieldNames.NOTE].ToString().Trim() != note)
                                {
                                    drf[FieldNames.NOTE] = note;
                                    drf.EndEdit();
                                }
                                if (drf[FieldNames.GARRERIA_USER_ID].ToString().Trim() != ((GARRERIAMain)GARRERIAMain).UserInfo.UserID)
                                {
                                    drf[FieldNames.GARRERIA_USER_ID] = ((GARRERIAMain)GARRERIAMain).UserInfo.UserID;
                                    drf.EndEdit();
                                }
                            }

                            numofDay++;
                        }
                        
                        if (i == days && last_time != "" && last_time != bool.FalseString)
                        {
                            continue;
                        }

                        System.Data.DataRowCollection r2 = mHr_Employee_Leave.DataTable.Rows;
                        drf = r2.Find(new object[] { daydayweek, Hr_LOT_Status.LOT2 });
                        if (drf == null)
                        {
                            DataRow dr = mHr_Employee_Leave.AddNew();
                            dr["DATE"] = daydayweek;
                            dr["LOT"] = Hr_LOT_Status.LOT2;
                            dr["EMPLOYEE_ID"] = employee_id;
                            dr["Reason_Id"] = workTime;
                            dr["NUMBER_OF_DAY"] = 0.5;
                            dr["NOTE"] = note;
                            dr["GARRERIA_USER_ID"] = ((GARRERIAMain)GARRERIAMain).UserInfo.UserID;
                            dr.EndEdit();
                        }
                        else
                        {
                            if (drf[FieldNames.REASON_ID].ToString().Trim() != workTime)
                            {
                                drf[FieldNames.REASON_ID] = workTime;
                                drf.EndEdit();
                            }
                            if (drf[FieldNames.NOTE].ToString().Trim() != note)
                            {
                                drf[FieldNames.NOTE] = note;
                                drf.EndEdit();
                            }
                            if (drf[FieldNames.GARRERIA_USER_ID].ToString().Trim() != ((GARRERIAMain)GARRERIAMain).UserInfo.UserID)
                            {
                                drf[FieldNames.GARRERIA_USER_ID] = ((GARRERIAMain)GARRERIAMain).UserInfo.UserID;
                                drf.EndEdit();
                            }   
                        }
                        numofDay++;
                    }
                }

                // Each half day counts as 1, so the total is halved. Worked example: a 3-day range
                // where both times are set gives LOT2, then LOT1 and LOT2, then LOT1. That is 4
                // halves, which is 2 days.
                numofDay = numofDay / new decimal(2);
                if (System.Convert.ToDecimal(DataTable.Rows[0][FieldNames.NUMBER_OF_DAY])!= numofDay)
                {
                    DataTable.Rows[0][FieldNames.NUMBER_OF_DAY] = numofDay;
                    DataTable.Rows[0].EndEdit();
                }
                string data = Check_NumOfRegistrationDays_Exceed();
                if (data != String.Empty)
                {
                    // When the reason's maximum is exceeded, the user must confirm. Answering no
                    // returns zero and leaves nothing saved.
                    if (GARRERIAMessageBox.ShowYesNoMessage(String.Concat(data, "\r\n", ((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText(HrMessage.Do_Tiep, HrMessage.DUYET_XIN_PHEP))) != System.Windows.Forms.DialogResult.Yes)
                    {
                        return decimal.Zero;
                    }
                }
                // These flags make UpdateData save the half-day records and send mail.
                // is_update_leave is cleared afterwards, but ckSendEmail stays set.
                ckSendEmail = true;
                is_update_leave = true;
                UpdateData();
                is_update_leave =false;
            }
            return numofDay;
        }
        #endregion +++++++++++ end of others method +++++++++++
	}
}
