/*
 * Holds the employee permission-approval domain table: it reads rows from
 * DM_EMPLOYEE_PERMISSION_APPROVAL, narrowed by the organization filter, and declares their field
 * list. It also pulls related lookup tables (work shifts, feasibility types, web approval types,
 * meal types) into the same DataSet. Before saving, each row is checked for a department and
 * employee code. Each constructor ends with LoadFields, and the DataSet-based ones never query the
 * table themselves.
 */
namespace GARRERIA.ShareBusiness.HR
{

    #region using

    using GARRERIA.Base;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using System;
    using System.Collections.Generic;
    using System.Data;

    #endregion

    /// <summary>
    /// Domain
    /// </summary>
    [Serializable]
    public partial class Dm_Employee_Permission_Approval : ObjectBase
    {
        public string Type_Permission = string.Empty;
        #region <khởi tạo>

        /// <summary>
        /// khởi tạo
        /// </summary>
        /// <param name="ftsmain">ftsmain</param>
        public Dm_Employee_Permission_Approval(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_EMPLOYEE_PERMISSION_APPROVAL")
        {
            // Rows are read from the database first, then the field list is built.
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// khởi tạo
        /// </summary>
        /// <param name="ftsmain">ftsmain</param>
        /// <param name="isempty">USE LOAD EMPTY TABLE STRUCTURE</param>
        public Dm_Employee_Permission_Approval(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_EMPLOYEE_PERMISSION_APPROVAL")
        {
            // When isempty is true, no rows are queried and only the field list is built, so the
            // object holds an empty table structure.
            if (isempty == false)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        /// <summary>
        /// khởi tạo
        /// </summary>
        /// <param name="ftsmain">ftsmain</param>
        /// <param name="ds">dataset</param>
        public Dm_Employee_Permission_Approval(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_EMPLOYEE_PERMISSION_APPROVAL")
        {
            // Works on rows already held in the supplied DataSet instead of querying them.
            this.LoadFields();
        }

        /// <summary>
        /// khởi tạo
        /// </summary>
        /// <param name="ftsmain">ftsmain</param>
        /// <param name="ds">dataset</param>
        /// <param name="tablename">tablename</param>
        public Dm_Employee_Permission_Approval(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_EMPLOYEE_PERMISSION_APPROVAL")
        {
            // Same as above, but the rows live under the given table name inside the DataSet.
            this.LoadFields();
        }

        #endregion

        #region <khai báo fields của bảng domain>

        /// <summary>
        /// khai báo fields
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt from scratch on every call, so calling it twice does not
            // duplicate entries.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPARTMENT_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_CODE", DbType.String, true));
            // TYPE_PERMISSION is declared as Int32 here, although the public Type_Permission field
            // above is a string.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPE_PERMISSION", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SCHEDULE_DATE_FROM", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SCHEDULE_DATE_TO", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SCHEDULE_HOUR_FROM", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SCHEDULE_HOUR_TO", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTUAL_DATE_FROM", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTUAL_DATE_TO", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTUAL_HOUR_FROM", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTUAL_HOUR_TO", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ATTACHMENT_FILE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ATTACHMENT_PATH", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTENT", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ANNUAL_ORIGINAL", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ANNUAL_RECEIVED", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ANNUAL_USED", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ANNUAL_SENIORITY", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ANNUAL_OTHERS", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ANNUAL_SUM", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "YEAR", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LEAVE_HOURS", DbType.Decimal, true));
            // Pipe-separated names; ATTACHMENT_PATH and LEAVE_HOURS are registered above and are
            // also named here.
            this.ExcludedFieldList = "ATTACHMENT_PATH|WORK_SHIFT|BUSINESS_COST|LEAVE_HOURS";
        }

        #endregion

        #region OtherData

        /// <summary>
        /// Load Data và Load Domain khác
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when no table of that name is in the shared DataSet yet,
            // so repeated calls do not reload it.
            if (DataSet.Tables.IndexOf("DM_COMPANY_WORKPLACE_SHIFT") < 0)
            {
                // The organization filter comes first, then " where ", then the pr-organization
                // filter with DEPARTMENT_CODE renamed to WORKPLACE_CODE, then the ordering. A
                // department condition therefore becomes a workplace condition on the shift table.
                DataTable dtWorkPlace = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_COMPANY_WORKPLACE_SHIFT", "SHIFT_CODE", string.Format("{0} where {1}{2}", this.GetOrganizationFilter(), this.GetPrOrganizationFilter().Replace("DEPARTMENT_CODE", "WORKPLACE_CODE"), " order by SHIFT_CODE"));
            }

            if (DataSet.Tables.IndexOf("DM_FEASIBILITY_TYPE") < 0)
            {
                // Only feasibility types flagged is_using = 1 are loaded.
                DataTable dataFeTypeWForm = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_FEASIBILITY_TYPE", "FEASIBILITY_TYPE_CODE", " where is_using = 1 ");
            }
            if (DataSet.Tables.IndexOf("DM_TYPE_PERMISSION_APPROVAL_WEB") < 0)
            {
                // Unlike the other lookups, this table is built by Dm_Type_Premission_Approval and
                // added directly to the DataSet, not loaded through TableManager.
                DataSet.Tables.Add(Dm_Type_Premission_Approval.GetDtTypeApprovalWeb(GARRERIAMain));
            }

            if (DataSet.Tables.IndexOf("DM_MEAL_TYPE") < 0)
            {
                // Only meal types flagged is_using = 1 are loaded.
                DataTable dtMealType = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_MEAL_TYPE", "MEAL_TYPE", " where is_using = 1 ");
            }
        }

        /// <summary>
        /// Load Domain khác
        /// </summary>
        /// <param name="tablename">Table Name chỉ định</param>
        public override void LoadOtherDm(string tablename)
        {
            // The name is upper-cased before matching, so "dm_company_workplace_shift" is also
            // accepted.
            switch (tablename.ToUpper())
            {
                // Loads the same shift table with the same filter as the parameterless overload,
                // and still only when it is not already present.
                case "DM_COMPANY_WORKPLACE_SHIFT":
                    if (DataSet.Tables.IndexOf("DM_COMPANY_WORKPLACE_SHIFT") < 0)
                    {
                        DataTable dtWorkPlace = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_COMPANY_WORKPLACE_SHIFT", "SHIFT_CODE", string.Format("{0} where {1}{2}", this.GetOrganizationFilter(), this.GetPrOrganizationFilter().Replace("DEPARTMENT_CODE", "WORKPLACE_CODE"), " order by SHIFT_CODE"));
                    }

                    break;
                // Any other table name is ignored without error.
                default:
                    break;
            }
        }

        /// <summary>
        /// load data
        /// </summary>
        public override void LoadData()
        {
            // The filter text is appended straight after the table name, so it must carry its own
            // where clause or be empty.
            string sqlCommand = string.Format("Select * From DM_EMPLOYEE_PERMISSION_APPROVAL {0}", this.GetPrOrganizationFilter().Replace("DEPARTMENT_CODE", "DEPARTMENT_CODE"));
            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The command is handed to LoadDataByCommand, which fills this object's table.
            this.LoadDataByCommand(dbCommand);
        }

        /// <summary>
        /// làm mới dữ liệu các danh mục liên quan
        /// </summary>
        public override void RefreshDm()
        {
            string filter = "DM_EMPLOYEE_PERMISSION_APPROVAL";
            // Unlike LoadOtherDm, these reloads run without the IndexOf check, so they run even
            // when the tables are already in the DataSet.
            DataTable dtWorkPlace = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "DM_COMPANY_WORKPLACE_SHIFT", "SHIFT_CODE", "SHIFT_CODE", filter);
            // Uses the same is_using = 1 filter as LoadOtherDm.
            DataTable dataFeTypeWForm = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_FEASIBILITY_TYPE", "FEASIBILITY_TYPE_CODE", " where is_using = 1 ");
        }

        #endregion OtherData

        #region OtherMethod
        /// <summary>
        /// Kiểm tra giá trị bắt buộc
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Base rules run first, so their failures are reported before these per-row checks.
            base.CheckBusinessRules();
            // The reported line starts at MINLINE and advances by ROWSPACE for every row. For
            // example, the third row is reported as MINLINE + 2 * ROWSPACE.
            int line = ConstantData.MINLINE;
            foreach (DataRow drChecking in this.DataTable.Rows)
            {
                // Deleted rows are skipped, but they still advance the line counter, so numbering
                // follows the row's position in the table.
                if (drChecking.RowState != DataRowState.Deleted)
                {
                    // Trim makes whitespace-only codes count as empty, and a DBNull value converts
                    // to an empty string, so it fails too.
                    if (string.IsNullOrEmpty(drChecking["DEPARTMENT_CODE"].ToString().Trim()))
                    {
                        // The first empty value found throws, so later rows are not checked and
                        // only one error is reported.
                        throw new GARRERIAException(ConstantMessage.EMPTYERR, "DEPARTMENT_CODE", line, "DM_EMPLOYEE_PERMISSION_APPROVAL");
                    }

                    // The employee code is checked after the department code, so a row missing
                    // both reports DEPARTMENT_CODE.
                    if (string.IsNullOrEmpty(drChecking["EMPLOYEE_CODE"].ToString().Trim()))
                    {
                        throw new GARRERIAException(ConstantMessage.EMPTYERR, "EMPLOYEE_CODE", line, "DM_EMPLOYEE_PERMISSION_APPROVAL");
                    }
                }

                // Placed outside the RowState check so that every row, deleted or not, moves the
                // counter.
                line += ConstantData.ROWSPACE;
            }
        }

        /// <summary>
        /// Xác định role thao tác với bảng này
        /// </summary>
        public override void SetRole()
        {
            // Binds the CRUD permission function for this table to the object.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_EMPLOYEE_PERMISSION_APPROVAL;
        }

        /// <summary>
        /// LoadDataTable
        /// </summary>
        public DataTable LoadDataFull()
        {
            DataTable resultDataTable = new DataTable();
            // No organization filter is applied here, unlike LoadData, so every row of the table
            // is read.
            string strSql = string.Format(@"Select * From {0} {1}", this.TableName, "");
            // The loaded table is returned to the caller rather than filled into this object
            // through LoadDataByCommand.
            resultDataTable = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql), this.TableName);
            return resultDataTable;
        }
        #endregion OtherMethod
    }
}
