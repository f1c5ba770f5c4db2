/*
 * Builds the placeholder values for an HTML certificate report from one certificate record and its
 * linked contact row. The constructor stores the key, then LoadData reads the certificate by GUID
 * into the shared data set and, when a row is found, loads matching contacts into a second table
 * named "Profile_Iamge". GetParameter answers each placeholder from the first row of those tables
 * or from system prefix settings, and returns an empty string when the needed row is absent.
 * GetVarList names exactly the placeholders GetParameter handles.
 */
using GARRERIA.Base.Systems;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;


namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Evaluation_Profile : TemplateHtm
    {
        private DataRow mEmployeeRow;
        /// <summary>
        /// Must hold a GUID in string form by the time LoadData runs, because it is passed through
        /// Guid.Parse, which throws a FormatException on anything else.
        /// </summary>
        public object Pr_key = string.Empty;

        /// <summary>
        /// Pr_key is assigned before LoadData because the query reads it; LoadData then fills the
        /// data set before LoadParameter is called.
        /// </summary>
        public Rpt_Evaluation_Profile(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "T_HRM_CERTIFICATE")
        {
            Report_File_Name = "HRMCertificate.html";
            Pr_key = pr_key;
            LoadData(null);
            LoadParameter();
        }

        public void LoadData(DataTable data)
        {
            string strSql = "SELECT * FROM T_HRM_CERTIFICATE  WHERE CERTIFICATE_CODE = @CERTIFICATE_CODE ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The key is bound as a typed GUID parameter rather than concatenated into the SQL
            // text.
            GARRERIAMain.DbMain.AddInParameter(cmd, "CERTIFICATE_CODE", DbType.Guid, Guid.Parse(Pr_key.ToString()));
            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, mTableName);
            this.DataTable = mDataSet.Tables[this.TableName];


            // The contact lookup depends on the certificate row, so it is skipped when no
            // certificate matches and the "Profile_Iamge" table is then never created.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DataRow dr = mDataSet.Tables[mTableName].Rows[0];
                // CONTACTS_TYPE is a substring match: an EMPLOYEE_CODE of "E7" matches "E7" and
                // "XE7Y"; an empty code (DBNull gives "") matches every non-null type for that
                // subject.
                strSql = "SELECT * FROM CRM_CONTACTS  (NOLOCK) WHERE SUBJECT = @SUBJECT  AND CONTACTS_TYPE LIKE N'%' + @CONTACTS_TYPE + N'%' ";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "SUBJECT", DbType.String, dr["PR_KEY"].ToString());
                GARRERIAMain.DbMain.AddInParameter(cmd, "CONTACTS_TYPE", DbType.String, dr["EMPLOYEE_CODE"].ToString());
                GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, "Profile_Iamge");
            }
        }


        public override String GetParameter(String paraname)
        {
            string originalKeyPre = string.Empty;
            try
            {
                // A missing or failing setting is swallowed and leaves the prefix empty; TrimEnd
                // strips every trailing '=' (for example "abc==" becomes "abc").
                originalKeyPre = GARRERIAMain.SystemVars["ORIGINAL_KEY_PRE"].ToString().TrimEnd(new char[] { '=', '=' });
            }
            catch (Exception)
            {
            }
            string originalQrCodePre = string.Empty;
            try
            {
                originalQrCodePre = GARRERIAMain.SystemVars["ORIGINAL_QRCODE_PRE"].ToString().TrimEnd(new char[] { '=', '=' });
            }
            catch (Exception) { }
            // Rows are looked up on every call, so each placeholder reflects whatever LoadData
            // last loaded.
            DataRow drMain = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                drMain = mDataSet.Tables[mTableName].Rows[0];
            }
            DataRow drProfile = null;
            // Checked for null because the table exists only if a certificate row was found.
            DataTable profileTable = mDataSet.Tables["Profile_Iamge"];
            if (profileTable != null && profileTable.Rows.Count > 0)
            {
                drProfile = profileTable.Rows[0];
            }
            DataRow drEmployee = mEmployeeRow;

            // Names are compared case-sensitively; with prefix "abc" and PR_KEY "42" this returns
            // "abc.jpg42".
            if (paraname == "ORIGINAL_KEY")
            {
                if (drMain == null) return "";
                return originalKeyPre + ".jpg" + drMain["PR_KEY"].ToString();
            }
            if (paraname == "ORIGINAL_KEY_small")
            {
                if (drMain == null) return "";
                return originalKeyPre + "_small.jpg" + drMain["PR_KEY"].ToString();
            }
            if (paraname == "NOW_DATE")
            {
                // Formatted with the current culture's default date-time pattern.
                return DateTime.Now.ToString();
            }
            if (paraname == "DEPARTMENT_CODE")
            {
                if (drEmployee == null) return "";
                return drEmployee["DEPARTMENT_NAME"].ToString();
            }
            if (paraname == "WORK_ADDRESS_CODE")
            {
                if (drMain != null)
                {
                    // The returned text is the literal prefix "data:image/jpeg;base64," followed
                    // by the key string itself; no image bytes are encoded here.
                    string originalKey = originalKeyPre + ".jpg" + drMain["PR_KEY"].ToString();
                    return "data:image/jpeg;base64," + originalKey;
                }
                return "";
            }
            if (paraname == "ORIGINAL_QRCODE")
            {
                if (drMain != null)
                {
                    // The key uses the QR-code prefix, but after escaping it is appended to the
                    // plain key prefix: QR prefix "q", PR_KEY "1 2" gives "q.jpg1 2", escaped to
                    // "q.jpg1%202", returned as the data URI prefix plus key prefix plus that
                    // text.
                    string originalKey = originalQrCodePre + ".jpg" + drMain["PR_KEY"].ToString();
                    string originalKeyUrlEncode = Uri.EscapeDataString(originalKey);
                    string urlGetFile = originalKeyPre + originalKeyUrlEncode;
                    return "data:image/jpeg;base64," + urlGetFile;
                }
                return "";
            }

            // Profile fields all read the first contact row only, even if the LIKE match returned
            // several rows.
            if (paraname == "PR_ID")
            {
                if (drProfile != null)
                {
                    return drProfile["PR_ID"].ToString();
                }
                return string.Empty;
            }
            if (paraname == "CS_NAME")
            {
                if (drProfile != null)
                {
                    return drProfile["CS_NAME"].ToString();
                }
                return string.Empty;
            }
            if (paraname == "STUDENT_NAME")
            {
                if (drProfile != null)
                {
                    return drProfile["STUDENT_NAME"].ToString();
                }
                return string.Empty;
            }
            if (paraname == "REGISTER_YEAR")
            {
                if (drProfile != null)
                {
                    return drProfile["REGISTER_YEAR"].ToString();
                }
                return string.Empty;
            }
            if (paraname == "CERTIFICATE_NAME")
            {
                if (drProfile != null)
                {
                    return drProfile["CERTIFICATE_NAME"].ToString();
                }
                return string.Empty;
            }
            if (paraname == "GRADUATION_YEAR")
            {
                if (drProfile != null)
                {
                    return drProfile["GRADUATION_YEAR"].ToString();
                }
                return string.Empty;
            }
            if (paraname == "GRADE_ACHIEVEMENT")
            {
                if (drProfile != null)
                {
                    return drProfile["GRADE_ACHIEVEMENT"].ToString();
                }
                return string.Empty;
            }
            // Any name not handled above yields an empty string rather than an error.
            return "";
        }

        public override List<string> GetVarList()
        {
            // Thirteen names, matching one for one the branches in GetParameter; a new placeholder
            // must be added in both places.
            return new List<string>("ORIGINAL_KEY,ORIGINAL_KEY_small,NOW_DATE,DEPARTMENT_CODE,WORK_ADDRESS_CODE,ORIGINAL_QRCODE,PR_ID,CS_NAME,STUDENT_NAME,REGISTER_YEAR,CERTIFICATE_NAME,GRADUATION_YEAR,GRADE_ACHIEVEMENT".Split(','));
        }

    }
}
