/*
 * Holds the organization expense rate table: for each organization, level and effective date, the
 * amounts for expense, meal and outskirts allowances, plus a note and a branch. The constructor
 * loads the data and then the field list. Lookup tables for organizations, branches and
 * organization levels are attached to the same DataSet, once by LoadOtherDm and again on every
 * RefreshDm. The static List_Pr_OrganizationID queries the database directly for the organizations
 * under the rate set in force on a given date.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Tools;


namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Expense_Organization_Rate : ObjectBase
    {
        /// <summary>
        /// Defaults to the day the instance is created.
        /// </summary>
        private DateTime _day_start = DateTime.Today;

        public Pr_Expense_Organization_Rate(GARRERIAMain ftsmain)
            : base(ftsmain, "Pr_Expense_Organization_Rate")
        {
            // Data is loaded before the field list is built.
            LoadData();
            LoadFields();
        }

        public DateTime Day_Start
        {
            get { return _day_start; }
            set { _day_start = value; }
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "O_Level", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Effective_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "No_Authen_Expense", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Authen_Expense", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "No_Authen_Meal", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Authen_Meal", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Authen_Outskirts_Expense", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Branch_ID", DbType.String, false));
        }

        public override void SetRole()
        {
            // IsCheckSecurityNew picks which permission guards this table: the CRUD function under
            // the newer scheme, or the older function otherwise.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EXPENSE_ORGANIZATION_RATE;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.PR_EXPENSE_ORGANIZATION_RATE;
            }
        }
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the DataSet lacks it, so repeated calls keep the
            // existing copies; RefreshDm reloads all three unconditionally.
            if (DataSet.Tables.IndexOf("FV_Pr_Organization") < 0)
            {
                DataTable v_Pr_Organization = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "FV_Pr_Organization", "alias");
            }
            if (DataSet.Tables.IndexOf("v_Fn_Branch") < 0)
            {
                // Branches are filtered by GetOrganizationFilter, while the other two lookups use
                // the "alias" filter.
                DataTable v_Fn_Branch = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "v_Fn_Branch", GetOrganizationFilter());
            }

            if (DataSet.Tables.IndexOf("v_Pr_Organization_Level") < 0)
            {
                DataTable v_Pr_Organization_Level = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "v_Pr_Organization_Level", "alias");
            }
        }

        public override void RefreshDm()
        {
            DataTable v_Pr_Organization = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "FV_Pr_Organization", "alias");
            DataTable v_Fn_Branch = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "v_Fn_Branch", GetOrganizationFilter());
            DataTable v_Pr_Organization_Level = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "v_Pr_Organization_Level", "alias");
        }

        public static string List_Pr_OrganizationID(GARRERIAMain ftsmain,DateTime effective_date)
        {
            // The subquery takes the latest Effective_Date on or before the given date across all
            // organizations, and the outer query returns every row at exactly that date. For
            // example, with rates effective on day 10 and day 20, a query for day 15 returns the
            // day-10 rows.
            string strSql = Functions.BuildString("Select Organization_ID from ",ftsmain.TablePrefix,"Pr_Expense_Organization_Rate where Effective_Date=(Select max(Effective_Date) from ",ftsmain.TablePrefix,"Pr_Expense_Organization_Rate where Effective_Date<=@Effective_Date)");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSql);
            ftsmain.DbMain.AddInParameter(cmd, "Effective_Date", DbType.DateTime, effective_date);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, "Pr_Expense_Organization_Rate");
            if (dt.Rows.Count > 0)
            {
                // Only the first returned row is used.
                return Functions.PopulateString(dt.Rows[0]["Organization_ID"].ToString());
            }
            // "Non" is returned when no rate is effective on or before the date.
            return "Non";
        }
    }
}
