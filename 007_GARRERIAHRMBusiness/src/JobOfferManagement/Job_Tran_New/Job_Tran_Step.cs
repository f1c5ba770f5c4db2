/*
 * Loads and describes the recruitment-step rows of one table for the job offer screens. The
 * constructors register the column list with LoadFields and call LoadData, which goes through the
 * base class. The two GetSelectString overloads build the SQL: a plain select, and one restricted
 * to steps whose Job_Tran_ID passes ParamCondition. LoadEmptyData uses that SQL to fetch only the
 * table's shape, then LoadOtherDm adds the lookup tables the step rows refer to, unless the object
 * was built with NoDanhmuc set.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Web.UI.WebControls;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
    /// <summary>
    /// Class <c>Job_Tran_Step</c> dùng cho bảng Job_Tran_Step LÀM bước tuyển dụng
    /// </summary>
    public partial class Job_Tran_Step : ObjectBase
    {
        #region Public Variables
        public string Job_Tran_ID = string.Empty;
        #endregion

        #region Constructors


        /// <summary>
        /// Fields are registered before LoadData runs, so the loaded rows can be matched against
        /// FieldCollection.
        /// </summary>
        public Job_Tran_Step(GARRERIAMain ftsmain) : base(ftsmain, GARRERIAConstant.Job_Tran_Step)
        {
            LoadFields();
            LoadData();
        }


        /// <summary>
        /// When isEmpty is true no query runs and only the column list is built. Otherwise LoadData
        /// runs before LoadFields here, which is the reverse of the other constructor. NoDanhmuc is
        /// passed to the base and later read by LoadOtherDm to skip the lookup tables.
        /// </summary>
        public Job_Tran_Step(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, GARRERIAConstant.Job_Tran_Step, NoDanhmuc)
        {
            if (!isEmpty)                       //Tải dữ liệu
            {
                LoadData();
            }
            LoadFields();
        }

        #endregion

        #region Private Variables
        //Một số biến sẽ được dùng trong quá trình thao tác
        private static string table1 = string.Empty;
        private static string table2 = string.Empty;
        private static string table3 = string.Empty;
        private static string table4 = string.Empty;
        private static string table5 = string.Empty;
        private static int counter = 1;
        #endregion
        /// <summary>
        /// Hàm load thông tin về các cột trong bảng
        /// </summary>
        public override void LoadFields()
        {
            // A new list is created on each call, so calling this again rebuilds the field set
            // instead of adding duplicates.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Step_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Step_Type_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Post_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Pool_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_EDU_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Job_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Financial_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Works_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Orgchart_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Budget_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Output_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Address_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Address2_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rowstatus", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Crtd_by", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Skip_order", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Crtd_dt", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Upd_by", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Output_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Upd_dt", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Location_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_required", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_dt", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hour_Per_Week", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hour_Per_Week_Request", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Notes", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Letter_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Kpi_file", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Kpi_file_code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Email_Succeed", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Email_Fail", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "To_email", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_Address", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Print_Date", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Print_Language", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Letter_Code", DbType.String, true));


            // Comma-separated names the base class treats as excluded. Apart from the key, they
            // carry an "A." prefix, matching the A alias used in the ORDER BY of LoadEmptyData.
            ExcludedFieldList = "Job_Tran_Step_ID,A.Crtd_by,A.Crtd_dt,A.Rowstatus,A.sys_dt,A.Upd_by,A.Upd_dt";
        }



        /// <summary>
        /// Phương thức trả về một chuỗi select cơ bản từ bảng
        /// </summary>
        /// <returns>Trả về câu select chưa có dấu chấm phẩy và điều kiện lọc</returns>
        private string GetSelectString()
        {
            // Has no WHERE clause and no trailing semicolon, so callers can append conditions.
            // Output_Name is returned twice, the second time aliased as Name.
            return "SELECT " + TableName + ".*, Step_Post_Code, Step_Pool_Code,Step_EDU_Code,Step_Job_Code,Step_Financial_Code,Step_Works_Code,Step_Orgchart_Code,Job_Tran_Step_Type_Code,Output_Name,Location_Code,Output_Name as Name,Address_Name,Address2_Name,Step_Letter_Code FROM " + TableName;
        }


        /// <summary>
        /// Phương thức lọc ra dữ liệu dựa vào tham số dưới dạng chuỗi
        /// </summary>
        /// <param name="CodeString">string có dạng mã1,Mã2</param>
        /// <returns>Trả về một chuỗi đã lọc</returns>
        private string GetSelectString(string CodeString = "")
        {
            // An empty or null argument is replaced by the plain select above. A call with no
            // argument binds to the parameterless overload, so LoadEmptyData passes "" to reach
            // this one.
            if (string.IsNullOrEmpty(CodeString))
            {
                CodeString = GetSelectString();
            }

            // The parameter array comes from TextUtils for a fixed format constant. Each slot is
            // then overwritten by index: quote character, source SQL, table name and a filter
            // field. TextUtils.GetStringInCode combines them into the returned SQL.
            string[] strparam = TextUtils.GetParamInStringFormat(System.Convert.ToString(GARRERIAConstant.CodeAnLevelTkType1_Field));
            strparam[TextUtils.PRM_SPLIT_CODE] = "'";
            strparam[TextUtils.PRM_STRING_CODE] = CodeString;
            strparam[TextUtils.PRM_TABLE_NAME] = TableName;
            // Restricts steps to those whose Job_Tran_ID belongs to a JOB_TRAN row matching
            // ParamCondition. The condition is concatenated directly after WHERE.
            strparam[TextUtils.PRM_FIELD_NAME] = "Job_Tran_ID in (SELECT Job_Tran_ID FROM JOB_TRAN WHERE" + ParamCondition + ")";
            string returnString = TextUtils.GetStringInCode(strparam);
            return returnString;
        }


        public override void SetRole()
        {
            // Assigns a fixed function value rather than one looked up for the current user.
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }



        /// <summary>
        /// Hàm tải dữ liệu cơ bản về một dòng rỗng
        /// </summary>
        public override void LoadEmptyData()
        {
            // The Job_Tran_Step_ID<0 condition limits the result to rows with a negative key. The
            // load therefore returns the column structure, with rows only if negative keys exist.
            // The result is ordered by A.Job_Tran_Step_ID.
            string sqlString = GARRERIAString.SqlAppend(GetSelectString("") + " AND Job_Tran_Step_ID<0", "ORDER BY  A.Job_Tran_Step_ID  ");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // Clearing first stops old rows from staying in the table that LoadDataSet fills again
            // under the same name.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // Takes the filled table back from the DataSet, so DataTable is set even when it was
            // null before this call.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }


        public override void LoadOtherDm()
        {
            // With NoDanhmuc set, no lookup tables are loaded. Each table below is added only if
            // the DataSet does not already hold that name, so repeated calls reuse what is there.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("JOB_TRAN") < 0)
                {
                    DataTable job_tran_Table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "JOB_TRAN", "Job_Tran", "Job_Name");
                }
                if (DataSet.Tables.IndexOf("Job_Tran_Step_Type") < 0)
                {
                    DataTable job_tran_Step_Type_Table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Job_Tran_Step_Type", "Job_Tran_Step_Type", "Job_Tran_Step_Type_Name");
                }
                if (DataSet.Tables.IndexOf("DM_ORGANIZATION_OPT") < 0)
                {
                    // The display text is the organization filter expression followed by the
                    // parent expression in " ( ... )". isnull turns a missing parent into an empty
                    // string. The Replace adds a space after ".", so "A.[Name]" becomes "A.
                    // [Name]".
                    DataTable DataTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION_OPT", "DM_ORGANIZATION", this.GetOrganizationFilter() + " + ' ( '+ isnull(" + this.GetPrOrganizationFilter().Replace(".[", ". [") + ",'')+' )'");
                }

                if (DataSet.Tables.IndexOf("Job_Tran_Status") < 0)
                {
                    // Copy gives this DataSet its own instance, because a DataTable can belong to
                    // only one DataSet at a time.
                    DataSet.Tables.Add(Job_Tran_Status.LoadStatusManager(GARRERIAMain).Copy());
                }
              
                if (DataSet.Tables.IndexOf("DM_LOCATION") < 0)
                {
                    DataTable DataTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_LOCATION", "DM_LOCATION", "Location_Name");
                }
                if (DataSet.Tables.IndexOf("DM_STEP_TYPE") < 0)
                {
                    // Step types come from the statistics namespace and are copied in for the same
                    // reason as the status table.
                    DataSet.Tables.Add(Job_Tran_Statistics.Job_Tran_Step_Type.DM_STEP_TYPE(GARRERIAMain).Copy());
                }
            }
        }
    }
}
