/*
 * Loads, creates and prepares asset purchase request rows for a data-bound form, on top of
 * ObjectBase's shared DataSet and DataTable. The constructor optionally loads data and then builds
 * the field list. LoadEmptyData gives an empty table with the request schema and fills the lookup
 * tables through LoadOtherDm, after which AddNew fills a draft row with defaults, a generated code
 * and, on request, the first approver. Query methods read public fields such as Pr_Key, Status,
 * years, IsApprove and Job_Tran_Id as filters, so callers set these fields first. Each loader
 * clears the current DataTable and reloads the table named TableName, and the two mail methods
 * pass a request-specific email template to the workflow step helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    /// <summary>
    ///     Class Asm_Purchase_Request.
    /// </summary>
    /// <seealso cref="GARRERIA.Base.Classes.ObjectBase" />
    public class Asm_Purchase_Request : ObjectBase
    {
        /// <summary>
        /// Key of the request to show. LoadDataByStep adds a Pr_Key filter whenever this differs
        /// from the empty string, and LoadData2 matches it against ORG_CODE of organization rows.
        /// </summary>
        public string Pr_Key;
        /// <summary>
        /// Status filter for LoadDataByStep, passed as the STATUS parameter and resolved in SQL
        /// through dbo.HF_SYS_GetValueByParam. An empty string means no status filter.
        /// </summary>
        public string Status;
        /// <summary>
        /// Year filter shared by LoadDataByStep, LoadData3 and LoadData4. 0 means no year clause;
        /// any other value is sent as the Int16 parameter YEARS.
        /// </summary>
        public int years;
        /// <summary>
        /// Acts only as a switch. When it is non-empty, LoadDataByStep restricts rows to those
        /// created by the logged-in user's EmployeeId, not to this field's value.
        /// </summary>
        public string employee_create;
        public string pr_organization;
        public DateTime Day_Start;
        public DateTime Day_End;
        /// <summary>
        /// Chooses the LoadDataByStep view. True drops rows whose step role is STEP_1, and false
        /// keeps only requests created by the current employee.
        /// </summary>
        public bool IsApprove;
        /// <summary>
        /// When true, AddNew looks up the first approver and fills the step columns from the
        /// result.
        /// </summary>
        public bool isGetManager;
        /// <summary>
        /// Workflow transaction id. AddNew copies it into new rows and uses it to find the
        /// approver, and LoadDataByStep filters on it when it is non-empty.
        /// </summary>
        public string Job_Tran_Id;
        /// <summary>
        /// Text form of a GUID. When it is empty or null, AddNew and GetDataByFrKey use a new GUID;
        /// any other text that is not a GUID makes Guid.Parse throw FormatException.
        /// </summary>
        public string FR_KEY;
        public string PURCHASE_ID;
        public string Step_Employee_Id;
        /// <summary>
        /// Range bounds read by LoadData3, which truncates both to the date and moves the end one
        /// day forward.
        /// </summary>
        public DateTime DayStart;
        public DateTime DayEnd;
        public bool Is_Import;
        public string mPr_Organization_Id;

        /// <summary>
        ///     Initializes a new instance of the <see cref="Asm_Purchase_Request" /> class.
        /// </summary>
        /// <param name="ftsmain">The GARRERIAMain.</param>
        /// <param name="isEmpty">if set to <c>true</c> [is empty].</param>
        public Asm_Purchase_Request(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, TableNames.Asm_Purchase_Request, NoDanhmuc)
        {
            // Data is loaded first and the field list is built afterwards. With isEmpty set, no
            // rows are read and only the fields are prepared.
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        ///     Loads the fields.
        /// </summary>
        public override void LoadFields()
        {
            // Rebuilds the list from scratch, so a repeated call does not duplicate entries.
            // Pr_Key and ORG_CODE pass a DbType and a true flag, several date columns pass only a
            // DbType, and the rest take the FieldManager default.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Key", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_TYPE_ID"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_CURRENCY_CODE"));
            FieldCollection.Add(
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_TYPE_NAME"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TERMINATE", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WARRANTY_CARD"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_ID"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODULE_ID"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_CREATE", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WARRANTY_DATE"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INDOV"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DATE_START", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DATE_END", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EQUIPMENT", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EQUIPMENT_INFO"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSIGNMENT_FROM", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REASON"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_TOTAL_AMOUNT"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_PRICE"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_NAME"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP_COMMENT"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP_POSITION"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WARRANTY_END"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP_DATE", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP_FILE"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORDER_STEP"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP_EMPLOYEE_ID"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP_EMPLOYEE_NAME"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORGANIZATION"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_CURRENT_ID"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP_1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_CREATE"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORGANIZATION_NAME"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_CREATE_NAME"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Employee_Dep_Id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRODUCT_ID"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EQUIPMENT_ID"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CODE_REQUEST"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME_REQUEST"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME_STATUS"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIONS"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENT_ID"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITION_NAME"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_APPROVE"));
            // Comma-separated names given to ObjectBase as excluded fields. Each one holds a name
            // that sits beside an id column (PR_ORGANIZATION, STEP_EMPLOYEE_ID, EMPLOYEE_CREATE).
            ExcludedFieldList = "Pr_Organization_Name,Step_Employee_Name,EMPLOYEE_CREATE_NAME";
        }

        /// <summary>
        ///     Loads the other dm.
        /// </summary>
        public override void LoadOtherDm()
        {
            // With NoDanhmuc set, nothing is loaded. Otherwise each lookup is added only when the
            // DataSet lacks a table of that name, so repeated calls (LoadEmptyData calls this
            // every time) keep the first copy and never refresh it.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(TableNames.ASM_OFFICE_EQUIP) < 0)
                {
                    // Most lookups share the shape ValueMember plus DisplayMember. For example, ID
                    // 'A1' with NAME 'Chair' shows as 'A1--Chair'; the separator is '--' for some
                    // tables and ' - ' for others.
                    var tableOffice = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.ASM_OFFICE_EQUIP,
                        "ID,NAME",
                        "ID as ValueMember,ID+'--'+NAME as DisplayMember");
                }

                if (DataSet.Tables.IndexOf(TableNames.ASM_PRODUCT) < 0)
                {
                    var tableProduct = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.ASM_PRODUCT,
                        "ID,NAME",
                        "ID as ValueMember,ID+'--'+NAME as DisplayMember");
                }

                if (DataSet.Tables.IndexOf(TableNames.Pr_Hr_Employee_Promote) < 0)
                {
                    var tableDm_Employee_Promote =
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.Pr_Hr_Employee_Promote,
                            "ID,NAME",
                            "ID as ValueMember,ID+'--'+NAME as DisplayMember");
                }

                if (DataSet.Tables.IndexOf("ASM_ASSETS_TYPE") < 0)
                {
                    var tableAssetsType = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ASM_ASSETS_TYPE",
                        "ID,NAME",
                        "ID as ValueMember,ID+'--'+NAME as DisplayMember");
                }

                if (DataSet.Tables.IndexOf(TableNames.Pr_Hr_Employee) < 0)
                {
                    // The employee display falls back to the bare id when the name is null or
                    // empty, so it shows 'E01' rather than 'E01 - '. GroupMember carries the
                    // organization so the list can be grouped or filtered by it.
                    var tableDm_Employee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.Pr_Hr_Employee,
                        "EmployeeId,EmployeeName,PR_ORGANIZATION",
                        "EmployeeId as ValueMember,case when ISNULL(EmployeeName,'')='' then EmployeeId else EmployeeId + ' - ' + EmployeeName end as DisplayMember, PR_ORGANIZATION as GroupMember");
                }

                if (DataSet.Tables.IndexOf("ASM_UNIT") < 0)
                {
                    var tableUnit = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ASM_UNIT",
                        "ID,NAME",
                        "ID as ValueMember,ID+'--'+NAME as DisplayMember");
                }

                if (DataSet.Tables.IndexOf(TableNames.Pr_Hr_Organization) < 0)
                {
                    // The cached organization table is copied because a DataTable that already
                    // belongs to another DataSet cannot be added to this one. The copy also keeps
                    // local edits away from the cache.
                    var tableOrg = GARRERIAMain.TablePr_Hr_Organization.Copy();
                    DataSet.Tables.Add(tableOrg);
                }


                if (DataSet.Tables.IndexOf(TableNames.Pr_Pl_Department) < 0)
                {
                    var tableDm_Depart = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.Pr_Pl_Department,
                        "ID,NAME",
                        "ID as ValueMember,ID+' - '+NAME as DisplayMember");
                }

                if (DataSet.Tables.IndexOf(TableNames.Pr_Hr_Group) < 0)
                {
                    var tableDm_Group = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.Pr_Hr_Group,
                        "ID,NAME",
                        "ID as ValueMember,ID+' - '+NAME as DisplayMember");
                }

                if (DataSet.Tables.IndexOf(TableNames.ASSETS_ALLOCATION) < 0)
                {
                    // Loads only allocations whose NAME_STATUS is 'DANG_CAP_PHAT', each joined to
                    // its equipment, its product and the summed QUANTITY of such allocations for
                    // the same EQUIPMENT_ID. Every row of one equipment therefore carries the same
                    // USED_QUANTITY: allocations of 2 and 3 give 5 on both rows.
                    var cdeString = @"
select equ.EQUIPMENT_ID,PURCHASE_ID,CODE_REQUEST,EMPLOYEE_ID,NAME_STATUS,NAME_REQUEST            
ASSIGNMENT_FROM,PR_ORGANIZATION,ACTIONS,EQUIPMENT,quan.USED_QUANTITY,OFFIce.EQUIPMENT_NAME
,Product.ID AS PRODUCT_ID, Product.[NAME] AS PRODUCT_NAME
from assets_allocation equ
left join ASM_OFFICE_EQUIP OFFIce on equ.EQUIPMENT_ID=Office.EQUIPMENT_ID
left join ASM_PRODUCT Product on equ.PRODUCT_ID= Product.ID 
LEFT JOIN (SELECT EQUIPMENT_ID,SUM(QUANTITY) AS USED_QUANTITY FROM ASSETS_ALLOCATION WHERE NAME_STATUS ='DANG_CAP_PHAT' GROUP BY EQUIPMENT_ID ) quan ON equ.EQUIPMENT_ID = quan.EQUIPMENT_ID
where NAME_STATUS ='DANG_CAP_PHAT'";
                    var cdeCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cdeString);
                    GARRERIAMain.DbMain.LoadDataSet(cdeCommand, DataSet, TableNames.ASSETS_ALLOCATION);
                }

                if (DataSet.Tables.IndexOf("ASM_SUPPLIER") < 0)
                {
                    var tableSupplier = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ASM_SUPPLIER",
                        "ID,NAME",
                        "ID as ValueMember,NAME as DisplayMember");
                }

                if (DataSet.Tables.IndexOf(TableNames.Asm_Rotation_Type) < 0)
                {
                    // Rotation types arrive as an object list rather than from SQL, so a
                    // two-column table is built by hand to give them the same
                    // ValueMember/DisplayMember shape as the other lookups.
                    var instype = Asm_Rotation_Type_List.Get_Rotation_Type_Assets(GARRERIAMain);
                    var tblasm_Rotation_Type = new DataTable();
                    tblasm_Rotation_Type.TableName = TableNames.Asm_Rotation_Type;
                    tblasm_Rotation_Type.Clear();
                    var c = tblasm_Rotation_Type.Columns.Add("ValueMember");
                    var c1 = tblasm_Rotation_Type.Columns.Add("DisplayMember");
                    foreach (var r in instype)
                    {
                        var dr = tblasm_Rotation_Type.NewRow();
                        dr["ValueMember"] = r.Id;
                        dr["DisplayMember"] = r.Name;
                        tblasm_Rotation_Type.Rows.Add(dr);
                    }

                    DataSet.Tables.Add(tblasm_Rotation_Type);
                }

                if (DataSet.Tables.IndexOf("ASM_REQUEST_TYPE") < 0)
                {
                    // Request types follow the same hand-built pattern as rotation types, mapping
                    // each item's Id and Name onto the two lookup columns.
                    var ens = Asm_Request_Type_Assets.Get_Request_Type_Assets(GARRERIAMain);
                    var tblasm_Request_Type = new DataTable();
                    tblasm_Request_Type.TableName = "ASM_REQUEST_TYPE";
                    tblasm_Request_Type.Clear();
                    var c2 = tblasm_Request_Type.Columns.Add("ValueMember");
                    var c3 = tblasm_Request_Type.Columns.Add("DisplayMember");
                    foreach (var r in ens)
                    {
                        var dr = tblasm_Request_Type.NewRow();
                        dr["ValueMember"] = r.Id;
                        dr["DisplayMember"] = r.Name;
                        tblasm_Request_Type.Rows.Add(dr);
                    }

                    DataSet.Tables.Add(tblasm_Request_Type);
                }
            }
        }

        /// <summary>
        ///     Loads the empty data.
        /// </summary>
        public override void LoadEmptyData()
        {
            // 'where 1=0' returns no rows but the full column schema, which gives an empty table
            // ready for AddNew.
            var cde = "select * from " + TableName + " where 1=0";
            var cdm = GARRERIAMain.DbMain.GetSqlStringCommand(cde);
            if (DataTable != null)
            {
                // The existing rows are cleared first, because LoadDataSet fills into the existing
                // table of that name and would otherwise leave the old rows in place.
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cdm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookups are loaded last so the form's combo tables exist alongside the empty table.
            LoadOtherDm();
        }

        /// <summary>
        ///     Loads the data by step.
        /// </summary>
        public void LoadDataByStep()
        {
            // The projection adds the department and position of the current employee (via
            // dbo.HF_Hr_GetPosition on @EMPLOYEE_CURRENT_ID) and the creator's name, defaulting to
            // ''. It also gives two views of the step's TYPE_APPROVE: ROW_TYPE_APPROVE replaces
            // null with DataManager.EN_ROW_TYPE_APPROVE_NULL, and TYPE_APPROVE replaces null with
            // an empty string.
            var cde = "select distinct Asm_Purchase_Request.*,pl.DEPARTMENT_NAME as DEPARTMENT_NAME_PR,pp.POSITION_TYPE,pp.POSITION_NAME,ISNULL(dm.EmployeeName,'') EmployeeName" +
                      ",case when Job_Tran_Config_Employee_Step.TYPE_APPROVE is null then '" +
                      DataManager.EN_ROW_TYPE_APPROVE_NULL +
                      "' else Job_Tran_Config_Employee_Step.TYPE_APPROVE end as ROW_TYPE_APPROVE,case when Job_Tran_Config_Employee_Step.TYPE_APPROVE is null then '' else Job_Tran_Config_Employee_Step.TYPE_APPROVE end as TYPE_APPROVE ";
            // The USER_GUID system value is read as a boolean. Any exception while reading or
            // converting it is swallowed, which leaves the value false.
            var useEmployeeParameter = false;
            try
            {
                useEmployeeParameter = Convert.ToBoolean(GARRERIAMain.SystemVars["USER_GUID"].ToString());
            }
            catch (Exception)
            {
            }

            // ASSET_HAND_OVER_COMPLETED is '1' only when no job row matched and the step employee
            // is the current employee. The two branches differ only in whether the id is passed as
            // a parameter or written into the SQL text.
            if (useEmployeeParameter)
            {
                cde = cde + ",case when job.JOB_TRAN_ID is null and  Step_Employee_Id=" +
                      GARRERIAMain.BuildParameterName("EMPLOYEE_CURRENT_ID") +
                      " then '1' else '0' end as ASSET_HAND_OVER_COMPLETED ";
            }
            else
            {
                // The inlined id has each quote doubled so it stays one SQL literal; for example,
                // AB'C becomes 'AB''C'.
                cde = cde + ",case when job.JOB_TRAN_ID is null and  Step_Employee_Id='" +
                      Functions.PopulateString(GARRERIAMain.UserInfo.EmployeeId).Replace("'", "''") +
                      "' then '1' else '0' end as ASSET_HAND_OVER_COMPLETED ";
            }

            // Left joins keep requests that have no matching step, organization, position,
            // department or creator, with nulls in those columns. 'where 1=1' lets every later
            // filter be appended with AND.
            cde = cde + " from Asm_Purchase_Request " +
                  " left join Job_Tran_Config_Employee_Step on job.JOB_TRAN_ID=Job_Tran_Config_Employee_Step.TABLE_TRANS_ID " +
                  " and ORDER_STEP=job.TRAN_STEP " +
                  " and job.EMPLOYEE_ID = Job_Tran_Config_Employee_Step.Step_Employee_Id " +
                  " left join pr_hr_organization pr_his on Asm_Purchase_Request.PR_ORGANIZATION=pr_his.ORG_CODE " +
                  " left join Pr_Hr_Employee_Position pp on dbo.HF_Hr_GetPosition(@EMPLOYEE_CURRENT_ID)=pp.POSITION_ID " +
                  " left join pr_pl_department pl on pp.DEPARTMENT_ID=pl.DEPARTMENT_ID " +
                  "left join hr_employee dm on Asm_Purchase_Request.EMPLOYEE_CREATE=dm.EMPLOYEE_ID " +
                  "  where 1=1 ";

            // The filters below are appended in order as AND clauses. For each text filter, an
            // empty string leaves the filter out.
            if (Pr_Key != string.Empty)
            {
                cde = string.Format("{0} AND Asm_Purchase_Request.Pr_Key='{1}'", cde,
                    Functions.PopulateString(Pr_Key).Replace("'", "''"));
            }

            // IsApprove selects exactly one of the next two clauses: approvers see rows whose step
            // role is not STEP_1, and requesters see only their own requests.
            if (IsApprove)
            {
                cde = string.Format("{0} AND Job_Tran_Config_Employee_Step.ROLE_TRAN_ID <>'STEP_1'", cde);
            }

            if (IsApprove == false)
            {
                cde = string.Format("{0} AND Asm_Purchase_Request.EMPLOYEE_CREATE=@EMPLOYEE_CURRENT_ID", cde);
            }

            // The compared value comes from UserInfo, with quotes doubled; employee_create only
            // decides whether the clause is added.
            if (employee_create != string.Empty)
            {
                cde = string.Format("{0} AND Asm_Purchase_Request.EMPLOYEE_CREATE='{1}'", cde,
                    Functions.PopulateString(GARRERIAMain.UserInfo.EmployeeId).Replace("'", "''"));
            }

            if (Job_Tran_Id != string.Empty)
            {
                cde = string.Format("{0} AND Job_Tran_Config_Employee_Step.JOB_TRAN_ID=@Job_Tran_Id", cde);
            }

            if (Status != string.Empty)
            {
                cde = string.Format("{0} AND Asm_Purchase_Request.STATUS=dbo.HF_SYS_GetValueByParam({1})",
                    cde, GARRERIAMain.BuildParameterName("STATUS"));
            }

            // When years is set, only requests whose PR_DATE_START falls in that year remain.
            if (years != 0)
            {
                cde += " and year(PR_DATE_START) = @YEARS";
            }

            var cdmm = GARRERIAMain.DbMain.GetSqlStringCommand(cde);

            // All four parameters are added whether or not their clause was appended; the SQL text
            // references only the ones it needs.
            GARRERIAMain.DbMain.AddInParameter(cdmm, "STATUS", DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(cdmm, "Job_Tran_Id", DbType.String, Job_Tran_Id);
            GARRERIAMain.DbMain.AddInParameter(cdmm, "YEARS", DbType.Int16, years);
            GARRERIAMain.DbMain.AddInParameter(cdmm, "EMPLOYEE_CURRENT_ID", DbType.String,
                GARRERIAMain.UserInfo.EmployeeId);
            // The command runs twice: first into the table named TableNames.Asm_Purchase_Request,
            // then, after DataTable is cleared, into TableName. DataTable is then rebound to that
            // table.
            GARRERIAMain.DbMain.LoadDataSet(cdmm, DataSet, TableNames.Asm_Purchase_Request);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cdmm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public void LoadData2()
        {
            // Reads the organization rows whose ORG_CODE equals Pr_Key into this object's table,
            // in place of request rows. AcceptChanges then marks them Unchanged, so they carry no
            // pending insert.
            var cde = "SELECT *	 FROM	Pr_Hr_Organization WHERE ORG_CODE = @Pr_Key";
            var cdm = GARRERIAMain.DbMain.GetSqlStringCommand(cde);
            GARRERIAMain.DbMain.AddInParameter(cdm, "Pr_Key", DbType.String, Pr_Key);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cdm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.AcceptChanges();
        }

        public void LoadData3()
        {
            // Lists employees with no DAY_LEAVE and a THUOCTINH other than -1. A non-zero years
            // adds a year(DAY_LEAVE) condition.
            var cde = "select * from Pr_Hr_Employee where DAY_LEAVE is null and THUOCTINH<>-1 ";
            if (years != 0)
            {
                cde += " and year(DAY_LEAVE) = @YEARS";
            }

            var cdm = GARRERIAMain.DbMain.GetSqlStringCommand(cde);
            // Makes the range whole-day. Both bounds drop their time and the end moves to the next
            // midnight, so an end of 15:30 on the 10th becomes 00:00 on the 11th, an exclusive
            // bound that covers all of the 10th.
            var DayStartInDay = DayStart.Date;
            var DayEndInDay = DayEnd.Date;
            DayEndInDay = DayEndInDay.AddDays(1);

            GARRERIAMain.DbMain.AddInParameter(cdm, "DayStart", DbType.DateTime, DayStartInDay);
            GARRERIAMain.DbMain.AddInParameter(cdm, "DayEnd", DbType.DateTime, DayEndInDay);
            GARRERIAMain.DbMain.AddInParameter(cdm, "YEARS", DbType.Int16, years);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cdm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.AcceptChanges();
        }

        public void LoadData4()
        {
            // Builds a ready-made lookup of office equipment in ValueMember/DisplayMember form
            // (for example 'EQ1--Printer') in this object's table. A non-zero years keeps only
            // equipment whose DAY_END falls in that year.
            var cde = "select Equi.EQUIPMENT_ID as ValueMember ,Equi.EQUIPMENT_ID + '--' +  Equi.EQUIPMENT_NAME as DisplayMember from ASM_OFFICE_EQUIP Equi";
            if (years != 0)
            {
                cde += " where year(DAY_END) = @YEARS";
            }

            var cdm = GARRERIAMain.DbMain.GetSqlStringCommand(cde);
            GARRERIAMain.DbMain.AddInParameter(cdm, "YEARS", DbType.Int16, years);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cdm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.AcceptChanges();
        }

        public void LoadDataByPr_Key(string Pr_key)
        {
            // Uses the argument, not the Pr_Key field, and leaves the rows with that key in the
            // Unchanged state after AcceptChanges.
            var cde = "select * from Asm_Purchase_Request where Pr_Key = @Pr_Key";
            var cdm = GARRERIAMain.DbMain.GetSqlStringCommand(cde);
            GARRERIAMain.DbMain.AddInParameter(cdm, "Pr_Key", DbType.String, Pr_key);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cdm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.AcceptChanges();
        }

        public void SendEmailStep(DataRow RowJob, DataRow Row, string TemplateId)
        {
            // The report title joins the step employee's id and name, for example 'E01 - Name'.
            // Row must carry STEP_EMPLOYEE_ID, STEP_EMPLOYEE_NAME and Pr_Key, and the template
            // built from that key goes to the shared workflow sender with both rows.
            var ReportTitle = string.Concat(Row["STEP_EMPLOYEE_ID"].ToString(), " - ",
                Row["STEP_EMPLOYEE_NAME"].ToString());
            TemplateHtm mTemplate =
                new Rpt_Email_Asm_Request_Purchase(GARRERIAMain, Row["Pr_Key"].ToString(), ReportTitle);
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowJob, Row, mTemplate, TemplateId, null, null);
        }

        /// <summary>
        ///     Sends the mail synchronize.
        /// </summary>
        /// <param name="RowTransfer">The row transfer.</param>
        /// <param name="Row">The row.</param>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            // Builds the same title and template as SendEmailStep; the only difference is the
            // trailing true argument passed to Job_Tran_Config_Employee_Step.SendEmailStep.
            var ReportTitle = string.Concat(Row["STEP_EMPLOYEE_ID"].ToString(), " - ",
                Row["STEP_EMPLOYEE_NAME"].ToString());
            TemplateHtm mTemplate =
                new Rpt_Email_Asm_Request_Purchase(GARRERIAMain, Row["Pr_Key"].ToString(), ReportTitle);
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, mTemplate, TemplateId, null, null, true);
        }

        /// <summary>
        ///     Sets the role.
        /// </summary>
        public override void SetRole()
        {
        }

        /// <summary>
        ///     Adds the new.
        /// </summary>
        /// <returns>System.Data.DataRow.</returns>
        public override DataRow AddNew()
        {
            // Requires a loaded DataTable, for example from LoadEmptyData, because NewRow on a
            // null table throws. The row joins the table only at the end, after all defaults and
            // the optional approver lookup, and nothing is written to the database here.
            var Row = DataTable.NewRow();
            var CreDate = DateTime.Now;
            // The 'u' pattern is the universal sortable form yyyy-MM-dd HH:mm:ssZ, which is
            // embedded in ORG_CODE unchanged.
            var DBCreDate = CreDate.ToString("u");
            // The sequence comes from the last four characters of the highest PR_ORGANIZATION.
            // RIGHT yields text, so MAX compares the values as strings before Convert.ToInt32
            // turns the result into a number.
            var cde = "select max(right(PR_ORGANIZATION,4)) from Asm_Purchase_Request";
            var cdm = GARRERIAMain.DbMain.GetSqlStringCommand(cde);
            var maxid = Convert.ToInt32(GARRERIAMain.DbMain.ExecuteScalar(cdm));
            var DBUserID = GARRERIAMain.SystemVars["USER_GUID"].ToString();
            // For example, maxid 41 gives ID 42, formatted as '0042', so ORG_CODE becomes 'PR' +
            // timestamp + '000' + '0042'. The format pads to at least four digits, so values above
            // 9999 print with more digits.
            var ID = maxid + 1;
            // Pr_Key and STEP_1 each get a fresh GUID; STEP_1 is overwritten if an approver is
            // found.
            Row["Pr_Key"] = Guid.NewGuid();
            Row["PR_CURRENCY_CODE"] = "VND";
            Row["ORG_CODE"] = string.Concat("PR", DBCreDate, "000", ID.ToString("0000"));
            Row["PR_TYPE_ID"] = GARRERIAMain.UserInfo.EmployeeId;
            Row["DAY_CREATE"] = DateTime.Now;
            Row["WARRANTY_DATE"] = DateTime.Now;
            Row["MODULE_ID"] = GARRERIAMain.UserInfo.UserID;
            Row["WARRANTY_CARD"] = "";
            Row["WARRANTY_END"] = "";
            Row["PURCHASE_ID"] = GARRERIAMain.UserInfo.EmployeeId;
            Row["NOTE"] = "";
            Row["EMPLOYEE_CREATE"] = GARRERIAMain.UserInfo.EmployeeId;
            Row["INDOV"] = DateTime.Now;
            Row["JOB_TRAN_ID"] = Job_Tran_Id;
            // A new request starts as DRAFT, with no step employee and ORDER_STEP 0.
            Row["STATUS"] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
            Row["STEP_EMPLOYEE_ID"] = string.Empty;
            Row["STEP_EMPLOYEE_NAME"] = string.Empty;
            Row["PR_ORGANIZATION"] = GARRERIAMain.UserInfo.EmployeeId;
            Row["ORDER_STEP"] = 0;
            Row["EMPLOYEE_CURRENT_ID"] = string.Empty;
            Row["STEP_1"] = Guid.NewGuid();
            Row["FR_KEY"] = Guid.Parse(string.IsNullOrEmpty(FR_KEY) ? Guid.NewGuid().ToString() : FR_KEY);
            // When the IsPopulate check on USER_GUID against 'AC_OTHER_PAYMENT' holds, GetManager
            // receives the row's own JOB_TRAN_ID and creator plus the row itself. Otherwise it
            // receives the Job_Tran_Id field and the current employee, without the row.
            if (isGetManager)
            {
                DataSet Ds;
                if (Functions.IsPopulate(DBUserID, "AC_OTHER_PAYMENT"))
                {
                    Ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Row["JOB_TRAN_ID"].ToString(),
                        Row["EMPLOYEE_CREATE"].ToString(), "", null, Row);
                }
                else
                {
                    Ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Job_Tran_Id,
                        GARRERIAMain.UserInfo.EmployeeId, "", null, null);
                }

                // Only the first row of the returned Pr_Hr_Allowance_Combo_Data table is used.
                // With no rows, the draft keeps an empty step employee and ORDER_STEP 0; with a
                // row, it moves to step 1.
                if (Ds.Tables[TableNames.Pr_Hr_Allowance_Combo_Data].Rows.Count > 0)
                {
                    var row1 = Ds.Tables[TableNames.Pr_Hr_Allowance_Combo_Data].Rows[0];
                    Row["STEP_EMPLOYEE_ID"] = row1["STEP_EMPLOYEE_ID"];
                    Row["STEP_EMPLOYEE_NAME"] = row1["STEP_EMPLOYEE_NAME"];
                    Row["STEP_1"] = row1["STEP_1"];
                    Row["ORDER_STEP"] = 1;
                }
            }

            DataTable.Rows.Add(Row);
            return Row;
        }

        public void GetDataByFrKey()
        {
            // The table name is bracketed as an identifier. FR_KEY is sent as a parsed GUID, and
            // when FR_KEY is empty a freshly generated GUID is used rather than dropping the
            // filter.
            var cde = string.Format("SELECT * FROM [{0}] WHERE FR_KEY = @FR_KEY", TableName);
            var cdm = GARRERIAMain.DbMain.GetSqlStringCommand(cde);
            GARRERIAMain.DbMain.AddInParameter(cdm, "FR_KEY", DbType.String,
                Guid.Parse(string.IsNullOrEmpty(FR_KEY) ? Guid.NewGuid().ToString() : FR_KEY));
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cdm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void CheckBusinessRules()
        {
            // IsCheckId is cleared before the base checks run, so the base rules see it switched
            // off for this class.
            IsCheckId = false;
            base.CheckBusinessRules();
        }
    }
}
