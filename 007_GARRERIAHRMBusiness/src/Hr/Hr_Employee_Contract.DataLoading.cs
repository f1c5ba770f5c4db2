/*
 * Loads and refreshes the employee contract business object. LoadData picks a query from the
 * employee ID and the period settings, fills the shared DataSet table, and then sets the next and
 * last record dates from the server date and the loaded rows. LoadOtherDm and RefreshDm load the
 * HR_EMPLOYEE, Pr_Type and PR_ORGANIZATION lookup tables into the same DataSet. The organization
 * lookups depend on PR_ORGANIZATION being present there. The two counter helpers query the
 * contract table for line numbers within one employee and effective date.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Contract : ObjectBase
    {
        /// <summary>
        /// Returns the LineCounter of the first matching row plus one, because ExecuteScalar yields
        /// the first column of the first row. If no row matches or the value is NULL, it returns 1;
        /// a stored counter of 3 gives 4.
        /// </summary>
        private int GetNewLineCounter(string pEmployee_ID,string pDate_Of_effect)
        {
            string[] sql = new string[4];
            sql[0] = "SELECT Hr_Employee_Contract_DS.LineCounter";
            sql[1] = " FROM Hr_Employee_Contract Hr_Employee_Contract_DS";
            sql[2] = " WHERE Hr_Employee_Contract_DS.EMPLOYEE_ID = @EMPLOYEE_ID";
            sql[3] = " AND Hr_Employee_Contract_DS.DATE_OF_EFFECT = @DATE_OF_EFFECT";

            string s = string.Concat(sql);

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, pEmployee_ID);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DATE_OF_EFFECT", DbType.String, pDate_Of_effect);
            Object o = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if(o!= null)
            {
                if(o != DBNull.Value)
                    return (System.Convert.ToInt16(o)) + 1;
            }
            return 1;
        }
        /// <summary>
        /// Finds the highest LineCounter below the given one for this employee and date, plus one.
        /// If none is lower, MAX yields NULL and the result is 1. For example, with counters 1, 2
        /// and 5 and lineCounter "5", MAX is 2 and the result is 3.
        /// </summary>
        static  int GetCounter(GARRERIAMain pGARRERIAMain, string pEmployee_ID,string pDate_Of_effect, string lineCounter)
        {
            string[] sql = new string[5];
            sql[0] = "SELECT MAX(Hr_Employee_Contract_DS.LineCounter)";
            sql[1] = " FROM Hr_Employee_Contract Hr_Employee_Contract_DS";
            sql[2] = " WHERE Hr_Employee_Contract_DS.EMPLOYEE_ID = @EMPLOYEE_ID";
            sql[3] = " AND Hr_Employee_Contract_DS.DATE_OF_EFFECT = @DATE_OF_EFFECT";
            sql[4] = " AND Hr_Employee_Contract_DS.LineCounter < @LineCounter";
            string str = string.Concat(sql);

            DbCommand cmd = pGARRERIAMain.DbMain.GetSqlStringCommand(str);
            pGARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, pEmployee_ID);
            pGARRERIAMain.DbMain.AddInParameter(cmd, "DATE_OF_EFFECT", DbType.String, pDate_Of_effect);
            pGARRERIAMain.DbMain.AddInParameter(cmd, "LineCounter", DbType.String, lineCounter);
            Object o = pGARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (o != null)
            {
                if (o != DBNull.Value)
                    return (System.Convert.ToInt16(o)) + 1;
            }
            return 1;
        }


        public override void SetRole()
        {
            // The flag decides which of the two security fields is set; the other one is left
            // unchanged.
            if(GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction=MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_CONTRACT;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_CONTRACT;
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when it is not already in the DataSet, so repeated
            // calls do not reload it; when NoDanhmuc is set, nothing is loaded.
            if (!NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("HR_EMPLOYEE") < 0)
                {
                    DataTable tbl_HR_EMPLOYEE = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "HR_EMPLOYEE", "HR_EMPLOYEE");
                }

                if (this.DataSet.Tables.IndexOf("Pr_Type") < 0)
                {
                    DataTable tbl_ty = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Pr_Type", "HR_EMPLOYEE");
                }
                if (this.DataSet.Tables.IndexOf("PR_ORGANIZATION") < 0)
                {
                    DataTable tbl_org = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_ORGANIZATION", "Pr_ORGANIZATION", "HRM_LIST_ORDER");
                }
            }           
        }
        /// <summary>
        /// Rows.Find needs a primary key on PR_ORGANIZATION, and the table must already be loaded
        /// (see LoadOtherDm). An unknown ID returns an empty string.
        /// </summary>
        public string GetPrOrganizationShortName(string pOrganizationId)
        {
            DataRow org = this.DataSet.Tables["PR_ORGANIZATION"].Rows.Find(pOrganizationId);
            if (org != null)
                return org["NAME_SHORT"].ToString();
            else
                return string.Empty;
        }
        /// <summary>
        /// Unlike LoadOtherDm, this reloads all three lookup tables whether or not they are already
        /// present.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable tbl_l = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "HR_EMPLOYEE", "HR_EMPLOYEE");
            DataTable tbl_ty = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Pr_Type", "HR_EMPLOYEE");
            DataTable tbl_org = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_ORGANIZATION", "Pr_ORGANIZATION", "HRM_LIST_ORDER");
        }

        public string GetOrganizationIDbyID(string pr_organization_id)
        {
            // Any exception from the lookup, such as a missing table or key, is caught and turned
            // into an empty string, so callers can't tell that apart from an unknown ID.
            try
            {
                DataRow org = this.DataSet.Tables["PR_ORGANIZATION"].Rows.Find(pr_organization_id);
                if (org != null)
                   return org["Organization_ID"].ToString();
                else
                   return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
       
        public override void LoadData()
        {
            // The server date is read first because both the final record dates and
            // GetDateTimeLastRecord fall back to it.
            dtserver = Functions.GetShortDateTimeServer(GARRERIAMain);
            string sql = string.Empty;
            DbCommand cmd = null;
            // Any non-empty ID other than the three special values loads that employee's own
            // contracts. This means the period branch further down is reached only when
            // pEmployee_ID is empty.
            if (pEmployee_ID.Length > 0 && pEmployee_ID != "ARC" && pEmployee_ID != "TEMP" && pEmployee_ID != "KTC")
            {
                sql = "EXEC Hr_Employee_Contract_sp_checkindex @EMPLOYEE_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, pEmployee_ID);
                if (this.DataTable != null)
                {
                    // The table is cleared before each load so rows from an earlier load do not
                    // stay next to the new result; the same step repeats in every branch.
                    this.DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                // An employee with no contracts still gets one new row, so the screen always has a
                // row to bind to.
                if (DataTable.Rows.Count == 0)
                {
                    DataRow emptytmp = AddNew();
                }
                // These two values are fetched only when both are still empty. If several rows
                // came back, the loop would keep the last one's values.
                if (cd052bed0243f111206535f00394a6961.Length == 0 && c13b30f81dc8b3575a32c317b530ea018.Length == 0)
                {
                    sql = "SELECT pr_type_name_vn, title FROM HR_EMPLOYEE WHERE EMPLOYEE_ID = @EMPLOYEE_ID";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, pEmployee_ID);
                    using (IDataReader dr = GARRERIAMain.DbMain.ExecuteReader(cmd))
                    {
                        while (dr.Read())
                        {
                            cd052bed0243f111206535f00394a6961 = dr["pr_type_name_vn"].ToString();
                            c13b30f81dc8b3575a32c317b530ea018 = dr["title"].ToString();
                        }
                    }
                }
            }
            else if (pEmployee_ID == "ARC" || pEmployee_ID == "TEMP")
            {
                sql = "EXEC Hr_Employee_ContractTemp_sp_archive";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            else if (pEmployee_ID == "KTC")
            {
                // "KTC" passes the default employee status from Hr_Default_Values as the contract
                // type.
                sql = "EXEC Hr_Employee_Contract_sp_printEmty @Contract_Type";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Contract_Type", DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            else if (isLoadPeriodData)
            {
                // The organization filter is rewritten to qualify PR_ORGANIZATION_ID with the
                // contract table. Is_Find_StartDate then chooses whether the Start_day to End_day
                // range applies to the effective date or to the expiry date.
                sql = string.Concat("SELECT Hr_Employee_Contract.* FROM Hr_Employee_Contract WHERE 1 = 1", this.GetPrOrganizationFilter().Replace("PR_ORGANIZATION_ID", "Hr_Employee_Contract.PR_ORGANIZATION_ID"));
                if (Is_Find_StartDate)
                    sql = string.Concat(sql, " AND Hr_Employee_Contract.DATE_OF_EFFECT BETWEEN @Start AND @End");
                else
                    sql = string.Concat(sql, " AND Hr_Employee_Contract.EXPIRED_DATE BETWEEN @Start AND @End");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Start", DbType.DateTime, Start_day);
                GARRERIAMain.DbMain.AddInParameter(cmd, "End", DbType.DateTime, End_day);
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                // Only this branch reloads the lookup tables after the data load.
                this.LoadOtherDm();
            }
            else
            {
                // This is the fallback when there is no employee ID and no period load.
                sql = "EXEC Hr_Employee_Contract_sp_id";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }           
            dtNextRecord = dtserver;
            // This uses the table just loaded, so it must come after the branch above.
            dtLastRecord = GetDateTimeLastRecord();
            if (IsUseEcontract)
            {
                GetEcontractStatus();
            }
        }
        public override void LoadEmptyData()
        {

            // Uses the shared empty-load query from QueryItem, then makes sure the lookup tables
            // exist.
            string sql = QueryItem.Hr_Employee_Contract_LOADEMPTY;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }
        public override void LoadDataByID(object idvalue)
        {
            // After the base load, the two employee fields are filled the same way as in LoadData,
            // and only when both are empty.
            base.LoadDataByID(idvalue);
            if (cd052bed0243f111206535f00394a6961.Length == 0 && c13b30f81dc8b3575a32c317b530ea018.Length == 0)
            {
                string sql = "SELECT pr_type_name_vn, title FROM HR_EMPLOYEE WHERE EMPLOYEE_ID = @EMPLOYEE_ID";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, pEmployee_ID);
                using (IDataReader dr = GARRERIAMain.DbMain.ExecuteReader(cmd))
                {
                    while (dr.Read())
                    {
                        cd052bed0243f111206535f00394a6961 = dr["pr_type_name_vn"].ToString();
                        c13b30f81dc8b3575a32c317b530ea018 = dr["title"].ToString();
                    }
                }

            }
        }
        /// <summary>
        /// Returns the effective date of the first non-deleted row whose EMPLOYEE_ID matches the
        /// current one. If that row's date is NULL or no row matches, it returns the server date.
        /// </summary>
        public DateTime GetDateTimeLastRecord()
        {
            foreach (DataRow r in DataTable.Rows)
            {
                // Deleted rows are skipped because reading their current field values throws.
                if (r.RowState != DataRowState.Deleted)
                {
                    if (r["EMPLOYEE_ID"].ToString() == EMPLOYEE_ID)
                    {
                        if (r["DATE_OF_EFFECT"] != null)
                        {
                            if (r["DATE_OF_EFFECT"] != DBNull.Value)
                                return Convert.ToDateTime(r["DATE_OF_EFFECT"]);
                        }
                        return dtserver;
                    }
                }
            }
            return dtserver;
        }
        
        
    }
}
