/*
 * Builds the data and placeholder values for an HTML e-mail template about a timekeeping error
 * request. Each constructor stores its filter (a key list or a condition string) and then runs
 * V_solvetable. That method loads header rows from cat_type into mDataSet and, when a first row
 * exists, loads matching HRM_SUMMARY_TK rows into a "SUMMARY_TK" table. LoadParameter runs only
 * after that. GetParameter then resolves each placeholder name from system variables, the first
 * header row or a summary row, and GetVarList returns the names it answers. The dataset is the
 * state shared between loading and resolving, so the query must run before any parameter is read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Hr_Request_Err_TimeKeeping : TemplateHtm
    {
        /// <summary>
        /// Optional row from the second constructor. When it is present, GetParameter picks the
        /// summary row whose TK_CD equals this row's MA_CC instead of the first summary row.
        /// </summary>
        private DataRow rowTransfer;
        /// <summary>
        /// Key list that V_solvetable appends as an IN filter. The default empty string, which the
        /// condition constructor keeps, adds no key filter.
        /// </summary>
        public object Pr_key = string.Empty;

        /// <summary>
        /// Pr_key is assigned before V_solvetable because the query reads it. LoadParameter comes
        /// last so it sees the loaded dataset.
        /// </summary>
        public Rpt_Email_Hr_Request_Err_TimeKeeping(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "Rpt_Email_Hr_Request_Err_TimeKeeping")
        {
            Report_File_Name = "Htm/Rpt_Email_Hr_Request_Err_TimeKeeping.html";
            Pr_key = pr_key;
            V_solvetable(null);
            this.LoadParameter();
        }

        /// <summary>
        /// Same as the key constructor, but it also keeps a row for the summary lookup. The row is
        /// stored before loading, though only GetParameter reads it.
        /// </summary>
        public Rpt_Email_Hr_Request_Err_TimeKeeping(GARRERIAMain garreriaMain, object pr_key, DataRow rowTransf) : base(garreriaMain, "Rpt_Email_Hr_Request_Err_TimeKeeping")
        {
            Report_File_Name = "Htm/Rpt_Email_Hr_Request_Err_TimeKeeping.html";
            Pr_key = pr_key;
            rowTransfer = rowTransf;
            V_solvetable(null);
            this.LoadParameter();
        }

        /// <summary>
        /// Filters by a raw condition string and leaves Pr_key empty, so only Condittion shapes the
        /// WHERE clause.
        /// </summary>
        public Rpt_Email_Hr_Request_Err_TimeKeeping(GARRERIAMain garreriaMain, string condition) : base(garreriaMain, "Rpt_Email_Hr_Request_Err_TimeKeeping")
        {
            Report_File_Name = "Htm/Rpt_Email_Hr_Request_Err_TimeKeeping.html";
            Condittion = condition;
            V_solvetable(null);
            this.LoadParameter();
        }

        /// <summary>
        /// The dtTable argument is not read. Results go into mDataSet under TableName, and
        /// DataTable is pointed at that table.
        /// </summary>
        private void V_solvetable(DataTable dtTable)
        {
            DbCommand dbCommand = null;

            // The select list formats dates with the DefaultConvertTimestamp style from SystemVars
            // and inserts the DictionaryReport value column name under several _disp aliases. It
            // also translates Buview_name for the current culture through F_Translate, and ToText
            // joins the pieces into one statement.
            string[] myarray = new string[]
            {
                "Select vh.Pr_key, vh.Code, vh.Cd_type,",
                "vh.Param_cd1, vh.Param_cd2, vh.Param_cd3, vh.Param_cd4, vh.Param_cd5, vh.Param_cd6, vh.Param_cd7, vh.Param_cd8, vh.Param_cd9, vh.Param_cd10,",
                $"CONVERT(NVARCHAR(20), vh.{DictionaryReport.GetValueColumnName}) as {DictionaryReport.GetValueColumnName}, CONVERT(NVARCHAR(20), vh.{DictionaryReport.GetValueColumnName}) {DictionaryReport.GetValueColumnName}_disp, {DictionaryReport.GetValueColumnName}2, {DictionaryReport.GetValueColumnName}2 {DictionaryReport.GetValueColumnName}2_disp, {DictionaryReport.GetValueColumnName}3, vh.{DictionaryReport.GetValueColumnName}3 {DictionaryReport.GetValueColumnName}3_disp,",
                $"convert(nvarchar(10),vh.Valid_fm,{GARRERIAMain.SystemVars["DefaultConvertTimestamp"]}) as Valid_fm_disp, convert(nvarchar(10),vh.Valid_to,{GARRERIAMain.SystemVars["DefaultConvertTimestamp"]}) as Valid_to_disp,",
                "Vh.Status, Vh.Note, Vh.UD1, Vh.UD2, Vh.UD3, Vh.Ctrl_stus, Vh.Tms, Vh.User_id, vh.Org_code,",
                "vh.Approval_stus, Vh.Approval_stus_cmt, convert(nvarchar(20),Vh.Approval_date," + GARRERIAMain.SystemVars["DefaultConvertTimestamp"] + ") as Approval_date, Vh.Approver, Vh.Approval_no, Vh.App_stus, Vh.App_stus_cmt, Vh.App_no,",
            $"convert(nvarchar(20),Vh.Approve_dt1,{GARRERIAMain.SystemVars["DefaultConvertTimestamp"]}) as Approve_dt1, convert(nvarchar(20),Vh.Approve_dt2,{GARRERIAMain.SystemVars["DefaultConvertTimestamp"]}) as Approve_dt2, convert(nvarchar(20),Vh.Approve_dt3,{GARRERIAMain.SystemVars["DefaultConvertTimestamp"]}) as Approve_dt3, Vh.Approve_usr1, Vh.Approve_usr2, Vh.Approve_usr3,",
                $"Vh.Instance_cd, convert(nvarchar(20),Vh.Run_date,{GARRERIAMain.SystemVars["DefaultConvertTimestamp"]}) as Run_date, vh.Run_user, Vh.Template_cd, FD.Buview_name,",
                $"dbo.F_Translate(Fd.Buview_name,'{GARRERIAMain.CurrentCulture}','VN') as Buview_name_disp",
                "from cat_type vh",
                "Left join Mdata_func_determine as FD on Vh.Task_id=FD.Pr_key",
            };

            var strSql = myarray.ToText();

            // A leading "AND " is stripped so a condition written as a continuation still forms a
            // valid WHERE. For example, "  AND Status='1'" trims to "AND Status='1'" and becomes "
            // WHERE Status='1'".
            if (Condittion !=  String.Empty)
            {
                var cond = Condittion.TrimStart();
                strSql += " WHERE " + (cond.StartsWith("AND ") ? cond.Substring(4) : cond);
            }

            // The key filter is always appended with "And", so it relies on a WHERE clause already
            // added from the condition.
            if (Pr_key.ToString() != String.Empty)
            {
                strSql = strSql + " And Vh.Pr_key in (" + Functions.PopulateString(Pr_key.ToString()) + ")";
            }

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, TableName);
            DataTable = mDataSet.Tables[TableName];

            // The summary query only runs when the header query returned a row, so "SUMMARY_TK"
            // may be absent from the dataset, and GetParameter checks for it with Contains. Its
            // values are bound as parameters from that row's MA_CC and HR2_TEN, and the NOLOCK
            // hint reads without taking shared locks.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                var drhrRequest = mDataSet.Tables[mTableName].Rows[0];
                strSql =
                    "Select TK_CD,DES_VI from HRM_SUMMARY_TK WITH (Nolock) WHERE TK_CD=@Tk_cd and DES_VI=@Des_vi";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Tk_cd", DbType.String, drhrRequest["MA_CC"].ToString());
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Des_vi", DbType.String, drhrRequest["HR2_TEN"].ToString());
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, "SUMMARY_TK");
            }
        }

        /// <summary>
        /// Rebuilds userName, hidden2, the header row and the summary row on every call, then maps
        /// the name to a string. Unknown names and missing rows give an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string userName = string.Empty;
            // A failure reading or trimming the system variable is swallowed. userName then stays
            // empty, and the link cases build a path without a base.
            try
            {
                userName = GARRERIAMain.SystemVars[SystemVarsDefine.Canhan1].ToString().TrimEnd(Char.Parse(""));
            }
            catch (Exception ex)
            {
                // ignored
            }
            
            string hidden2 = string.Empty;
            // Same guarded read for hidden2, which only the ERR_DATE case uses as the base of its
            // inner target.
            try
            {
                hidden2 = GARRERIAMain.SystemVars[SystemVarsDefine.Nvpb_name].ToString().TrimEnd(Char.Parse(""));
            }
            catch (Exception ex)
            {
                // ignored
            }

            
            DataRow drTable = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                drTable = mDataSet.Tables[mTableName].Rows[0];
            }

            DataRow drTimeKeeping = null;
            // With a transferred row, the summary row must match that row's MA_CC; if none
            // matches, drTimeKeeping stays null and the summary placeholders return empty. Without
            // a transferred row, the first summary row is used.
            if (rowTransfer != null)
            {
                if (mDataSet.Tables.Contains("SUMMARY_TK") && mDataSet.Tables["SUMMARY_TK"].Rows.Count > 0)
                {
                    var drSummary =
                        mDataSet.Tables["SUMMARY_TK"].Select("TK_CD='" + rowTransfer["MA_CC"] + "'");
                    if (drSummary.Length > 0)
                    {
                        drTimeKeeping = drSummary[0];
                    }
                }
            }
            else if (mDataSet.Tables.Contains("SUMMARY_TK") && mDataSet.Tables["SUMMARY_TK"].Rows.Count > 0)
            {
                drTimeKeeping = mDataSet.Tables["SUMMARY_TK"].Rows[0];
            }

            switch (paraname)
            {
                // These system-variable cases read SystemVars without the try blocks used above,
                // so a null entry would make ToString throw here.
                case "URL":
                        return  GARRERIAMain.SystemVars[SystemVarsDefine.Canhan1].ToString().Trim();
                case "EMAIL":
                        return GARRERIAMain.SystemVars[SystemVarsDefine.Email_system].ToString().Trim();
                case "PHONE":
                        return GARRERIAMain.SystemVars[SystemVarsDefine.Org_phone_system].ToString().Trim();
                case "NVPB_NAME":
                    return GARRERIAMain.SystemVars[SystemVarsDefine.Nvpb_name].ToString().Trim();
                case "NVPB_PHONE":
                        return GARRERIAMain.SystemVars[SystemVarsDefine.Nvpb_phone].ToString().Trim();
                case "ORG_NAME":
                    return GARRERIAMain.SystemVars["ORG_NAME"].ToString().Trim();
                case "ORG_ADDRESS":
                    return GARRERIAMain.SystemVars["ORG_ADDRESS"].ToString().Trim();
                case "TEMPLATE_INFO_REQUEST_ERR_VI":
                    // Each link case joins userName, a path and the header row's MA_CC, then wraps
                    // the result in an anchor with a fixed caption. For example, userName "base"
                    // and MA_CC "42" give href "base/Request?Pr_key=42".
                    if (drTable != null)
                    {
                        var result_vi = userName + "/Request?Pr_key=" + drTable["MA_CC"].ToString();
                        return @"<a href=""" + result_vi + @""">Approve</a>";
                    }
                    return "";
                case "TEMPLATE_INFO_REQUEST_ERR_TEA":
                    if (drTable != null)
                    {
                        var result_tea = userName + "/Request?Pr_key=" + drTable["MA_CC"].ToString();
                        return @"<a href=""" + result_tea + @""">Reject</a>";
                    }
                    return "";
                case "TEMPLATE_INFO_REQUEST_ERR_MAN":
                    if (drTable != null)
                    {
                        var result_man = userName + "/Request?Pr_key=" + drTable["MA_CC"].ToString();
                        return @"<a href=""" + result_man + @""">View</a>";
                    }
                    return "";
                case "TEMPLATE_INFO_REQUEST_ERR_SIG":
                    if (drTable != null)
                    {
                        var result_sig = userName + "/Request?Pr_key=" + drTable["MA_CC"].ToString();
                        return @"<a href=""" + result_sig + @""">Cancel</a>";
                    }
                    return "";
                // The ORG and BRANCH cases point at /Approve rather than /Request, with the same
                // MA_CC key.
                case "TEMPLATE_INFO_REQUEST_ERR_ORG":
                    if (drTable != null)
                    {
                        var result_org = userName + "/Approve?Pr_key=" + drTable["MA_CC"].ToString();
                        return @"<a href=""" + result_org + @""">Approve</a>";
                    }
                    return "";
                case "TEMPLATE_INFO_REQUEST_ERR_BRANCH":
                    if (drTable != null)
                    {
                        var result_branch = userName + "/Approve?Pr_key=" + drTable["MA_CC"].ToString();
                        return @"<a href=""" + result_branch + @""">Reject</a>";
                    }
                    return "";
                case "ERR_DATE":
                    if (drTable != null)
                    {
                        // The inner target is escaped with Uri.EscapeDataString, so its "/", "?"
                        // and "=" become %2F, %3F and %3D and survive as one ReturnUrl value. The
                        // inner target starts from hidden2, while the outer login link starts from
                        // userName.
                        var p1 = Uri.EscapeDataString(hidden2 + "/Approve?Pr_key=" + drTable["MA_CC"].ToString());
                        var p2 = userName + "/Login?ReturnUrl=" + p1;
                        return @"<a href=""" + p2 + @""">Open</a>";
                    }
                    return "";
                // Each summary case copies one column from drTimeKeeping as text, or returns empty
                // when no summary row was chosen.
                case "CATEGORY_SORT":
                    if (drTimeKeeping != null)
                    {
                        return drTimeKeeping["CATEGORY_SORT"].ToString();
                    }
                    return string.Empty;
                case "HR2_TEN":
                    if (drTimeKeeping != null)
                    {
                        return drTimeKeeping["HR2_TEN"].ToString();
                    }
                    return string.Empty;
                case "HR_OT_START_DATE":
                    if (drTimeKeeping != null)
                    {
                        return drTimeKeeping["HR_OT_START_DATE"].ToString();
                    }
                    return string.Empty;
                case "HR_OT_END_DATE":
                    if (drTimeKeeping != null)
                    {
                        return drTimeKeeping["HR_OT_END_DATE"].ToString();
                    }
                    return string.Empty;
                case "PERSON_NM":
                    if (drTimeKeeping != null)
                    {
                        return drTimeKeeping["PERSON_NM"].ToString();
                    }
                    return string.Empty;
                case "EMPLOYEE":
                    if (drTimeKeeping != null)
                    {
                        return drTimeKeeping["EMPLOYEE"].ToString();
                    }
                    return string.Empty;
                case "HR3_TEN":
                    if (drTimeKeeping != null)
                    {
                        return drTimeKeeping["HR3_TEN"].ToString();
                    }
                    return string.Empty;
                case "CATEGORY_VALUE":
                    if (drTimeKeeping != null)
                    {
                        return drTimeKeeping["CATEGORY_VALUE"].ToString();
                    }
                    return string.Empty;
                case "MA_HR":
                    if (drTimeKeeping != null)
                    {
                        return drTimeKeeping["MA_HR"].ToString();
                    }
                    return string.Empty;
                case "MA_CC":
                    if (drTimeKeeping != null)
                    {
                        return drTimeKeeping["MA_CC"].ToString();
                    }
                    return string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the 24 names GetParameter handles, each with a matching switch case. A new
        /// placeholder needs an entry in both places, or it is never requested or always comes back
        /// empty.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] myarray = {
                "URL",
                "EMAIL",
                "PHONE",
                "NVPB_NAME",
                "NVPB_PHONE",
                "ORG_NAME",
                "ORG_ADDRESS",
                "TEMPLATE_INFO_REQUEST_ERR_VI",
                "TEMPLATE_INFO_REQUEST_ERR_TEA",
                "TEMPLATE_INFO_REQUEST_ERR_MAN",
                "TEMPLATE_INFO_REQUEST_ERR_SIG",
                "TEMPLATE_INFO_REQUEST_ERR_ORG",
                "TEMPLATE_INFO_REQUEST_ERR_BRANCH",
                "ERR_DATE",
                "CATEGORY_SORT",
                "HR2_TEN",
                "HR_OT_START_DATE",
                "HR_OT_END_DATE",
                "PERSON_NM",
                "EMPLOYEE",
                "HR3_TEN",
                "CATEGORY_VALUE",
                "MA_HR",
                "MA_CC"
            };

            return new List<string>(myarray);
        }
    }
}
