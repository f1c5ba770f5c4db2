/*
 * Fills an HTML report template for one KPI evaluation record. A constructor stores the record
 * key, loads the matching row from v_ins_evaluation into the shared dataset, and only then calls
 * LoadParameter. GetParameter turns each placeholder name into text or HTML, reading system
 * variables or the first loaded row. GetVarList lists the same ten placeholder names that the
 * switch in GetParameter handles.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Net;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Evaluation_Kpi_New : TemplateHtm
    {
        /// <summary>
        /// Key of the evaluation record; LoadData parses its string form as a Guid, so it must hold
        /// a Guid value or its text.
        /// </summary>
        public object Pr_key = string.Empty;
        public bool Is_Cross;

        public Rpt_Evaluation_Kpi_New(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "Rpt_Evaluation_Kpi_New")
        {
            Report_File_Name = "Rpt_Evaluation_Kpi_New.htm";

            Pr_key = pr_key;

            // Data is loaded before LoadParameter so the dataset already holds the evaluation row.
            LoadData(null);

            LoadParameter();
        }
        public Rpt_Evaluation_Kpi_New(GARRERIAMain garreriaMain, object pr_key, bool is_cross) : base(garreriaMain, "Rpt_Evaluation_Kpi_New")
        {
            Report_File_Name = "Rpt_Evaluation_Kpi_New.htm";

            Pr_key = pr_key;
            this.Is_Cross = is_cross;
            LoadData(null);

            LoadParameter();
        }

        /// <summary>
        /// This overload stores a condition but leaves Pr_key at its default, which LoadData still
        /// parses.
        /// </summary>
        public Rpt_Evaluation_Kpi_New(GARRERIAMain garreriaMain, string condition) : base(garreriaMain, "Rpt_Evaluation_Kpi_New")
        {
            Report_File_Name = "Rpt_Evaluation_Kpi_New.htm";

            this.Condittion = condition;

            LoadData(null);

            LoadParameter();
        }

        /// <summary>
        /// Queries by Pr_key through a bound Guid parameter, fills mDataSet under mTableName, and
        /// exposes that table through DataTable; the data argument is not read.
        /// </summary>
        public void LoadData(DataTable data)
        {

            string sql = "SELECT * FROM v_ins_evaluation where pr_key= @Pr_key";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_key", System.Data.DbType.Guid, System.Guid.Parse(Pr_key.ToString()));
            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, mTableName);

            DataTable = mDataSet.Tables[TableName];

        }

        /// <summary>
        /// Returns the value of one placeholder; any name not matched falls through to an empty
        /// string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            // Image sources are this path with the record key appended directly, with no
            // separator, so the configured path must already end with one.
            string strPath = $"{GARRERIAMain.SystemVars["FilePath"]}";

            DataRow row = null;
            // Only the first row is used; with no rows, every row-based placeholder returns an
            // empty string.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                row = mDataSet.Tables[mTableName].Rows[0];
            }

            switch (paraname)
            {
                case "PRO_KEY_IMG":
                    return $"{GARRERIAMain.SystemVars["PRO_KEY_IMG"].ToString().Trim()}";

                case "PRO_KEY_LOGO":
                    return $"{GARRERIAMain.SystemVars["PRO_KEY_LOGO"].ToString().Trim()}";

                case "CompanyName":
                    return $"{GARRERIAMain.SystemVars["CompanyName"].ToString().Trim()}";

                case "CompanyAddress":
                    return $"{GARRERIAMain.SystemVars["CompanyAddress"].ToString().Trim()}";

                // SignImg reads the EmployeImg system variable and SignImgou reads OUImg, so
                // placeholder and variable names differ here.
                case "SignImg":
                    return $"{GARRERIAMain.SystemVars["EmployeImg"].ToString().Trim()}";

                case "SignImgou":
                    return $"{GARRERIAMain.SystemVars["OUImg"].ToString().Trim()}";

                case "Group_Company_Name":
                    return $"{GARRERIAMain.SystemVars["GroupCompanyName"].ToString().Trim()}";

                case "Path_Image_ORG":
                    if (row != null)
                    {
                        // Builds a 700x700 chart image followed by the period and the employee
                        // name.
                        string html = @"<img src='{0}{1}' style='z-index:10000; object-fit: contain;height: 700px;width:700px'><p>{2} - {3}</p><p>{4}</p>";
                        object[] args = new object[5];
                        args[0] = strPath;
                        args[1] = row["Pr_key"];
                        // Dates are written as day/month/year with two-digit day and month, so the
                        // fifth of January shows as 05/01 and then the four-digit year.
                        args[2] = Convert.ToDateTime(row["from_date"]).ToString("dd/MM/yyyy");
                        args[3] = Convert.ToDateTime(row["to_date"]).ToString("dd/MM/yyyy");
                        // Only the employee name is HTML-encoded; the path, key and dates are
                        // inserted as they are.
                        args[4] = WebUtility.HtmlEncode(Convert.ToString(row["employee_name"]));
                        var html2 = string.Format(html, args);
                        return string.Concat("<div style='z-index:10000;'>", html2, "</div>");
                    }
                    else
                        return "";
                case "Path_Image":
                    if (row != null)
                    {
                        string html2 = string.Empty;
                        // The image size depends on kpi_type: ORG gives 300x440, SECOND gives
                        // 600x600, and every other type gets the 700x700 image with period and
                        // name.
                        if (row["kpi_type"].ToString() == "ORG")
                        {
                            html2 = string.Format(@"<img src='{0}{1}' style='z-index:10000; object-fit: contain;height: 300px;width:440px'>", strPath, row["Pr_key"]);
                        }
                        else if (row["kpi_type"].ToString() == "SECOND")
                        {
                            html2 = string.Format(@"<img src='{0}{1}' style='z-index:10000; object-fit: contain;height: 600px;width:600px'>", strPath, row["Pr_key"]);
                        }
                        else if (row["kpi_type"].ToString() != "CROSS" || GARRERIAMain.Customer != CustomerType.Customer01)
                        {
                            string html = @"<img src='{0}{1}' style='z-index:10000; object-fit: contain;height: 700px;width:700px'><p>{2} - {3}</p><p>{4}</p>";
                            object[] args = new object[5];
                            args[0] = strPath;
                            args[1] = row["Pr_key"];
                            args[2] = Convert.ToDateTime(row["from_date"]).ToString("dd/MM/yyyy");
                            args[3] = Convert.ToDateTime(row["to_date"]).ToString("dd/MM/yyyy");
                            args[4] = WebUtility.HtmlEncode(Convert.ToString(row["employee_name"]));
                            html2 = string.Format(html, args);
                        }
                        string[] parts = new string[5];
                        parts[0] = "<div style='z-index:10000;'>";
                        parts[1] = html2;
                        parts[2] = "<p>";
                        // The localized caption, looked up under Path_Image with "Evaluation
                        // chart" passed as the second argument, is appended whichever branch ran.
                        parts[3] = GARRERIAMain.ResourceManager.GetLocalizedText("Path_Image", "Evaluation chart").ToString();
                        parts[4] = "</p></div>";
                        return string.Concat(parts);
                    }
                    else
                        return "";
                case "Path_Image_Second":
                    if (row != null)
                    {
                        string html = @"<img src='{0}{1}' style='z-index:10000; object-fit: contain;height: 700px;width:700px'><p>{2} - {3}</p><p>{4}</p>";
                        object[] args = new object[5];
                        args[0] = strPath;
                        args[1] = row["Pr_key"];
                        args[2] = Convert.ToDateTime(row["from_date"]).ToString("dd/MM/yyyy");
                        args[3] = Convert.ToDateTime(row["to_date"]).ToString("dd/MM/yyyy");
                        args[4] = WebUtility.HtmlEncode(Convert.ToString(row["employee_name"]));
                        var html2 = string.Format(html, args);
                        // Same markup as Path_Image_ORG, plus a trailing line break.
                        return string.Concat("<div style='z-index:10000;'>", html2, "</div><br/>");
                    }
                    else
                        return "";
            }


            return "";
        }



        /// <summary>
        /// Each name here has a matching case in GetParameter, so adding a placeholder means
        /// changing both lists.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] names = new string[10];
            names[0] = "PRO_KEY_LOGO";
            names[1] = "SignImg";
            names[2] = "SignImgou";
            names[3] = "Group_Company_Name";
            names[4] = "CompanyAddress";
            names[5] = "PRO_KEY_IMG";
            names[6] = "CompanyName";
            names[7] = "Path_Image_ORG";
            names[8] = "Path_Image_Second";
            names[9] = "Path_Image";
            return new List<string>(names);
        }
    }
}
