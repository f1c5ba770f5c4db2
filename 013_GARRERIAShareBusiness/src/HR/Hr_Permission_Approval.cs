/*
 * Maps rows of the HR_PERMISSION_APPROVAL table into a data object and answers approval-permission
 * questions for the logged-in user. The instance side builds a field list, can load an empty
 * schema with a five-column composite key, and attaches lookup tables to the shared DataSet. The
 * static side queries the table directly by function type. Each static query first matches the
 * user's employee id against EMPLOYEE_ID and, only if that finds nothing, runs again matching the
 * same id against LOGIN_NAME.
 */
namespace GARRERIA.ShareBusiness.HR
{
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Security;
    using GARRERIA.Base;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    public class Hr_Permission_Approval : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Loads data through the base class and then builds the field list, so fields are in place
        /// once construction returns.
        /// </summary>
        public Hr_Permission_Approval(GARRERIAMain ftsmain)
            : base(ftsmain, "HR_PERMISSION_APPROVAL")
        {
            this.LoadData();
            this.LoadFields();
        }

        public Hr_Permission_Approval(GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, "HR_PERMISSION_APPROVAL")
        {
            // The empty schema is loaded only when isempty is true; with false, only the field list is built.
            if (isempty == true)
                this.LoadEmptyData();
            this.LoadFields();
        }

        /// <summary>
        /// Works on a DataSet the caller already holds, so nothing is queried here and only the
        /// field list is built.
        /// </summary>
        public Hr_Permission_Approval(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "HR_PERMISSION_APPROVAL")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Same as the DataSet constructor, but the rows live in the caller-named table inside that
        /// DataSet rather than the default table name.
        /// </summary>
        public Hr_Permission_Approval(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "HR_PERMISSION_APPROVAL")
        {
            this.LoadFields();
        }        

        /// <summary>
        /// Rebuilds the list from scratch on each call, so repeated calls do not duplicate entries.
        /// TRANSACTION_ROUTE_ID is the only field registered with false as the last argument; all
        /// the others pass true.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRANSACTION_ROUTE_ID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FUNCTION_TYPE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PERMISSION_LEVEL", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_STRUCTURE_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_LEVEL", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMPANY_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_BY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATED_BY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATED_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMARK", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRANS_FLAG", DbType.String, true));
            // Pipe-separated names with a trailing pipe; it holds the route id plus the five
            // company and audit columns.
            ExcludedFieldList = "TRANSACTION_ROUTE_ID|COMPANY_CODE|CREATED_BY|CREATED_DATE|UPDATED_BY|UPDATED_DATE|";
        }

        public override void LoadEmptyData()
        {
            // The always-false condition returns no rows but still yields the full column schema,
            // so the table starts empty yet typed.
            string sql = "SELECT * FROM HR_PERMISSION_APPROVAL WHERE 1=0";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // The table is read back by name from the DataSet because LoadDataSet fills it there
            // rather than returning it.
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Set Key
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["FUNCTION_TYPE"], this.DataTable.Columns["PERMISSION_LEVEL"], this.DataTable.Columns["EMPLOYEE_ID"], this.DataTable.Columns["ORGANIZATION_STRUCTURE_ID"], this.DataTable.Columns["POSITION_ID"] };

            // Lookup tables are attached only after the main table exists, so they share the same
            // DataSet.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Each lookup table is loaded only if the DataSet lacks a table of that name. A second
        /// call on the same DataSet therefore adds nothing that is already present.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("HR_PERMISSION_APPROVAL_TYPE") < 0)
            {
                System.Data.DataTable approvalTypeTable = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "HR_PERMISSION_APPROVAL_TYPE", "FUNCTION_TYPE");
            }
            if (this.DataSet.Tables.IndexOf("HR_ORGANIZATION_STRUCTURE") < 0)
            {
                // The organization table is a copy, so edits made here do not touch the table held
                // by GARRERIAMain.
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (this.DataSet.Tables.IndexOf("HR_POSITION") < 0)
            {
                System.Data.DataTable positionTable = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_POSITION", "EMPLOYEE_TYPE", "POSITION_LONGNAME");
            }
            if (this.DataSet.Tables.IndexOf("HR_EMPLOYEE_ALL_INFO") < 0)
            {
                System.Data.DataTable employeeTable = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "HR_EMPLOYEE_ALL_INFO", "FUNCTION_TYPE");
            }
            // HR_PERMISSION_APPROVAL_TYPE was already checked above. This branch adds the
            // function-type table only if the earlier load left no table of that name in the
            // DataSet.
            if (this.DataSet.Tables.IndexOf("HR_PERMISSION_APPROVAL_TYPE") < 0)
            {
                this.DataSet.Tables.Add(Hr_Permission_Approval_Type.Function_Type_Table(this.GARRERIAMain));
            }
            if (this.DataSet.Tables.IndexOf("HR_LEVEL_PERMISSION_TYPE") < 0)
            {
                this.DataSet.Tables.Add(Hr_Level_Permission_Type.Level_Permission_Type_Table(this.GARRERIAMain));
            }
            if (this.DataSet.Tables.IndexOf("HR_ORGANIZATION_TYPE") < 0)
            {
                System.Data.DataTable organizationTypeTable = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_ORGANIZATION_TYPE", "FUNCTION_TYPE", "POSITION_LONGNAME");
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads every lookup without checking whether the table already
        /// exists.
        /// </summary>
        public override void RefreshDm()
        {
            System.Data.DataTable approvalTypeTable = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "HR_PERMISSION_APPROVAL_TYPE", "FUNCTION_TYPE");
            // In multi-organization mode the organization structure is loaded with the filter from
            // GetOrganizationFilter; otherwise FUNCTION_TYPE is passed in that position.
            if (this.GARRERIAMain.IsMultiOrganization)
            {
                System.Data.DataTable organizationStructureTable = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_ORGANIZATION_STRUCTURE", "ORGANIZATION_STRUCTURE_ID", GetOrganizationFilter());
            }
            else
            {
                System.Data.DataTable organizationStructureTable = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_ORGANIZATION_STRUCTURE", "ORGANIZATION_STRUCTURE_ID", "FUNCTION_TYPE");
            }
            System.Data.DataTable positionTable = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_POSITION", "POSITION_ID", "FUNCTION_TYPE");
            System.Data.DataTable employeeInfoTable = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "HR_EMPLOYEE_ALL_INFO", "EMPLOYEE_ID");
        }

        public override void SetRole()
        {
            // The new security model sets base.mMIRORIAFunction and the old one sets
            // GARRERIAFunction; each object sets only one of the two.
            if (GARRERIAMain.IsCheckSecurityNew == true)
                base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_PERMISSION_APPROVAL;
            else
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_PERMISSION_APPROVAL;
        }

        /// <summary>
        /// Returns true when a row exists for this function type, this level and the current user.
        /// ExecuteScalar yields null when the query returns no rows, and that case triggers the
        /// LOGIN_NAME fallback.
        /// </summary>
        public static Boolean CheckPermission(GARRERIAMain ftsmain, string function_type, string level)
        {
            // The user comes from the session, not from a parameter, so callers cannot ask about
            // other employees.
            string emp_id = ftsmain.UserInfo.EmployeeId; 
            string sql = "SELECT * FROM HR_PERMISSION_APPROVAL WHERE ";
            // Parameter names come from BuildParameterName, so the placeholder syntax follows the
            // database in use, and the values are passed as parameters rather than joined into the
            // SQL text.
            sql += " FUNCTION_TYPE = " + ftsmain.BuildParameterName("FUNCTION_TYPE") + " AND ";
            sql += " PERMISSION_LEVEL = " + ftsmain.BuildParameterName("PERMISSION_LEVEL") + " AND ";
            sql += " EMPLOYEE_ID = " + ftsmain.BuildParameterName("EMPLOYEE_ID");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "FUNCTION_TYPE", DbType.String, function_type);
            ftsmain.DbMain.AddInParameter(dbCommand, "PERMISSION_LEVEL", DbType.String, level);
            ftsmain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, emp_id);
            object match = ftsmain.DbMain.ExecuteScalar(dbCommand);

            // Either null or DBNull counts as no match, so the query is tried again against
            // LOGIN_NAME.
            if (match == null || match == DBNull.Value)
            {
                sql = "SELECT * FROM HR_PERMISSION_APPROVAL WHERE ";
                sql += " FUNCTION_TYPE = " + ftsmain.BuildParameterName("FUNCTION_TYPE") + " AND ";
                sql += " PERMISSION_LEVEL = " + ftsmain.BuildParameterName("PERMISSION_LEVEL") + " AND ";
                // The same employee id value is bound to the EMPLOYEE_ID parameter but compared
                // with the LOGIN_NAME column.
                sql += " LOGIN_NAME = " + ftsmain.BuildParameterName("EMPLOYEE_ID");
                dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(dbCommand, "FUNCTION_TYPE", DbType.String, function_type);
                ftsmain.DbMain.AddInParameter(dbCommand, "PERMISSION_LEVEL", DbType.String, level);
                ftsmain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, emp_id);
                match = ftsmain.DbMain.ExecuteScalar(dbCommand);
                if (match == null || match == DBNull.Value)
                    return false;
                else
                    return true;
            }
            else
                return true;
        }

        /// <summary>
        /// Joins every permission level the user holds for the function type into one
        /// comma-separated string, trimming each level. For example, rows " 01" and "03 " give
        /// "01,03". If neither query finds a row, the result is an empty string.
        /// </summary>
        public static String GetPermission(GARRERIAMain ftsmain, string function_type)
        {
            string permission = string.Empty;
            string emp_id = ftsmain.UserInfo.EmployeeId;
            string sql = "SELECT PERMISSION_LEVEL FROM HR_PERMISSION_APPROVAL WHERE ";
            sql += " FUNCTION_TYPE = " + ftsmain.BuildParameterName("FUNCTION_TYPE") + " AND ";
            sql += " EMPLOYEE_ID = " + ftsmain.BuildParameterName("EMPLOYEE_ID");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "FUNCTION_TYPE", DbType.String, function_type);
            ftsmain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, emp_id);
            DataTable dt = ftsmain.DbMain.LoadDataTable(dbCommand, "HR_PERMISSION_APPROVAL");

            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i = i + 1)
                {
                    // The last row gets no trailing comma; every earlier row is followed by one.
                    if (i == dt.Rows.Count - 1)
                    {
                        permission = permission + dt.Rows[i]["PERMISSION_LEVEL"].ToString().Trim();
                    }
                    else
                    {
                        permission = permission + dt.Rows[i]["PERMISSION_LEVEL"].ToString().Trim() + ",";
                    }
                }
            }
            else
            { 
                sql = "SELECT PERMISSION_LEVEL FROM HR_PERMISSION_APPROVAL WHERE ";
                sql += " FUNCTION_TYPE = " + ftsmain.BuildParameterName("FUNCTION_TYPE") + " AND ";
                sql += " LOGIN_NAME = " + ftsmain.BuildParameterName("EMPLOYEE_ID");
                dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(dbCommand, "FUNCTION_TYPE", DbType.String, function_type);
                ftsmain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, emp_id);
                dt = ftsmain.DbMain.LoadDataTable(dbCommand, "HR_PERMISSION_APPROVAL");

                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i = i + 1)
                    {
                        if (i == dt.Rows.Count - 1)
                        {
                            permission = permission + dt.Rows[i]["PERMISSION_LEVEL"].ToString().Trim();
                        }
                        else
                        {
                            permission = permission + dt.Rows[i]["PERMISSION_LEVEL"].ToString().Trim() + ",";
                        }
                    }
                }
            }
            return permission;
        }

        /// <summary>
        /// Returns the highest level as the database orders PERMISSION_LEVEL values. For text
        /// values this is a character-by-character comparison, so "10" beats "02" but "9" beats
        /// "10".
        /// </summary>
        public static String GetPermissionMax(GARRERIAMain ftsmain, string function_type)
        {
            string emp_id = ftsmain.UserInfo.EmployeeId;
            string sql = "SELECT MAX(PERMISSION_LEVEL) FROM HR_PERMISSION_APPROVAL WHERE ";
            sql += " FUNCTION_TYPE = " + ftsmain.BuildParameterName("FUNCTION_TYPE") + " AND ";
            sql += " EMPLOYEE_ID = " + ftsmain.BuildParameterName("EMPLOYEE_ID");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "FUNCTION_TYPE", DbType.String, function_type);
            ftsmain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, emp_id);
            // MAX over zero rows returns one row holding NULL, so the no-match case shows up as
            // DBNull rather than null.
            object permissionLevel = ftsmain.DbMain.ExecuteScalar(dbCommand);

            if (permissionLevel != null && permissionLevel != DBNull.Value)
            {
                return permissionLevel.ToString();
            }
            else
            {
                sql = "SELECT MAX(PERMISSION_LEVEL) FROM HR_PERMISSION_APPROVAL WHERE ";
                sql += " FUNCTION_TYPE = " + ftsmain.BuildParameterName("FUNCTION_TYPE") + " AND ";
                sql += " LOGIN_NAME = " + ftsmain.BuildParameterName("EMPLOYEE_ID");
                dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(dbCommand, "FUNCTION_TYPE", DbType.String, function_type);
                ftsmain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, emp_id);
                permissionLevel = ftsmain.DbMain.ExecuteScalar(dbCommand);
                if (permissionLevel != null && permissionLevel != DBNull.Value)
                    return permissionLevel.ToString();
                else
                    return "00";
            }
        }
    }
}
