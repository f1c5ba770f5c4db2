/*
 * Loads, filters and prepares asset inventory records as a business object built on ObjectBase,
 * which supplies the DataSet, DataTable, TableName and GARRERIAMain that every method here shares.
 * The constructor loads data unless isempty is set, then declares the column list with LoadFields.
 * Callers set filter fields such as Status, IsManage, IsManager, Type_Inventory, PrkeyList and the
 * date fields, then call one of the Load methods. Those methods build SQL text, bind the logged-in
 * employee as parameters, and fill the shared DataSet under TableName. LoadOtherDm adds lookup
 * tables beside the main table, and SetManager fills a row's status and approver fields before it
 * is saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.ASM;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
    /// <summary>
    /// Each Load method replaces the contents of DataSet.Tables[TableName] and re-points DataTable
    /// at it, so a form bound to DataTable sees only the latest query's rows.
    /// </summary>
    public class Asm_Asset_Inventory : GARRERIA.Base.Classes.ObjectBase
    {
        #region [ Properties ]
        public string mOrganizationFilter;
        public string status_inventory;
        /// <summary>
        /// Trạng thái
        /// </summary>
        public string Status;
        /// <summary>
        /// LoadDataByStep reads only the month of Start, and only when IsViewMonth is true.
        /// </summary>
        public DateTime Start;
        /// <summary>
        /// Only the year of End is read. For example, Start.Month = 3 and End.Year = Y give
        /// Month(inv_complete_date) = 3 and Year(inv_complete_date) = Y.
        /// </summary>
        public DateTime End;
        /// <summary>
        /// Phê duyệt
        /// </summary>
        public string approved;
        /// <summary>
        /// Kiểu kiểm kê
        /// </summary>
        public string type_Inventory;
        public string Group_Assets;
        public string Job_Tran_Id;
        public string employee_id_check;
        public string employee_id_approved;
        /// <summary>
        /// When non-empty, LoadDataByJobTran passes it to Functions.PopulateString to form the
        /// PR_KEY IN list, and skips both the IsManager and the Condittion filters.
        /// </summary>
        public string PrkeyList;
        /// <summary>
        /// ngay bat dau
        /// </summary>
        public DateTime mStartDate;
        /// <summary>
        /// ngay ket thuc
        /// </summary>
        public DateTime mEndDate;
        public DateTime getDate_INV;
        /// <summary>
        /// Overwritten at the end of every LoadOtherDm call with
        /// GARRERIAMain.Get_Date_Asset_Inventory(), even when NoDanhmuc makes that method skip all
        /// lookup tables.
        /// </summary>
        public DateTime mDateInventoryYear;
        /// <summary>
        /// Lấy ngày bắt đầu theo năm
        /// </summary>
        public DateTime DateInventoryYear
        {
            get { return mDateInventoryYear; }
            set { mDateInventoryYear = value; }
        }
        /// <summary>
        /// Trạng thái
        /// </summary>
        public string Status_Inventory
        {
            get
            {
                return this.status_inventory;
            }
            set
            {
                this.status_inventory = value;
            }
        }
        /// <summary>
        /// Phê duyệt
        /// </summary>
        public string Approved
        {
            get
            {
                return this.approved;
            }
            set
            {
                this.approved = value;
            }
        }

        /// <summary>
        /// Kiểu kiểm kê
        /// </summary>
        public string Type_Inventory
        {
            get
            {
                return this.type_Inventory;
            }
            set
            {
                this.type_Inventory = value;
            }
        }
        private string mExtraCondition;

        /// <summary>
        /// Read only by LoadDataByStep, which then appends SqlCollection.AND_Pr_Org_Contract
        /// followed by the WITHDRAW and DRAFT status literals.
        /// </summary>
        public bool IsManage;
        public bool isGetManager;
        public bool IsViewer;
        public string Step_Employee_Id;
        /// <summary>
        /// Read only by LoadDataByJobTran, and only when PrkeyList is empty. In that case it takes
        /// precedence over the inherited Condittion text.
        /// </summary>
        public bool IsManager;
        /// <summary>
        /// When true, LoadDataByStep keeps only rows whose inv_complete_date falls in Start's month
        /// and End's year.
        /// </summary>
        public bool IsViewMonth;
        /// <summary>
        /// With isempty true, no data is loaded here, so the caller must run one of the Load
        /// methods before reading rows. LoadFields runs in both cases and after any load. NoDanhMuc
        /// goes to the base constructor, and LoadOtherDm checks the NoDanhmuc member before it adds
        /// lookup tables.
        /// </summary>
        public Asm_Asset_Inventory(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, ObjTableName.Asm_Asset_Inventory_NAME, NoDanhMuc)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Replaces FieldCollection with a new list on every call, so calling it again rebuilds the
        /// list instead of duplicating entries. Each column is resolved through FieldManager by
        /// this TableName, with the DbType given here and the same boolean flag for all of them.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INV_NO", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INV_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHECK_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORG_CONTLY_MARK", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENT_CONTRACT", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORG_CONTLY_CHE", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INV_CLOSED_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEAM_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SECTION_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURR_SECTION_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_MONEY_DIFFERENCE", DbType.Double, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPLANATION_DIFFERENT", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_INV_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_ASSETS", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_INV_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FROM_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TO_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORG_CONTLY", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMPLATE_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURR_COUNTRY_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FORM_RULE_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RULE_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "START_TIME", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPLETE_TIME", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CLOSED_TIME", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VIEWER", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_ACTIVE", DbType.Int16, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SORT_ORDER", DbType.Int16, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_BY", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPANY_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BRANCH_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DIVISION_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPT_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRJ_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORG", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURR_TEAM_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURR_UNIT_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURR_DEPT_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURR_PRJ_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURR_CATEGORY_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPT_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORG_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORG_CONTLY_APP", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORG_CONTRACT", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORG_CONTLY_PARENT", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORG_CONTLY_HR", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURR_ADDRESS_PROVINCE_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INV_COMPLETE_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEAM_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SECTION_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHECK_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_NAME", DbType.String, true));

            // One comma-joined string. Besides declared columns such as EMPLOYEE_ID and INV_NO, it
            // names columns that FieldCollection above does not declare, such as WEEK, RELATION_ID
            // and ANNOUNCEMENT_DATE, so an entry need not match a declared field.
            this.ExcludedFieldList = "EMPLOYEE_ID,INV_NO,JOB_TRAN_ID,COMPANY_ID,BRANCH_ID,DIVISION_ID,DEPT_ID,UNIT_ID,PR_ORG,PRJ_ID,CURR_TEAM_ID,TEAM_ID,CURR_SECTION_ID,SECTION_ID,CURR_DEPT_ID,CURR_UNIT_ID,CURR_PRJ_ID,CURR_CATEGORY_ID,CURR_CLASS_ID,STEP,STATUS_ID,FORM_RULE_ID,RULE_ID,EMPLOYEE_STATE_ID,MODIFIED_DATE,PR_ORG_CONTRACT,PR_ORG_CONTLY_PARENT,PR_ORG_CONTLY_HR,PR_ORG_CONTLY_CHE,PR_ORG_CONTLY_APP,PR_ORG_CONTLY_MARK,WEEK,CURR_RELATION_ID,RELATION_ID,EFFECTIVE_DATE,CURR_COUNTRY_ID,COUNTRY_ID,NATIONAL_ID,CURR_ADDRESS_PROVINCE_ID,ADDRESS_PROVINCE_ID,CURR_DISTRICT_ID,PRESENT_DISTRICT_ID,PR_ORG_CONTLY_ANN,ANNOUNCEMENT_DATE";
        }

        #endregion

        #region [ Methods ]

        /// <summary>
        /// Every list query starts from this text: the shared select from SqlCollection, then a
        /// condition that drops rows with the CANCEL status and keeps only rows whose employee_id
        /// equals the logged-in user's EmployeeId. The appended text begins with AND, so the shared
        /// select must already end inside a WHERE clause for the result to parse.
        /// </summary>
        public string stringSql()
        {
            string st = SqlCollection.SelectAsm_Asset_Inventory();
            st += "AND [af1].[STATUS_ID] <> '" + Job_Tran_Status.CANCEL + "' AND " +
                " ([af1].employee_id ='" + GARRERIAMain.UserInfo.EmployeeId + "') ";
            return st;
        }
        /// <summary>
        /// Appends SqlCollection.NOT_DEFINE to the base query and fills DataSet under TableName. It
        /// then calls LoadOtherDm, so the lookup tables are in the same DataSet as the main table.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = " " + this.stringSql() + SqlCollection.NOT_DEFINE;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            this.LoadOtherDm();
        }
        /// <summary>
        /// Builds the query in a fixed order: base query and WHERE, then the manager clause,
        /// status, the Approved branch, the month view and the inventory type. Parameters are bound
        /// only after the text is final. The Employee_List, PR_ORG_CONTRACT and job_tran_id
        /// parameters are bound whatever branches ran, while STATUS_ID is bound under the same
        /// check that added its placeholder.
        /// </summary>
        public void LoadDataByStep()
        {
            string sql = " " + this.stringSql() + SqlCollection.WHERE;
            if (this.IsManage == true)
            {
                string[] sqlM =
                {
                    sql,
                    SqlCollection.AND_Pr_Org_Contract,
                    Job_Tran_Status.WITHDRAW,
                    "',",
                    Job_Tran_Status.DRAFT,
                    ")"
                };
                sql = string.Concat(sqlM);
            }
            if (!string.IsNullOrEmpty(this.Status))
            {
                // The placeholder name comes from BuildParameterName("STATUS_ID"), which must
                // match the AddInParameter call for STATUS_ID below. Both sit behind the same
                // Status check, so the placeholder and the value are added together or not at all.
                sql = sql + " AND [af1].STATUS_ID IN " + GARRERIAMain.BuildParameterName("STATUS_ID") + " ";
            }
            if (Approved == "1")
            {

                string[] arrayString = {
                    sql,
                    ") as a ",
                    GARRERIAMain.BuildParameterName("Employee_List"),
                    ",job_tran_id,employee_Id union SELECT * FROM [ORG_CONTLY].[HR_EMPLOYEE_ASSET_INVENTORY] WHERE Employee_Id in ",
                    GARRERIAMain.BuildParameterName("PR_ORG_CONTRACT"),
                    ") as a ",
                    GARRERIAMain.BuildParameterName("PR_ORG_CONTRACT"),
                    ",job_tran_id,employee_Id ",
                    GARRERIAMain.BuildParameterName("PR_ORG_CONTRACT"),
                    ")"
                        };
                sql = string.Concat(arrayString);

            }
            if (this.IsViewMonth == true)
            {
                // The month and year are formatted straight into the SQL as integers from the two
                // DateTime fields, so no parameter is needed. For example, Start.Month = 11 and
                // End.Year = Y produce Month(inv_complete_date) = 11 and Year(inv_complete_date) =
                // Y.
                sql = sql + string.Format(" AND (Month(inv_complete_date) = {0}) and (Year(inv_complete_date) = {1})", this.Start.Month, this.End.Year);
            }
            if (!string.IsNullOrEmpty(this.Type_Inventory))
            {
                // TYPE_INV_ID is compared through the @job_tran_id parameter, which is bound below
                // from Type_Inventory.
                sql = sql + " AND af1.TYPE_INV_ID = @job_tran_id ";
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // nguoi dang nhap
            GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_List", System.Data.DbType.String, "," + this.GARRERIAMain.UserInfo.EmployeeId + ",");
            // nguoi dang nhap
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_ORG_CONTRACT", System.Data.DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "job_tran_id", System.Data.DbType.String, this.Type_Inventory);
            if (!string.IsNullOrEmpty(this.Status))
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS_ID", System.Data.DbType.String, this.Status);
            }
            // Removes old rows so that LoadDataSet fills the table with the new result only. On
            // the first call the table may not exist yet, so DataTable may still be null.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // do du lieu vao bang
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks every loaded row as Unchanged, so only edits made after this
            // load count as pending changes.
            this.DataTable.AcceptChanges();
        }
        /// <summary>
        /// lay tat ca danh muc
        /// </summary>
        public override void LoadOtherDm()
        {
            // With NoDanhmuc true, no lookup table is added, but mDateInventoryYear at the end of
            // the method is still refreshed.
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(ObjTableName.Hr_Location_NAME) < 0)
                {
                    DataTable location_Table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ObjTableName.Hr_Location_NAME, LocationFieldName.LOCATION_ID, LocationFieldName.LOCATION_NAME);
                }
                if (this.DataSet.Tables.IndexOf(ObjTableName.Hr_Employee_State_NAME) < 0)
                {
                    DataTable employee_State_Table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ObjTableName.Hr_Employee_State_NAME, EmployeeStateFieldName.EMPLOYEE_STATE_ID, EmployeeStateFieldName.EMPLOYEE_STATE_NAME);
                }
                if (this.DataSet.Tables.IndexOf(ObjTableName.Hr_Country_NAME) < 0)
                {
                    DataTable Country_Table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ObjTableName.Hr_Country_NAME, CountryFieldName.COUNTRY_ID, CountryFieldName.COUNTRY_NAME);
                }
                if (this.DataSet.Tables.IndexOf(ObjTableName.Hr_Province_NAME) < 0)
                {
                    DataTable Province_Table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ObjTableName.Hr_Province_NAME, CountryFieldName.PROVINCE_ID, CountryFieldName.PROVINCE_NAME);
                }

                if (this.DataSet.Tables.IndexOf(ObjTableName.HR_RELATION_NAME) < 0)
                {
                    DataTable Relation_Table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ObjTableName.HR_RELATION_NAME, "RELATION_ID", CountryFieldName.COUNTRY_NAME);
                }
                if (this.DataSet.Tables.IndexOf(ObjTableName.HR_REQUEST_TYPE_NAME) < 0)
                {
                    // GetRequestType returns a finished table that is added as it is. This differs
                    // from LoadLocalizedTable, which takes the DataSet as an argument.
                    this.DataSet.Tables.Add(GARRERIA.HRMBusiness.ASM.As_Request_Type.GetRequestType(this.GARRERIAMain));
                }
                DataTable status_k;
                if (this.DataSet.Tables.IndexOf(ObjTableName.SYS_CHECK_STATUS_NAME) < 0)
                {
                    // GetCheckStatus takes no connection argument. Its table is added only under
                    // the SYS_CHECK_STATUS_NAME check above.
                    status_k = GARRERIA.HRMBusiness.TR.Status_TS.GetCheckStatus();
                    this.DataSet.Tables.Add(status_k);
                }
                if (this.DataSet.Tables.IndexOf(ObjTableName.SYS_VIEWER_NAME) < 0)
                {
                    DataTable HR_VIEWER = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ObjTableName.SYS_VIEWER_NAME, ViewerFieldName.VIEWER_ID, ViewerFieldName.VIEWER_NAME);
                }
                if (this.DataSet.Tables.IndexOf(ObjTableName.SYS_VIEWER_TR_NAME) < 0)
                {
                    DataTable HR_VIEWER_TR = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ObjTableName.SYS_VIEWER_TR_NAME, ViewerFieldName.VIEWER_ID, ViewerFieldName.VIEWER_NAME);
                }
                if (this.DataSet.Tables.IndexOf(Asm_Asset_Inventory_TableName.All_Type_Inventory) < 0)
                {
                    // Turns the fixed type list into a two-column table named All_Type_Inventory,
                    // with one row per item. For example, the two items PERIODIC and WEIRDO become
                    // two rows with ID and NAME filled from Id and Name.
                    List<ItemCombobox> typeInventory = All_Type_Inventory.GetAllTypeInventory(this.GARRERIAMain);
                    DataTable tyrInventory_t = new DataTable();
                    tyrInventory_t.TableName = Asm_Asset_Inventory_TableName.All_Type_Inventory;
                    tyrInventory_t.Clear();
                    System.Data.DataColumn id = tyrInventory_t.Columns.Add("ID");
                    System.Data.DataColumn name = tyrInventory_t.Columns.Add("NAME");
                    foreach (ItemCombobox info in typeInventory)
                    {
                        DataRow row_k = tyrInventory_t.NewRow();
                        row_k["ID"] = info.Id;
                        row_k["NAME"] = info.Name;
                        tyrInventory_t.Rows.Add(row_k);
                    }
                    this.DataSet.Tables.Add(tyrInventory_t);
                }
                if (this.DataSet.Tables.IndexOf(Asm_Asset_Inventory_TableName.All_Status_Inventory) < 0)
                {
                    // Same conversion for the status list, but the columns are named STATUS_ID and
                    // STATUS_NAME, the same names as the inventory table's own status columns. The
                    // three items give three rows, with ids "3", "7" and "2".
                    List<ItemCombobox> TypeInventory = All_Type_Inventory.GetAllStatusInventory(this.GARRERIAMain);
                    DataTable tyrInventory_t = new DataTable();
                    tyrInventory_t.TableName = Asm_Asset_Inventory_TableName.All_Status_Inventory;
                    tyrInventory_t.Clear();
                    System.Data.DataColumn id = tyrInventory_t.Columns.Add("STATUS_ID");
                    System.Data.DataColumn name = tyrInventory_t.Columns.Add("STATUS_NAME");
                    foreach (ItemCombobox info in TypeInventory)
                    {
                        DataRow row_k = tyrInventory_t.NewRow();
                        row_k["STATUS_ID"] = info.Id;
                        row_k["STATUS_NAME"] = info.Name;
                        tyrInventory_t.Rows.Add(row_k);
                    }
                    this.DataSet.Tables.Add(tyrInventory_t);
                }
                if (this.DataSet.Tables.IndexOf(ObjTableName.Hr_Yes_No) < 0)
                {
                    DataTable Yes_No_k = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ObjTableName.Hr_Yes_No, ViewerFieldName.VIEWER_ID, CountryFieldName.COUNTRY_NAME);
                }
            }

            // Refreshed on every call, including when NoDanhmuc skipped the lookup tables above.
            mDateInventoryYear = this.GARRERIAMain.Get_Date_Asset_Inventory();
        }
        /// <summary>
        /// Selects every column of TableNameOrig for one PR_KEY and fills the result under
        /// TableName. This query does not start from stringSql, so neither the employee condition
        /// nor the cancelled-status condition applies. prkeyreferenc.ToString() is bound as a
        /// string, so a null argument throws before any query runs.
        /// </summary>
        public void LoadByPrKey(object prkeyreferenc)
        {
            // Clears the existing rows first, so the table ends up holding only the requested
            // record, or no rows if the key matches nothing.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string[] sql =
                    {
                        SqlCollection.Select,
                        SqlCollection.All,SqlCollection.From,
                        TableNameOrig,
                        "\nwhere PR_KEY = @Pr_Key"
                    };
            string st = string.Concat(sql);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(st);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Key", System.Data.DbType.String, prkeyreferenc.ToString());
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public void LoadByInv_No(string inv_no)
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string[] sql =
                    {
                        SqlCollection.Select,
                        SqlCollection.All,SqlCollection.From,
                        TableNameOrig,
                        "\nwhere INV_NO = @Inv_No"
                    };
            string st = string.Concat(sql);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(st);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Inv_No", System.Data.DbType.String, inv_no);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// lay du lieu
        /// </summary>
        public void LoadDataByJobTran()
        {
            // This method reads DataTable.Rows directly, unlike the other loaders, which check
            // DataTable for null first. DataTable must therefore already exist, from the
            // constructor's load or from LoadEmptyData, or this line throws
            // NullReferenceException.
            if (this.DataTable.Rows.Count > 0)
            {
                this.DataTable.Clear();
            }
            string sql = this.stringSql();
            sql += " AND ( XOA = 0 OR XOA IS NULL) ";
            if (!string.IsNullOrEmpty(Type_Inventory))
            {
                if (Type_Inventory == Job_Tran_Status.PERIODIC)
                {
                    sql = stringSql() + " AND (lh.Month = @Month)";
                }
            }
            if (!string.IsNullOrEmpty(Type_Inventory))
            {
                if (Type_Inventory == Job_Tran_Status.WEIRDO)
                {
                    sql = stringSql() + " AND (lh.Start_Date = @Start_Date )";
                }
            }
            // Exactly one of these three filters applies, checked in this order: a non-empty
            // PrkeyList first, then IsManager, then the inherited Condittion text, which is
            // appended as it is after AND.
            if (!string.IsNullOrEmpty(this.PrkeyList))
            {
                sql = sql + " AND a0111.PR_KEY in " + Functions.PopulateString(PrkeyList);
            }
            else if (this.IsManager)
            {
                string[] tbKM =
                {
                    sql,
                    SqlCollection.AND_Pr_Org_Contract,
                    Job_Tran_Status.DRAFT,
                    "',",
                    Job_Tran_Status.WITHDRAW,
                    "',",
                    GARRERIAMain.BuildParameterName("Employee_List"),
                    " OR af1.PR_ORG_CONTRACT in ",
                    GARRERIAMain.BuildParameterName("PR_ORG_CONTRACT"),
                    " OR af1.PR_ORG_CONTLY_PARENT in ",
                    GARRERIAMain.BuildParameterName("PR_ORG_CONTRACT"),
                    " OR af1.PR_ORG_CONTLY_HR in ",
                    GARRERIAMain.BuildParameterName("PR_ORG_CONTRACT"),
                    "  )"
                };
                sql = string.Concat(tbKM);
            }
            else if (!string.IsNullOrEmpty(Condittion))
            {
                sql = sql + " AND " + Condittion;
            }
            // Always appended last, whichever filter ran above. Every result row must therefore
            // also have a company_id listed in org_phong_user for the logged-in employee. The same
            // @PR_ORG_CONTRACT parameter serves this clause and the manager clause.
            sql = sql + " AND af1.company_id in (select company_id from org_phong_user where employee_id = @PR_ORG_CONTRACT)";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // nguoi dang nhap
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_ORG_CONTRACT", System.Data.DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);
            // nguoi dang nhap
            GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_List", System.Data.DbType.String, "," + this.GARRERIAMain.UserInfo.EmployeeId + ",");
            if (string.IsNullOrEmpty(this.PrkeyList))
            {
                // nguoi dang nhap
                GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", System.Data.DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);
            }
            // do du lieu vao bang
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Links this object to the CRUD_AS_ASSET_INVENTORY_PERIOD function through the inherited
        /// mMIRORIAFunction member.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSET_INVENTORY_PERIOD;
        }

        /// <summary>
        /// Prepares a row for the approval workflow. Each optional argument overwrites its column
        /// only when it is non-empty. It then collects up to three managers already on the row into
        /// numbered steps, asks Job_Tran_Config_Employee_Step.GetManager for the resolved employee,
        /// and copies that employee's organisation fields back into the row.
        /// </summary>
        public void SetManager(System.Data.DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "", string Pr_Org_Contly = "")
        {
            row["CURR_ADDRESS_PROVINCE_ID"] = "-1";
            if (string.IsNullOrEmpty(job_tran_id) == false)
            {
                row["JOB_TRAN_ID"] = job_tran_id;
            }
            if (string.IsNullOrEmpty(employee_id) == false)
            {
                row["EMPLOYEE_ID"] = employee_id;
            }
            // DRAFT is written first and replaced only by a non-empty status_id, so an empty
            // argument always resets the status. For example, a row holding "7" with status_id ""
            // ends up as DRAFT.
            row["STATUS_ID"] = Job_Tran_Status.DRAFT;
            if (string.IsNullOrEmpty(status_id) == false)
            {
                row["STATUS_ID"] = status_id;
            }
            // STATUS_NAME is filled only when the table has that column. Its lookup key is "[" +
            // COL_STATUS_ID + "]" followed by the status id, and the raw id is passed as the
            // second argument.
            if (row.Table.Columns.Contains("STATUS_NAME"))
            {
                row["STATUS_NAME"] = Job_Tran_Status.GetName(this.GARRERIAMain, "[" + Job_Tran_Status.COL_STATUS_ID + "]" + row["STATUS_ID"].ToString(), row["STATUS_ID"].ToString());
            }
            // Maps each step number to a manager: PR_ORG_CONTLY_HR goes to 5, PR_ORG_CONTLY_PARENT
            // to 4 and PR_ORG_CONTLY to 3. A column that is missing or empty leaves its step out.
            // For example, a row with only PARENT set gives a single entry at 4. Each key is added
            // at most once to this new dictionary, so Add cannot throw.
            Dictionary<int, eStep> dicSteps = new Dictionary<int, eStep>();

            if (row.Table.Columns.Contains("PR_ORG_CONTLY_HR"))
            {
                string Manager_Id = row["PR_ORG_CONTLY_HR"].ToString();
                if (!string.IsNullOrEmpty(Manager_Id))
                {
                    int step = 5;
                    string work_mail_Emp = string.Empty;
                    string work_phone_Emp = string.Empty;
                    Hr_Employee_Info_View.GetWork_Mail(this.GARRERIAMain, Manager_Id, out work_phone_Emp, out work_mail_Emp);

                    dicSteps.Add(step, new eStep(Manager_Id, work_mail_Emp, work_phone_Emp));
                }
            }
            if (row.Table.Columns.Contains("PR_ORG_CONTLY_PARENT"))
            {
                string Manager_Id = row["PR_ORG_CONTLY_PARENT"].ToString();
                if (!string.IsNullOrEmpty(Manager_Id))
                {
                    int step = 4;
                    string work_mail_Emp = string.Empty;
                    string work_phone_Emp = string.Empty;
                    Hr_Employee_Info_View.GetWork_Mail(this.GARRERIAMain, Manager_Id, out work_phone_Emp, out work_mail_Emp);

                    dicSteps.Add(step, new eStep(Manager_Id, work_mail_Emp, work_phone_Emp));
                }
            }
            if (row.Table.Columns.Contains("PR_ORG_CONTLY"))
            {
                string Manager_Id = row["PR_ORG_CONTLY"].ToString();
                if (!string.IsNullOrEmpty(Manager_Id))
                {
                    int step = 3;
                    string work_mail_Emp = string.Empty;
                    string work_phone_Emp = string.Empty;
                    Hr_Employee_Info_View.GetWork_Mail(this.GARRERIAMain, Manager_Id, out work_phone_Emp, out work_mail_Emp);

                    dicSteps.Add(step, new eStep(Manager_Id, work_mail_Emp, work_phone_Emp));
                }
            }
            // JOB_TRAN_ID and EMPLOYEE_ID are read from the row after the optional overrides
            // above, so the arguments passed in are what GetManager sees. Pr_Org_Contly and the
            // step map are passed through unchanged.
            DataSet Managers_ = Job_Tran_Config_Employee_Step.GetManager(this.GARRERIAMain, row["JOB_TRAN_ID"].ToString(), row["EMPLOYEE_ID"].ToString(), Pr_Org_Contly, dicSteps, Job_Tran_Status_table.TABLE_NAME);
            // Only the first row of the returned configuration table is used. If that table has no
            // rows, the row keeps its own employee, team, section and unit values.
            if (Managers_.Tables[TR_Job_Tran_Config.ObjTableName.TableName].Rows.Count > 0)
            {
                System.Data.DataRow rowc = Managers_.Tables[TR_Job_Tran_Config.ObjTableName.TableName].Rows[0];
                row["EMPLOYEE_ID"] = rowc["EMPLOYEE_ID"];
                row["EMPLOYEE_NAME"] = rowc["EMPLOYEE_NAME"];
                row["TEAM_ID"] = rowc["TEAM_ID"];
                row["TEAM_NAME"] = rowc["TEAM_NAME"];
                row["SECTION_ID"] = rowc["SECTION_ID"];
                row["SECTION_NAME"] = rowc["SECTION_NAME"];
                row["UNIT_ID"] = rowc["UNIT_ID"];
                row["CURR_ADDRESS_PROVINCE_ID"] = "-1";
            }

        }
        /// <summary>
        /// Fixed choices for inventory type and status, with localized labels. LoadOtherDm turns
        /// each list into a lookup table. The ids are strings, so comparisons with them are string
        /// comparisons.
        /// </summary>
        public static class All_Type_Inventory
        {
            public static string Iventory_Periodic = "PERIODIC";
            public static string Iventory_Weirdo = "WEIRDO";
            public static string Status_Plan = "3";
            public static string Status_Doing = "7";
            public static string Status_Perform = "2";
            /// <summary>
            /// Lấy kiểu kiểm kê
            /// </summary>
            /// <param name="ftsmain"></param>
            /// <returns></returns>
            public static List<ItemCombobox> GetAllTypeInventory(GARRERIAMain ftsmain)
            {
                // Builds a new list on every call, so a caller can change it without affecting
                // other callers. Both labels are fetched through MsgManager.Localize each time.
                return new List<ItemCombobox> {
                    new ItemCombobox(Iventory_Periodic,ftsmain.MsgManager.Localize(MsgID.INV_TYPE_PERIODIC)),
                     new ItemCombobox(Iventory_Weirdo,ftsmain.MsgManager.Localize(MsgID.INV_TYPE_WEIRDO)) };
            }
            /// <summary>
            /// Three entries in fixed order: plan, doing, then Status_Perform labelled with the
            /// STATUS_CLOSE message. The ids 3, 7 and 2 are not sorted, so the lookup table's row
            /// order is this list order, not id order.
            /// </summary>
            public static List<ItemCombobox> GetAllStatusInventory(GARRERIAMain ftsmain)
            {
                return new List<ItemCombobox> {
                    new ItemCombobox(Status_Plan,ftsmain.MsgManager.Localize(MsgID.STATUS_PLAN)),
                    new ItemCombobox(Status_Doing,ftsmain.MsgManager.Localize(MsgID.STATUS_DOING)),
                     new ItemCombobox(Status_Perform,ftsmain.MsgManager.Localize(MsgID.STATUS_CLOSE)) };
            }
        }
        #endregion
    }
}
