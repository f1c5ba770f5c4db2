/*
 * Supplies the placeholder values for a plain-text release-announcement email built on
 * TemplateHtm. Each constructor stores its inputs, fills the mDataSet table named by mTableName
 * through LoadData, and only then calls the base LoadParameter. GetParameter resolves each
 * placeholder name to a string. It draws on system variables, the first loaded release row, the
 * optional job row, and a PLANJOBSEAT row matched to that job. GetVarList returns the placeholder
 * names the template can use.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Base.Systems;
using System.Net.Mail;
using System.Data;
using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.TempHtml
{
    /// <summary>
    /// อีเมล์ แจ้ง ประกาศ ผลการสรรหา แบบ TEXT
    /// </summary>
    public class Rpt_Email_Release_Text : TemplateHtm
    {
        /// <summary>
        /// Bound as the EMAIL_RELEASE_KEY query parameter; it stays null when the constructor is
        /// given a ready table.
        /// </summary>
        private object pr_key;
        private DataTable dt;
        /// <summary>
        /// Read by the "F" placeholder; _dr holds the same row and is what enables the PLANJOBSEAT
        /// lookup in GetParameter.
        /// </summary>
        private DataRow rowJob;
        private DataRow _dr;


        /// <summary>
        /// With a table supplied, pr_key stays null and LoadData merges a copy of the table instead
        /// of querying.
        /// </summary>
        public Rpt_Email_Release_Text(GARRERIAMain garreriaMain, System.Data.DataTable dt)
            : base(garreriaMain, "Rpt_Email_Release")
        {
            this.dt = dt;
            this.Report_File_Name = "Rpt_Email_Release.cs";
            this.LoadData(dt);
            this.LoadParameter();
        }
        /// <summary>
        /// Without a job row, rowJob and _dr stay null, so "F" and every seat-based placeholder
        /// resolve to an empty string.
        /// </summary>
        public Rpt_Email_Release_Text(GARRERIAMain garreriaMain, object pr_key)
            : base(garreriaMain, "Rpt_Email_Release")
        {
            this.pr_key = pr_key;
            this.Report_File_Name = "Rpt_Email_Release.cs";
            this.LoadData(null);
            this.LoadParameter();
        }
        /// <summary>
        /// rowJob and _dr are set to the same row, so this constructor alone makes both the job
        /// name and the seat columns available.
        /// </summary>
        public Rpt_Email_Release_Text(GARRERIAMain garreriaMain, object pr_key, DataRow rowJob)
            : base(garreriaMain, "Rpt_Email_Release")
        {
            this.pr_key = pr_key;
            this.rowJob = rowJob;
            this.Report_File_Name = "Rpt_Email_Release.cs";
            this._dr = rowJob;
            // LoadData must run before LoadParameter, because GetParameter reads
            // mDataSet.Tables[mTableName] and would find no table otherwise.
            this.LoadData(null);
            this.LoadParameter();
        }

        /// <summary>
        /// When a table is given its rows are used directly. Otherwise the query is filtered by
        /// pr_key, so which release row is loaded depends on the key given to the constructor.
        /// </summary>
        private void LoadData(DataTable dt)
        {
            string sql = @"/*LoadTemplateReport_Email_ReleasePlanJob*/ 
SELECT *
FROM TM_EMAIL_RELEASE
WHERE 1=1 AND TM_EMAIL_RELEASE.EMAIL_RELEASE_KEY = :EMAIL_RELEASE_KEY";

            if (dt != null)
            {
                // Merging a renamed copy puts the rows under mTableName, where GetParameter looks,
                // and leaves the caller's table and its name unchanged.
                DataTable copy = dt.Copy();
                copy.TableName = this.mTableName;
                this.mDataSet.Merge(copy);
                this.DataTable = this.mDataSet.Tables[this.TableName];
                return;
            }


            DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The key is sent as a string parameter whatever its runtime type, and it fills the
            // :EMAIL_RELEASE_KEY placeholder in the query above.
            this.GARRERIAMain.DbMain.AddInParameter(dbCmd, "EMAIL_RELEASE_KEY", DbType.String, pr_key);
            // Rows are loaded into mDataSet under mTableName, the same table the supplied-table
            // branch fills.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, mDataSet, mTableName);

            this.DataTable = this.mDataSet.Tables[this.TableName];
        }
        public override string GetParameter(string paraname)
        {
            // plan_name is the base for every link below. Only trailing spaces are trimmed, so
            // "abc  " becomes "abc". If reading the variable throws, it stays empty and the links
            // start with a bare path.
            string plan_name = string.Empty;
            try
            {
                string company_name = this.GARRERIAMain.SystemVars.GetSystemVar("SYSCOMPANYNAME").ToString();
                plan_name = company_name.TrimEnd(new char[] { ' ' });
            }
            catch (Exception ex) { }

            // subdistrict is read the same way and is used only as the base of the URL that the
            // "KLAS" share link wraps.
            string subdistrict = string.Empty;
            try
            {
                string company_name = this.GARRERIAMain.SystemVars.GetSystemVar("SYSCOMPANYSUBDISTRICT").ToString();
                subdistrict = company_name.TrimEnd(new char[] { ' ' });
            }
            catch (Exception ex) { }

            // Only the first loaded release row is used. With no rows, ed stays null and every
            // link placeholder returns an empty string.
            DataRow ed = null;
            if (this.mDataSet.Tables[this.mTableName].Rows.Count > 0)
            {
                ed = this.mDataSet.Tables[this.mTableName].Rows[0];
            }
            // A seat row is looked for only when a job row was given. The first PLANJOBSEAT row
            // whose PJ_KEY matches is taken, and single quotes are doubled so a key O'1 becomes
            // the filter PJ_KEY = 'O''1'.
            DataRow dseat = null;
            if (_dr != null)
            {
                if (this.mDataSet.Tables["PLANJOBSEAT"].Rows.Count > 0)
                {
                    DataRow[] seatrow = this.mDataSet.Tables["PLANJOBSEAT"].Select(string.Format("PJ_KEY = '{0}'", _dr["PJ_KEY"].ToString().Replace("'", "''")));
                    if (seatrow.Length > 0)
                    {
                        dseat = seatrow[0];
                    }

                }
            }

            // A null name skips the switch and returns an empty string.
            if (paraname != null)
            {
                switch (paraname)
                {
                    case "COMPANY_NAME":
                        // System-variable placeholders are read fresh on every call and trimmed at
                        // both ends, unlike plan_name, which trims only trailing spaces.
                        return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                    case "COMPANY_TEL":
                        return this.GARRERIAMain.SystemVars.GetSystemVar("SYSCOMPANYTELEPHONE").ToString().Trim();
                    case "COMPANY_FAX":
                        return this.GARRERIAMain.SystemVars.GetSystemVar("SYSCOMPANYFAX").ToString().Trim();
                    case "EXDATE":
                        return this.GARRERIAMain.SystemVars.GetSystemVar("SYSCOMPANYADDRESS").ToString().Trim();
                    case "EXDA":
                        return this.GARRERIAMain.SystemVars.GetSystemVar("SYSTEMSYSNAME").ToString().Trim();
                    case "SYSNAME":
                        return this.GARRERIAMain.SystemVars.GetSystemVar("SYSNAME").ToString().Trim();
                    case "LICENSE_CONTROL":
                        return this.GARRERIAMain.SystemVars.GetSystemVar("LICENSE_CONTROL").ToString().Trim();
                    case "DATETIME":
                        // The current local time is formatted with the thread's current culture,
                        // so the text varies with server settings.
                        return System.DateTime.Now.ToString();
                    case "COMPANY_ADDRESS_2":
                        if (ed != null)
                        {
                            // This is the only placeholder that points at ReleaseDownload.aspx;
                            // the others use ReleaseView.aspx.
                            return plan_name + "/ReleaseDownload.aspx?key=" + ed["PJ_KEY"].ToString();
                        }
                        return "";
                    case "C":
                        if (ed != null)
                        {
                            return plan_name + "/ReleaseView.aspx?key=" + ed["PJ_KEY"].ToString();
                        }
                        return "";
                    case "F":
                        if (rowJob == null)
                        {
                            return "";
                        }
                        return rowJob["PJ_NAME"].ToString();
                    case "D":
                        if (ed != null)
                        {
                            string val = plan_name + "/ReleaseView.aspx?key=" + ed["PJ_KEY"].ToString();
                            // "D", "M", "Y" and "COMP_NAME" all wrap the same view URL in an
                            // anchor and differ only in the link text.
                            return "<a href=\"" + val + "\">View</a>";
                        }
                        return "";
                    case "M":
                        if (ed != null)
                        {
                            string val = plan_name + "/ReleaseView.aspx?key=" + ed["PJ_KEY"].ToString();
                            return "<a href=\"" + val + "\">Open</a>";
                        }
                        return "";
                    case "Y":
                        if (ed != null)
                        {
                            string val = plan_name + "/ReleaseView.aspx?key=" + ed["PJ_KEY"].ToString();
                            return "<a href=\"" + val + "\">Detail</a>";
                        }
                        return "";
                    case "COMP_NAME":
                        if (ed != null)
                        {
                            string val = plan_name + "/ReleaseView.aspx?key=" + ed["PJ_KEY"].ToString();
                            return "<a href=\"" + val + "\">Result</a>";
                        }
                        return "";
                    case "KLAS":
                        if (ed != null)
                        {
                            // The inner view URL is escaped as one data value, so its "/", "?" and
                            // "=" become percent codes. For key 5, the share link carries the
                            // subdistrict base plus "/ReleaseView.aspx?key=5" in encoded form.
                            string target = System.Uri.EscapeDataString(subdistrict + "/ReleaseView.aspx?key=" + ed["PJ_KEY"].ToString());
                            string val = plan_name + "/Share.aspx?url=" + target;
                            return "<a href=\"" + val + "\">Share</a>";
                        }
                        return "";
                    case "PJM":
                    case "PJT":
                    case "COMPANY_ADDRESS_SHORT":
                    case "COMPANY_SUB_DISTRICT":
                    case "COMPANY_ADDRESS_SUBDISTRICT":
                    case "COMPANY_ADDRESS_DISTRICT":
                    case "COMPANY_ADDRESS_PROVINCE":
                    case "COMPANY_ADDRESS_ZIPCODE":
                    case "EXAMPLAN_NAME":
                    case "RECEIPT_DATE_TIME":
                        // Each of these names is also the column read from the matched seat row;
                        // with no seat row the result is empty.
                        if (dseat != null)
                        {
                            return dseat[paraname].ToString();
                        }
                        return string.Empty;
                }
            }
            // Any name without a case here, including list entries such as "E" and "SYSLOGO",
            // resolves to an empty string.
            return "";
        }
        public override List<string> GetVarList()
        {
            // A new list is built on each call, so callers can change it without affecting later
            // calls.
            List<string> TmpCollection = new List<string>();

            string[] VarListCollection = new string[]{
        "COMPANY_NAME",
        "COMPANY_TEL",
        "COMPANY_FAX",
        "EXDATE",
        "EXDA",
        "SYSNAME",
        "LICENSE_CONTROL",
        "SYSLOGO",
        "DATETIME",
        "COMPANY_ADDRESS_2",
        "C",
        "E",
        "F",
        "D",
        "M",
        "Y",
        "COMP_NAME",
        "KLAS",
        "PJM",
        "PJT",
        "COMPANY_ADDRESS_SHORT",
        "COMPANY_SUB_DISTRICT",
        "COMPANY_ADDRESS_SUBDISTRICT",
        "COMPANY_ADDRESS_DISTRICT",
        "COMPANY_ADDRESS_PROVINCE",
        "COMPANY_ADDRESS_ZIPCODE",
        "EXAMPLAN_NAME",
        "RECEIPT_DATE_TIME"
            };
            TmpCollection.AddRange(VarListCollection);
            return TmpCollection;
        }
    }
}
