/*
 * Builds an HTML e-mail report from register records whose status is APPROVAL or CANCEL, read from
 * Hr_Visa_Register_Total joined to Hr_Visa_Register, selected either by one key or by a
 * caller-supplied SQL condition. It then checks whether Hr_Visa_Register_Respond holds rows for
 * the first record's key. Both constructors set the template path, load data into the inherited
 * mDataSet and then call LoadParameter. GetParameter answers template variables from SystemVars
 * or, for employee fields, with <emp> placeholder tags built from the company code and the first
 * row's Pr_key. GetVarList names the variables it answers.
 */
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_VM_Register_Respond : TemplateHtm
    {
        /// <summary>
        /// Backing field for HasData; it stays false unless LoadData finds both a register row and
        /// a matching respond row.
        /// </summary>
        bool has_data = false;
        /// <summary>
        /// Defaults to an empty string, so the condition constructor, which never sets it, skips
        /// the single-key filter in LoadData.
        /// </summary>
        public Object Pr_key = string.Empty;

        /// <summary>
        /// Loads one record by key; LoadData runs before LoadParameter so that mDataSet already
        /// holds the rows GetParameter reads.
        /// </summary>
        public Rpt_Email_VM_Register_Respond(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "")
        {
            this.Report_File_Name = "Report/TELBEVEX/Rpt_Report_Email_VM_Register_Respond.htm";
            Pr_key = pr_key;
            LoadData(null);
            this.LoadParameter();
        }

        /// <summary>
        /// Loads by a raw SQL fragment instead of a key; Pr_key keeps its empty default here.
        /// </summary>
        public Rpt_Email_VM_Register_Respond(GARRERIAMain garreriaMain, string condition) : base(garreriaMain, "")
        {
            this.Report_File_Name = "Report/TELBEVEX/Rpt_Report_Email_VM_Register_Respond.htm";
            this.Condittion = condition;

            LoadData(null);
            this.LoadParameter();

        }

        public bool HasData
        {
            get
            {
                return has_data;
            }
            private set
            {
                has_data = value;
            }
        }


        /// <summary>
        /// The mTable argument is not read; results go into mDataSet under TableName, TableName +
        /// "Respond" and "Employee".
        /// </summary>
        private void LoadData(System.Data.DataTable mTable)
        {
            String cmd = String.Empty;
            System.Data.Common.DbCommand dbQry;
            // The CASE maps each status code to its localized resource text as Status_NM; "where 1
            // = 1" lets every later filter be appended uniformly with " and ...".
            cmd = "Select R.[Pr_key] ,pr.HT_Rq_Date as [Ngày tạo đề nghị]" +
                                " ,R.[Status] " +
                                " ,(CASE WHEN R.[Status] = '" + GARRERIA.ShareBusiness.HR.Hr_Vm_Register_Status.WAIT + "' THEN  N'" + GARRERIAMain.ResourceManager.GetString("Hr_Vm_Register_Status.WAIT") + "'" +
                                    " WHEN R.[Status] = '" + GARRERIA.ShareBusiness.HR.Hr_Vm_Register_Status.APPROVAL + "'" +
                                    " THEN N'" + GARRERIAMain.ResourceManager.GetString("Hr_Vm_Register_Status.APPROVAL") + "'" +
                                    " WHEN R.[Status] = '" + GARRERIA.ShareBusiness.HR.Hr_Vm_Register_Status.CANCEL + "'" +
                                    " THEN N'" + GARRERIAMain.ResourceManager.GetString("Hr_Vm_Register_Status.CANCEL") + "'" +
                                    "END) AS Status_NM " +
                               " From [dbo].[Hr_Visa_Register_Total] R inner join Hr_Visa_Register pr on pr.VR_Id = r.Pr_key " +
                               " where 1 = 1";
            // An empty Pr_key adds no key filter, so the query then relies on Condittion alone.
            if (!string.IsNullOrEmpty(Pr_key.ToString()))
            {
                cmd = string.Concat(cmd, " and Pr_key = @pr_key");
            }
            // Condittion is appended verbatim after the existing filters, so it must begin with
            // its own connector, for example " and R.Status = 'X'".
            if (!string.IsNullOrEmpty(Condittion))
            {
                cmd = string.Concat(cmd, Condittion);
            }
            // Applied last, so only approved or cancelled records are kept whatever the other
            // filters select.
            cmd = string.Concat(cmd, " and [Status] in ('APPROVAL','CANCEL') ");
            dbQry = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);

            // The parameter is added even when the key filter was skipped and the query text has
            // no @pr_key.
            GARRERIAMain.DbMain.AddInParameter(dbQry, "pr_key", System.Data.DbType.String, Pr_key);
            GARRERIAMain.DbMain.LoadDataSet(dbQry, mDataSet, TableName);

            this.DataTable = mDataSet.Tables[TableName];

            // Only the first returned row is used to look up respond records.
            if (this.DataTable.Rows.Count > 0)
            {
                DataRow row = this.DataTable.Rows[0];

                // Loads respond rows for that row's Pr_key into a second table so that HasData can
                // reflect whether a response exists.
                cmd = "Select * from [Hr_Visa_Register_Respond] where Pr_key = @pr_key";
                dbQry = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                GARRERIAMain.DbMain.AddInParameter(dbQry, "pr_key", System.Data.DbType.String, row["Pr_key"].ToString());
                GARRERIAMain.DbMain.LoadDataSet(dbQry, mDataSet, TableName + "Respond");
                // HasData is true only when this table exists and has at least one row; every
                // other path sets it false.
                if (mDataSet.Tables.Contains(TableName + "Respond"))
                {
                    if (mDataSet.Tables[TableName + "Respond"].Rows.Count > 0)
                    {
                        HasData = true;
                    }
                    else
                        HasData = false;
                }
                else
                    HasData = false;
            }
            else
            {
                HasData = false;
            }

            // Runs only when the main table has rows and includes an EMPLOYEE_PK column; the first
            // row's value selects the Hr_Employee record loaded as "Employee".
            if (mDataSet.Tables[TableName].Rows.Count > 0 && mDataSet.Tables[TableName].Columns.Contains("EMPLOYEE_PK"))
            {
                String Employee_Pk = mDataSet.Tables[TableName].Rows[0]["EMPLOYEE_PK"].ToString();
                String cmd1 = "Select * from [Hr_Employee] where Pr_key = @Employee_Pk";
                dbQry = GARRERIAMain.DbMain.GetSqlStringCommand(cmd1);
                GARRERIAMain.DbMain.AddInParameter(dbQry, "Employee_Pk", System.Data.DbType.String, Employee_Pk);
                GARRERIAMain.DbMain.LoadDataSet(dbQry, mDataSet, "Employee");
            }
        }


        /// <summary>
        /// Returns "" for any name not handled below and, for the employee fields, when no row was
        /// loaded.
        /// </summary>
        public override String GetParameter(string paraname)
        {
            String company_code = GARRERIAMain.SystemVars[GARRERIA.ShareBusiness.SystemIniVariables.CompanyCode].ToString();
            DataRow row = null;

            // Every employee field below is keyed by this first row only.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                row = mDataSet.Tables[mTableName].Rows[0];
            }

            switch (paraname)
            {
                // These seven variables come straight from SystemVars, trimmed, and do not depend
                // on loaded data.
                case "TITLE":
                    return GARRERIAMain.SystemVars["TITLE"].ToString().Trim();
                case "EMPLOYEE_ID":
                    return GARRERIAMain.SystemVars["EMPLOYEE_ID"].ToString().Trim();
                case "PROJECT_NAME":
                    return GARRERIAMain.SystemVars["PROJECT_NAME"].ToString().Trim();
                case "SIGNATURE":
                    return GARRERIAMain.SystemVars["SIGNATURE"].ToString().Trim();
                case "GROUP_PK":
                    return GARRERIAMain.SystemVars["GROUP_PK"].ToString().Trim();
                case "DEPARTMENT_PK":
                    return GARRERIAMain.SystemVars["DEPARTMENT_PK"].ToString().Trim();
                case "TEAM":
                    return GARRERIAMain.SystemVars["TEAM"].ToString().Trim();
                // Emits a placeholder tag rather than a value; for company code "C1" and Pr_key 5
                // this yields <emp id='C1_5' field='DEPARTMENT' />.
                case "DEPARTMENT":
                    if (row != null)
                    {
                        String emp_content = String.Concat(company_code, "_", row["Pr_key"].ToString());
                        return String.Concat("<emp id='", emp_content, "' field='DEPARTMENT' />");
                    }
                    else
                        return "";
                case "DIVISION":
                    if (row != null)
                    {
                        String emp_content = String.Concat(company_code, "_", row["Pr_key"].ToString());
                        return String.Concat("<emp id='", emp_content, "' field='DIVISION' />");
                    }
                    else
                        return "";
                case "POSITION_NAME":
                    if (row != null)
                    {
                        String emp_content = String.Concat(company_code, "_", row["Pr_key"].ToString());
                        return String.Concat("<emp id='", emp_content, "' field='POSITION_NAME' />");
                    }
                    else
                        return "";
                case "EMPLOYEE_NAME":
                    if (row != null)
                    {
                        String emp_content = String.Concat(company_code, "_", row["Pr_key"].ToString());
                        return String.Concat("<emp id='", emp_content, "' field='EMPLOYEE_NAME' />");
                    }
                    else
                        return "";
                // Uses "-" instead of "_" as the separator, so the same inputs give id 'C1-5'.
                case "SYMBOL_NAME":
                    if (row != null)
                    {
                        String emp_content = String.Concat(company_code, "-", row["Pr_key"].ToString());
                        return String.Concat("<emp id='", emp_content, "' field='SYMBOL_NAME' />");
                    }
                    else
                        return "";
                // Like SYMBOL_NAME, but also adds a title attribute holding the localized
                // "SYMBOL_NAME_OLD" resource text.
                case "SYMBOL_NAME_OLD":
                    if (row != null)
                    {
                        String emp_content = String.Concat(company_code, "-", row["Pr_key"].ToString());
                        return String.Concat("<emp id='", emp_content, "' field='SYMBOL_NAME_OLD' title='", GARRERIAMain.ResourceManager.GetString("SYMBOL_NAME_OLD").ToString(), "' />");
                    }
                    else
                        return "";
            }

            // Reached only by names that match no case.
            return "";
        }

        /// <summary>
        /// Lists the 13 variable names, each of which has its own case in GetParameter.
        /// </summary>
        public override List<String> GetVarList()
        {
            String[] var = { "TITLE", "EMPLOYEE_ID", "PROJECT_NAME", "SIGNATURE", "GROUP_PK", "DEPARTMENT_PK", "TEAM", "DEPARTMENT", "DIVISION", "POSITION_NAME", "EMPLOYEE_NAME", "SYMBOL_NAME", "SYMBOL_NAME_OLD" };
            return new List<string>(var);
        }
    }
}
