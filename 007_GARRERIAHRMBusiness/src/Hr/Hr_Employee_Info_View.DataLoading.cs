/*
 * Loads employee records into the shared DataSet table named by TableName, choosing one query from
 * whichever filter string is set. LoadData checks Condittion first, then
 * cc4d229ac86116326557bc0e481148ca8, and only falls back to an organization-filtered load of all
 * rows when the table is missing or empty. Each path clears the existing DataTable, fills the
 * DataSet, and then re-reads DataTable from the DataSet. LoadData and LoadEmptyData finish by
 * calling LoadOtherDm, and SetRole picks which permission constant governs the view.
 */
using System;
using System.Data;
using DevExpress.XtraTreeList;
using GARRERIA.Tools;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Security.Permissions;
using System.Security.Principal;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Data.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RestSharp;
using HtmlAgilityPack;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using System.Collections.Concurrent;


namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Info_View : ObjectBase
    {

        /// <summary>
        /// Branch order matters: a non-empty Condittion wins even if
        /// cc4d229ac86116326557bc0e481148ca8 is also set, and the last branch leaves an
        /// already-filled table untouched.
        /// </summary>
        public override void LoadData()
        {

            if ((this.Condittion != string.Empty) && (this.Condittion != "GetParamLayoutMode"))
            {
                #region QueryCriteria

                // The placeholder is removed from the condition text rather than bound as a
                // parameter on this path.
                string sCondition = this.Condittion.Replace("{@folio}", string.Empty);
                // The prefix test uses the trimmed original, but Replace strips every occurrence
                // from sCondition. For example, " WHERE Status = 1" becomes " Status = 1", and the
                // query then supplies its own WHERE.
                if (this.Condittion.Trim().StartsWith("*a."))
                {
                    sCondition = sCondition.Replace("*a.", string.Empty);
                }
                if (this.Condittion.Trim().StartsWith("WHERE"))
                {
                    sCondition = sCondition.Replace("WHERE", string.Empty);
                }
                // The table is cleared before refilling so that LoadDataSet does not merge the new
                // rows into stale ones.
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }

                // The caller condition, the IdManager restriction for the user's organization, and
                // both organization filters are ANDed together. The *a. and *b. alias prefixes are
                // stripped because this query uses the bare table names.
                string strSql = @"
                    SELECT  *
                    FROM    Hr_Employee_Info
                    LEFT JOIN Hr_Contract_Info ON Hr_Contract_Info.EmployeeCode = Hr_Employee_Info.EmployeeCode
                    WHERE   " + sCondition
                    + " AND " + this.GARRERIAMain.IdManager.GetStringValue(this.TableName, this.GARRERIAMain.UserInfo.OrganizationID).Replace("*a.", string.Empty)
                    + " AND " + this.GetOrganizationFilter().Replace("*a.", string.Empty)
                    + " AND " + this.GetPrOrganizationFilter().Replace("*b.", string.Empty) + @"
                    ORDER BY UpdateTime DESC";
                #endregion

                #region CommandLoadData
                DbCommand oCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                this.GARRERIAMain.DbMain.LoadDataSet(oCommand, this.DataSet, TableName);
                // The DataTable is re-read from the DataSet because LoadDataSet may create the
                // table when it did not exist yet.
                this.DataTable = this.DataSet.Tables[this.TableName];

                #endregion
            }
            else if ((cc4d229ac86116326557bc0e481148ca8 != string.Empty) && (cc4d229ac86116326557bc0e481148ca8 != "GetParamLayoutMode"))
            {
                // A value starting with the table name is treated as a full WHERE expression and
                // capped at 5000 rows. Any other value is placed inside an IN list of employee
                // codes.
                if (cc4d229ac86116326557bc0e481148ca8.StartsWith("Hr_Employee_Info"))
                {
                    #region QueryIdentity
                    if (this.DataTable != null)
                    {
                        this.DataTable.Clear();
                    }
                    string strSql = "Select top 5000 * from Hr_Employee_Info where " + cc4d229ac86116326557bc0e481148ca8;
                    #endregion
                    #region CommandLoadData
                    DbCommand oCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    this.GARRERIAMain.DbMain.LoadDataSet(oCommand, this.DataSet, TableName);
                    this.DataTable = this.DataSet.Tables[this.TableName];
                    // Setting the primary key on IdField lets rows be located by that column, for
                    // example with Rows.Find.
                    this.DataTable.PrimaryKey = new DataColumn[1] { this.DataTable.Columns[this.IdField] };
                    #endregion
                }
                else
                {
                    #region Query
                    if (this.DataTable != null)
                    {
                        this.DataTable.Clear();
                    }
                    string strSql = "select * from Hr_Employee_Info where EmployeeCode in (" + cc4d229ac86116326557bc0e481148ca8 + ")";
                    #endregion
                    #region CommandLoadData
                    DbCommand oCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    // The parameter is added to the command, but the IN list above already holds
                    // the value inline.
                    this.GARRERIAMain.DbMain.AddInParameter(oCommand, "{@folio}", DbType.String, cc4d229ac86116326557bc0e481148ca8);
                    this.GARRERIAMain.DbMain.LoadDataSet(oCommand, this.DataSet, TableName);
                    this.DataTable = this.DataSet.Tables[this.TableName];
                    this.DataTable.PrimaryKey = new DataColumn[1] { this.DataTable.Columns[this.IdField] };
                    #endregion
                }
            }
            else if ((this.DataTable == null) || (this.DataTable.Rows.Count <= 0))
            {
                #region QueryAll
                string strSql = @"Select * from Hr_Employee_Info where "
                    + this.GetOrganizationFilter().Replace("*a.", string.Empty)
                    + " AND " + this.GetPrOrganizationFilter().Replace("*b.", string.Empty) + @"
                    ORDER BY UpdateTime DESC";
                #endregion
                #region CommandLoadData
                DbCommand oCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                this.GARRERIAMain.DbMain.LoadDataSet(oCommand, this.DataSet, TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                #endregion
            }

            LoadOtherDm();
        }

        /// <summary>
        /// Loads a single employee and the matching contract columns, using a bound EmployeeCode
        /// parameter instead of inline text.
        /// </summary>
        public void LoadDataByIdentity(string identity_value)
        {
            #region Query
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // The rest of the WHERE clause comes from AddCondition applied to the EmployeeCode
            // column.
            string strSql = @"
                    SELECT  *
                    FROM    Hr_Employee_Info
                    LEFT JOIN Hr_Contract_Info ON Hr_Contract_Info.EmployeeCode = Hr_Employee_Info.EmployeeCode
                    where Hr_Employee_Info." + this.GARRERIAMain.AddCondition("EmployeeCode");
            #endregion

            #region CommandLoadData
            DbCommand oCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The parameter name must match the one AddCondition places in the SQL for the value
            // to bind.
            this.GARRERIAMain.DbMain.AddInParameter(oCommand, "EmployeeCode", DbType.String, identity_value);
            this.GARRERIAMain.DbMain.LoadDataSet(oCommand, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.DataTable.PrimaryKey = new DataColumn[1] { this.DataTable.Columns[this.IdField] };
            #endregion
        }

        public override void LoadEmptyData()
        {
            // The condition is always false, so the query returns only the column schema and no
            // rows. This gives an empty table for entering a new record.
            string strQuery = @"Select * from Hr_Employee_Info where (1<>1)";

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            LoadOtherDm();
        }

        public override void SetRole()
        {
            // IsCheckSecurityNew selects between the newer CRUD permission set and the older
            // function permission. Only one of the two fields is assigned.
            if (this.GARRERIAMain.IsCheckSecurityNew)
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_INFO;
            else this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_INFO;
        }
    }
}
