/*
 * Holds one employee's dated concurrent-position rows in a DataTable keyed by employee_id and
 * effective_date, and saves them either through the base update or into a Json_Data entry when
 * IsLoadFromJsonData is set. LoadData fills the table and recomputes dtNextRecord from the first
 * non-deleted row of the current employee, plus one day. AddNew and CopyRecord each take
 * dtNextRecord as the new row's effective_date and then move it one day forward, so rows added in
 * a row get different dates. CheckBusinessRules copies organization_id from the Pr_Hr_Organization
 * row that matches each row's pr_organization_id. Outside Json mode it also logs added, edited and
 * deleted rows. LoadOtherDm and RefreshDm fill the lookup tables in the shared DataSet.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Transactions;
using static GARRERIA.Base.Systems.GARRERIAMain;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Position_Concurrently : ObjectBase
    {
        #region Khai báo đối tượng

        /// <summary>
        /// Decides which query LoadData runs, which rows GetDateTimeNextRecord and
        /// GetDateTimeLastRecord match, and the employee filter in LoadNextRecord and
        /// LoadPreviousRecord; set it through EMPLOYEE_ID before calling LoadData again.
        /// </summary>
        private string employee_id = "";
        private string pr_organization_id = "";
        /// <summary>
        /// thời điểm server
        /// </summary>
        public DateTime dtserver = DateTime.Now;
        /// <summary>
        /// Ngày mốc thời gian sẽ được ghi vào Row mới
        /// </summary>
        public DateTime dtNextRecord = DateTime.Now.Date;
        /// <summary>
        /// Set by LoadData from GetDateTimeLastRecord: the effective_date of the first matching
        /// row, or dtserver when there is none.
        /// </summary>
        public DateTime dtLastRecord = DateTime.Now.Date;
        /// <summary>
        /// Ngày bắt đầu xảy ra sự kiện
        /// </summary>
        private DateTime day_start = DateTime.Now.Date;
        /// <summary>
        /// When true, CheckBusinessRules rejects rows with a blank pr_organization_id; UpdateData
        /// sets it to false in Json mode and nothing shown here sets it back, so later checks on
        /// this object skip the blank test.
        /// </summary>
        public bool check_businessRule = true;
        /// <summary>
        /// Refreshed from GetOrganizationFilter on every LoadData call.
        /// </summary>
        public string view_organization_id = "";
        /// <summary>
        /// When not empty, LoadData adds a filter on emp_pos_c.hr_depict_contract_table_id and
        /// binds this value as the parameter.
        /// </summary>
        private string type_menu = "";
        private bool is_current_data = false;
        private DateTime dtNew_Detail = DateTime.Now.Date;
        public bool is_detail = false;
        private string reason_id = "";
        #region Dùng cho Json_Data
        /// <summary>
        /// Switches UpdateData from the base database save to Json_Data, and stops
        /// CheckBusinessRules from calling Check_New_Detail.
        /// </summary>
        public bool IsLoadFromJsonData = false;
        /// <summary>
        /// Empty means no Json_Data entry exists yet; the first Json save creates a new GUID key
        /// here, and later saves update the entry under that key.
        /// </summary>
        public string Fr_Key_JsonData = "";

        /// <summary>
        /// Passed to UpdateJsonDataFromObjectBase only when an existing Json_Data entry is updated.
        /// </summary>
        public int Step_ID = 0;
        #endregion
        #endregion
        #region Hàm khởi tạo
        /// <summary>
        /// LoadData runs here while employee_id is still empty; if that load returns no rows,
        /// AddNew creates a row whose employee_id is empty.
        /// </summary>
        public Hr_Employee_Position_Concurrently(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Employee_Position_Concurrently")
        {
            LoadData();
            LoadFields();
        }
        #endregion
        #region Các thuộc tính

        /// <summary>
        /// The setter lets a caller choose the effective_date that the next AddNew or CopyRecord
        /// will use.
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
        public string EMPLOYEE_ID
        {
            get { return employee_id; }
            set { employee_id = value; }
        }

        public string Organiztion_ID
        {
            get { return pr_organization_id; }
            set { pr_organization_id = value; }
        }

        /// <summary>
        /// Reads the first row's effective_date on every call; an empty table throws on Rows[0],
        /// and a DBNull date throws in Convert.ToDateTime.
        /// </summary>
        public DateTime Day_Start
        {
            get
            {
                day_start = Convert.ToDateTime(DataTable.Rows[0]["effective_date"]);
                return day_start;
            }
        }

        public string Type_menu
        {
            get { return type_menu; }
            set { type_menu = value; }
        }

        public DateTime DateNew_Detail
        {
            get { return dtNew_Detail; }
            set { dtNew_Detail = value; }
        }

        public string Reason_id
        {
            get { return reason_id; }
            set { reason_id = value; }
        }
        #endregion
        #region Hàm LoadFields
        /// <summary>
        /// Every date column, effective_date included, is registered with DbType.AnsiString; only
        /// the flag and count columns use Int32 and the two allowance amounts use Double.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_organization_id", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "effective_date", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_group_id", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "organization_id", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "position_id", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "level_id", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "career_transition_decision", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "effective_date_to", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_status_id", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "shift_schedule_id", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "position_group_id", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "box_number", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "default_shift_schedule_id", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "lateness_allowance_group_id", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "plan_shift_schedule_id", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "working_type_id", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fg_receiving_payment_at_agency", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_non_taxable", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_taxable", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fg_salary_config", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "create_by", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "create_date", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "update_by", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "update_date", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "update_ip", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "var1", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "var2", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "var3", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "var4", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "var5", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "var6", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "var7", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "var8", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "var9", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "var10", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fgactive", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fg_private_tax", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "managing_labor_union", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_pit_applying", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "residence_status", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_hearsay_recruit_type_id", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_rest_mommy", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_rest_mommy_day", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_rest_mommy_day_remailing", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_rest_mommy_day_per_day", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_working_day", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_no_contract_labor", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_receiving_benefit", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_no_effect_rule", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_no_effect_allowance_utilities", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "depict_contract_table_id", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contract_per_id", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "collect_social_insurance", DbType.Int32, true));
            // A comma-separated list for the base class; it names columns that are in
            // FieldCollection, such as employee_id and note, and others that are not, such as
            // financial_utilities_id, team_id and sub_team_id.
            ExcludedFieldList = "fgactive,employee_id,pr_organization_id,effective_date,organization_id,position_id,level_id,financial_utilities_id,office_equipment_id,effective_date_to,employee_status_id,default_shift_schedule_id,employee_status_1,employee_status_2,employee_status_3,employee_status_4,employee_status_5,employee_status_6,employee_status_7,employee_status_8,employee_status_9,employee_status_10,team_id,managed_detail_level,managed_level,managing_labor_union,has_payment_date,normal_time_off_date,year_time_off_date,year_time_off_date_taken,year_time_off_date_remailing,is_no_effect_rule,note,sub_team_id";
        }
        #endregion
        #region LoadOtherDm
        public override void LoadOtherDm()
        {
            #region sunbjectId
            // Each lookup is loaded only when the DataSet lacks a table of that name, so repeated
            // calls keep tables that are already there; setting NoDanhmuc skips all of them.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Dm_Organization") < 0)
                {
                    // In multi-organization mode, organizations are limited by
                    // GetOrganizationFilter combined with the status filter; otherwise every
                    // organization is loaded except those whose organization_type_id is 'SW'.
                    if (GARRERIAMain.IsMultiOrganization)
                    {
                        string filterOrg = Functions.StringAnd(GetOrganizationFilter(), Dm_Organization.Status_RecordFilter());
                        DataTable DtDm_Organization = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Organization", "organization_id", GetOrganizationFilter(), filterOrg);
                    }
                    else
                    {
                        string filter = "organization_type_id<>'SW'";
                        DataTable DtDm_Organization = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Organization", "organization_id", "", filter);
                    }
                }
                if (DataSet.Tables.IndexOf("Dm_Position") < 0)
                {
                    string filterRM = Dm_Position.Status_RecordFilter();
                    DataTable DtDm_Position = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Position", "Position_id", "", filterRM);
                }
                if (DataSet.Tables.IndexOf("Dm_Allowance_Utility_Group") < 0)
                {
                    string filterRM = Dm_Allowance_Utility_Group.Status_RecordFilter();
                    DataTable DtDm_Allowance_Utility_Group = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Allowance_Utility_Group", "Allowance_Utility_Group_id", "", filterRM);
                }
                if (DataSet.Tables.IndexOf("Dm_Financial_Utilities") < 0)
                {
                    DataTable DtReason = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Financial_Utilities", "financial_utilities_id", "");
                }
                if (DataSet.Tables.IndexOf("Dm_Office_Equipment") < 0)
                {
                    DataTable DtReason = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Office_Equipment", "office_equipment_id", "");
                }
                if (DataSet.Tables.IndexOf("Dm_Level") < 0)
                {
                    DataTable DtReason = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Level", "level_id", "");
                }
                if (DataSet.Tables.IndexOf("Dm_Career_Transition") < 0)
                {
                    DataTable DtReason = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Career_Transition", "career_transition_id", "");
                }
                if (DataSet.Tables.IndexOf("Dm_Shift_Schedule") < 0)
                {
                    DataTable DtReason = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Shift_Schedule", "Shift_Schedule_id", "");
                }
                if (DataSet.Tables.IndexOf("Dm_Position_Group") < 0)
                {
                    string filterRM = Dm_Position_Group.Status_RecordFilter();
                    DataTable DtReason = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Position_Group", "position_group_id", "", filterRM);
                }
                if (DataSet.Tables.IndexOf("Hr_Employee") < 0)
                {
                    // Employees are limited to the current organizations and pr-organizations,
                    // with the pr_organization_id column qualified by the hr_employee table name,
                    // and any employee whose status is Dm_Employee_Status.DLV is left out.
                    DataTable DtReason = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee", "employee_id",
                        this.GetOrganizationFilter()
                        + " and " + this.GetPrOrganizationFilter().Replace("pr_organization_id", "hr_employee.pr_organization_id")
                        + " and hr_employee.employee_status_id<>'" + Dm_Employee_Status.DLV + "'");
                }
                if (DataSet.Tables.IndexOf("Hr_Payroll_Group") < 0)
                {
                    // These four group and team tables are loaded through LoadTableByFilter with
                    // only a table name and key column, and no extra condition.
                    DataTable DtReason = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Payroll_Group", "Hr_Payroll_Group_id");
                }
                if (DataSet.Tables.IndexOf("Hr_Policy_Group") < 0)
                {
                    DataTable DtReason = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Policy_Group", "Hr_Policy_Group_id");
                }
                if (DataSet.Tables.IndexOf("Hr_Team") < 0)
                {
                    DataTable DtReason = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Team", "Hr_Team_id");
                }
                if (DataSet.Tables.IndexOf("Dm_Sub_Team") < 0)
                {
                    DataTable DtReason = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Dm_Sub_Team", "Dm_Sub_team_id");
                }
            }
            #endregion
        }
        #endregion

        #region Phương thức abstract
        /// <summary>
        /// hàm cập nhật lại tất cả bảng được refresh lại dữ liệu
        /// </summary>
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, reloads these lookups without first checking whether they exist;
            // Dm_Organization, Hr_Employee and the group and team tables are not refreshed here.
            string szAND = this.GetOrganizationFilter();
            // Any earlier copy of Pr_Hr_Organization, for example from GetOrganization, is
            // replaced by a fresh one.
            if (DataSet.Tables.IndexOf("Pr_Hr_Organization") >= 0)
                DataSet.Tables.Remove("Pr_Hr_Organization");
            DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            DataTable DtDm_Position = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Position", "Position_id", "");
            DataTable DtDm_Allowance_Utility_Group = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Allowance_Utility_Group", "Allowance_Utility_Group_id", "");
            DataTable DtDm_Financial_Utilities = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Financial_Utilities", "financial_utilities_id", "");
            DataTable DtDm_Shift_Schedule = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Shift_Schedule", "Shift_Schedule_id", "");
            DataTable DtDm_Level = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Level", "level_id", "");
            DataTable DtDm_Office_Equipment = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Office_Equipment", "office_equipment_id", "");
            DataTable DtDm_Career_Transition = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Career_Transition", "career_transition_id", "");
            // Only Dm_Position_Group keeps its status filter here; Dm_Position is reloaded through
            // LoadLocalizedTable without the Status_RecordFilter that LoadOtherDm applies.
            DataTable DtDm_Position_Group = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Position_Group", "position_group_id", "", Dm_Position_Group.Status_RecordFilter());
        }

        public override void LoadEmptyData()
        {
            // Loads the shape of the table from sqlLoadEmpty into the same table name, clearing
            // any current rows first so that no earlier employee's data stays.
            string StringSql = Hr_Employee_Position_Concurrently.sqlLoadEmpty;
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(StringSql);
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The empty template is keyed by employee_id and effective_date, so one employee can
            // hold several dated rows.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["employee_id"], DataTable.Columns["effective_date"] };
            // Runs after the key is set, so the lookup tables are filled around a keyed, empty
            // table.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // The server's date is the fallback when GetDateTimeNextRecord or
            // GetDateTimeLastRecord find no dated row for the employee.
            dtserver = Functions.GetShortDateTimeServer(GARRERIAMain);
            view_organization_id = GetOrganizationFilter();
            string StringSql = string.Empty;
            DbCommand dbCommand = Hr_Employee_Position_Concurrently.cmd_main;
            // The custom query is built only when employee_id has length LENGTH_B and passes
            // IsGUID(employee_id, true) but fails IsGUID(employee_id); in every other case
            // cmd_main is run as it stands.
            if (employee_id.Length == Hr_Employee_Position_Concurrently.LENGTH_B)
            {
                if (GARRERIAMainBase.IsGUID(employee_id, true))
                {
                    if (!GARRERIAMainBase.IsGUID(employee_id))
                    {
                        StringSql = Hr_Employee_Position_Concurrently.strSqlLoadRelated;
                        // Joins emp to emp_pos_c through the employee table's id field and
                        // employee_id.
                        StringSql = Functions.StringAnd(StringSql, Functions.StringFormat("emp.{0}" + " = emp_pos_c.employee_id", GARRERIAMain.TablePr_Hr_Employee.IdField));
                        if (type_menu != string.Empty)
                        {
                            StringSql = Functions.StringAnd(StringSql, Functions.StringFormat("emp_pos_c.hr_depict_contract_table_id = @hr_depict_contract_table_id"));
                        }
                        // The order clause is appended last, after all filters, so it ends the
                        // statement.
                        StringSql = Functions.StringAnd(StringSql, Hr_Employee_Position_Concurrently.cstrSqlItemOrder);
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(StringSql);
                        // The parameter takes its name from the employee table's id field.
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAMain.TablePr_Hr_Employee.IdField, DbType.AnsiString, employee_id);
                        if (type_menu != string.Empty)
                        {
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "hr_depict_contract_table_id", DbType.AnsiString, type_menu);
                        }
                    }
                }
            }

            // Clearing first keeps rows from an earlier load from being mixed in with the new
            // result.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // An empty result gets one new row from AddNew, using dtNextRecord as it stood before
            // this call; for example, if it was 10 March the row gets 10 March and AddNew moves it
            // to 11 March.
            if (DataTable.Rows.Count == 0)
            {
                AddNew();
            }
            // Both dates are computed after any AddNew, so they count the new row; in the example
            // above the new row matches the employee and the next date becomes 11 March again.
            dtNextRecord = GetDateTimeNextRecord();
            dtLastRecord = GetDateTimeLastRecord();
        }

        public override void SetRole()
        {
            // The new security model uses the concurrent-position CRUD function; the old one falls
            // back to the general HR_EMPLOYEE_POSITION function.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_POSITION_CONCURRENTLY;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_POSITION;
            }
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            if (check_businessRule)
            {
                // j is the row number reported in the error: it starts at LINE_INDEX + 1 and grows
                // only for rows that are not deleted.
                int j = (int)GARRERIAException.LINE_INDEX + 1;
                foreach (DataRow row in DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // The first non-deleted row with a blank pr_organization_id throws
                        // EMTY_FIELD; rows checked before it may already have had their
                        // organization_id changed.
                        if (row["pr_organization_id"].ToString().Trim() == "")
                            throw new GARRERIAException(null, GARRERIAException.EMTY_FIELD, TableName, "pr_organization_id", j);

                        // If pr_organization_id X maps to organization A and the row holds B, the
                        // row is changed to A; when X has no mapping, organization_id is left as
                        // it is.
                        string org_id = GetOrganization(row["pr_organization_id"].ToString());
                        if (org_id != string.Empty)
                        {
                            if (org_id != row["organization_id"].ToString())
                            {
                                row["organization_id"] = org_id;
                                row.EndEdit();
                            }
                        }
                        j = j + 1;
                    }
                }
            }
            else
            {
                // Same synchronisation without the blank test; a blank pr_organization_id is
                // looked up like any other value.
                foreach (DataRow row in DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        string org_id = GetOrganization(row["pr_organization_id"].ToString());
                        if (org_id != string.Empty)
                        {
                            if (org_id != row["organization_id"].ToString())
                            {
                                row["organization_id"] = org_id;
                                row.EndEdit();
                            }
                        }
                    }
                }
            }
            #region Json_Data
            // Logging runs after organization_id has been synchronised, so changes made above are
            // part of the row state being logged.
            if (!IsLoadFromJsonData)
            {
                Check_New_Detail();
            }

            #endregion
        }

        public override void UpdateData()
        {
            #region Json_Data
            // Outside Json mode, saving is left to the base UpdateData and the Json branch below
            // never runs.
            if (!IsLoadFromJsonData)
            {
                base.UpdateData();
                return;
            }

            // Turning off the blank test lets CheckBusinessRules only synchronise organization_id;
            // IsLoadFromJsonData is true here, so it does not log either.
            check_businessRule = false;
            CheckBusinessRules();

            Json_Data jd = new Json_Data(GARRERIAMain, false);
            // The first Json save makes a new GUID key and adds the object; every later save
            // updates the entry under that key, tagged with Step_ID.
            if (Fr_Key_JsonData == string.Empty)
            {
                Fr_Key_JsonData = Guid.NewGuid().ToString();
                jd.AddToTable(this, "", "", Guid.Parse(Fr_Key_JsonData));
            }
            else
            {
                jd.UpdateJsonDataFromObjectBase(this, Fr_Key_JsonData, Step_ID);
            }
            #endregion
        }

        private void Check_New_Detail()
        {
            // Rows that IsValidRow accepts are logged as ADD when newly added or as EDIT when
            // modified; rows it rejects are logged as DELETE.
            if (DataTable.Rows.Count > 0)
            {
                foreach (DataRow dr in DataTable.Rows)
                {
                    if (IsValidRow(dr))
                    {
                        if (dr.RowState == DataRowState.Added)
                        {
                            Logging.Log(GARRERIAMain, ActionType.ADD, string.Concat(new string[] {
                                this.TableName,
                                " employee_id: ", dr["employee_id"].ToString(),
                                " id: ", dr["id"].ToString() }), true);
                        }
                        else if (dr.RowState == DataRowState.Modified)
                        {
                            // EDIT and DELETE entries record the Original row version, so the log
                            // shows the values as they were before the change; effective_date
                            // keeps only its first ten characters in the current culture's date
                            // format.
                            Logging.Log(GARRERIAMain, ActionType.EDIT, string.Concat(new string[] {
                                this.TableName,
                                " employee_id: ", dr["employee_id", DataRowVersion.Original].ToString(),
                                " id: ", dr["id", DataRowVersion.Original].ToString(),
                                " pr_organization_id: ", dr["pr_organization_id", DataRowVersion.Original].ToString(),
                                " level_id: ", dr["level_id", DataRowVersion.Original].ToString(),
                                " position_id: ", dr["position_id", DataRowVersion.Original].ToString(),
                                " career_transition_decision: ", dr["career_transition_decision", DataRowVersion.Original].ToString(),
                                " organization_id: ", dr["organization_id", DataRowVersion.Original].ToString(),
                                " effective_date: ", dr["effective_date", DataRowVersion.Original].ToString().Substring(0, 10),
                                " default_shift_schedule_id: ", dr["default_shift_schedule_id", DataRowVersion.Original].ToString(),
                                " shift_schedule_id: ", dr["shift_schedule_id", DataRowVersion.Original].ToString(),
                                " fgactive: ", dr["fgactive", DataRowVersion.Original].ToString() }), false);
                        }
                    }
                    else
                    {
                        Logging.Log(GARRERIAMain, ActionType.DELETE, string.Concat(new string[] {
                            this.TableName,
                            " employee_id: ", dr["employee_id", DataRowVersion.Original].ToString(),
                            " id: ", dr["id", DataRowVersion.Original].ToString(),
                            " pr_organization_id: ", dr["pr_organization_id", DataRowVersion.Original].ToString(),
                            " level_id: ", dr["level_id", DataRowVersion.Original].ToString(),
                            " position_id: ", dr["position_id", DataRowVersion.Original].ToString(),
                            " career_transition_decision: ", dr["career_transition_decision", DataRowVersion.Original].ToString(),
                            " organization_id: ", dr["organization_id", DataRowVersion.Original].ToString(),
                            " effective_date: ", dr["effective_date", DataRowVersion.Original].ToString().Substring(0, 10),
                            " default_shift_schedule_id: ", dr["default_shift_schedule_id", DataRowVersion.Original].ToString(),
                            " shift_schedule_id: ", dr["shift_schedule_id", DataRowVersion.Original].ToString(),
                            " fgactive: ", dr["fgactive", DataRowVersion.Original].ToString() }), false);
                    }
                }
            }
        }
        #endregion

        #region Phương thức thêm mới
        public override DataRow AddNew()
        {
            DataRow newrow = base.AddNew();
            try
            {
                newrow["employee_id"] = employee_id;
                newrow["effective_date"] = dtNextRecord;
                newrow["effective_date_to"] = System.DBNull.Value;
            }
            catch
            {
                //Cho nó tăng dtNextRecord thêm 1 ngày
                dtNextRecord = dtNextRecord.AddDays(1);
                newrow["effective_date"] = dtNextRecord;
                newrow["employee_id"] = employee_id;
                newrow["effective_date_to"] = System.DBNull.Value;
            }
            newrow["update_date"] = System.DateTime.Now;
            newrow["fgactive"] = 1;
            // The user's organization is only a starting value: CheckBusinessRules replaces it
            // with the organization mapped from pr_organization_id when a mapping exists.
            newrow["organization_id"] = GARRERIAMain.UserInfo.OrganizationID;
            newrow["pr_organization_id"] = Hr_Default_Values.GetOrganization_Default(GARRERIAMain);
            newrow["position_id"] = Hr_Default_Values.GetPosition_Default(GARRERIAMain);
            newrow["level_id"] = Hr_Default_Values.GetLevel_Default(GARRERIAMain);
            newrow["career_transition_decision"] = Hr_Default_Values.GetCareer_Default(GARRERIAMain);
            newrow["employee_status_id"] = dtserver;
            // is_rest_mommy is set only when the system variable exists, is not DBNull and is
            // greater than zero, and is written as text in N0 format, with no decimals.
            if (GARRERIAMain.SystemVars[HrmSystemVariableCollection.Local_IsRestMommy.Code] != null)
            {
                if (GARRERIAMain.SystemVars[HrmSystemVariableCollection.Local_IsRestMommy.Code] != DBNull.Value)
                {
                    if (Convert.ToInt32(GARRERIAMain.SystemVars[HrmSystemVariableCollection.Local_IsRestMommy.Code]) > 0)
                        newrow["is_rest_mommy"] = Convert.ToInt32(GARRERIAMain.SystemVars[HrmSystemVariableCollection.Local_IsRestMommy.Code]).ToString("N0");
                }
            }
            newrow.EndEdit();

            // Moving the date forward means the next new row does not reuse this row's
            // effective_date.
            dtNextRecord = dtNextRecord.AddDays(1);
            return newrow;
        }
        #endregion
        #region Phương thức sao chép thông tin
        public override DataRow CopyRecord(DataRow row)
        {
            if (row != null)
            {
                // Each non-deleted row dated later than the source row triggers the
                // HR_EMPLOYEE_POSITION_EDIT_POSITION check; for example, copying a 1 March row
                // while a 1 April row exists runs the check, and a failure is thrown again to the
                // caller.
                foreach (DataRow existingRow in DataTable.Rows)
                {
                    if (existingRow.RowState == DataRowState.Deleted)
                        continue;
                    DateTime existingDate = Convert.ToDateTime(existingRow["effective_date"]);
                    if (existingDate.CompareTo(Convert.ToDateTime(row["effective_date"])) > 0)
                    {
                        try
                        {
                            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_EMPLOYEE_POSITION_EDIT_POSITION, MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_POSITION_EDIT_POSITION, DataAction.ExecuteAction, "");
                        }
                        catch (GARRERIAException ex)
                        {
                            throw ex;
                        }
                    }
                }
                DataRow newrow = DataTable.NewRow();
                bool hasTableId = false;
                // The new row starts as a copy of every value in the source row, employee_id
                // included; the id fields, ordering, audit fields, organization and date are then
                // overwritten below.
                newrow.ItemArray = (object[])row.ItemArray.Clone();
                // A Guid id column gets a new Guid; any other id column gets the next value from
                // ProcNewID for this table.
                if (DataTable.Columns.IndexOf("id") >= 0)
                {
                    if (DataTable.Columns["id"].DataType == Type.GetType("System.Guid"))
                        newrow["id"] = System.Guid.NewGuid();
                    else
                        newrow["id"] = GARRERIAMain.ProcNewID(this.TableName);
                    hasTableId = true;
                }
                // Numeric key types reset IdField to 0 and CHAR resets it to an empty string; only
                // when there is no "id" column does a CHAR key then get a code from
                // GetNewEmptyCode.
                if ((IdFieldType == GARRERIA.Base.Classes.SqlDbType.INT) || (IdFieldType == GARRERIA.Base.Classes.SqlDbType.SMALLINT) || (IdFieldType == GARRERIA.Base.Classes.SqlDbType.BIGINT))
                {
                    newrow[IdField] = 0;
                }
                else if (IdFieldType == GARRERIA.Base.Classes.SqlDbType.CHAR)
                {
                    newrow[IdField] = string.Empty;
                }
                if (DataTable.Columns.IndexOf("item_order") >= 0)
                {
                    newrow["item_order"] = GetLastOrder() + 1;
                }
                if (DataTable.Columns.IndexOf("update_ip") >= 0)
                {
                    newrow["update_ip"] = GARRERIAMain.UserInfo.UserID + "," + GARRERIAMain.UserInfo.ClientIP + "," + GARRERIAMain.UserInfo.ClientMachineName;
                    // The value "user,IP,machine" is cut to its first 50 characters.
                    newrow["update_ip"] = ((string)newrow["update_ip"]).Length > 50 ? ((string)newrow["update_ip"]).Substring(0, 50) : (string)newrow["update_ip"];
                }
                if (DataTable.Columns.IndexOf("create_date") >= 0)
                {
                    newrow["create_date"] = Functions.GetDateTimeServer(GARRERIAMain);
                }
                if (!hasTableId)
                {
                    if (IdFieldType == GARRERIA.Base.Classes.SqlDbType.CHAR)
                    {
                        string code = GARRERIAMain.TableManager.GetNewEmptyCode(TableName);
                        if (code != null && code != string.Empty)
                        {
                            newrow[IdField] = code;
                        }
                    }
                }
                newrow["organization_id"] = row["organization_id"];
                // The copy takes dtNextRecord as its date rather than the source row's date, and
                // the date is moved forward before Rows.Add, so it stays advanced even if adding
                // the row fails on the (employee_id, effective_date) key.
                newrow["effective_date"] = dtNextRecord;
                dtNextRecord = dtNextRecord.AddDays(1);
                DataTable.Rows.Add(newrow);
                return newrow;
            }
            return null;
        }
        #endregion
        #region Các phương thức di chuyển mẫu tin

        public override void LoadNextRecord()
        {
            // Combines cstrFirstRecord with an equality on the employee id field, doubling any
            // single quote in employee_id so it stays inside the string literal; a null
            // employee_id becomes an empty string.
            Condittion = Hr_Employee_Position_Concurrently.cstrFirstRecord + " and " + GARRERIAMain.TablePr_Hr_Employee.IdField + " = '" + (employee_id ?? string.Empty).Replace("'", "''") + "'";
            base.LoadNextRecord();
        }

        public override void LoadPreviousRecord()
        {
            // Same as LoadNextRecord, but starting from cstrLastRecord.
            Condittion = Hr_Employee_Position_Concurrently.cstrLastRecord + " and " + GARRERIAMain.TablePr_Hr_Employee.IdField + " = '" + (employee_id ?? string.Empty).Replace("'", "''") + "'";
            base.LoadPreviousRecord();
        }

        /// <summary>
        /// Khi Thay
        /// </summary>
        public void Position_Or_StartDate_Change(DataRow row)
        {
            // Copies level_id, and position_group_id when Dm_Position has that column, from the
            // matching position. Then, unless CONVERT_EXPIRATION_TIME_STOP_NO_WAGES is true, it
            // sets effective_date_to to effective_date plus type_apply_date months, or DBNull when
            // that is zero or less.
            if (DataTable.Rows.Count > 0)
            {
                // Dm_Position is loaded only when missing; if LoadOtherDm loaded it earlier, its
                // status filter applies, and a position left out by that filter gets no match and
                // the row is not changed.
                if (!DataSet.Tables.Contains("Dm_Position"))
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Position", "Position_id", "");
                foreach (DataRow positionRow in DataSet.Tables["Dm_Position"].Rows)
                {
                    if (row["position_id"].ToString().Equals(positionRow["position_id"].ToString()))
                    {
                        row["level_id"] = positionRow["level_id"].ToString();
                        if (DataSet.Tables["Dm_Position"].Columns.Contains("position_group_id"))
                        {
                            row["position_group_id"] = positionRow["position_group_id"].ToString();
                        }
                        int typeApplyDate = Convert.ToInt32(positionRow["type_apply_date"]);
                        if (Convert.ToBoolean(GARRERIAMain.SystemVars["CONVERT_EXPIRATION_TIME_STOP_NO_WAGES"]))
                        {
                            break;
                        }
                        if (typeApplyDate > 0)
                        {
                            // AddMonths cuts the day back to the end of a shorter month: 31 August
                            // plus 6 months gives the last day of February.
                            row["effective_date_to"] = Convert.ToDateTime(row["effective_date"]).AddMonths(typeApplyDate);
                        }
                        else
                        {
                            row["effective_date_to"] = System.DBNull.Value;
                        }
                        break;
                    }
                }
                // EndEdit runs whether or not a position matched.
                row.EndEdit();
            }
        }

        public DateTime GetDateTimeLastRecord()
        {
            // Returns the effective_date of the first non-deleted row for EMPLOYEE_ID in table
            // order; when that row's date is DBNull, or no row matches, it returns dtserver.
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;

                if (row["employee_id"].ToString() == EMPLOYEE_ID)
                {
                    if (row["effective_date"] != null)
                        if (row["effective_date"] != System.DBNull.Value)
                            return Convert.ToDateTime(row["effective_date"]);
                    return dtserver;
                }
            }
            return dtserver;
        }

        /// <summary>
        /// Ngày cho dòng mới
        /// </summary>
        public DateTime GetDateTimeNextRecord()
        {
            // Uses the same first matching row as GetDateTimeLastRecord, plus one day; for
            // example, 10 March gives 11 March. With no matching row or a DBNull date it returns
            // dtserver without adding a day.
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;

                if (row["employee_id"].ToString() == EMPLOYEE_ID)
                {
                    if (row["effective_date"] != null)
                    {
                        if (row["effective_date"] != System.DBNull.Value)
                        {
                            DateTime dt = Convert.ToDateTime(row["effective_date"]);
                            dt = dt.AddDays(1);
                            return dt;
                        }
                    }
                    return dtserver;
                }
            }
            return dtserver;
        }

        public string GetOrganization(string pr_organization_id)
        {
            // Copies the global Pr_Hr_Organization table into this DataSet the first time it is
            // needed; RefreshDm replaces that copy with a new one.
            if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
            {
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            // A linear scan returning the organization_id of the first non-deleted row that
            // matches; with no match it returns an empty string, which callers treat as no
            // mapping.
            foreach (DataRow row in DataSet.Tables["Pr_Hr_Organization"].Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                if (row["pr_organization_id"].ToString() == pr_organization_id)
                {
                    return row["organization_id"].ToString();
                }
            }
            return string.Empty;
        }
    }
    #endregion
}
