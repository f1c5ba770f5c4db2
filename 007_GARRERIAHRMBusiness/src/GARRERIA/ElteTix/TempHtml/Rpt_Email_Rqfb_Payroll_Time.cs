/*
 * Supplies the data and placeholder values for the Rpt_Email_Rqfb_Payroll_Time HTML email about
 * task feedback. Each constructor stores its input and then calls LoadData and LoadParameter, so
 * the input must be set first. LoadData either adopts a caller-supplied table or queries the base
 * table joined to PR00036 for one key, and leaves the result in mDataSet and DataTable. GetVarList
 * names seven template variables, and GetParameter fills each one from system variables.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.ElteTix.TempHtml
{
    public class Rpt_Email_Rqfb_Payroll_Time : TemplateHtm
    {
        /// <summary>
        /// Defaults to an empty string, which leaves the [PR_KEY] placeholder in the query
        /// unreplaced when LoadData falls back to SQL.
        /// </summary>
        public object Pr_key = string.Empty;
        /// <summary>
        /// Starts with no rows, so the key constructor always takes the SQL branch in LoadData.
        /// </summary>
        public DataTable Table = new DataTable();

        /// <summary>
        /// A table with rows is used as it is; an empty table falls through to the query with the
        /// default empty key.
        /// </summary>
        public Rpt_Email_Rqfb_Payroll_Time(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, DataTable table) : base(garreriaMain, "Task Feedback")
        {
            Report_File_Name = "Rpt_Email_Rqfb_Payroll_Time";//Tên file Html không đc để trống. VD: Rpt_Francise_Contract
            Table = table;
            LoadData();
            LoadParameter();
        }

        /// <summary>
        /// Pr_key must be assigned before LoadData, which binds it as the query parameter.
        /// </summary>
        public Rpt_Email_Rqfb_Payroll_Time(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "Task Feedback")
        {
            Report_File_Name = "Rpt_Email_Rqfb_Payroll_Time";//Tên file Html không đc để trống. VD: Rpt_Francise_Contract
            Pr_key = pr_key;
            LoadData();
            LoadParameter();
        }

        public override void LoadData()
        {
            string sqlstring = string.Empty;

            System.Data.Common.DbCommand myCommand = null;

            // Row count alone picks the branch, so a supplied table with zero rows is ignored and
            // the database is queried instead.
            if (Table.Rows.Count > 0)
            {
                mDataSet.Tables.Add(Table);
                // The lookup is by base.TableName, so the supplied table is found only when its
                // own TableName matches; otherwise DataTable is null.
                DataTable = mDataSet.Tables[base.TableName];
            }
            else
            {
                sqlstring = "SELECT " + base.TableName + ".PR_KEY, CODE, NAME, PR00036.DEPARTMENT_KEY, PR00036.CREATE_BY, PR00036.CREATE_DATE";// Lấy dữ liệu ra.
                // Each CASE turns a stored status or type code into its display name from GetName,
                // wrapped in N'' for Unicode text; any other code gives NULL because there is no
                // ELSE.
                sqlstring += " , CASE WHEN PR00036.DETAIL_STATUS = '" + GARRERIA.ElteTix.PR.Feedback_Status.Wait + "' THEN N'" + GARRERIA.ElteTix.PR.Feedback_Status.GetName(base.GARRERIAMain, GARRERIA.ElteTix.PR.Feedback_Status.Wait);
                sqlstring += "' WHEN PR00036.DETAIL_STATUS = '" + GARRERIA.ElteTix.PR.Feedback_Status.Finish + "' THEN N'" + GARRERIA.ElteTix.PR.Feedback_Status.GetName(base.GARRERIAMain, GARRERIA.ElteTix.PR.Feedback_Status.Finish);
                sqlstring += "' END As Detail_Status_Name, CASE WHEN PR00036.DETAIL_TYPE = '" + GARRERIA.ElteTix.PR.Feedback_Type.TK + "' THEN N'" + GARRERIA.ElteTix.PR.Feedback_Type.GetName(base.GARRERIAMain, GARRERIA.ElteTix.PR.Feedback_Type.TK);
                sqlstring += "' WHEN PR00036.DETAIL_TYPE = '" + GARRERIA.ElteTix.PR.Feedback_Type.PK + "' THEN N'" + GARRERIA.ElteTix.PR.Feedback_Type.GetName(base.GARRERIAMain, GARRERIA.ElteTix.PR.Feedback_Type.PK);
                sqlstring += "' END As Detail_Type_Name FROM " + base.TableName;
                // The inner join keeps only rows whose key also exists in PR00036.
                sqlstring += " INNER JOIN PR00036 On PR00036.PR_KEY = " + base.TableName;
                sqlstring += ".PR_KEY WHERE " + base.TableName;
                sqlstring += ".PR_KEY = [PR_KEY]";

                // The placeholder is replaced by the provider-specific parameter name only when a
                // key is present.
                if (!GARRERIA.Tools.Main.IsNullOrEmpty(Pr_key.ToString()))
                {
                    sqlstring = GARRERIA.Tools.Main.Replace(sqlstring, "[PR_KEY]", base.GARRERIAMain.BuildParameterName("PR_KEY"));
                }

                myCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
                // The key is bound as a string, whatever type the caller passed.
                base.GARRERIAMain.DbMain.AddInParameter(myCommand, "PR_KEY", DbType.String, Pr_key);

                base.GARRERIAMain.DbMain.LoadDataSet(myCommand, mDataSet, base.TableName);

                DataTable = mDataSet.Tables[base.TableName];
            }
        }

        public override string GetParameter(String paraname)
        {
            String TempString = GARRERIAMain.SystemVars.GetSystemVar("PR_KEY").ToString();
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DataRow mrow = mDataSet.Tables[mTableName].Rows[0];
            }
            // Values come from system variables, not from the loaded rows, and are trimmed; an
            // unknown name yields an empty string.
            switch (paraname)
            {
                case "DEPARTMENT_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("DEPARTMENT_NAME").ToString().Trim();
                case "EMPLOYEE_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("EMPLOYEE_NAME").ToString().Trim();
                case "POS_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("POS_NAME").ToString().Trim();
                case "BRANCH_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("BRANCH_NAME").ToString().Trim();
                case "BUSINESS_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("BUSINESS_NAME").ToString().Trim();

                case "CPC_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("CPC_NAME").ToString().Trim();
                case "COPYRIGHT":
                    return GARRERIAMain.SystemVars.GetSystemVar("COPYRIGHT").ToString().Trim();
            }

            return "";
        }

        public override List<string> GetVarList()
        {
            // These are the same seven names that the switch in GetParameter handles, so a name
            // added to one list should be added to the other.
            return new List<string>(new string[] { "DEPARTMENT_NAME", "EMPLOYEE_NAME", "POS_NAME", "BRANCH_NAME", "BUSINESS_NAME", "CPC_NAME", "COPYRIGHT" });
        }
    }
}
