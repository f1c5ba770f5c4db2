/*
 * Builds the values for an HTML recruitment-register email template from one stored-procedure
 * result. Each constructor sets the report file name and a selection (a key or a condition
 * string), then calls LoadData before LoadParameter. LoadData fills a table in mDataSet.
 * GetParameter then answers each name that GetVarList returns, either from system variables or
 * from the first row of mTableName.
 */
namespace GARRERIA.HRMBusiness.TempHtml
{
    using GARRERIA.Base.Systems;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using System.Net;
    using System.Text;

    public class Rpt_Email_Recruitment_Register : TemplateHtm
    {
        /// <summary>
        /// Starts as an empty string, so the condition constructor, which leaves it unchanged,
        /// sends LoadData down the condition branch. A non-empty key takes precedence over any
        /// condition.
        /// </summary>
        public object Pr_key = string.Empty;
        public Rpt_Email_Recruitment_Register(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "rpt_cms_Recruitment_Register_Email")
        {
            Report_File_Name = "Personal_MSRG.txt";
            Pr_key = pr_key;

            // The argument is null because LoadData ignores it and always queries the database.
            LoadData(null);
            LoadParameter();
        }
        public Rpt_Email_Recruitment_Register(GARRERIAMain garreriaMain, string condition) : base(garreriaMain, "rpt_cms_Recruitment_Register_Email")
        {
            Report_File_Name = "Personal_MSRG.txt";
            this.Condittion = condition;

            LoadData(null);
            LoadParameter();
        }
        public void LoadData(DataTable data)
        {
            string cmdStr = string.Empty;
            string prKey = null;
            cmdStr = "EXEC [dbo].[spr_cms_Recruitment_Register_Email]";
            // With a key, the command text becomes "EXEC
            // [dbo].[spr_cms_Recruitment_Register_Email] @IDX", and the key is bound as a string
            // parameter below.
            if (Pr_key.ToString() != string.Empty)
            {
                prKey = Pr_key?.ToString();
                cmdStr += " @IDX";
            }
            else if (this.Condittion != string.Empty)
            {
                // The condition is appended directly after the procedure name, so it must supply
                // its own leading space, as the key branch does with " @IDX".
                cmdStr += this.Condittion;
            }
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(cmdStr);
            // prKey stays null unless the key branch ran, so @IDX is bound only when it appears in
            // the command text.
            if (prKey != null)
            {
                GARRERIAMain.DbMain.AddInParameter(command, "@IDX", DbType.String, prKey);
            }
            // Fills mDataSet under TableName and exposes that table through DataTable.
            GARRERIAMain.DbMain.LoadDataSet(command, mDataSet, TableName);
            DataTable = mDataSet.Tables[TableName];
        }

        /// <summary>
        /// hàm lấy tham số
        /// </summary>
        /// <param name="paraname"></param>
        /// <returns></returns>
        public override string GetParameter(string paraname)
        {
            string dateFortmat = GARRERIAMain.SystemVars.GetSystemVar("CONFIG_LOCALE").ToString();
            DataRow drSelect = null;
            // With no rows, drSelect stays null and every row-based case below returns an empty
            // string.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                drSelect = mDataSet.Tables[mTableName].Rows[0];
            }
            switch (paraname)
            {
                // The cases match the 13 names from GetVarList one for one. Some names read a
                // system variable with a different name, such as Evaluation_T1 reading
                // TRANS_NAME_VN.
                case "Evaluation_T0":
                    return GARRERIAMain.SystemVars.GetSystemVar("Evaluation_T0").ToString().Trim();
                case "Evaluation_T1":
                    return GARRERIAMain.SystemVars.GetSystemVar("TRANS_NAME_VN").ToString().Trim();
                case "Evaluation_T22":
                    return GARRERIAMain.SystemVars.GetSystemVar("CURRENT_AGENT").ToString().Trim();
                case "Evaluation_T23":
                    return GARRERIAMain.SystemVars.GetSystemVar("CURRENT_GROUP").ToString().Trim();
                case "Evaluation_T32":
                    return GARRERIAMain.SystemVars.GetSystemVar("Evaluation_T32").ToString().Trim();
                case "Evaluation_T2":
                    return GARRERIAMain.SystemVars.GetSystemVar("Evaluation_T2").ToString().Trim();
                case "Evaluation_T31":
                    return GARRERIAMain.SystemVars.GetSystemVar("CURRENT_GROUP_NAME").ToString().Trim();
                case "Evaluation_T3":
                    // Evaluation_T3 and Image_Logo_Elrenix return the same encoded link.
                    if (drSelect != null)
                    {
                        var link = GetEncodedLink(drSelect);
                        return string.Concat("", link, "");
                    }
                    return "";
                case "Image_Logo_Elrenix":
                    if (drSelect != null)
                    {
                        var link = GetEncodedLink(drSelect);
                        return string.Concat("", link, "");
                    }
                    return "";
                case "Image_Logo_Elrenix_jpg":
                    if (drSelect != null)
                    {
                        var link = GetImageUrl(drSelect);
                        return string.Concat("", link, "");
                    }
                    return "";
                case "Employee_Name_vn":
                    if (drSelect != null)
                    {
                        var link = GetHtmlLink(drSelect);
                        return string.Concat("", link, "");
                    }
                    return "";
                case "Employee_Name_en":
                    if (drSelect != null)
                    {
                        var link = GetHtmlLink(drSelect);
                        return string.Concat("", link, "");
                    }
                    return "";
                case "Employee_Name_jp":
                    if (drSelect != null)
                    {
                        var link = GetHtmlLink(drSelect);
                        return string.Concat("", link, "");
                    }
                    return "";
            }
            // Unknown parameter names yield an empty string rather than an error.
            return "";
        }

        /// <summary>
        /// hàm lay danh sách tham số
        /// </summary>
        /// <returns></returns>
        public override List<string> GetVarList()
        {
            // The array size must match the number of names assigned below, or unassigned slots
            // would be returned as null entries.
            string[] lstVar = new string[13];
            lstVar[0] = "Evaluation_T0";
            lstVar[1] = "Evaluation_T1";
            lstVar[2] = "Evaluation_T22";
            lstVar[3] = "Evaluation_T23";
            lstVar[4] = "Evaluation_T31";
            lstVar[5] = "Evaluation_T32";
            lstVar[6] = "Evaluation_T2";
            lstVar[7] = "Evaluation_T3";
            lstVar[8] = "Image_Logo_Elrenix";
            lstVar[9] = "Image_Logo_Elrenix_jpg";
            lstVar[10] = "Employee_Name_vn";
            lstVar[11] = "Employee_Name_en";
            lstVar[12] = "Employee_Name_jp";
            return new List<string>(lstVar);
        }
        /// <summary>
        /// Joins the CONFIG_LOCALE value, the last name and the first name with no separators, then
        /// HTML-encodes the whole result. A name containing "&amp;" therefore comes back as
        /// "&amp;amp;".
        /// </summary>
        private string GetHtmlLink(DataRow drSelect)
        {
            string baseUrl = GARRERIAMain.SystemVars.GetSystemVar("CONFIG_LOCALE").ToString();
            return WebUtility.HtmlEncode(string.Format("{0}{1}{2}", baseUrl, drSelect["Emp_Last_Name_VN"], drSelect["Emp_First_Name_VN"]));
        }
        /// <summary>
        /// Ignores the row and returns the CONFIG_LOCALE value followed by a fixed image path.
        /// </summary>
        private string GetImageUrl(DataRow drSelect) => GARRERIAMain.SystemVars.GetSystemVar("CONFIG_LOCALE").ToString() + "DataClass/image/Efund_ManagementByDevXpress.png";
        /// <summary>
        /// Only the joined names are Base64-encoded, and the prefix is left as is. For example,
        /// last name "Le" and first name "An" give the UTF-8 bytes of "LeAn", which encode to
        /// "TGVBbg==".
        /// </summary>
        private string GetEncodedLink(DataRow drSelect) => string.Concat(GARRERIAMain.SystemVars.GetSystemVar("CONFIG_LOCALE").ToString(), "", Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}{1}", drSelect["Emp_Last_Name_VN"], drSelect["Emp_First_Name_VN"]))));
    }
}
