/*
 * Fills the placeholders of an HTML email template from one job record. Each constructor stores a
 * job key (and, in one overload, a job row), runs LoadData to fill the shared mDataSet, and only
 * then calls LoadParameter. LoadData reads the job by its GUID key into the main table and, when
 * the job is found, a second result named "Table1" with position details. GetParameter reads the
 * dataset on every call and maps each placeholder name to a string, building link and marker text
 * from system path settings and the job key. GetVarList gives the placeholder names the template
 * may use.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Json_Data : TemplateHtm
    {
        /// <summary>
        /// Job key that LoadData turns into a GUID and uses for the main lookup; the values built
        /// from it also use the loaded row's pr_key.
        /// </summary>
        object mID;
        DataTable _xdt;
        /// <summary>
        /// Job row from the three-argument constructor; request_no reads from it, and it stays null
        /// in the other overloads.
        /// </summary>
        DataRow _xrow;
        /// <summary>
        /// Holds the same row as _xrow, but GetParameter uses it differently: when set, its pr_key
        /// selects the matching "Table1" row instead of the first one.
        /// </summary>
        DataRow _xrow2;
        public Rpt_Email_Json_Data(GARRERIAMain garreriaMain, DataTable dt)
            : base(garreriaMain, "Html/Email_Json.html")
        {
            _xdt = dt;
            Report_File_Name = "Email_Json.html";
            LoadData(dt);
            LoadParameter();
        }

        public Rpt_Email_Json_Data(GARRERIAMain garreriaMain, object pr_key)
            : base(garreriaMain, "Html/Email_Json.html")
        {
            mID = pr_key;
            Report_File_Name = "Email_Json.html";
            LoadData(null);
            LoadParameter();
        }

        /// <summary>
        /// The only overload that sets both job-row fields, so it is the only one where request_no
        /// can be non-empty and where the "Table1" row is matched by key.
        /// </summary>
        public Rpt_Email_Json_Data(GARRERIAMain garreriaMain, object pr_key, DataRow rowJob)
            : base(garreriaMain, "Html/Email_Json.html")
        {
            mID = pr_key;
            _xrow = rowJob;
            Report_File_Name = "Email_Json.html";
            _xrow2 = rowJob;
            LoadData(null);
            LoadParameter();
        }

        /// <summary>
        /// Loads data only from mID and ignores the dtx argument. Guid.Parse throws when mID's text
        /// is not a GUID.
        /// </summary>
        private void LoadData(DataTable dtx)
        {
            string sqlCmd = "org_Job_SELPK";
            System.Data.Common.DbCommand com = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);

            // The key goes in as a Guid here, while the second query below receives keys as plain
            // strings taken from the loaded row.
            GARRERIAMain.DbMain.AddInParameter(com, "pr_key", DbType.Guid, Guid.Parse(mID.ToString()));

            GARRERIAMain.DbMain.LoadDataSet(com, mDataSet, mTableName);
            DataTable = mDataSet.Tables[TableName];

            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DataRow row = mDataSet.Tables[mTableName].Rows[0];

                // The second query runs only when the job was found, so "Table1" exists only then;
                // GetParameter checks for it and leaves the position fields empty when it is absent.
                sqlCmd = "org_Job_LoadWIterm_Letter 0, @pr_key, @das_cpn_key, ''";
                com = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
                // Both keys come from the first row of the main result, not from mID, so the
                // second query uses the values stored on the record.
                GARRERIAMain.DbMain.AddInParameter(com, "pr_key", DbType.String, row["pr_key"].ToString());
                GARRERIAMain.DbMain.AddInParameter(com, "das_cpn_key", DbType.String, row["das_cpn_key"].ToString());
                GARRERIAMain.DbMain.LoadDataSet(com, mDataSet, "Table1");
            }
        }

        public override string GetParameter(string paraname)
        {
            // Both path settings are read again on every call. A failed lookup is swallowed and
            // leaves the path empty, so links then start directly with their marker text.
            string dsn_webuploadtemp = "";
            try
            {
                dsn_webuploadtemp = this.GARRERIAMain.SystemVars.GetSystemVar("DSN_WEBUPLOADTEMP").ToString().TrimEnd(new char[] { '\\' });
            }
            catch (Exception) { }

            string dsn_webuploadjobletter = "";
            try
            {
                dsn_webuploadjobletter = this.GARRERIAMain.SystemVars.GetSystemVar("DSN_WEBUPLOADJOBLETTER").ToString().TrimEnd(new char[] { '\\' });
            }
            catch (Exception) { }

            DataRow rowMain = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                rowMain = mDataSet.Tables[mTableName].Rows[0];
            }

            DataRow rowSub1 = null;

            // With a job row, the "Table1" row whose pr_key equals that row's pr_key is used.
            // Without one, the first row is taken. If no row matches, rowSub1 stays null and every
            // position field below returns an empty string.
            if (_xrow2 != null)
            {
                if (mDataSet.Tables.Contains("Table1") && mDataSet.Tables["Table1"].Rows.Count > 0)
                {
                    var rows = mDataSet.Tables["Table1"].Select(string.Format("pr_key = '{0}'", this._xrow2["pr_key"]));
                    if (rows.Length > 0)
                    {
                        rowSub1 = rows[0];
                    }
                }
            }
            else
            {
                if (mDataSet.Tables.Contains("Table1") && mDataSet.Tables["Table1"].Rows.Count > 0)
                {
                    rowSub1 = mDataSet.Tables["Table1"].Rows[0];
                }
            }
            switch (paraname)
            {
                case "company_name":
                    // The company values are not wrapped in try blocks like the path settings, so
                    // any error from these lookups or from ToString reaches the caller.
                    return this.GARRERIAMain.SystemVars.GetSystemVar("company_name").ToString().Trim();
                case "company_address":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("address").ToString().Trim();
                case "company_phone":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("phone").ToString().Trim();
                case "company_fax":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("fax").ToString().Trim();
                case "company_email":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("email").ToString().Trim();
                case "logo":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("logo").ToString().Trim();
                case "tax_code":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("tax_code").ToString().Trim();

                case "em_title":
                    if (rowMain != null)
                    {
                        return string.Concat(dsn_webuploadtemp, "filelink", rowMain["pr_key"].ToString());
                    }
                    else
                    {
                        return "";
                    }
                case "em_body":
                    if (rowMain != null)
                    {
                        return string.Concat(dsn_webuploadtemp, "bodylink", rowMain["pr_key"].ToString());
                    }
                    else
                    {
                        return "";
                    }
                case "em_fullpath":
                    if (rowMain != null)
                    {
                        string f_em_title = string.Concat(dsn_webuploadtemp, "filelink", rowMain["pr_key"].ToString());
                        // Wraps the same text as em_title between "jsonvalue" and a field-name
                        // suffix. The pag_* cases below repeat this with their own suffixes, so
                        // the template gets a marker naming both the file and the field.
                        return string.Concat("jsonvalue", f_em_title, "fullpath");
                    }
                    else
                    {
                        return "";
                    }

                case "curdate":
                    // Uses the current culture's default date and time format, so the text changes
                    // with the machine's settings.
                    return DateTime.Now.ToString();
                case "request_no":
                    if (_xrow == null)
                    {
                        return "";
                    }
                    else
                    {
                        return _xrow["request_no"].ToString();
                    }
                case "pag_fullname":
                    if (rowMain != null)
                    {
                        string f_em_body = string.Concat(dsn_webuploadtemp, "filelink", rowMain["pr_key"].ToString());
                        return string.Concat("jsonvalue", f_em_body, "pag_fullname");
                    }
                    else
                    {
                        return "";
                    }
                case "pag_posname":
                    if (rowMain != null)
                    {
                        string f_em_body = string.Concat(dsn_webuploadtemp, "filelink", rowMain["pr_key"].ToString());
                        return string.Concat("jsonvalue", f_em_body, "pag_posname");
                    }
                    else
                    {
                        return "";
                    }
                case "pag_email":
                    if (rowMain != null)
                    {
                        string f_em_body = string.Concat(dsn_webuploadtemp, "filelink", rowMain["pr_key"].ToString());
                        return string.Concat("jsonvalue", f_em_body, "pag_email");
                    }
                    else
                    {
                        return "";
                    }
                case "em_view":
                    if (rowMain != null)
                    {
                        // The letter path is percent-encoded as a whole, so characters such as
                        // backslash and colon become %5C and %3A before the result is placed after
                        // the temp path and "viewlink".
                        string f_letter = Uri.EscapeDataString(string.Concat(dsn_webuploadjobletter, "filelink", rowMain["pr_key"].ToString()));
                        string f_view = string.Concat(dsn_webuploadtemp, "viewlink", f_letter);
                        return string.Concat("jsonvalue", f_view, "viewpath");
                    }
                    else
                    {
                        return "";
                    }

                case "w_pspt_key":
                    if (rowSub1 != null)
                    {
                        // Position fields are taken straight from the chosen "Table1" row, and a
                        // DBNull column value becomes an empty string through ToString.
                        return rowSub1["w_pspt_key"].ToString();
                    }
                    return string.Empty;
                case "w_status":
                    if (rowSub1 != null)
                    {
                        return rowSub1["w_status"].ToString();
                    }
                    return string.Empty;
                case "w_employername":
                    if (rowSub1 != null)
                    {
                        return rowSub1["w_employername"].ToString();
                    }
                    return string.Empty;
                case "cap_title":
                    if (rowSub1 != null)
                    {
                        return rowSub1["cap_title"].ToString();
                    }
                    return string.Empty;
                case "dpm_title":
                    if (rowSub1 != null)
                    {
                        return rowSub1["dpm_title"].ToString();
                    }
                    return string.Empty;
                case "lev_title":
                    if (rowSub1 != null)
                    {
                        return rowSub1["lev_title"].ToString();
                    }
                    return string.Empty;
                case "bag_title":
                    if (rowSub1 != null)
                    {
                        return rowSub1["bag_title"].ToString();
                    }
                    return string.Empty;
                case "pos_remark":
                    if (rowSub1 != null)
                    {
                        return rowSub1["pos_remark"].ToString();
                    }
                    return string.Empty;
                case "pos_number":
                    if (rowSub1 != null)
                    {
                        return rowSub1["pos_number"].ToString();
                    }
                    return string.Empty;
                case "wb_fmonth":
                    if (rowSub1 != null)
                    {
                        return rowSub1["wb_fmonth"].ToString();
                    }
                    return string.Empty;
            }

            // Any name with no case above returns an empty string, including "note" and "remark",
            // which GetVarList does list.
            return "";
        }
        /// <summary>
        /// Get Var List
        /// </summary>
        /// <returns>Variable List</returns>
        public override List<string> GetVarList()
        {
            // Lists every placeholder the template may contain, grouped as company settings, job
            // and email values, and position fields from "Table1".
            string[] v = { "company_name", "company_address", "company_phone",
                "company_fax", "company_email", "logo", "tax_code", "note",

                "curdate", "em_body", "em_title", "remark", "request_no",
                "em_fullpath", "pag_fullname", "pag_posname", "pag_email", "em_view",

                "w_pspt_key","w_status","w_employername",
                "cap_title","dpm_title","lev_title","bag_title",
                "pos_remark","pos_number","wb_fmonth"
            };

            // A new list is built on each call, so a caller can change it without affecting later
            // calls.
            return new List<string>(v);
        }
    }
}
