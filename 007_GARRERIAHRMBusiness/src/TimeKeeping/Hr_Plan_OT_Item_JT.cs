/*
 * Manages overtime plan items stored in HR_PLAN_OT_ITEM_JT as records that move through an
 * approval workflow. The constructors decide whether rows are loaded, and each one then builds the
 * field list. LoadOtherDm adds the organization, employee and overtime-type lookup tables to the
 * shared DataSet when they are not there yet. AddNew creates a draft row for the signed-in user
 * and asks Job_Tran_Config_Employee_Step.GetManager for the first assessor and step.
 * LoadDataByStep puts together a SQL string that depends on Pr_Key and isManager and reloads the
 * table. SendMailSync passes a row's title template to the workflow mailer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System.Web.UI.WebControls;
using System.Web;
using GARRERIA.HRMBusiness.TempHtml;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Chi tiết kế hoạch làm thêm giờ
    /// </summary>
    public class Hr_Plan_OT_Item_JT : ObjectBase
    {
        /// <summary>
        /// Read only by LoadDataByStep, and only when Pr_Key is empty, to choose between the
        /// twenty-piece query and the six-piece query.
        /// </summary>
        public bool isManager;
        /// <summary>
        /// Both dates are set to the time of construction and go through Functions.ParseDate into
        /// the query text when Pr_Key is empty, so set them before calling LoadDataByStep.
        /// </summary>
        public DateTime Day_Start = DateTime.Now;
        public DateTime Day_End = DateTime.Now;
        public string Pr_Organization_Id = string.Empty;
        /// <summary>
        /// When empty, LoadDataByStep builds a date-range list query; otherwise it skips those
        /// filters and still binds this value as the QUERY_PR_KEY parameter.
        /// </summary>
        public string Pr_Key = string.Empty;
        public string Employee_Id = string.Empty;

        public Hr_Plan_OT_Item_JT(GARRERIAMain ftsmain)
            : base(ftsmain, SystemTables.DataTable.HR_PLAN_OT_ITEM_JT)
        {
            // Rows are loaded before the field list is built, unlike the isempty overload, which
            // may skip the load.
            LoadData();
            LoadFields();
        }

        public Hr_Plan_OT_Item_JT(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, SystemTables.DataTable.HR_PLAN_OT_ITEM_JT)
        {
            // With isempty true no rows are read, but LoadFields still runs so the object is
            // usable for new records.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// NoDanhMuc goes to the base constructor, and LoadOtherDm checks NoDanhmuc before adding
        /// any lookup table.
        /// </summary>
        public Hr_Plan_OT_Item_JT(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, SystemTables.DataTable.HR_PLAN_OT_ITEM_JT, NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is recreated on every call, so calling LoadFields again replaces the
            // entries instead of adding duplicates.
            FieldCollection = new List<FieldInfo>();
           
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.TITLE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.EMPLOYEE_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.PR_DTM_START, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.PR_DTM_END, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.COMPANY_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.PR_CONTRACT_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.PR_TOTAL_TIME, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.PR_OT_REASON, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.PR_ORGANIZATION_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.TXT_STATUS, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.PR_OT_HOUR, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.PR_OT_TYPE_NAME, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.PR_OT_TYPE_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.HR_CONTRACT_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.TXT_RESULT, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.PR_KEY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.HR_COMPANY_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.TXT_JOB_TRAN, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.PR_DEPARTMENT_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.PR_TOTAL_TIME_NUMBER, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTables.FieldName.HR_DEPARTMENT_ID, DbType.String, false));
            // The names are written out as literal text separated by commas, so renaming a column
            // requires a change both here and in the FieldName constants above.
            ExcludedFieldList = "Title,HR_Employee_Id,PR_DTM_START,PR_DTM_END,HR_Company_Id,PR_Contract_Id,PR_TOTAL_TIME,PR_OT_Reason,PR_Organization_Id,TXT_STATUS,PR_OT_HOUR,PR_OT_Type_Name,PR_OT_Type_Id";
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // A DataSet throws on a second table with the same name, so each lookup is added
                // only when IndexOf reports it missing (-1).
                if (DataSet.Tables.IndexOf(SystemTables.DataTable.PR_HR_ORGANIZATION) < 0)
                {
                    // A DataTable can belong to only one DataSet, so a copy of the shared
                    // organization table is added instead of the table itself.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }

                if (DataSet.Tables.IndexOf(SystemTables.DataTable.HR_EMPLOYEE1) < 0)
                {
                    // The SQL text begins with a comma and is appended to GetOrganizationFilter().
                    // It keeps employees with STT_Status=1 who are active with no leave date or a
                    // leave date of today or later, plus inactive ones whose leave date is today
                    // or earlier. It sorts by organization order and then by employee id.
                    DataTable empDataTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SystemTables.DataTable.HR_EMPLOYEE1, "Hr_Employee",
                        GetOrganizationFilter() + @",HR_Employee.* 
                           from HR_Employee where ((STT_Status=1 and STT_ACTIVE='1' and (HR_Employee.HR_DTM_NVLY is null or HR_Employee.HR_DTM_NVLY >=dbo.GARRERIA_Fnc_FormatDate(GETDATE()))) or (STT_Status=1 and not STT_ACTIVE='1' and (HR_Employee.HR_DTM_NVLY<=dbo.GARRERIA_Fnc_FormatDate(GETDATE())))) 
                           Order By " + this.GetPrOrganizationFilter().Replace("Pr_Organization_Id", "Pr_Organization_Order") + "HR_Employee.HR_EMPLOYEE_ID");
                }

                if (DataSet.Tables.IndexOf(SystemTables.DataTable.HR_PLAN_OT_TYPE) < 0)
                {
                    DataTable dtOTType = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SystemTables.DataTable.HR_PLAN_OT_TYPE, "Hr_Plan_OT_Item_JT",
                        "Select HR_Plan_OT_Type.*  from HR_Plan_OT_Type Order by HR_Plan_OT_Type.HR_PLAN_OT_TYPE_ID");
                }
            }
        }

        public override void LoadData()
        {
            base.LoadData();
        }

        /// <summary>
        /// Load dữ liệu rỗng với cấu trúc bảng và dữ liệu danh mục
        /// </summary>
        public override void LoadEmptyData()
        {
            // The condition 1 = 2 can never be true, so only the view's column schema is loaded
            // into the table, and the STATUS filter has no effect.
            string query = @"Select [HR_Plan_OT_Item_View].* from [HR_Plan_OT_Item_View] where STATUS!='" + Job_Tran_Status.CANCEL + "' and 1 = 2";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
           
            // Lookup tables are added after the schema load so that an empty form still has its
            // dropdown sources.
            LoadOtherDm();
        }

        /// <summary>
        /// Thêm mới bản ghi.
        /// Khởi tạo các giá trị mặc định
        /// </summary>
        /// <returns>DataRow được thêm mới</returns>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // Define.HR_PLAN_OT_ITEM_ID is passed to GetManager below as the
            // process key. The step lookup therefore resolves against this item type.
            row["HR_Employee_Id"] = GARRERIAMain.UserInfo.EmployeeId;
            // Each new item starts as a draft, and the draft status is also passed to GetManager
            // to resolve the first step.
            row["STATUS"] = Job_Tran_Status.DRAFT;
            row["PR_Employee_Id"] = GARRERIAMain.UserInfo.EmployeeId;
            //Lấy bước tiếp theo của quy trình
            DataSet dsNextStep = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Define.HR_PLAN_OT_ITEM_ID, GARRERIAMain.UserInfo.EmployeeId, "", null, Job_Tran_Status.DRAFT);
            // The code assumes GetManager returns tables named Result, Result1 and Result2. Each
            // table is checked on its own, and an empty one leaves its column at the default.
            if (dsNextStep.Tables["Result"].Rows.Count > 0)
            {
                row["AssessorId"] = dsNextStep.Tables["Result"].Rows[0]["AssessorId"];
                // HandleResult is set to DUYET only when an assessor was found.
                row["HandleResult"] = Job_Tran_Config_Employee_Step.DUYET;
            }
            //Thêm bước và người duyệt
            if (dsNextStep.Tables["Result1"].Rows.Count > 0)
            {
                 // The step id is taken from the first row of Result1 only.
                 row["StepId"] = dsNextStep.Tables["Result1"].Rows[0]["StepId"];
            }
            if(dsNextStep.Tables["Result2"].Rows.Count > 0)
            {
                // The first row of Result2 supplies this column, read from its StepId field.
                row["txt_Assessor"] = dsNextStep.Tables["Result2"].Rows[0]["StepId"];
            }
            return row;
        }

        /// <summary>
        /// Load theo trạng thái
        /// </summary>
        public void LoadDataByStep()
        {
            // Old rows are cleared first so that reloading into the same table does not mix them
            // with the new result set.
            DataTable.Clear();
            string[] filters = new string[5];
            // This fragment ends inside a quote after STATUS!=, so the CANCEL value follows it and
            // the next Define fragment must close the quote.
            filters[0] = "Select [HR_Plan_OT_Item_View].* from [HR_Plan_OT_Item_View] where STATUS!='";
            filters[1] = Job_Tran_Status.CANCEL;
            filters[2] = Define.HR_Employee_V_MaxPrKey;
            // This adds the OT.PR_DTM_START <= OT.PR_DTM_END clause only in list mode. The
            // surrounding fragments must therefore define the OT alias.
            filters[3] = QueryPrKey();
            filters[4] = Define.HR_Plan_OT_Item_V_OrderByMaxPrKey;
            string queryResult = string.Concat(filters);

            if (Pr_Key == string.Empty)
            {
                if (isManager)
                {
                    // The twenty pieces are joined in index order. Each literal token is placed
                    // directly before its value, for example "$PDay_End" followed by the formatted
                    // Day_End, so reordering entries changes the SQL.
                    string[] filter = new string[20];
                    filter[0] = queryResult;
                    filter[1] = "Business_Filter_V_CheckOT";
                    filter[2] = Functions.ParseDate(Day_Start);
                    filter[3] = "$PDay_End";
                    filter[4] = Functions.ParseDate(Day_End);
                    filter[5] = "$PStatus";
                    filter[6] = Job_Tran_Status.DRAFT;

                    filter[7] = "$PStatus1";
                    filter[8] = Job_Tran_Status.WITHDRAW;

                    filter[9] = "$PStatus1";
                    filter[10] = Job_Tran_Status.REJECT;
                    filter[11] = Define.Pr_Employee_LookupEdit_Employee_Id;
                    filter[12] = GARRERIAMain.UserInfo.EmployeeId;
                   
                    filter[13] = "$Division_Id";
                    filter[14] = GARRERIAMain.BuildParameterName(Define.HR_Division_Id);
                    filter[15] = Define.Pr_Organization_V_Pr_Organization_Id_Division;
                    filter[16] = GARRERIAMain.BuildParameterName(Define.HR_Division_Id);
                    filter[17] = Define.Pr_Organization_V_Pr_Department_Division;
                    filter[18] = GARRERIAMain.BuildParameterName(Define.HR_Division_Id);

                    filter[19] = "Pr_Organization_Query_OrganizationList_GetManager";
                    queryResult = string.Concat(filter);
                }
                else
                {
                    // The non-manager query uses only the date range and ends with the literal
                    // "$Pr_Organization_Id" token.
                    string[] filter = new string[6];
                    filter[0] = queryResult;
                    filter[1] = "Business_Filter_V_CheckOT";
                    filter[2] = Functions.ParseDate(Day_Start);
                    filter[3] = "$PDay_End";
                    filter[4] = Functions.ParseDate(Day_End);
                    filter[5] = "$Pr_Organization_Id";
                    queryResult = string.Concat(filter);
                }
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(queryResult);
            // These three parameters are added in every branch. HR_EMPLOYEE_ID and User_Id both
            // receive the current user's employee id.
            GARRERIAMain.DbMain.AddInParameter(cmd, SystemTables.FieldName.QUERY_PR_KEY, DbType.String, Pr_Key);
            GARRERIAMain.DbMain.AddInParameter(cmd, SystemTables.FieldName.HR_EMPLOYEE_ID, DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "User_Id", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable is reassigned to the table that LoadDataSet filled.
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Lấy câu query để lọc lấy bản ghi lớn nhất và theo status
        /// </summary>
        /// <returns></returns>
        public string QueryPrKey()
        {
            // Pr_Key "" returns the date-order clause, and a key such as "123" returns an empty
            // string. A null Pr_Key is not equal to string.Empty, so it also gets an empty string.
            if (String.Equals(Pr_Key, string.Empty))
            {
                return "and OT.PR_DTM_START <= OT.PR_DTM_END";
            }

            return string.Empty;
        }
        /// <summary>
        /// Gửi mail
        /// </summary>
        /// <param name="RowTransfer"></param>
        /// <param name="Row"></param>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            // The email template is built from the item row's TITLE value.
            TemplateHtm tt = new Rpt_Emai_Hr_Plan_OT_Item(GARRERIAMain, Row[SystemTables.FieldName.TITLE]);
            // RowTransfer, the template and TemplateId go to SendEmailStep, with two null
            // arguments and false; this method does not read RowTransfer itself.
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, tt, TemplateId, null, null, false);
        }
    }
}
