/*
 * Loads the projects whose summed type-2 contract fees are nonzero, limited by the current user's
 * role, and fills two money columns on each row from further per-project queries. LoadData builds
 * the SQL and loads it into the shared DataSet under TableName. It then rewrites those columns
 * through GetFee and GetOpe, accepts the changes and adds an organizations lookup table.
 * RefreshFee and RefreshOpe recompute one column of a single row that is already loaded, so
 * LoadData must have run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TR
{
    public class Job_Planning_List : GARRERIA.Base.Classes.ObjectBase
    {

        public Job_Planning_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Job_Planning_List")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true no rows are queried, but the field list is still built, so the
        /// object can describe its columns before any data exists.
        /// </summary>
        public Job_Planning_List(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Job_Planning_List")
        {
            if (!isempty)
            {
                LoadData();

            }
            LoadFields();
        }

        public override void LoadFields()
        {
            base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            // Each field's last argument is true whenever the UI culture is anything other than
            // LCID 1033 (US English).
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "project_id", DbType.Int64, GARRERIAMain.Culture.LCID != 1033));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ORGANIZATION_ID", DbType.Int64, GARRERIAMain.Culture.LCID != 1033));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "project_code", DbType.String, GARRERIAMain.Culture.LCID != 1033));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "project_name", DbType.String, GARRERIAMain.Culture.LCID != 1033));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "project_name_f", DbType.String, GARRERIAMain.Culture.LCID != 1033));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ope", DbType.Decimal, GARRERIAMain.Culture.LCID != 1033));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "fee", DbType.Decimal, GARRERIAMain.Culture.LCID != 1033));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UPDATE_USER_ID", DbType.Int64, GARRERIAMain.Culture.LCID != 1033));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UPDATE_DATE", DbType.DateTime, GARRERIAMain.Culture.LCID != 1033));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BGCODE", DbType.String, GARRERIAMain.Culture.LCID != 1033));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BGDATE", DbType.DateTime, GARRERIAMain.Culture.LCID != 1033));
        }

        /// <summary>
        /// Runs an unfiltered select of the same eleven columns through LoadDataByCommand, with no
        /// role filter, no contract-fee sum and no recomputation of the money columns.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSQL = "SELECT project_id, ORGANIZATION_ID, project_code, project_name, project_name_f, ope, fee, UPDATE_USER_ID, UPDATE_DATE, BGCODE, BGDATE FROM project_info";
            DbCommand dbc = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.LoadDataByCommand(dbc);
        }

        public override void LoadData()
        {
            // Removing the old rows first means a repeated LoadData starts from an empty table.
            if (DataTable != null)
                DataTable.Clear(); //Clear
            // Derived table a sums comtact_contract.fee per project over TYPE_ID 2 contracts only,
            // and the outer filter drops projects whose sum is null or zero. For example,
            // contracts of 100 and -100 sum to 0, and a project with no type-2 contract gets null;
            // both are excluded.
            string strSQL = "select * from (select project_info.project_id,project_info.ORGANIZATION_ID,project_info.project_code,project_info.project_name,project_info.project_name_f,"
                           + "a.LinkmanFee ope,project_info.fee,project_info.UPDATE_USER_ID,project_info.UPDATE_DATE,project_info.BGCODE,project_info.BGDATE "
                           + " from project_info left join "
                          + " (select project_info.project_id,sum(comtact_contract.fee) as LinkmanFee from project_info "
                          + " left join comtact_contract on comtact_contract.project_id = project_info.project_id "
                          + " where comtact_contract.TYPE_ID = 2 group by project_info.project_id) as a on a.project_id = project_info.project_id) as b where isnull(b.ope,0)<> 0";
            // Only the first matching role adds a filter. Partners see projects distributed to
            // their own organization, and managers see projects distributed to their employee
            // record's organization; only distribution rows with DELETED_FLAG 0 count.
            if (GARRERIAMain.UserType.Equals(UserType.PARTNER))
            {
                strSQL = GARRERIA.Base.Utilities.Functions.AddWhereClause(strSQL, "exists (SELECT BD_JOB_DISTRIBUTE.JOB_ID FROM BD_JOB_DISTRIBUTE where BD_JOB_DISTRIBUTE.JOB_ID = project_info.project_id and BD_JOB_DISTRIBUTE.ORGANIZATION_ID= " + GARRERIAMain.UserInfo.OrganizationID + " and BD_JOB_DISTRIBUTE.DELETED_FLAG = 0)");
            }
            else if (GARRERIAMain.UserType.Equals(UserType.MANAGER))
            {
                strSQL = GARRERIA.Base.Utilities.Functions.AddWhereClause(strSQL, "exists (SELECT BD_JOB_DISTRIBUTE.JOB_ID FROM BD_JOB_DISTRIBUTE where BD_JOB_DISTRIBUTE.JOB_ID = project_info.project_id and BD_JOB_DISTRIBUTE.ORGANIZATION_ID= (select organization_id from employee_info where employee_id =" + GARRERIAMain.UserInfo.EmployeeId + ") and BD_JOB_DISTRIBUTE.DELETED_FLAG = 0)");
            }
            else if (GARRERIAMain.UserType.Equals(UserType.PROJECTMANAGER))
            {
                // Project managers see only projects they are assigned to in
                // project_employee_distribuat.
                strSQL = GARRERIA.Base.Utilities.Functions.AddWhereClause(strSQL, @"
 exists (SELECT project_employee_distribuat.job_id from project_employee_distribuat where project_employee_distribuat.job_id = project_info.project_id and project_employee_distribuat.employee_id = " + GARRERIAMain.UserInfo.EmployeeId + ")");
            }
            else if (!GARRERIAMain.UserType.Equals(UserType.SYSADM) && !GARRERIAMain.UserType.Equals(UserType.JOBSECRETARY))
            {

                // Every other role except SYSADM and JOBSECRETARY loses projects that have an
                // active distribution row for organization 86; those two roles get no extra filter
                // at all.
                strSQL = GARRERIA.Base.Utilities.Functions.AddWhereClause(strSQL, "not exists (select PROJECT_EMPLOYEE_DISTRIBUAT.JOB_ID from PROJECT_EMPLOYEE_DISTRIBUAT where PROJECT_EMPLOYEE_DISTRIBUAT.JOB_ID = project_info.project_id and PROJECT_EMPLOYEE_DISTRIBUAT.ORGANIZATION_ID = 86 and PROJECT_EMPLOYEE_DISTRIBUAT.DELETED_FLAG = 0)");
            }
            DbCommand dbc = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(dbc, base.DataSet, base.TableName);

            // The DataTable reference is taken from the DataSet after loading so that the loop
            // below and Rows.Find in the refresh methods work on the rows just loaded.
            DataTable = DataSet.Tables[base.TableName];
            // Each row's ope and fee are overwritten with per-project query results, replacing the
            // contract sum the SQL produced, at a cost of three extra queries per row.
            foreach (DataRow dr in DataTable.Rows)
            {
                dr["ope"] = GetFee(dr["project_id"]);
                dr["fee"] = GetOpe(dr["project_id"]);
                dr.EndEdit();
            }
            // Accepting the changes marks the recomputed values as unchanged, so they do not show
            // up as pending edits.
            DataTable.AcceptChanges();

            LoadOtherDm();
        }

        /// <summary>
        /// Runs two lookups through the project's business and its deaccount, one via
        /// OTH_DEACCOUNT1_INDICATOR and one via OTH_DEACCOUNT2_INDICATOR. Each yields the first
        /// INDICATOR_SQL value in INDICATOR_CODE order, and the method adds the converted results.
        /// </summary>
        public Object GetFee(Object projectid)
        {
            decimal dResult = 0;

            // 获取计算方式
            string sSql = @"select OTH_INDICATOR.INDICATOR_SQL from OTH_INDICATOR where INDICATOR_ID in (select INDICATOR_ID from OTH_DEACCOUNT1_INDICATOR where DEACCOUNT_ID = (select DEACCOUNT_ID from BD_BUSINESS where BUSINESS_ID=(select BUSINESS_ID from PROJECT_INFO where PROJECT_ID=@PROJECT_ID) and DELETED_FLAG=0) and DELETED_FLAG=0) and DELETED_FLAG=0 order by OTH_INDICATOR.INDICATOR_CODE";
            DbCommand dbc = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            // A null project id is sent as DBNull, so the subqueries compare against NULL.
            GARRERIAMain.DbMain.AddInParameter(dbc, "@PROJECT_ID", DbType.Int64, projectid ?? System.DBNull.Value);
            object v = GARRERIAMain.DbMain.ExecuteScalar(dbc);
            // A DBNull result contributes nothing, leaving dResult at its previous value.
            if (v != System.DBNull.Value)
            {
                dResult = GARRERIA.Base.Utilities.Functions.ToDecimal(v);
            }

            sSql = @"select OTH_INDICATOR.INDICATOR_SQL from OTH_INDICATOR where INDICATOR_ID in (select INDICATOR_ID from OTH_DEACCOUNT2_INDICATOR where DEACCOUNT_ID = (select DEACCOUNT_ID from BD_BUSINESS where BUSINESS_ID=(select BUSINESS_ID from PROJECT_INFO where PROJECT_ID=@PROJECT_ID) and DELETED_FLAG=0) and DELETED_FLAG=0) and DELETED_FLAG=0 order by OTH_INDICATOR.INDICATOR_CODE";
            dbc = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(dbc, "@PROJECT_ID", DbType.Int64, projectid ?? System.DBNull.Value);
            v = GARRERIAMain.DbMain.ExecuteScalar(dbc);
            if (v != System.DBNull.Value)
            {
                dResult = dResult + GARRERIA.Base.Utilities.Functions.ToDecimal(v);
            }

            return dResult;
        }

        /// <summary>
        /// Sums QUANTITY × UNIT_PRICE over the other-pass items of the pass linked to the project
        /// with RELATION_TYPE 0. For example, items 2 × 50 and 1 × 30 give 130.
        /// </summary>
        public Object GetOpe(Object projectid)
        {
            //计算其他费用
            string sSql = @"select sum(a.QUANTITY*a.UNIT_PRICE) as total from PRODUCE_SINGLE_OTHERS_PASS a where a.PASS_ID = (select PASS_ID from PRODUCE_PASS_CALCULATOR_RELATION where RELATION_TYPE=0 and RELATION_ID=@PROJECT_ID)";
            DbCommand dbc = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(dbc, "@PROJECT_ID", DbType.Int64, projectid ?? System.DBNull.Value);
            object v = GARRERIAMain.DbMain.ExecuteScalar(dbc);
            if (v != System.DBNull.Value)
            {
                return v;
            }

            // A sum over no rows comes back as DBNull, and the method then returns a boxed int 0,
            // not a decimal.
            return 0;
        }

        /// <summary>
        /// Rows.Find matches on the table's primary key. A project id that is not among the loaded
        /// rows leaves the table untouched.
        /// </summary>
        public void RefreshFee(Object projectid)
        {
            DataRow dr = DataTable.Rows.Find(projectid);
            if (dr != null)
            {
                // The change is not accepted here, so the row stays in the modified state.
                dr["ope"] = GetFee(projectid);
            }
        }

        public void RefreshOpe(Object projectid)
        {
            DataRow dr = DataTable.Rows.Find(projectid);
            if (dr != null)
            {
                dr["fee"] = GetOpe(projectid);
            }
        }

        /// <summary>
        /// The organizations table is added only once per DataSet and holds the organizations whose
        /// superior is the current user's organization.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("ORG_ORGANIZATIONS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ORG_ORGANIZATIONS", "organization_id", "SELECT organization_id, organization_code, organization_name,organization_name_f FROM org_organizations where SUPERIOR_ORG_ID=" + GARRERIAMain.UserInfo.OrganizationID + "");
            }
        }
    }
}
