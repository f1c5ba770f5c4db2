/*
 * Builds the job production detail email report from detail rows filtered by either one pr_key or
 * a caller-supplied SQL condition. Each constructor sets the report name and the filter, runs
 * InitData to load the rows into the shared mDataSet, and then calls LoadParameter. InitData adds
 * WHERE and ORDER BY clauses to the column text from LoadSql. GetParameter answers template
 * placeholders from system variables and the first loaded row, and GetVarList names those
 * placeholders.
 */
using System; using System.Diagnostics; using System.Windows.Forms; using System.Net.Http; using System.Collections.Generic; using System.Data.Common; using System.Data.SqlClient; using System.Linq; using System.IO; using System.Text; using System.Threading.Tasks; using GARRERIA.Base.Systems; using System.Data; using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Job_Production_Detail_Email : TemplateHtm
    {

        /// <summary>
        /// Starts as an empty string, so InitData finds no key when the condition constructor is
        /// used.
        /// </summary>
        public object Pr_key = string.Empty;  
        /// <summary>
        /// Filters by this key, which is bound as the pr_key parameter; InitData runs before
        /// LoadParameter.
        /// </summary>
        public Rpt_Job_Production_Detail_Email(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "Rpt_Job_Production_Detail_Email.html")
        {
            Report_File_Name = "Rpt_Job_Production_Detail_Email";
            Pr_key = pr_key;  
            InitData(null);
            LoadParameter();
        }

        /// <summary>
        /// The condition is raw SQL placed after WHERE, and it is used only while Pr_key is empty.
        /// </summary>
        public Rpt_Job_Production_Detail_Email(GARRERIAMain garreriaMain, string condition) : base(garreriaMain, "Rpt_Job_Production_Detail_Email.html")
        {
            Report_File_Name = "Rpt_Job_Production_Detail_Email";
            Condittion = condition;  
            InitData(null);
            LoadParameter();
        }
       
        private void InitData(System.Data.DataTable table)
        {
            string sql = string.Empty;
            DbCommand dbCM = null;
            sql = LoadSql();
            // An empty key with no condition means no filter, so all detail rows load, ordered by pr_key.
            if (Pr_key.ToString() != string.Empty)
            {
                // When a key is present it takes priority, and any condition is ignored.
                sql = sql + " WHERE pr_mnth_detail.pr_key = " + GARRERIAMain.BuildParameterName("pr_key");
            }
            else if (Condittion != null && Condittion.ToString() != string.Empty)
            {
                sql = sql + " WHERE " + Condittion.ToString();
            }
            // ORDER BY is added after whichever filter was chosen, or straight after the column
            // text when there is no filter.
            sql = sql + " ORDER BY pr_mnth_detail.pr_key";
            dbCM = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // pr_key is always added, even when no WHERE uses it; the string-key constructor
            // leaves Pr_key as an empty string, so the query is filtered by the condition instead.
            GARRERIAMain.DbMain.AddInParameter(dbCM, "pr_key", DbType.String, Pr_key);
            // Fills the table named TableName inside mDataSet, which DataTable then points to.
            GARRERIAMain.DbMain.LoadDataSet(dbCM, mDataSet, TableName);
            DataTable = mDataSet.Tables[TableName];
          

        }

        private string LoadSql()
        {
            return "/*@COLUMNS*/, /*@APPROVAL_USER*/, CASE M3.[VALUE] WHEN '"
                + Hr_Job_Status.DRAFT + "' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("DRAFT", "Draft")
                + "' WHEN '" + Hr_Job_Status.PENDING + "' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("PENDING", "Pending")
                + "' WHEN '" + Hr_Job_Status.ACCEPTED + "' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("ACCEPTED", "Accepted")
                + "' WHEN '" + Hr_Job_Status.REJECTED + "' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("REJECTED", "Rejected")
                + "' WHEN '" + Hr_Job_Status.COMPLETED + "' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("COMPLETED", "Completed")
                + "' END AS STATUS_DESC/*@ADDITIONAL_REASON*/";
        }

        public override string GetParameter(string paraname)
        {
            // The language code becomes the prefix of the PRINT_DATE value.
            string data = GARRERIAMain.SystemVars.GetSystemVar("LANGUAGE_CODE").ToString();
            System.Data.DataRow drow = null;
            // An empty table leaves drow null, so PRINT_DATE returns an empty string.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                drow = mDataSet.Tables[mTableName].Rows[0];
            }
            switch(paraname)
             {
            
                case "COMPANY_ADDRESS":      return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString().Trim();
                case "COMPANY_EMAIL":      return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_EMAIL").ToString().Trim();
                case "COMPANY_NAME":      return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY":      return GARRERIAMain.SystemVars.GetSystemVar("COMPANY").ToString().Trim();
                case "COMPANY_TEL":      return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_TEL").ToString().Trim();
                case "COMPANY_TAX":      return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_TAX").ToString().Trim();
                case "COMPANY_FAX":      return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_FAX").ToString().Trim();
                case "PRINT_DATE":
                    {
                        if (drow != null)
                        {
                            // For example, language code en and PR_KEY 42 give "PRK_PRINT_DATE:
                            // en_42;".
                            string vl = data + "_" + drow["PR_KEY"].ToString();
                            return "PRK_PRINT_DATE: " + vl + ";";
                        }
                        return "";

                    }
            }
            // Any name not matched above returns an empty string.
            return "";
        }


        public override List<string> GetVarList()
        { 
            // These names match the cases that GetParameter handles.
            string[] vars = new string[] { "COMPANY_ADDRESS", "COMPANY_EMAIL", "COMPANY_NAME", "COMPANY", "COMPANY_TEL", "COMPANY_TAX", "COMPANY_FAX", "PRINT_DATE" };
            return (new List<string>(vars));
        }

        
    }
}
