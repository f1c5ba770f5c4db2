/*
 * Builds the data and placeholder values for an HTML report of one employee evaluation. The
 * constructor loads the evaluation row by its key into the shared mDataSet, then runs a joined
 * query that adds employee, organisation and position details under a second table name.
 * GetParameter answers template placeholders. Company fields come from system variables, while the
 * link placeholders read the first evaluation row's language and id to build anchor tags that
 * point at report files. GetVarList lists the placeholder names offered to the template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TR;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.TempHtml
{
    /// <summary>
    /// Bản in html bien ban danh gia nv
    /// </summary>
    public class Rpt_Evaluation_Protocol : TemplateHtm
    {
        private object mPr_Key;
        private Job_Planning mClsJob;
        private DateTime mDate = DateTime.Today;
        private string mObjName = "";
        private string mDtName = "";
        #region <<--- Constructors --->>
        /// <summary>
        /// Passes a fixed template key to the base class. LoadData runs before LoadParameter, so
        /// mDataSet already holds the evaluation row when parameters are loaded.
        /// </summary>
        public Rpt_Evaluation_Protocol(GARRERIAMain garreriaMain, string pr_key)
            : base(garreriaMain, "RPT_HTML_TEMPLATE1")
        {
            this.mPr_Key = pr_key;
            Report_File_Name = "Rpt_Evaluation_Protocol";
            this.LoadData(null);
            LoadParameter();
        }
        #endregion
        private void LoadData(DataTable dataInput)
        {
            string tsql = "select * from dbo.Hr_Evaluation where Evaluation_Id=@pr_key";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(tsql);
            // The key is converted through its string form, so a pr_key that is not GUID text
            // makes Guid.Parse throw a FormatException before any query runs.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@pr_key", DbType.Guid, Guid.Parse(mPr_Key.ToString()));
            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, mTableName);
            DataTable = mDataSet.Tables[TableName];
            // The key must match an existing evaluation; with no row, Rows[0] throws, and the
            // second query is never reached.
            DataRow row = DataTable.Rows[0];
            // Joins the evaluated employee (Object_Code) and the employee in the row's Code column
            // to their position history. The WHERE clause tests both e and de, so a result row
            // survives only when each history period contains the evaluation date. An open
            // End_Date counts as running up to the current time. An employee with no such period
            // therefore removes the row, even though the joins are left joins.
            tsql = @"select b.Code Obj_Code, b.Name Obj_Name,b.Install_On, c.Name Install_Name, f.Code Obj_Pos,f.Name Obj_Pos_Name, g.Code Resolution , g.Name Resolution_Name, dt.Code Dt_Code, dt.Name Dt_Name,ddt.Code Dt_Pos,ddt.Name Dt_Pos_Name 
                        from Hr_Evaluation a
                        left join Hr_Employee b on b.Code=a.Object_Code
                        left join Sys_Org c on c.Code=b.Install_On
                        left join dbo.Hr_Employee_PosHis e on e.Employee_Id=b.Employee_Id
                        left join Ad_Position f on f.Position_Id=e.Position_Id
                        left join Sys_Ad_Data g on g.Data_Id=e.Resolution_Id
                        left join Hr_Employee dt on dt.Code=a.Code
                        left join dbo.Hr_Employee_PosHis de on de.Employee_Id=dt.Employee_Id
                        left join Ad_Position ddt on ddt.Position_Id=de.Position_Id
                        where Evaluation_Id=@evaluation_id and (@eval_date between e.Begin_Date and ISNULL(e.End_Date,GETDATE())) and (@eval_date between de.Begin_Date and ISNULL(de.End_Date,GETDATE()))";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(tsql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@evaluation_id", DbType.Guid, row["Evaluation_Id"]);
            // The evaluation date taken from the first query's row is what selects the position
            // history period in both date filters.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@eval_date", DbType.DateTime, row[FieldNames.EvalDate]);
            // Stored under its own table name, so the evaluation table read by GetParameter keeps
            // its single source row.
            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, "Rpt_Evaluation_Protocol");

        }
        public override string GetParameter(string paraname)
        {
            // The default language is used as the leading folder of every link path built below.
            string strlang = GARRERIAMain.SystemVars.GetSystemVar("DefaultLanguage").ToString();
            DataRow row = null;
            string strfile = string.Empty;
            // When the evaluation table is empty, row stays null and every link placeholder
            // returns an empty string.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                row = mDataSet.Tables[mTableName].Rows[0];
            }
            switch (paraname)
            {
                case "date":
                    return GARRERIAMain.SystemVars.GetSystemVar("date").ToString().Trim();
                case "comadd":
                    return GARRERIAMain.SystemVars.GetSystemVar("comadd").ToString().Trim();
                case "comfax":
                    return GARRERIAMain.SystemVars.GetSystemVar("comfax").ToString().Trim();
                case "comtel":
                    return GARRERIAMain.SystemVars.GetSystemVar("comtel").ToString().Trim();
                case "comname":
                    return GARRERIAMain.SystemVars.GetSystemVar("comname").ToString().Trim();
                case "comcode":
                    return GARRERIAMain.SystemVars.GetSystemVar("comcode").ToString().Trim();
                case "comweb":
                    return GARRERIAMain.SystemVars.GetSystemVar("comweb").ToString().Trim();
                case "gendat":
                    // Uses the local time at the moment of the call with the current culture's
                    // default format.
                    DateTime dt = DateTime.Now;
                    return dt.ToString();
                // Picks the protocol file that matches the row's language. For example, with
                // strlang "en", a language of "vi" and id X, the path is
                // "en/Report/Rpt_Evaluation_Protocol_vi.jrxml" followed directly by X. Any
                // language other than vi or en leaves strfile empty, so the anchor still renders,
                // with an empty href.
                case "$GENDATE":
                    if (row != null)
                    {
                        string language = row["Language"].ToString();
                        if (language == "vi")
                        {
                            strfile = string.Concat(strlang, "/Report/Rpt_Evaluation_Protocol_vi.jrxml", row["EVALUATION_ID"].ToString());
                        }
                        else if (language == "en")
                        {
                            strfile = string.Concat(strlang, "/Report/Rpt_Evaluation_Protocol_en.jrxml", row["EVALUATION_ID"].ToString());
                        }
                        // The link text comes from the localized resource for the same placeholder
                        // name, in the "template" group.
                        string[] alsPara = { "<a href=\"", strfile, "\">",
                                            GARRERIAMain.ResourceManager.GetLocalizedText("$GENDATE", "template").ToString(),
                                            "</a>" };
                        return string.Concat(alsPara);
                    }
                    return "";
                // Returns a link only for Vietnamese evaluations; any other language gives an
                // empty string.
                case "$GENDATE_VI":
                    if (row != null)
                    {
                        if (row["Language"].ToString() == "vi")
                        {
                            strfile = string.Concat(strlang, "/Report/Rpt_Evaluation_Result_vi.jrxml", row["EVALUATION_ID"].ToString());
                            string[] alsPara = { "<a href=\"", strfile, "\">",
                                                GARRERIAMain.ResourceManager.GetLocalizedText("$GENDATE", "template").ToString(),
                                                "</a>" };
                            return string.Concat(alsPara);
                        }
                    }
                    return "";
                // Follows the same language choice as $GENDATE, but uses the evaluation form file
                // and its own localized caption.
                case "$evaluate":
                    if (row != null)
                    {
                        string language = row["Language"].ToString();
                        if (language == "vi")
                        {
                            strfile = string.Concat(strlang, "/Report/Rpt_Evaluation_Form_vi.jrxml", row["EVALUATION_ID"].ToString());
                        }
                        else if (language == "en")
                        {
                            strfile = string.Concat(strlang, "/Report/Rpt_Evaluation_Form_en.jrxml", row["EVALUATION_ID"].ToString());
                        }
                        string[] alsPara = { "<a href=\"", strfile, "\">",
                                            GARRERIAMain.ResourceManager.GetLocalizedText("$evaluate", "template").ToString(),
                                            "</a>" };
                        return string.Concat(alsPara);
                    }
                    return "";
                // Always builds the path from the Vietnamese form file, whatever the row's
                // language.
                case "$view":
                    if (row != null)
                    {
                        strfile = string.Concat(strlang, "/Report/Rpt_Evaluation_Form_vi.jrxml", row["EVALUATION_ID"].ToString());
                        string[] alsPara = { "<a href=\"", strfile, "\">",
                                            GARRERIAMain.ResourceManager.GetLocalizedText("$view", "template").ToString(),
                                            "</a>" };
                        return string.Concat(alsPara);
                    }
                    return "";
            }
            // Any placeholder name without a case here yields an empty string, not an error.
            return "";
        }

        /// <summary>
        /// Only the names in this list that also have a case in GetParameter produce text. The
        /// others, such as "$date" or "$comname", resolve to an empty string.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] alsPara = { "date", "comadd", "comfax", "comtel", "comname", "comcode", "comweb", "$}", "gendat",
                                "$date", "$comadd", "$comfax", "$comtel", "$comname", "$gendat",
                                "$view", "$evaluate", "$GENDATE", "$GENDATE_VI" };
            return new List<string>(alsPara);
        }
    }
}
