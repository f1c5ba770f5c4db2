/*
 * Prepares the data behind an HTML message template for one business travel record and resolves
 * the template's placeholders. Both constructors set the report file name, load the travel header
 * row by key and then the approval list rows tied to that header, all before LoadParameter is
 * called. GetParameter reads the shared DataSet on every call. The first header row supplies
 * signature image links, and one approval list row supplies the role fields. Company and user
 * values come from SystemVars, and GetVarList names the placeholders the template may use.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.HRMBusiness.HR;
namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Msg_Hr_Business_Travel:TemplateHtm
    {
        /// <summary>
        /// Key of the travel header; when null or empty the header query matches no rows, so every
        /// record-based placeholder resolves to an empty string.
        /// </summary>
        private object mPr_key;
        /// <summary>
        /// Optional row whose PR_KEY picks which approval list row feeds the role placeholders;
        /// when null the first list row is used instead.
        /// </summary>
        private DataRow mRowTransf;
        public Rpt_Msg_Hr_Business_Travel(GARRERIAMain garreriaMain, object pr_key):base(garreriaMain, "HR_BUSINESS_TRAVEL")
        {
            this.Report_File_Name = "MSG_HR_BUSINESS_TRAVEL.htm";
            mPr_key = pr_key;
            // The tables are filled here, ahead of LoadParameter, so lookups made after
            // construction find them already loaded.
            LoaddataTable(null);
            LoadParameter();
        }
        public Rpt_Msg_Hr_Business_Travel(GARRERIAMain garreriaMain, object pr_key,DataRow rowTransf) : base(garreriaMain, "HR_BUSINESS_TRAVEL")
        {
            this.Report_File_Name = "MSG_HR_BUSINESS_TRAVEL.htm";
            mPr_key = pr_key;
            mRowTransf = rowTransf;
            // Same loading order as the other constructor; only the stored transfer row differs.
            LoaddataTable(null);
            LoadParameter();
        }
        /// <summary>
        /// Runs the header query into mTableName, then, only if a header row exists, loads its
        /// approval list into a table named TRAVEL_LIST, ordered by POSITION.
        /// </summary>
        private void LoaddataTable(DataTable temHTmtable)
        {
            string sqlCmd = String.Empty;
            DbCommand cmd = null;
            // Columns are joined with '||' string concatenation; the pending and accept codes from
            // Acc_Confirm and their display names are written into the SQL text as quoted
            // literals, the names aliased MALE_CAPTION and FEMAIL_CAPTION.
            sqlCmd = "SELECT PR_KEY,APPROVE_KEY,CAN_BUSINESS_TRAVEL||CAN_NAME||DEPT_NAME||','||PAY_ROLL_ID||' - '||FULL_NAME CAN_BUSINESS_TRAVEL,YEAR_MONTH,\r\n" +
                "P_SEX_ID,'" + Acc_Confirm.ACC_PENDING + "','" + Acc_Confirm.GetName(GARRERIAMain, Acc_Confirm.ACC_PENDING) + "' MALE_CAPTION,\r\n" +
                "P_SEX_ID,'" + Acc_Confirm.ACC_ACCEPT + "','" + Acc_Confirm.GetName(GARRERIAMain, Acc_Confirm.ACC_ACCEPT) + "' FEMAIL_CAPTION,\r\n ";
            // With a key the view is filtered by @PR_KEY; otherwise WHERE 1=0 keeps the column
            // layout but returns no rows, so a null key gives an empty header table and the list
            // query is skipped.
            if (mPr_key != null && mPr_key.ToString() != string.Empty)
            {
                sqlCmd += "UPDATE_INFO_BY,ACC_ACCEPT,'C/O: '||FULL_NAME||' - '||PAY_ROLL_ID PROCESS_BY,ACC_CONFIRM||' '||ACC_BY_NAME CONFIRMED_BY\r\n" +
                    "FROM VW_HR_BUSINESS_TRAVEL WHERE PR_KEY = @PR_KEY ";
            }
            else
            {
                sqlCmd += "UPDATE_INFO_BY,ACC_ACCEPT,'C/O: '||FULL_NAME||' - '||PAY_ROLL_ID PROCESS_BY,ACC_CONFIRM||' '||ACC_BY_NAME CONFIRMED_BY\r\n" +
                    "FROM VW_HR_BUSINESS_TRAVEL WHERE 1=0 ";
            }

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
            GARRERIAMain.DbMain.AddInParameter(cmd, NamedConstants.PR_KEY, DbType.Object, mPr_key);
            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, mTableName);
            // Only the first header row keys the list query, using both its PR_KEY and
            // APPROVE_KEY; when no header row exists TRAVEL_LIST is never created, which is why
            // GetParameter checks that table for null.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DataRow r = mDataSet.Tables[mTableName].Rows[0];
                sqlCmd = "SELECT * FROM VW_HR_BUSINESS_TRAVEL_LIST WHERE BUSINESS_TRAVEL_KEY = @BUSINESS_TRAVEL_KEY AND APPROVE_KEY = @APPROVE_KEY ORDER BY POSITION ASC";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
                GARRERIAMain.DbMain.AddInParameter(cmd, "BUSINESS_TRAVEL_KEY", DbType.Object, r[NamedConstants.PR_KEY]);
                GARRERIAMain.DbMain.AddInParameter(cmd, "APPROVE_KEY", DbType.Object, r[NamedConstants.APPROVE_KEY]);
                GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, "TRAVEL_LIST");
            }
        }
        /// <summary>
        /// Resolves one placeholder name to text, recomputing the base URLs, the header row and the
        /// chosen list row on each call.
        /// </summary>
        public override String GetParameter(String paraname)
        {
            String url = String.Empty;
            // A missing or failing HTTP_HRM_WB setting leaves url empty, so image links become
            // relative paths starting with "/imagehandle.ashx"; the trailing '/' is trimmed so a
            // base like "host/" yields "host/imagehandle.ashx" without a double slash.
            try
            {
                url = GARRERIAMain.SystemVars[GlobalVars.HTTP_HRM_WB].ToString().TrimEnd('/');
            }
            catch (Exception)
            {
            }
            String website_url = String.Empty;
            // Same pattern for URL_WEBSITE, used only by the APP_IDTF_ANH_ICON case.
            try
            {
                website_url = GARRERIAMain.SystemVars[GlobalVars.URL_WEBSITE].ToString().TrimEnd('/');
            }
            catch (Exception)
            {
            }
            DataRow r = null;
            if(mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                r = mDataSet.Tables[mTableName].Rows[0];
            }
            DataRow dataDepartmentroleall = null;
            // With a transfer row, the list row with the same PR_KEY is chosen through a
            // DataTable.Select filter built by string.Format; no match leaves the row null and the
            // role placeholders return empty.
            if (mRowTransf != null)
            {
                if (mDataSet.Tables["TRAVEL_LIST"] != null && mDataSet.Tables["TRAVEL_LIST"].Rows.Count > 0)
                {
                    DataRow[] arrayDepart = mDataSet.Tables["TRAVEL_LIST"].Select(string.Format("PR_KEY = {0}", mRowTransf[NamedConstants.PR_KEY]));

                    if (arrayDepart.Length > 0)
                    {
                        dataDepartmentroleall = arrayDepart[0];
                    }

                }
            }
            else
            {
                // Without a transfer row the first list row is taken, which is the lowest POSITION
                // because of the query's ORDER BY.
                if (mDataSet.Tables["TRAVEL_LIST"] != null && mDataSet.Tables["TRAVEL_LIST"].Rows.Count > 0)
                {
                    dataDepartmentroleall = mDataSet.Tables["TRAVEL_LIST"].Rows[0];
                }
            }

            switch (paraname)
            {

                // These cases read SystemVars, not the loaded record, so they resolve even when
                // the DataSet is empty.
                case "CAN_NAME": return GARRERIAMain.SystemVars[NamedConstants.CAN_NAME].ToString().Trim();
                case "DEPT_NAME": return GARRERIAMain.SystemVars[NamedConstants.DEPT_NAME].ToString().Trim();
                case "GARRERIA_COMPANY": return GARRERIAMain.SystemVars[NamedConstants.CO_COMPANY_NAME].ToString().Trim();
                case "PAY_ROLL_ID": return GARRERIAMain.SystemVars[NamedConstants.PAY_ROLL_ID].ToString().Trim();
                case "COMPANY_ADDRESS": return GARRERIAMain.SystemVars[NamedConstants.CO_ADDRESS].ToString().Trim();
                case "COMPANY_PHONE": return GARRERIAMain.SystemVars["CO_PHONE"].ToString().Trim();
                case "COMPANY_TAX_CODE": return GARRERIAMain.SystemVars["CO_TAX_CODE"].ToString().Trim();

                // Formatted with the current culture at the moment of the call.
                case "CURRENT_DATE": return DateTime.Now.ToString();
                // Builds a signature image tag from url and the header PR_KEY; for key 42 the src
                // is url + "/imagehandle.ashx?image_key=42&image_type=signature".
                case "UPDATE_INFO_BY":
                    {
                        if (r != null)
                        {
                            string updateInfoBy = url + "/imagehandle.ashx?image_key=" + r[NamedConstants.PR_KEY].ToString();
                            return "<img class='img-fluid' width='100px' height='120px' src='" + updateInfoBy + "&image_type=signature' alt='Chữ ký'>";
                        }
                        return "";
                    }
                // Same link shape as UPDATE_INFO_BY but with image_type=sealandsignature.
                case "ACC_ACCEPT":
                    {
                        if (r != null)
                        {
                            string accAccept = url + "/imagehandle.ashx?image_key=" + r[NamedConstants.PR_KEY].ToString();
                            return "<img class='img-fluid' width='100px' height='120px' src='" + accAccept + "&image_type=sealandsignature' alt='Chữ ký'>";
                        }
                        return "";
                    }
                // Builds a website-based image URL, escapes it with EscapeDataString so its own
                // '?', '=' and '/' do not break the outer query string, and passes it as image_key
                // to the HRM handler with image_type=DecodeEncode; the tag ends with a line break.
                case "APP_IDTF_ANH_ICON":
                    {
                        if (r != null)
                        {
                            string tt = System.Uri.EscapeDataString(website_url + "/imagehandle.ashx?image_key=" + r[NamedConstants.PR_KEY].ToString());
                            string anh = url + "/imagehandle.ashx?image_type=DecodeEncode&image_key=" + tt;
                            return "<img class='img-fluid' width='100px' height='120px' src='" + anh + "' alt='Chữ ký'><br />";
                        }
                        return "";
                    }
                // Each role case returns the column of the same name from the chosen list row, and
                // an empty string when no row was chosen.
                case "DEPARTMENT_ROLE_GENABLE":
                    {
                        if (dataDepartmentroleall != null)
                        {
                            return dataDepartmentroleall["DEPARTMENT_ROLE_GENABLE"].ToString();
                        }
                        return string.Empty;
                    }
                case "DEPARTMENT_ROLE":
                    {
                        if (dataDepartmentroleall != null)
                        {
                            return dataDepartmentroleall["DEPARTMENT_ROLE"].ToString();
                        }
                        return string.Empty;
                    }
                case "CONTROL_BOARD_GENABLE":
                    {
                        if (dataDepartmentroleall != null)
                        {
                            return dataDepartmentroleall["CONTROL_BOARD_GENABLE"].ToString();
                        }
                        return string.Empty;
                    }
                case "CONTROL_BOARD":
                    {
                        if (dataDepartmentroleall != null)
                        {
                            return dataDepartmentroleall["CONTROL_BOARD"].ToString();
                        }
                        return string.Empty;
                    }
                case "CHAIR_OF_THE_BOARD_GENABLE":
                    {
                        if (dataDepartmentroleall != null)
                        {
                            return dataDepartmentroleall["CHAIR_OF_THE_BOARD_GENABLE"].ToString();
                        }
                        return string.Empty;
                    }
                case "CHAIR_OF_THE_BOARD":
                    {
                        if (dataDepartmentroleall != null)
                        {
                            return dataDepartmentroleall["CHAIR_OF_THE_BOARD"].ToString();
                        }
                        return string.Empty;
                    }
                case "CONTROL_COGENABLE":
                    {
                        if (dataDepartmentroleall != null)
                        {
                            return dataDepartmentroleall["CONTROL_COGENABLE"].ToString();
                        }
                        return string.Empty;
                    }
                case "CONTROL_COG":
                    {
                        if (dataDepartmentroleall != null)
                        {
                            return dataDepartmentroleall["CONTROL_COG"].ToString();
                        }
                        return string.Empty;
                    }
                case "AUDITOR_GENABLE":
                    {
                        if (dataDepartmentroleall != null)
                        {
                            return dataDepartmentroleall["AUDITOR_GENABLE"].ToString();
                        }
                        return string.Empty;
                    }
                case "AUDITOR":
                    {
                        if (dataDepartmentroleall != null)
                        {
                            return dataDepartmentroleall["AUDITOR"].ToString();
                        }
                        return string.Empty;
                    }
                // Any name without a case, COMPANY_LOGO among them, ends up returning an empty
                // string.
                default:
                    break;
            }
            return "";
        }
        /// <summary>
        /// Lists every placeholder name the template may reference; the system, signature and role
        /// names here match the cases in GetParameter.
        /// </summary>
        public override System.Collections.Generic.List<string> GetVarList()
        {
            return new System.Collections.Generic.List<string>(new string[]{"CAN_NAME", "GARRERIA_COMPANY", "COMPANY_ADDRESS", "COMPANY_PHONE", "COMPANY_TAX_CODE", "DEPT_NAME", "PAY_ROLL_ID", "COMPANY_LOGO", "CURRENT_DATE",
            "UPDATE_INFO_BY","ACC_ACCEPT","APP_IDTF_ANH_ICON","DEPARTMENT_ROLE_GENABLE","DEPARTMENT_ROLE","CONTROL_BOARD_GENABLE","CONTROL_BOARD", "CHAIR_OF_THE_BOARD_GENABLE", "CHAIR_OF_THE_BOARD",
            "CONTROL_COGENABLE", "CONTROL_COG","AUDITOR_GENABLE","AUDITOR"});
        }
    }
}
