/*
 * Prepares the values for an HTML email template by loading employee rows from a database view and
 * answering placeholder names with values. The constructor fills a dataset table first and then
 * calls LoadParameter. GetParameter reads system settings, the one-time value passed in, or the
 * first loaded row. That row decides whether the two link placeholders return text. GetVarList
 * lists the placeholder names this class answers.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Employee_Signature : TemplateHtm
    {
        private string _pr_key = string.Empty;
        private string _website_url = string.Empty;
        private string _otp = string.Empty;
        public Rpt_Email_Employee_Signature(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string Pr_Key, object OTP) : base(garreriaMain, "Rpt_Email_Employee_Signature")
        {
            this.Report_File_Name = "Rpt_Email_Employee_Signature.html";
            this._pr_key = Pr_Key.ToString();
            // A null OTP becomes an empty string, so the "witness" placeholder returns "" instead
            // of throwing.
            _otp = OTP == null ? string.Empty : OTP.ToString();
            // LoadData runs before LoadParameter so the dataset table is already filled when
            // parameter values are read.
            this.LoadData();
            this.LoadParameter();
        }
        public override void LoadData()
        {
            string sSql = string.Empty;
            System.Data.Common.DbCommand Sqlcommand;
            sSql = "SELECT * FROM ViewHrPerEmployee";
            // Each Replace acts only where the query text holds the marker. The last Replace
            // strips any marker still left, so none reaches the database.
            if (!string.IsNullOrEmpty(this._pr_key))
            {
                sSql = sSql.Replace("/**WHERE**/", "AND [Pr_Key] = @Pr_Key");
            }
            if (!string.IsNullOrEmpty(this.Condittion))
            {
                sSql = sSql.Replace("/**WHERE**/", "AND " + this.Condittion);
            }
            sSql = sSql.Replace("/**WHERE**/", "");
            Sqlcommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            this.GARRERIAMain.DbMain.AddInParameter(Sqlcommand, "Pr_Key", DbType.Guid, this._pr_key);
            // Existing rows are cleared first so a reload replaces them rather than adding to
            // them.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(Sqlcommand, mDataSet, mTableName);
            this.DataTable = mDataSet.Tables[TableName];
        }
        public override string GetParameter(string paraname)
        {
            // The site URL is read on every call, whatever placeholder name is asked for.
            string _WebSiteURL = this.GARRERIAMain.SystemVars["WebSiteURL"].ToString();
            DataRow oRow = null;
            // Only the first row is used. If the table is empty, oRow stays null and both link
            // placeholders return "".
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                oRow = mDataSet.Tables[mTableName].Rows[0];
            }
            switch (paraname)
            {
                case "pr_corporationName":
                    return this.GARRERIAMain.SystemVars["pr_corporationName"].ToString().Trim();
                case "pr_corporationName2":
                    return this.GARRERIAMain.SystemVars["pr_corporationName2"].ToString().Trim();
                case "pr_corporationName3":
                    return this.GARRERIAMain.SystemVars["pr_corporationName3"].ToString().Trim();
                case "pr_siteAddress":
                    return this.GARRERIAMain.SystemVars["pr_siteAddress"].ToString().Trim();
                case "pr_siteAddress2":
                    return this.GARRERIAMain.SystemVars["pr_siteAddress2"].ToString().Trim();
                case "pr_siteWebsite":
                    return this.GARRERIAMain.SystemVars["pr_siteWebsite"].ToString().Trim();
                case "pr_siteMail":
                    return this.GARRERIAMain.SystemVars["pr_siteMail"].ToString().Trim();
                case "witness":
                    return _otp;
                case "Ma_ChamCong_login":
                    if (oRow != null)
                    {
                        string sql = _WebSiteURL + "/**ParaSql**/";
                        return "/**SysLinkCode**/" + sql + "Pr_Corp=3546&Key=";
                    }
                    return "";
                case "NhanVienXinNghi_login":
                    if (oRow != null)
                    {
                        string sql = _WebSiteURL + "/**ParaSql**/";
                        return "/**SysLinkCode**/" + sql + "Mode=user&Key=";
                    }
                    return "";

                // Unknown placeholder names return an empty string rather than raising an error.
                default:
                    return "";
            }
        }
        public override List<string> GetVarList()
        {
            // A new list is built on each call, so a caller may change it without affecting later
            // calls.
            string[] sLst = {"pr_corporationName", "pr_corporationName2", "pr_corporationName3", "pr_siteAddress", "pr_siteAddress2"
                                ,"Ma_ChamCong_login", "NhanVienXinNghi_login", "witness"};
            return new List<string>(sLst);
        }
    }
}
