/*
 * Loads, checks, saves and looks up an employee's dated work-history rows: position, organization,
 * work place and related columns, with START_DATE as the effective day. The constructor runs
 * LoadData, which picks a query from EMPLOYEE_ID, isLoadPeriodData, is_detail and Type_menu, then
 * sets dtNextRecord and dtLastRecord; AddNew and CopyRecord use dtNextRecord to date new rows one
 * day apart. Before saving, CheckBusinessRules cleans each row, derives columns from lookup tables
 * and collects changed employee ids. UpdateData then writes to the database or stores a JSON copy.
 * Static helpers run their own parameterized queries to find the row in effect on a given day.
 */
using System;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;

using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Global;
using System.Net.Http;
using System.Collections.Generic;
using Newtonsoft.Json;


namespace GARRERIA.HRMBusiness.HR

{
    public partial class Hr_Employee_Position : ObjectBase

    {
        /// <summary>
        /// When true, AddNew returns before numbering ORDER_NO or advancing dtNextRecord. The
        /// transaction overload of UpdateData then numbers every row and refreshes employee data
        /// inside that same transaction.
        /// </summary>
        public bool isTransferWeb = false;
        string m_EMPLOYEE_ID = string.Empty;
        /// <summary>
        /// Comma-separated ids of employees whose rows are added or modified, rebuilt from empty on
        /// every CheckBusinessRules run and passed on after saving. Duplicates are kept: two
        /// changed rows for employee E1 give "E1,E1".
        /// </summary>
        string m_changed_employee_ids;
        /// <summary>
        /// Backing store for the Organiztion_ID property. Despite its name, it is separate from the
        /// NEW_EMPLOYEE_ID column of the rows.
        /// </summary>
        string m_NEW_EMPLOYEE_ID;
        /// <summary>
        /// Server date, read again by LoadData and LoadEmployeeAllocationMBData. It is the fallback
        /// of GetDateTimeNextRecord and GetDateTimeLastRecord and is written to LAST_UPDATED_RECORD
        /// by AddNew.
        /// </summary>
        public DateTime dtserver;
        /// <summary>
        /// START_DATE given to the next row created by AddNew or CopyRecord, which then move it one
        /// day on. Three AddNew calls starting from day D give rows dated D, D+1 and D+2.
        /// </summary>
        public DateTime dtNextRecord;
        public DateTime dtLastRecord;
        /// <summary>
        /// Only a cache that the Day_Start getter overwrites on every read.
        /// </summary>
        DateTime m_Day_Start;
        /// <summary>
        /// Lower bound of the START_DATE range, inclusive like End_day. The pair is used only when
        /// isLoadPeriodData is true, and both default to DateTime.MaxValue.
        /// </summary>
        public DateTime Start_day = DateTime.MaxValue;
        public DateTime End_day = DateTime.MaxValue;
        public bool isLoadPeriodData = false;
        /// <summary>
        /// Selects the stricter branch of CheckBusinessRules. That branch rejects rows with an
        /// empty ORGANIZATION_ID and also derives POSITION_ID from LEVEL_CODE.
        /// </summary>
        public bool check_businessRule = false;
        /// <summary>
        /// Refreshed from GetOrganizationFilter at the start of every LoadData call.
        /// </summary>
        public string view_organization_id = string.Empty;
        /// <summary>
        /// Defaults to null. The LoadData checks compare it with "", and null is not equal to "",
        /// so they still add the TYPE_MENU filter and parameter.
        /// </summary>
        string m_Type_menu;
        bool p_IsShowChangePosition = false;
        DateTime m_dtmindate;
        public bool is_detail = false;
        string _Reason_id;
        /// <summary>
        /// Có load từ dữ liệu Json gửi lên client web từ API hay không ?
        /// </summary>
        public bool IsLoadFromJsonData;
        /// <summary>
        /// Key of the stored JSON record. Only an exactly empty string makes UpdateData create a
        /// new Guid key; any other value, null included, takes the update path.
        /// </summary>
        public string Fr_Key_JsonData;
        /// <summary>
        /// Passed with Fr_Key_JsonData when an existing JSON record is updated.
        /// </summary>
        public int Step_ID;


        /// <summary>
        /// LoadData runs before LoadFields. At that point EMPLOYEE_ID is empty and Type_menu is
        /// null, so the first load runs the general query for employee id "" with a TYPE_MENU
        /// filter bound to null.
        /// </summary>
        public Hr_Employee_Position(GARRERIAMain ftsmain)

            : base(ftsmain, "Hr_Employee_Position")
        {
            LoadData();
            LoadFields();


        }

        /// <summary>
        /// Setting this moves the start date that the next AddNew or CopyRecord gives its row.
        /// </summary>
        public DateTime DateNextRecord
        {
            get { return dtNextRecord; }
            set { dtNextRecord = value; }
        }


        public DateTime DateLastRecord
        {
            get { return dtLastRecord; }
            set { dtLastRecord = value; }
        }


        /// <summary>
        /// Setting this does not reload rows; LoadData must be called again to get the new
        /// employee's history.
        /// </summary>
        public string EMPLOYEE_ID
        {
            get { return m_EMPLOYEE_ID; }
            set { m_EMPLOYEE_ID = value; }
        }

        public string Organiztion_ID
        {
            get { return m_NEW_EMPLOYEE_ID; }
            set { m_NEW_EMPLOYEE_ID = value; }
        }

        /// <summary>
        /// Reads START_DATE from the first row in table order. Most LoadData queries sort
        /// START_DATE DESC, so this is usually the latest start. It throws when the table is empty
        /// (Rows[0]) or the value is DBNull, because Convert.ToDateTime cannot convert DBNull.
        /// </summary>
        public DateTime Day_Start
        {
            get
            {
                m_Day_Start = Convert.ToDateTime(DataTable.Rows[0]["START_DATE"]);
                return m_Day_Start;
            }
        }

        public string Type_menu
        {
            set { m_Type_menu = value; }
            get { return m_Type_menu; }
        }


        /// <summary>
        /// Only stores and returns a value; nothing else in this class reads it.
        /// </summary>
        public DateTime DateNew_Detail
        {
            get { return m_dtmindate; }
            set { m_dtmindate = value; }
        }

        public string Reason_id
        {
            get { return _Reason_id; }
            set { _Reason_id = value; }
        }




        /// <summary>
        /// Declares each persisted column with its DbType for the base object's field handling. The
        /// list is rebuilt from scratch on every call.
        /// </summary>
        public override void LoadFields()

        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "START_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FINAL_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORK_PLACE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LEVEL_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NEW_EMPLOYEE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NEW_ORGANIZATION_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NEW_WORK_PLACE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NEW_LEVEL_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSERT_TIME", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPDATED_BY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITION_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NEW_POSITION_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORDER_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANSFER_TYPE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_OF_ORGA_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AUTO_DETAIL", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGDETAILCODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOBTITLE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORK_SCHEDULE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CASHIER_ROOM", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_TYPE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_CLASS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COST_CENTER_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REASON_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DECISIONNO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DECISIONDATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPDATED_RECORD", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NEWSTATUS_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NEW_SALARY_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NEW_CAREER_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NEW_CASHIER_ROOM", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSERTED_BY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "YOUTHUNION", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NEW_YOUTHUNION", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAXTABLENO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NEW_TAXTABLENO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPANY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COST_CENTER_CODE_ALLOCATION", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNION_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NEW_UNION_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_MANAGER", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ALLOW_SHIFT_WEEK", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIFT_WEEK_LIMIT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ALLOW_SPLIT_SHIFT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SPLIT_SHIFT_LIMIT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_DATA_POSSESSOR", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ANNUAL_BUDGET", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEQ_ORG", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSERT_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DUEDATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_RESIGN", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RESIGN_STATUS_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORK_PLACE_DETAIL_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REASON_DETAIL_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORGANIZATION_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTHER_COST_CENTER_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NEW_COST_CENTER_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NEW_WORK_SCHEDULE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NEW_ORGDETAILCODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, true));

            // Empty, so no column is left out of the field list.
            ExcludedFieldList = "";
        }

        /// <summary>
        /// Puts each lookup table into the DataSet only when no table of that name is there yet, so
        /// repeated calls reuse what is already loaded. Nothing is loaded when NoDanhmuc is true.
        /// </summary>
        public override void LoadOtherDm()

        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("PR_Hr_Organization") < 0)
                {
                    // Adds a copy of the shared organization table, so later changes to it here,
                    // such as the primary key set in GetOrganization, stay local to this DataSet.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (DataSet.Tables.IndexOf("Hr_Organization") < 0)
                {
                    DataTable o_Hr_Organization = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Organization", "Hr_Organization", "*");
                }
                if (DataSet.Tables.IndexOf("Hr_Job_Position") < 0)
                {
                    string s_Conditon = " ";
                    DataTable ojofPosition = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Job_Position", "VALUE_KEY", "*", s_Conditon);
                }
                if (DataSet.Tables.IndexOf("Hr_Employee_Status") < 0)
                {
                    string s_Conditon = " ";
                    DataTable otype = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Employee_Status", "STATUS_ID", "*", s_Conditon);
                }
                if (DataSet.Tables.IndexOf("Hr_Work_Shift") < 0)
                {
                    DataTable o_HrWorkShift = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Work_Shift", "WORK_SHIFT_ID", "*");
                }
                if (DataSet.Tables.IndexOf("Hr_Work_Shift_Override") < 0)
                {
                    DataTable o_HrWorkShiftOverride = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Work_Shift_Override", "VALUE_KEY", "*");
                }
                if (DataSet.Tables.IndexOf("Hr_Additional_FingerPrint") < 0)
                {
                    DataTable o_add_fp_time = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Additional_FingerPrint", "VALUE_KEY", "*");
                }
                if (DataSet.Tables.IndexOf("Dm_Job_Level") < 0)
                {
                    DataTable o_HrJobLevel = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Job_Level", "VALUE_KEY", "*");
                }
                if (DataSet.Tables.IndexOf("Dm_Project") < 0)
                {
                    DataTable o_Project = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Project", "PROJECT_ID", "*");
                }
                if (DataSet.Tables.IndexOf("Dm_Book_Resource_Room") < 0)
                {
                    string s_Conditon = " ";
                    DataTable o_Resource_Room = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Book_Resource_Room", "VALUE_KEY", "*", s_Conditon);
                }
                if (DataSet.Tables.IndexOf("Hr_Employee_Infor") < 0)
                {
                    // Limits the employee list to the user's organizations and PR organizations,
                    // then to rows whose STATUS_ID equals Dm_Employee_Status.DLV. The PR filter is
                    // reused with its column renamed to PR_ORGANIZATION_ID.
                    string s_Conditon = GetOrganizationFilter() + " AND " +
                                        GetPrOrganizationFilter().Replace("ORGANIZATION_ID", "PR_ORGANIZATION_ID") +
                                        " AND STATUS_ID = '" + Dm_Employee_Status.DLV + "'";
                    DataTable o_Employee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_Infor", "TL_MATCH_CODE", s_Conditon);
                }
                if (DataSet.Tables.IndexOf("Dm_Book_Resource") < 0)
                {
                    DataTable o_Resource = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Dm_Book_Resource", "*");
                }
                if (DataSet.Tables.IndexOf("Hr_Organization_Type") < 0)
                {
                    DataTable o_OrganizationType = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Organization_Type", "*");
                }
                if (DataSet.Tables.IndexOf("Hr_Career_Move") < 0)
                {
                    DataTable o_CareerMove = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Career_Move", "*");
                }
                if (DataSet.Tables.IndexOf("Hr_Resign_Status") < 0)
                {
                    DataTable o_ResignStatus = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Resign_Status", "*");
                }
            }
        }
        /// <summary>
        /// Unlike LoadOtherDm, this reloads the job position, status, shift, project, fingerprint,
        /// override, job level and resource room lookups on every call. PR_Hr_Organization is still
        /// added only when missing.
        /// </summary>
        public override void RefreshDm()

        {
            string s_condition = string.Empty;

            s_condition = GetOrganizationFilter();
            if (DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            DataTable ojofPosition = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Job_Position", "VALUE_KEY", "*");
            DataTable otype = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_Status", "STATUS_ID", "*");
            DataTable o_HrWorkShift = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Work_Shift", "WORK_SHIFT_ID", "*");
            DataTable o_Project = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Project", "PROJECT_ID", "*");
            DataTable o_add_fp_time = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Additional_FingerPrint", "VALUE_KEY", "*");
            DataTable o_HrWorkShiftOverride = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Work_Shift_Override", "VALUE_KEY", "*");
            DataTable o_HrJobLevel = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Job_Level", "VALUE_KEY", "*");
            DataTable o_Resource_Room = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Book_Resource_Room", "VALUE_KEY", "*", " ");

        }
        /// <summary>
        /// Gives an empty table with the right columns. It clears any current rows, loads TableName
        /// from a command built on the always-false " 1 = 0 " text, sets the key and then loads the
        /// lookups.
        /// </summary>
        public override void LoadEmptyData()
        {
            string s_Condition = " 1 = 0 ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s_Condition);
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Once set, a second row with the same EMPLOYEE_ID, START_DATE and NEW_EMPLOYEE_ID is
            // rejected. AddNew sets NEW_EMPLOYEE_ID to 0, so two new rows of one employee on one
            // day would clash.
            DataTable.PrimaryKey = new DataColumn[]{
                                                        DataTable.Columns["EMPLOYEE_ID"],
                                                        DataTable.Columns["START_DATE"],
                                                        DataTable.Columns["NEW_EMPLOYEE_ID"]
                                                 };
            // Runs after the key is set, so the lookup tables sit in the same DataSet as the empty
            // table.
            LoadOtherDm();
        }

        /// <summary>
        /// Has three outcomes. A plain EMPLOYEE_ID loads that employee's rows, adds one if none
        /// exist, sets the next and last dates and returns early. Any other value goes to the
        /// general per-employee query unless it equals one exact SELECT text, which loads the whole
        /// table. In both later cases is_detail narrows the result to the earliest start date.
        /// </summary>
        public override void LoadData()
        {
            // Read first so that the fallbacks of GetDateTimeNextRecord and GetDateTimeLastRecord
            // are current for this load.
            dtserver = Functions.GetShortDateTimeServer(GARRERIAMain);
            view_organization_id = this.GetOrganizationFilter();
            #region

            String s_Formula = string.Empty;
            DbCommand db_cmd = null;

            if (m_EMPLOYEE_ID.Length > 0)
            {
                if (!m_EMPLOYEE_ID.Contains("SELECT"))
                {
                    if (!m_EMPLOYEE_ID.Contains("NOSECURITY"))
                    {
                        // Besides the employee filter, rows must have the column built by
                        // DataJoin.Line equal to this form's FormId. The FormId is inserted as
                        // literal text, not as a parameter.
                        s_Formula = " WHERE EMPLOYEE_ID = @EMPLOYEE_ID AND " +
                                              DataJoin.Line("[FM]", "TotalRights.FormId", "TablePrimaryColumnName")
                                            + "='" + this.FormId + "' ";

                        if (Type_menu != "")
                            s_Formula = s_Formula + " AND TYPE_MENU = @TYPE_MENU ";
                        // Newest START_DATE first. GetDateTimeNextRecord and GetDateTimeLastRecord
                        // return the first matching row, so they depend on this order.
                        s_Formula = s_Formula + " ORDER BY START_DATE DESC,INSERT_TIME,ORDER_NO ";

                        db_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(base.TableSelectCommand + s_Formula);
                        GARRERIAMain.DbMain.AddInParameter(db_cmd, "EMPLOYEE_ID", DbType.String, m_EMPLOYEE_ID);
                        if (Type_menu != "")
                            GARRERIAMain.DbMain.AddInParameter(db_cmd, "TYPE_MENU", DbType.String, Type_menu);
                        if (DataTable != null)
                            DataTable.Clear();
                        GARRERIAMain.DbMain.LoadDataSet(db_cmd, DataSet, TableName);
                        DataTable = DataSet.Tables[TableName];
                        // Makes sure the form has at least one row. AddNew runs before
                        // dtNextRecord is recomputed, so the new row gets the value left from
                        // earlier; the default is DateTime.MinValue on the first load.
                        if (DataTable.Rows.Count == 0)
                        {
                            AddNew();
                        }
                        // The row just added by AddNew is now the first row, so the next date
                        // becomes its START_DATE plus one day.
                        dtNextRecord = GetDateTimeNextRecord();
                        dtLastRecord = GetDateTimeLastRecord();
                        return;
                    }
                }
            }

            if (EMPLOYEE_ID != "SELECT *  FROM [TABLE]  WHERE [TABLE].DUE_DATE <=" + GARRERIAMain.BuildParameterName(DBMiddle.GetLastDayOfThisMonth()) + " ORDER BY DUE_DATE DESC")
            {
                // The period form adds START_DATE bounds taken from Start_day and End_day. Both
                // bounds are inclusive.
                if (isLoadPeriodData == true)
                {
                    s_Formula = " WHERE EMPLOYEE_ID = @EMPLOYEE_ID AND START_DATE >= @START_DATE AND START_DATE <= @END_DATE " +
                                " AND " +
                                DataJoin.Line("[FM]", "TotalRights.FormId", "TablePrimaryColumnName")
                              + "='" + this.FormId + "' ";
                }
                else
                {
                    s_Formula = " WHERE EMPLOYEE_ID = @EMPLOYEE_ID " +
                                " AND " +
                                DataJoin.Line("[FM]", "TotalRights.FormId", "TablePrimaryColumnName")
                              + "='" + this.FormId + "' ";
                }

                if (Type_menu != "")
                    s_Formula = s_Formula + " AND TYPE_MENU = @TYPE_MENU ";
                s_Formula = s_Formula + " ORDER BY START_DATE DESC,INSERT_TIME,ORDER_NO ";

                db_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(base.TableSelectCommand + s_Formula);
                GARRERIAMain.DbMain.AddInParameter(db_cmd, "EMPLOYEE_ID", DbType.String, EMPLOYEE_ID);
                if (Type_menu != "")
                    GARRERIAMain.DbMain.AddInParameter(db_cmd, "TYPE_MENU", DbType.String, Type_menu);
                // Adds @REASON_id whenever Type_menu is set, even though only the is_detail query
                // below refers to it.
                if (Type_menu != "")
                    GARRERIAMain.DbMain.AddInParameter(db_cmd, "REASON_id", DbType.String, Reason_id);
                // Builds a fresh command, and the command built above is dropped. The subquery
                // keeps only rows whose START_DATE equals the employee's earliest START_DATE for
                // this form, e.g. rows starting on D1, D4 and D9 keep only D1.
                if (is_detail)
                {
                    s_Formula = " WHERE EMPLOYEE_ID = @EMPLOYEE_ID AND " +
                            DataJoin.Line("[FM]", "TotalRights.FormId", "TablePrimaryColumnName")
                          + "='" + this.FormId + "'   AND " +
                          "START_DATE = (SELECT MIN(START_DATE) FROM " + TableName + " WHERE " + TableName + ".EMPLOYEE_ID = @EMPLOYEE_ID AND " +
                                DataJoin.Line("[FM]", "TotalRights.FormId", "TablePrimaryColumnName")
                              + "= '" + this.FormId + "')" +
                            " AND TYPE_MENU = @TYPE_MENU AND REASON_CODE = @REASON_id";
                    db_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(base.TableSelectCommand + s_Formula);
                    GARRERIAMain.DbMain.AddInParameter(db_cmd, "EMPLOYEE_ID", DbType.String, EMPLOYEE_ID);
                    if (Type_menu != "")
                        GARRERIAMain.DbMain.AddInParameter(db_cmd, "TYPE_MENU", DbType.String, Type_menu);
                    if (Type_menu != "")
                        GARRERIAMain.DbMain.AddInParameter(db_cmd, "REASON_id", DbType.String, Reason_id);
                }
                // Binds the period bounds to whichever command is current, so with is_detail set
                // they go onto the detail command.
                if (isLoadPeriodData == true)
                {
                    GARRERIAMain.DbMain.AddInParameter(db_cmd, "START_DATE", DbType.DateTime, Start_day);
                    GARRERIAMain.DbMain.AddInParameter(db_cmd, "END_DATE", DbType.DateTime, End_day);

                }
                // Clears the old rows first so that LoadDataSet fills an empty table rather than
                // merging with stale rows.
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(db_cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                if (is_detail)
                {
                    s_Formula = " WHERE EMPLOYEE_ID = @EMPLOYEE_ID AND " +
                            DataJoin.Line("[FM]", "TotalRights.FormId", "TablePrimaryColumnName")
                          + "='" + this.FormId + "'   AND " +
                          "START_DATE = (SELECT MIN(START_DATE) FROM " + TableName + " WHERE " + TableName + ".EMPLOYEE_ID = @EMPLOYEE_ID AND " +
                                DataJoin.Line("[FM]", "TotalRights.FormId", "TablePrimaryColumnName")
                              + "= '" + this.FormId + "')" +
                            " AND TYPE_MENU = @TYPE_MENU AND REASON_CODE = @REASON_id";
                    db_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(base.TableSelectCommand + s_Formula);
                    GARRERIAMain.DbMain.AddInParameter(db_cmd, "EMPLOYEE_ID", DbType.String, EMPLOYEE_ID);
                    if (Type_menu != "")
                        GARRERIAMain.DbMain.AddInParameter(db_cmd, "TYPE_MENU", DbType.String, Type_menu);
                    if (Type_menu != "")
                        GARRERIAMain.DbMain.AddInParameter(db_cmd, "REASON_id", DbType.String, Reason_id);
                }
                else
                {
                    // With is_detail false this branch loads the whole table with no filter at
                    // all.
                    s_Formula = base.TableSelectCommand + "";

                    db_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s_Formula);
                }
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(db_cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                
                
            }

            // Reached by every path except the early return above. Both values fall back to
            // dtserver when no row of EMPLOYEE_ID is loaded.
            dtNextRecord = GetDateTimeNextRecord();
            dtLastRecord = GetDateTimeLastRecord();

            #endregion
        }

        /// <summary>
        /// Nạp dữ liệu phân bổ của nhân viên tại đúng ngày hiệu lực
        /// </summary>
        /// <param name="employee_id"></param>
        /// <param name="effectiveDate"></param>
        public void LoadEmployeeAllocationMBData(string employee_id, DateTime effectiveDate)
        {
            String s_Formula = string.Empty;
            DbCommand db_cmd = null;
            dtserver = Functions.GetShortDateTimeServer(GARRERIAMain);
            if (employee_id.Length > 0)
            {
                if (!employee_id.Contains("SELECT"))
                {
                    if (!employee_id.Contains("NOSECURITY"))
                    {
                        s_Formula = " WHERE EMPLOYEE_ID = @EMPLOYEE_ID AND " +
                                              DataJoin.Line("[FM]", "TotalRights.FormId", "TablePrimaryColumnName")
                                            + "='" + this.FormId + "' ";

                        if (Type_menu != "")
                            s_Formula = s_Formula + " AND TYPE_MENU = @TYPE_MENU ";
                        // An exact match. CheckBusinessRules strips the time from START_DATE
                        // before saving, so saved rows can match a midnight effectiveDate.
                        s_Formula = s_Formula + " AND START_DATE = @START_DATE ";
                        s_Formula = s_Formula + " ORDER BY START_DATE DESC,INSERT_TIME,ORDER_NO ";

                        db_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(base.TableSelectCommand + s_Formula);
                        GARRERIAMain.DbMain.AddInParameter(db_cmd, "EMPLOYEE_ID", DbType.String, employee_id);
                        GARRERIAMain.DbMain.AddInParameter(db_cmd, "START_DATE", DbType.DateTime, effectiveDate);
                        if (Type_menu != "")
                            GARRERIAMain.DbMain.AddInParameter(db_cmd, "TYPE_MENU", DbType.String, Type_menu);
                        if (DataTable != null)
                            DataTable.Clear();
                        GARRERIAMain.DbMain.LoadDataSet(db_cmd, DataSet, TableName);
                        DataTable = DataSet.Tables[TableName];
                        // As in LoadData, a fresh row is added when nothing matches. Its
                        // START_DATE comes from the current dtNextRecord, not from effectiveDate.
                        if (DataTable.Rows.Count == 0)
                        {
                            AddNew();
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Chooses which permission set guards this object, depending on IsCheckSecurityNew.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_POSITION;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_POSITION;
        }


        /// <summary>
        /// Both branches skip deleted rows. They strip the time from START_DATE, stamp new rows
        /// with the time and user, list changed employees, derive job columns through
        /// Position_Or_StartDate_Change and copy WORK_PLACE from the organization lookup. Only the
        /// check_businessRule branch also rejects empty ORGANIZATION_ID and derives POSITION_ID
        /// from LEVEL_CODE. Audit logging runs last either way.
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Reset here so that the list only covers rows changed since this check.
            m_changed_employee_ids = string.Empty;
            base.CheckBusinessRules();
            if (check_businessRule)
            {
                # region
                // Counts non-deleted rows starting at 1 and is given to the error raised for a
                // missing organization.
                int irow = 1;

                foreach (DataRow row in DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        if (row["ORGANIZATION_ID"].ToString().Trim() == "")
                        {
                            // The first row without an organization stops the whole check, so rows
                            // after it are not cleaned.
                            throw new GARRERIAException(null, "HR_NO_DATA", TableName, "ORGANIZATION_ID", irow);
                        }
                        // Any time of day is removed: a START_DATE at 14:30 on day D becomes 00:00
                        // on day D. Rows already at midnight are left alone.
                        if (Convert.ToDateTime(row["START_DATE"]).Date.CompareTo(Convert.ToDateTime(row["START_DATE"])) != 0)
                        {
                            row["START_DATE"] = Convert.ToDateTime(row["START_DATE"]).Date;
                            row.EndEdit();
                        }
                        // Only new rows get INSERT_TIME and LAST_UPDATED_BY here. Modified rows
                        // keep their earlier values.
                        if (row.RowState == DataRowState.Added)
                        {
                            row["INSERT_TIME"] = DateTime.Now;
                            row["LAST_UPDATED_BY"] = GARRERIAMain.UserInfo.Local_network;
                            row.EndEdit();
                        }
                        if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                        {
                            if (m_changed_employee_ids == string.Empty)
                            {
                                m_changed_employee_ids = row["EMPLOYEE_ID"].ToString();
                            }
                            else
                            {
                                m_changed_employee_ids = m_changed_employee_ids + "," + row["EMPLOYEE_ID"].ToString();
                            }
                            // Fills JOBTITLE and FINAL_DATE from the current POSITION_ID first.
                            // The level-based step then may replace POSITION_ID and run the same
                            // derivation again.
                            Position_Or_StartDate_Change(row);
                            ChangePositionIdByEmployeeLevelId(row);
                        }
                        // ORGANIZATION_ID is looked up in the PR organization table. An unknown id
                        // gives an empty string, and WORK_PLACE is then left as it was.
                        string org = GetOrganization(row["ORGANIZATION_ID"].ToString());
                        if (org != string.Empty)
                        {
                            if (org != row["WORK_PLACE"].ToString())
                            {
                                row["WORK_PLACE"] = org;
                                row.EndEdit();
                            }
                        }
                        irow++;
                    }
                }
                # endregion
            }
            else
            {
                # region
                // The relaxed branch does the same cleaning without the organization check, the
                // row counter or the level-to-position step.
                foreach (DataRow row in DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        if (Convert.ToDateTime(row["START_DATE"]).Date.CompareTo(Convert.ToDateTime(row["START_DATE"])) != 0)
                        {
                            row["START_DATE"] = Convert.ToDateTime(row["START_DATE"]).Date;
                            row.EndEdit();
                        }
                        if (row.RowState == DataRowState.Added)
                        {
                            row["INSERT_TIME"] = DateTime.Now;
                            row["LAST_UPDATED_BY"] = GARRERIAMain.UserInfo.Local_network;
                            row.EndEdit();
                        }
                        if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                        {
                            if (m_changed_employee_ids == string.Empty)
                            {
                                m_changed_employee_ids = row["EMPLOYEE_ID"].ToString();
                            }
                            else
                            {
                                m_changed_employee_ids = m_changed_employee_ids + "," + row["EMPLOYEE_ID"].ToString();
                            }
                            Position_Or_StartDate_Change(row);

                        }
                        string org = GetOrganization(row["ORGANIZATION_ID"].ToString());
                        if (org != string.Empty)
                        {
                            if (org != row["WORK_PLACE"].ToString())
                            {
                                row["WORK_PLACE"] = org;
                                row.EndEdit();
                            }
                        }
                    }
                }
                # endregion
            }
            
            // Writes one audit entry per row according to its state. This runs after the rows were
            // adjusted, so added rows are logged with their cleaned START_DATE.
            ckeckProcessHaveJson();
        }

        /// <summary>
        /// Normal mode saves through the base object, refreshes current-employee data for the ids
        /// in m_changed_employee_ids and sends the rows to the web API. JSON mode runs the checks
        /// and stores the object under Fr_Key_JsonData instead of writing the table.
        /// </summary>
        public override void UpdateData()
        {
            if (IsLoadFromJsonData == false)
            {
                base.UpdateData();
                // update date employee now
                Hr_Employee_Infor.Update_EmployeeNow(base.GARRERIAMain, m_changed_employee_ids, true, true);
                //Ghi TB cho manager job gián tiếp
                int k = InsertUpdateAlertTableJobChangePosition(EMPLOYEE_ID, "", DataTable);
            }
            else
            {
                //Check business rule
                CheckBusinessRules();
                // A new key is a fresh Guid kept in Fr_Key_JsonData, so a later save of the same
                // object updates that record instead of adding another.
                Json_Data od = new Json_Data(base.GARRERIAMain, true);
                if (Fr_Key_JsonData == string.Empty)
                {
                    Fr_Key_JsonData = Guid.NewGuid().ToString();
                    od.AddToTable(this, "", "", Guid.Parse(Fr_Key_JsonData),true);
                }else
                {
                    od.UpdateJsonDataFromObjectBase(this, Fr_Key_JsonData, Step_ID);
                }
            }
        }

        /// <summary>
        /// Does nothing when the system variable read first is empty. Otherwise it sends the rows
        /// with a few form fields and waits for the reply. It returns 1 after sending or when
        /// skipped, and 0 on any exception; other errors are not reported.
        /// </summary>
        private int InsertUpdateAlertTableJobChangePosition(string employee_id, string next_approve_id, DataTable otbl)
        {
            try
            {
                String s_api_url = GARRERIAMain.SystemVars.GetSystemVar(GARRERIA.Base.Systems.GARRERIAMain._appConfigKey[GARRERIA.Global.cls_GlobalID.TL_ENABLE_WEBAPI].Key).ToString();
                if (s_api_url.Length > 0)
                {
                    String s_user = GARRERIAMain.SystemVars.GetSystemVar(GARRERIA.Base.Systems.GARRERIAMain._appConfigKey[GARRERIA.Global.cls_GlobalID.TL_WEBAPI_URL].Key).ToString();
                    String s_password = GARRERIAMain.SystemVars.GetSystemVar(GARRERIA.Base.Systems.GARRERIAMain._appConfigKey[GARRERIA.Global.cls_GlobalID.TL_WEBAPI_PORT].Key).ToString();

                    // A DataView shows current rows only, so deleted rows are left out. Sorting by
                    // START_DATE DESC makes the first row the newest, and its ORGANIZATION_ID
                    // replaces the next_approve_id argument.
                    DataView dv = new DataView(otbl);
                    dv.Sort = "START_DATE DESC";
                    foreach (DataRowView drv in dv)
                    {
                        next_approve_id = drv["ORGANIZATION_ID"].ToString();
                        break;
                    }

                    // The whole table, including any deleted rows, is serialized with Json.NET
                    // into the "data" field. The request is sent form-URL-encoded.
                    Dictionary<string, string> JsonContent = new Dictionary<string, string>{
                                    {"username", s_user }, 
                                    {"password", s_password }, 
                                    { "employee_id", employee_id },
                                    { "next_approve_id", next_approve_id },
                                    { "data", JsonConvert.SerializeObject(otbl) }
                                    };
                    FormUrlEncodedContent content = new FormUrlEncodedContent(JsonContent);
                    HttpClient client = new HttpClient();
                    // PUTs to the configured base address plus "/api/mb/user/jobTransfer". The
                    // .Result calls below block until the request and the body read finish.
                    var result = client.PutAsync(String.Concat(s_api_url, "/api/mb/user/jobTransfer"), content);
                    // The reply is parsed into a dictionary but not inspected. A body that is not
                    // a JSON object throws and makes the method return 0.
                    Dictionary<string, object> dic = JsonConvert.DeserializeObject<Dictionary<string, object>>(result.Result.Content.ReadAsStringAsync().Result.ToString());
                }
                return 1;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                return 0;
            }
            catch (System.Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// The base write runs first. When isTransferWeb is set, each row then takes the next
        /// ORDER_NO from a counter read within tran, and current-employee data is refreshed inside
        /// the same transaction.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            base.UpdateData(tran);
            if (isTransferWeb)
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    object nextno;
                    nextno = Hr_Manage_Auto_No.Get_NextAutoNoPrimanyKey("ORDER_NO", GARRERIAMain, tran);
                    if (nextno != null && nextno != DBNull.Value)
                    {
                        if (Convert.ToInt32(nextno) > 1)
                        {
                            // The counter value is zero-padded to ten digits, so 42 becomes
                            // "0000000042". Values of 1 or less leave ORDER_NO unchanged.
                            row["ORDER_NO"] = (Convert.ToInt32(nextno)).ToString(String.Format("D{0}", (10)));
                        }
                    }
                }
                // update date employee now
                Hr_Employee_Infor.Update_EmployeeNow(base.GARRERIAMain, tran, m_changed_employee_ids, true, true);
            }
        }
        /// <summary>
        /// Checks and normalizes the rows before the base object writes the given DataSet within
        /// the transaction.
        /// </summary>
        public override void UpdateData(DataSet ds, DbTransaction transaction)
        {
            CheckBusinessRules();
            base.UpdateData(ds, transaction);
        }

        /// <summary>
        /// Rows that IsValidRow accepts are logged as ADD when added or as EDIT with original and
        /// current key values when modified; unchanged rows are not logged. Rows it rejects are
        /// logged as DELETE using their original EMPLOYEE_ID and START_DATE.
        /// </summary>
        private void ckeckProcessHaveJson()
        {
            if (DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    if (IsValidRow(row))
                    {
                        if (row.RowState == DataRowState.Added)
                            Logging.Log(GARRERIAMain, ActionType.ADD, DataTable.TableName, FieldName.IdField, row["EMPLOYEE_ID"].ToString(), row["START_DATE"].ToString());

                        else if (row.RowState == DataRowState.Modified)
                            Logging.Log(GARRERIAMain, ActionType.EDIT, DataTable.TableName, FieldName.IdField, row["EMPLOYEE_ID", DataRowVersion.Original].ToString(), row["EMPLOYEE_ID", DataRowVersion.Current].ToString(), FieldName.NameField, row["START_DATE", DataRowVersion.Original].ToString(), row["START_DATE", DataRowVersion.Current].ToString());
                    }
                    else
                        Logging.Log(GARRERIAMain, ActionType.DELETE, DataTable.TableName, FieldName.IdField, row["EMPLOYEE_ID", DataRowVersion.Original].ToString(), row["START_DATE", DataRowVersion.Original].ToString());
                }
            }
        }
        /// <summary>
        /// The base row gets EMPLOYEE_ID and dtNextRecord. If that assignment throws, the date is
        /// moved one day on and both are set again, and a second failure propagates. Defaults for
        /// organization, position, level and career come from Hr_Default_Values.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row;
            row = base.AddNew();
            try
            {
                row["EMPLOYEE_ID"] = EMPLOYEE_ID;
                row["START_DATE"] = dtNextRecord;
            }
            catch
            {
                dtNextRecord = dtNextRecord.AddDays(1);
                row["START_DATE"] = dtNextRecord;
                row["EMPLOYEE_ID"] = EMPLOYEE_ID;
            }
            row["INSERT_TIME"] = System.DateTime.Now;
            // Part of the primary key; each new row starts with 0 here.
            row["NEW_EMPLOYEE_ID"] = 0;
            row["WORK_PLACE"] = GARRERIAMain.UserInfo.OrganizationID;
            row["ORGANIZATION_ID"] = Hr_Default_Values.GetOrganization_Default(GARRERIAMain);
            row["POSITION_ID"] = Hr_Default_Values.GetPosition_Default(GARRERIAMain);
            row["LEVEL_CODE"] = Hr_Default_Values.GetLevel_Default(GARRERIAMain);
            row["DECISIONNO"] = Hr_Default_Values.GetCareer_Default(GARRERIAMain);
            row["LAST_UPDATED_RECORD"] = dtserver;
            // Returns before ORDER_NO, EndEdit and the date advance. The next AddNew in this mode
            // therefore reuses the same START_DATE unless the fallback above moves it.
            if (isTransferWeb)
            {
                return row;
            }
            object nextno;
            // The next ORDER_NO is read from the shared counter, outside any transaction, and
            // applied only when it is greater than 1.
            nextno = Hr_Manage_Auto_No.Get_NextAutoNoPrimanyKey("ORDER_NO", GARRERIAMain);
            if (nextno != null && nextno != DBNull.Value)
            {
                if (Convert.ToInt32(nextno) > 1)
                {
                    row["ORDER_NO"] = (Convert.ToInt32(nextno)).ToString(String.Format("D{0}", (10)));
                }
            }
            row.EndEdit();
            // Moved on after the row is complete, so consecutive AddNew calls date rows D, D+1,
            // D+2.
            dtNextRecord = dtNextRecord.AddDays(1);
            return row;
        }

        /// <summary>
        /// If any existing row starts later than the row being copied, the edit-position permission
        /// must pass first, and a failed check stops the copy. The copy takes every value of the
        /// source row, gets fresh ID, ORDER_NO, user and insert-time values, keeps WORK_PLACE and
        /// starts on dtNextRecord.
        /// </summary>
        public override DataRow CopyRecord(DataRow row)
        {
            foreach (DataRow rowCheck in DataTable.Rows)
            {
                DateTime dtCheck = Convert.ToDateTime(rowCheck["START_DATE"]);
                if (dtCheck.CompareTo(Convert.ToDateTime(row["START_DATE"])) > 0)
                {
                    try
                    {
                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_EMPLOYEE_POSITION_EDIT_POSITION,
                                                              MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_POSITION_EDIT_POSITION,
                                                              DataAction.ExecuteAction,
                                                              "");
                    }
                    catch (GARRERIAException ex)
                    {
                        throw ex;
                    }
                }
            }
            if (row != null)
            {
                DataRow new_row = DataTable.NewRow();
                bool auto_pk = false;

                // Cloning the source ItemArray copies every column value, including EMPLOYEE_ID
                // and NEW_EMPLOYEE_ID.
                new_row.ItemArray = (object[])row.ItemArray.Clone();

                // A Guid id column gets a new Guid; any other type gets the next number from the
                // auto-number store for this table.
                if (DataTable.Columns.IndexOf(IdField) >= 0)
                {
                    if (DataTable.Columns[IdField].DataType == Type.GetType("System.Guid"))
                        new_row[IdField] = Guid.NewGuid();
                    else
                        new_row[IdField] = Hr_Manage_Auto_No.Get_NextAutoNoPrimanyKey(TableName, GARRERIAMain);
                    auto_pk = true;
                }
                // Runs after the block above. An Int16, Int32 or Int64 IdFieldType sets the id to
                // 0 and a String type sets it to empty, replacing the value just made. Other types
                // keep it.
                switch (IdFieldType)
                {
                    case DbType.Int16:
                    case DbType.Int32:
                    case DbType.Int64:
                        new_row[base.IdField] = 0;
                        break;
                    case DbType.String:
                        new_row[base.IdField] = string.Empty;
                        break;
                }
                if (DataTable.Columns.IndexOf("ORDER_NO") >= 0)
                {
                    // Numbers the copy after the current highest ORDER_NO from GetLastOrder: 17
                    // gives 18.
                    new_row["ORDER_NO"] = GetLastOrder() + 1;
                }
                if (DataTable.Columns.IndexOf("LAST_UPDATED_BY") >= 0)
                {
                    string strlog;
                    strlog =
                        GARRERIAMain.UserInfo.UserID + ";" +
                        GARRERIAMain.UserInfo.ClientIP + ";" +
                        GARRERIAMain.UserInfo.ClientMachineName;

                    // User id, client IP and machine name joined by ";" and cut to 200 characters
                    // at most.
                    new_row["LAST_UPDATED_BY"] = strlog.Length > 200 ? strlog.Substring(0, 200) : strlog;
                }
                if (DataTable.Columns.IndexOf("INSERT_TIME") >= 0)
                {
                    new_row["INSERT_TIME"] = Functions.GetDateTimeServer(GARRERIAMain);
                }


                if (!auto_pk)
                {
                    if (IdFieldType == DbType.AnsiStringFixedLength)
                    {
                        string tableKey = GARRERIAMain.TableManager.LoadTableDefinition(TableName);
                        if (tableKey != string.Empty)
                        {
                            new_row[IdField] = tableKey;
                        }
                    }
                }
                new_row["WORK_PLACE"] = row["WORK_PLACE"];
                // The copy takes the current next date instead of the source's START_DATE, and the
                // date then moves one day on for the next new row.
                new_row["START_DATE"] = dtNextRecord;
                dtNextRecord = dtNextRecord.AddDays(1);
                DataTable.Rows.Add(new_row);
                return new_row;
            }
            else
                return null;
        }

        /// <summary>
        /// Hàm cho EM biết tài liệu cuối cùng
        /// </summary>
        public override void LoadNextRecord()
        {
            // Limits record navigation to the current employee. Single quotes are doubled, so A'B
            // becomes 'A''B', and a null id becomes ''.
            base.Condittion = "EMPLOYEE_ID = '" + (EMPLOYEE_ID ?? string.Empty).Replace("'", "''") + "'";
            base.LoadNextRecord();
        }

        /// <summary>
        /// Hàm cho EM biết tài liệu đầu tiên 
        /// </summary>
        public override void LoadPreviousRecord()
        {
            // Same employee restriction as LoadNextRecord, for backward navigation.
            base.Condittion = "EMPLOYEE_ID = '" + (EMPLOYEE_ID ?? string.Empty).Replace("'", "''") + "'";
            base.LoadPreviousRecord();
        }

        /// <summary>
        /// Finds the row's POSITION_ID in the job position lookup, loading that table if needed. It
        /// copies JOBTITLE, and WORK_PLACE_DETAIL_CODE when the lookup has that column. An unknown
        /// position leaves the row untouched.
        /// </summary>
        public void Position_Or_StartDate_Change(DataRow row)
        {
            // Nothing is derived when the edited table has no rows.
            if (DataTable.Rows.Count > 0)
            {
                if (DataSet.Tables.IndexOf("Hr_Job_Position") < 0)
                {
                    DataTable otbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Job_Position", "VALUE_KEY", "*");
                }
                // A key that has exactly one column is kept, whatever that column is, and Find
                // then searches that column. Any other key is replaced by POSITION_ID.
                if (DataSet.Tables["Hr_Job_Position"].PrimaryKey.Length != 1)
                {
                    DataSet.Tables["Hr_Job_Position"].PrimaryKey = new DataColumn[] { DataSet.Tables["Hr_Job_Position"].Columns["POSITION_ID"] };
                }
                DataRow tr = DataSet.Tables["Hr_Job_Position"].Rows.Find(row["POSITION_ID"].ToString());
                if (tr != null)
                {
                    row["JOBTITLE"] = tr["JOBTITLE"].ToString();
                    if (DataSet.Tables["Hr_Job_Position"].Columns.Contains("WORK_PLACE_DETAIL_CODE"))
                    {
                        row["WORK_PLACE_DETAIL_CODE"] = tr["WORK_PLACE_DETAIL_CODE"].ToString();
                    }
                    // Convert.ToInt32 throws on a DBNull DURATION_MONTH, which stops
                    // CheckBusinessRules.
                    int so_thang = Convert.ToInt32(tr["DURATION_MONTH"]);
                    // FINAL_DATE is derived only when this system variable converts to false.
                    // Otherwise the existing FINAL_DATE is kept.
                    if (!Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("TL_USE_OLD_PROCESS")))
                    {
                        if (so_thang > 0)
                        {
                            // AddMonths clamps to the month's end: a start on day 31 with a
                            // 1-month duration ends on the last day of a 30-day month. A duration
                            // of 0 or less clears FINAL_DATE.
                            row["FINAL_DATE"] = Convert.ToDateTime(row["START_DATE"]).AddMonths(so_thang);
                        }
                        else
                        {
                            row["FINAL_DATE"] = DBNull.Value;
                        }
                    }
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// For the BRIVEREL customer only: POSITION_ID is taken from the employee level, then the
        /// position-derived columns are recomputed. An unknown LEVEL_CODE throws TL_ERROR_20070604.
        /// </summary>
        public void ChangePositionIdByEmployeeLevelId(DataRow row)
        {
            try
            {
                // Does nothing unless the configured customer equals this one enum value, so for
                // every other customer POSITION_ID stays as entered.
                if (GARRERIAMain.Customer == Customer.BRIVEREL)
                {
                    if (DataTable.Rows.Count > 0)
                    {
                        if (DataSet.Tables.IndexOf("Hr_Employee_Level") < 0)
                        {
                            string s_condition = " ";
                            DataTable otbl = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Employee_Level", "VALUE_KEY", "*", s_condition);
                        }
                        // As in Position_Or_StartDate_Change, only a key that is not exactly one
                        // column is replaced, here by LEVEL_CODE.
                        if (DataSet.Tables["Hr_Employee_Level"].PrimaryKey.Length != 1)
                        {
                            DataSet.Tables["Hr_Employee_Level"].PrimaryKey = new DataColumn[] { DataSet.Tables["Hr_Employee_Level"].Columns["LEVEL_CODE"] };
                        }
                        DataRow tr = DataSet.Tables["Hr_Employee_Level"].Rows.Find(row["LEVEL_CODE"].ToString());
                        if (tr != null)
                        {
                            // The level's position replaces the entered one, and the job title and
                            // final date are then derived again from it.
                            row["POSITION_ID"] = tr["POSITION_ID"].ToString();
                            row.EndEdit();
                            Position_Or_StartDate_Change(row);
                        }
                        else
                        {
                            // An unknown LEVEL_CODE stops the save with a localized message.
                            throw new System.Exception(GARRERIAMain.ResourceManager.GetLocalizedText("TL_ERROR_20070604", "Không tìm thấy cấp độ đang chọn, báo phòng kỹ thuật!! "));
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns START_DATE of the first non-deleted row of EMPLOYEE_ID in table order; after
        /// LoadData's descending sort that is the latest start. It falls back to dtserver when no
        /// such row exists or its START_DATE is DBNull.
        /// </summary>
        public DateTime GetDateTimeLastRecord()
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row["EMPLOYEE_ID"].ToString() == EMPLOYEE_ID)
                    {
                        if (row["START_DATE"] != null)
                        {
                            if (row["START_DATE"] != DBNull.Value)
                            {
                                return Convert.ToDateTime(row["START_DATE"]);
                            }
                            else
                            {
                                return dtserver;
                            }

                        }
                        else
                        {
                            return dtserver;
                        }
                    }
                }
            }
            return dtserver;
        }

        /// <summary>
        /// Same search as GetDateTimeLastRecord, plus one day: a latest start on day D gives D+1,
        /// so the next added row does not collide with it. New rows are appended after loaded ones,
        /// so they do not change the answer.
        /// </summary>
        public DateTime GetDateTimeNextRecord()
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row["EMPLOYEE_ID"].ToString() == EMPLOYEE_ID)
                    {
                        if (row["START_DATE"] != null)
                        {
                            if (row["START_DATE"] != DBNull.Value)
                            {
                                DateTime dInsert = Convert.ToDateTime(row["START_DATE"]);
                                dInsert = dInsert.AddDays(1);
                                return dInsert;
                            }
                            else
                            {
                                return dtserver;
                            }
                        }
                        else
                        {
                            return dtserver;
                        }
                    }
                }
            }
            return dtserver;
        }
        /// <summary>
        /// Returns ORGANIZATION_ID and work_place from the row that is in effect on day_start, or
        /// null when there is none. With rows starting on D1 and D5 and day_start D3, the D1 row is
        /// returned. When several rows share that date, the database picks the first.
        /// </summary>
        public static DataRow GetRowOrganizationInfo(GARRERIAMain ftsmain, object employee_id, DateTime day_start)
        {
            string s_cmd = " SELECT "
                        + ftsmain.mtb + "ORGANIZATION_ID" + ftsmain.mta
                        + ", " + ftsmain.mtb + "work_place" + ftsmain.mta
                        + " FROM "
                        + ftsmain.mt + "Hr_Employee_Position" + ftsmain.mta
                        + " WHERE "
                        + "EMPLOYEE_ID"
                        + "=@EMPLOYEE_ID"
                        + " AND "
                        + "START_DATE"
                        + " =(SELECT MAX(START_DATE) FROM HR_EMPLOYEE_POSITION WHERE EMPLOYEE_ID = @EMPLOYEE_ID AND START_DATE <=@START_DATE)";

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(s_cmd);
            ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, day_start);
            DataTable tbl = ftsmain.DbMain.LoadDataTable(cmd, "PR_Hr_Organization");
            if (tbl.Rows.Count > 0)
            {
                return tbl.Rows[0];
            }
            return null;
        }
        /// <summary>
        /// ExecuteScalar takes the first column of the first row, so the descending order yields
        /// the PR_ORGANIZATION_ID of the latest row on or before day_start. It returns empty when
        /// no row matches or the value is NULL.
        /// </summary>
        public static string GetPrOrganizationIdMaxByDate(GARRERIAMain ftsmain, object employee_id, DateTime day_start)
        {
            string s_cmd = " SELECT "
                       + ftsmain.mtb + "PR_ORGANIZATION_ID" + ftsmain.mta
                       + " FROM "
                       + ftsmain.mt + "Hr_Employee_Position" + ftsmain.mta
                       + " WHERE "
                       + "EMPLOYEE_ID"
                       + "=@EMPLOYEE_ID"
                       + " AND START_DATE <= "
                       + "@START_DATE"
                       + " ORDER BY START_DATE DESC";

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(s_cmd);
            ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, day_start);
            object o = ftsmain.DbMain.ExecuteScalar(cmd);
            if (o != null)
            {
                if (o != DBNull.Value)
                {
                    return o.ToString();
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Both outputs start empty and stay empty when no row matches. Pr_OrganizationID is filled
        /// from the view's ORGANIZATION_ID column, not from a PR column.
        /// </summary>
        public static void GetOrganizationIdAndPosstionID(GARRERIAMain ftsmain, object employee_id, DateTime day_end, out string Pr_OrganizationID, out string PossitionID)
        {
            Pr_OrganizationID = string.Empty;
            PossitionID = string.Empty;
            string s_cmd = " SELECT "
                                    + ftsmain.mtb + "v_Hr_Employee_Last_Infomation_Row" + ftsmain.mta + ".*"
                                + " FROM "
                           + ftsmain.mtb + "v_Hr_Employee_Last_Infomation_Row" + ftsmain.mta + ""
                         + " WHERE "
                            + ftsmain.mtb + "EMPLOYEE_ID" + ftsmain.mta
                         + "=@EMPLOYEE_ID"
                         + " AND START_DATE <= "
                         + "@START_DATE"
                         + " ORDER BY START_DATE DESC";

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(s_cmd);
            ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, day_end);
            DataTable tbl = ftsmain.DbMain.LoadDataTable(cmd, "Hr_Employee_Position");
            if (tbl.Rows.Count > 0)
            {
                Pr_OrganizationID = tbl.Rows[0]["ORGANIZATION_ID"].ToString();
                PossitionID = tbl.Rows[0]["POSITION_ID"].ToString();
            }
        }
        /// <summary>
        /// Returns the whole latest row starting on or before start_date, or null when there is
        /// none.
        /// </summary>
        public static DataRow GetHr_Employee_Position_Info(GARRERIAMain ftsmain, object employee_id, DateTime start_date)
        {
            string s_cmd = " SELECT * "
                       + " FROM "
                       + ftsmain.mt + "Hr_Employee_Position" + ftsmain.mta
                       + " WHERE "
                       + ftsmain.mtb + "EMPLOYEE_ID" + ftsmain.mta + " = @EMPLOYEE_ID"
                       + " AND START_DATE <= "
                       + "@START_DATE"
                       + " ORDER BY START_DATE DESC";

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(s_cmd);
            ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, start_date);
            DataTable tbl = ftsmain.DbMain.LoadDataTable(cmd, "Hr_Employee_Position");
            if (tbl.Rows.Count > 0)
            {
                return tbl.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// For every employee, keeps the row whose START_DATE is that employee's latest on or
        /// before effective_date and whose STATUS_ID has STATUS_HROTRIEU = '0'. strcondition is
        /// appended as raw SQL, so it must begin with its own AND. Any exception returns null.
        /// </summary>
        public static DataTable GetEmployee_PositionCurrent(GARRERIAMain ftsmain, DateTime effective_date, string table_name, string strcondition)
        {
            try
            {
                string s_sql = " SELECT * FROM Hr_Employee_Position WHERE START_DATE = ( SELECT MAX(P.START_DATE) FROM Hr_Employee_Position P WHERE P.EMPLOYEE_ID = Hr_Employee_Position.EMPLOYEE_ID AND P.START_DATE <= "
                               + "@START_DATE"
                               + ") and (STATUS_ID IN (SELECT VALUE_KEY FROM DM_EMPLOYEE_STATUS WHERE STATUS_HROTRIEU = '0'))"
                               + strcondition;
                
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(s_sql);
                ftsmain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, effective_date);
                return ftsmain.DbMain.LoadDataTable(cmd, table_name);
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Only rows with a non-null FINAL_DATE whose span covers effective_date match.
        /// ExecuteScalar returns the first column of the first match as text, or empty when nothing
        /// matches or it is NULL.
        /// </summary>
        public static string GetEmployee_PositionCurrent(GARRERIAMain ftsmain, string employee_id, DateTime effective_date)
        {
            string s_result = string.Empty;
            string s_sql = "";
            s_sql = " SELECT * FROM Hr_Employee_Position where START_DATE <= " + "@START_DATE" +
                    " and FINAL_DATE >= @START_DATE and FINAL_DATE IS NOT NULL and EMPLOYEE_ID = " + "@EMPLOYEE_ID";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(s_sql);
            ftsmain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, effective_date);
            ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
            object o = null;
            o = ftsmain.DbMain.ExecuteScalar(cmd);
            if (o != null)
            {
                if (o != DBNull.Value)
                {
                    s_result = o.ToString();
                }
            }
            return s_result;
        }
        /// <summary>
        /// Same date window as the string overload above, but it returns POSITION_ID. With no ORDER
        /// BY, overlapping matches leave the choice of row to the database.
        /// </summary>
        public static string GetEmployeePositionId(GARRERIAMain ftsmain, string employee_id, DateTime effective_date)
        {
            string strsql = string.Empty;
            string s_sql = "";
            s_sql = " SELECT POSITION_ID FROM Hr_Employee_Position where START_DATE <= " + "@START_DATE" +
                    " and FINAL_DATE >= @START_DATE and FINAL_DATE IS NOT NULL and EMPLOYEE_ID = " + "@EMPLOYEE_ID";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(s_sql);
            ftsmain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, effective_date);
            ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
            object o = null;
            o = ftsmain.DbMain.ExecuteScalar(cmd);
            if (o != null)
            {
                if (o != DBNull.Value)
                {
                    strsql = o.ToString();
                }
            }
            return strsql;
        }
        /// <summary>
        /// Finds the organization in the local PR organization table and returns its WORK_PLACE, or
        /// empty when it is absent. CheckBusinessRules passes the row's ORGANIZATION_ID.
        /// </summary>
        public string GetOrganization(string pr_organization_id)
        {
            if (DataSet.Tables.IndexOf("PR_Hr_Organization") < 0)
            {
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables["PR_Hr_Organization"].PrimaryKey.Length != 1)
            {
                DataSet.Tables["PR_Hr_Organization"].PrimaryKey = new DataColumn[] { DataSet.Tables["PR_Hr_Organization"].Columns["ORGANIZATION_ID"] };
            }
            DataRow tr = DataSet.Tables["PR_Hr_Organization"].Rows.Find(pr_organization_id);
            if (tr != null)
            {
                return tr["WORK_PLACE"].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns POSITION_ID and sets pr_org_id to ORGANIZATION_ID of the row in effect on
        /// effective_date. pr_org_id is reset first, so both come back empty when no row matches or
        /// a value is NULL.
        /// </summary>
        public static string GetPositionOrgId(GARRERIAMain ftsmain, string employee_id, DateTime effective_date, ref string pr_org_id)
        {
            string strCmd = string.Empty;
            pr_org_id = string.Empty;
            string s_sql = "";
            string[] s_arr = {
                                 " SELECT * FROM Hr_Employee_Position WHERE EMPLOYEE_ID = ",
                                 "@EMPLOYEE_ID",
                                 " AND START_DATE = ( SELECT MAX(START_DATE) FROM Hr_Employee_Position WHERE EMPLOYEE_ID = @EMPLOYEE_ID AND START_DATE <= ",
                                 "@START_DATE",
                                 ")"
                             };
            s_sql = String.Concat(s_arr);
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(s_sql);
            ftsmain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, effective_date);
            ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
            DataTable tbl = ftsmain.DbMain.LoadDataTable(cmd, "Hr_Employee_Position");
            if (tbl.Rows.Count > 0)
            {
                if (tbl.Rows[0]["POSITION_ID"] != null)
                {
                    if (tbl.Rows[0]["POSITION_ID"] != DBNull.Value)
                    {
                        strCmd = tbl.Rows[0]["POSITION_ID"].ToString();
                    }
                }
                if (tbl.Rows[0]["ORGANIZATION_ID"] != null)
                {
                    if (tbl.Rows[0]["ORGANIZATION_ID"] != DBNull.Value)
                    {
                        pr_org_id = tbl.Rows[0]["ORGANIZATION_ID"].ToString();
                    }
                }
            }
            return strCmd;
        }

        /// <summary>
        /// Returns the row in effect on effective_date, the one with the latest START_DATE not
        /// after it, or null when none exists.
        /// </summary>
        public static DataRow GetDataRowPosition(GARRERIAMain ftsmain, string employee_id, DateTime effective_date)
        {
            DataRow tr_result = null;
            string s_sql = "";
            string[] s_arr = {
                                 " SELECT * FROM Hr_Employee_Position WHERE EMPLOYEE_ID = ",
                                 "@EMPLOYEE_ID",
                                 " AND START_DATE = ( SELECT MAX(START_DATE) FROM Hr_Employee_Position WHERE EMPLOYEE_ID = @EMPLOYEE_ID AND START_DATE <= ",
                                 "@START_DATE",
                                 ")"
                             };
            s_sql = String.Concat(s_arr);
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(s_sql);
            ftsmain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, effective_date);
            ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
            DataTable tbl = ftsmain.DbMain.LoadDataTable(cmd, "Hr_Employee_Position");
            if (tbl.Rows.Count > 0)
            {
                tr_result = tbl.Rows[0];
            }
            return tr_result;
        }
        /// <summary>
        /// Lấy dòng quá trình công tác của nhân viên tại đúng ngày hiệu lực, dùng cho việc sửa phân bổ
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="employee_id"></param>
        /// <param name="effective_date"></param>
        /// <returns></returns>
        public static DataRow GetDataRowPositionMBAllocation(GARRERIAMain ftsmain, string employee_id, DateTime effective_date)
        {
            // Unlike GetDataRowPosition, START_DATE must equal effective_date exactly, time of day
            // included. The statement is wrapped between the BDConstant begin and execute texts
            // before it is run.
            DataRow tr_result = null;
            string s_sql = "";
            string[] s_arr = {
                                 SQLMiddle.SQLSelect("Hr_Employee_Position", ftsmain),
                                 " where ",
                                 GARRERIAMiddle.SQLField("Hr_Employee_Position", "EMPLOYEE_ID", ftsmain),
                                 " = @EMPLOYEE_ID AND ",
                                 GARRERIAMiddle.SQLField("Hr_Employee_Position", "START_DATE", ftsmain),
                                 " = @START_DATE"
                             };
            s_sql = BDConstant.BEGIN_SQLCOMMAND + String.Concat(s_arr) + BDConstant.EXECUTE_SQLCOMMAND;
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(s_sql);
            ftsmain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, effective_date);
            ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
            DataTable tbl = ftsmain.DbMain.LoadDataTable(cmd, "Hr_Employee_Position");
            if (tbl.Rows.Count > 0)
            {
                tr_result = tbl.Rows[0];
            }
            return tr_result;
        }

    }
}
