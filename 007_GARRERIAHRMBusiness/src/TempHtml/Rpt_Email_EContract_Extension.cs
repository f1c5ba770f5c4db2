/*
 * Supplies the data and the named values for an HTML e-contract email template. Each constructor
 * stores its filters (a raw SQL condition, a list of contract keys, a list of checker values, or a
 * transfer row) and only then calls LoadData followed by LoadParameter, so those fields must be
 * set before the calls. LoadData runs one contract query and fills the base DataTable.
 * GetParameter answers each name listed by GetVarList from system variables, the first loaded row,
 * approval notes or the transfer row.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.HRMBusiness.HR;
using System;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_EContract_Extension : TemplateHtm
    {
        /// <summary>
        /// Set only by the third constructor; otherwise null, and MAIL_ATTACHMENT_PATH_REPEAT then
        /// yields a single space.
        /// </summary>
        DataRow rowTransfer;
        /// <summary>
        /// Empty unless the second or third constructor supplies it, and while empty LoadData adds
        /// no key filter.
        /// </summary>
        private string List_Prkey = string.Empty;
        /// <summary>
        /// While empty, GetRejectReason skips its query and REJECT_REASON resolves to an empty
        /// string.
        /// </summary>
        private string ListChecker = string.Empty;
        /// <summary>
        /// Filters only through the raw condition, which LoadData appends after the WHERE clause.
        /// </summary>
        public Rpt_Email_EContract_Extension(GARRERIAMain garreriaMain, string condition)
            : base(garreriaMain, "~ReportFile/TempHtml/Mail_EContracts.htm")
        {
            this.Report_File_Name = "~ReportFile/TempHtml/Mail_EContracts.htm";

            this.Condittion = condition;
            // LoadData must run before LoadParameter, as the constructors need data loaded before
            // parameters.
            LoadData();
            LoadParameter();
        }

        /// <summary>
        /// Filters by contract keys, and keeps the checker list for REJECT_REASON.
        /// </summary>
        public Rpt_Email_EContract_Extension(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker)
            : base(garreriaMain, "~ReportFile/TempHtml/Mail_EContracts.htm")
        {
            this.Report_File_Name = "~ReportFile/TempHtml/Mail_EContracts.htm";
            this.List_Prkey = List_Prkey;
            this.ListChecker = ListChecker;
            LoadData();
            LoadParameter();
        }



        /// <summary>
        /// Like the key-list constructor, but also keeps a row whose MAIL_ATTACHMENT_PATH column
        /// feeds MAIL_ATTACHMENT_PATH_REPEAT.
        /// </summary>
        public Rpt_Email_EContract_Extension(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker, DataRow rowTransfer)
            : base(garreriaMain, "~ReportFile/TempHtml/Mail_EContracts.htm")
        {
            this.Report_File_Name = "~ReportFile/TempHtml/Mail_EContracts.htm";
            this.List_Prkey = List_Prkey;
            this.ListChecker = ListChecker;
            this.rowTransfer = rowTransfer;
            LoadData();
            LoadParameter();
        }
        /// <summary>
        /// The format string has placeholders {0} to {27}, filled in pairs of a code and its
        /// localized name, so every row carries these constants as columns. {0}–{7} hold the four
        /// sign types, {8}–{13} the Wait, OK and NotOK statuses, {14}–{21} repeat the four
        /// sign-type pairs, and {22} and {24} receive Wait and OK again. RN numbers rows by
        /// CreatedDate descending, so RN 1 is the newest returned contract. The trailing WHERE 1 =
        /// 1 lets each later filter start with AND.
        /// </summary>
        public override void LoadData()
        {
            string Sql = "";
            DbCommand withCondittion = null;
            Sql = string.Format(
                "SELECT TOP 100 ABC.Status," +
                    "ABC.Email , " +
                    "FTSHR_COMPANY.CompanyName ," +
                    "FTSHR_COMPANY.CompanyAddress ," +
                    "FTSHR_COMPANY.CompanyPhone ," +
                    "FTSHR_COMPANY.CompanyFax," +
                    "FTSHR_EMPL_PERSONAL.Processed_By AS FirstChecker, " +
                    "FTSHR_EMPL_PERSONAL.SecondChecker AS SecondChecker, " +
                    "NOTICE_MAIL.MAIL_ATTACHMENT_PATH , " +
                    "FTSHR_EMPL_PERSONAL.Profile_ID," +
                    "FTSHR_EMPL_PERSONAL.Label_ID," +
                    "FTSHR_EMPL_PERSONAL.BenefitGroup," +
                    "EContracts.*," +
                    "EMP.Fullname,EMP.ProfileName ," +
                    "EMP.Phone_Number ," +
                    "CASE EMP.Effected WHEN 1 THEN 1 ELSE 0 END AS Effected," +
                    "EMP.Profile_ID, " +
                    "FLAG_SENT_SMS , " +
                    "FLAG_SENT_EMAIL ," +
                    "EMP.Email_Company, " +
                    "ROW_Number() OVER (ORDER BY EContracts.CreatedDate DESC) AS RN , AA.Code AS CodeSign1 , AB.Code AS CodeSign2, AC.Code AS CodeSign3, AD.Code AS CodeSign4 , AE.Code  AS CodeSign5 ,EMP.Label_ID AS PRESENT_LABELCODE , '{0}' AS SIGN_OTP , '{1}' AS SIGN_OTP_TEXT,'{2}' AS SIGN_EMPLOYEE,'{3}' AS SIGN_EMPLOYEE_TEXT , '{4}' AS SIGN_HSM ,'{5}' AS SIGN_HSM_TEXT , '{6}' AS SIGN_TOKEN,'{7}' AS SIGN_TOKEN_TEXT," +
                    "'{8}' AS SIGN_STATUS_WAIT , '{9}' AS SIGN_STATUS_WAIT_TEXT , '{10}' AS SIGN_STATUS_OK , '{11}' AS SIGN_STATUS_OK_TEXT , '{12}' AS SIGN_STATUS_NOTOK , '{13}' AS SIGN_STATUS_NOTOK_TEXT , '{14}' AS SIGN_TYPE_OTP , '{15}' AS SIGN_TYPE_OTP_TEXT , '{16}' AS SIGN_TYPE_EMPLOYEE , '{17}' AS SIGN_TYPE_EMPLOYEE_TEXT , '{18}' AS SIGN_TYPE_HSM , '{19}' AS SIGN_TYPE_HSM_TEXT , '{20}' AS SIGN_TYPE_TOKEN , '{21}' AS SIGN_TYPE_TOKEN_TEXT , " +
                    "'{22}' AS SIGN_STATUS_ALLWAIT , '{23}' AS SIGN_STATUS_ALLWAIT_TEXT , '{24}' AS SIGN_STATUS_ALLOK , '{25}' AS SIGN_STATUS_ALLOK_TEXT , '{26}' AS SIGN_STATUS_SIGNING , '{27}' AS SIGN_STATUS_SIGNING_TEXT " +
                " FROM FTSHR_EMPL_E_CONTRACT EContracts " +
                    "LEFT JOIN FTSHR_EMPL_PERSONAL_FAMILY EMP ON EMP.Profile_ID = EContracts.Profile_ID  AND EMP.IsBenefitFamily = 0 " +
                    "LEFT JOIN FTSHR_EMPL_PERSONAL ON FTSHR_EMPL_PERSONAL.Profile_ID = EMP.Profile_ID " +
                    "LEFT JOIN NOTICE_MAIL ON NOTICE_MAIL.OBJECT_ID = EContracts.PRKEY AND NOTICE_MAIL.OBJECT_TABLE = 'FTSHR_EMPL_E_CONTRACT' AND NOTICE_MAIL.OBJECT_METHOD = '13'" +
                        " LEFT JOIN FTSHR_S_GENERAL AS AA ON AA.Code = EContracts.Status AND AA.Group = '005' " +
            " LEFT JOIN FTSHR_S_GENERAL AS AB ON AB.Code = EContracts.SignType1Status AND AB.Group = '058' " +
            " LEFT JOIN FTSHR_S_GENERAL AS AC ON AC.Code = EContracts.SignType2Status AND AC.Group = '058' " +
            " LEFT JOIN FTSHR_S_GENERAL AS AD ON AD.Code = EContracts.SignType3Status AND AD.Group = '058' " +
            " LEFT JOIN FTSHR_S_GENERAL AS AE ON AE.Code = EContracts.SignType4Status AND AE.Group = '058' " +
            " WHERE 1 = 1 "
                    , Sign_Type.SIGN_OTP, Sign_Type.GetName(base.GARRERIAMain, Sign_Type.SIGN_OTP)
                        , Sign_Type.SIGN_EMPLOYEE, Sign_Type.GetName(base.GARRERIAMain, Sign_Type.SIGN_EMPLOYEE)
                        , Sign_Type.SIGN_HSM, Sign_Type.GetName(base.GARRERIAMain, Sign_Type.SIGN_HSM)
                        , Sign_Type.SIGN_TOKEN, Sign_Type.GetName(base.GARRERIAMain, Sign_Type.SIGN_TOKEN)
                        , Sign_Status.Wait, Sign_Status.GetName(base.GARRERIAMain, Sign_Status.Wait)
                        , Sign_Status.OK, Sign_Status.GetName(base.GARRERIAMain, Sign_Status.OK)
                        , Sign_Status.NotOK, Sign_Status.GetName(base.GARRERIAMain, Sign_Status.NotOK)
                        , Sign_Type.SIGN_OTP, Sign_Type.GetName(base.GARRERIAMain, Sign_Type.SIGN_OTP)
                        , Sign_Type.SIGN_EMPLOYEE, Sign_Type.GetName(base.GARRERIAMain, Sign_Type.SIGN_EMPLOYEE)
                        , Sign_Type.SIGN_HSM, Sign_Type.GetName(base.GARRERIAMain, Sign_Type.SIGN_HSM)
                        , Sign_Type.SIGN_TOKEN, Sign_Type.GetName(base.GARRERIAMain, Sign_Type.SIGN_TOKEN)
                        , Sign_Status.Wait, Sign_Status.GetName(base.GARRERIAMain, Sign_Status.Wait)
                        , Sign_Status.OK, Sign_Status.GetName(base.GARRERIAMain, Sign_Status.OK)
                        , Sign_Status.NotOK, Sign_Status.GetName(base.GARRERIAMain, Sign_Status.NotOK)

                );
            // The key list is appended right after IN, so the SQL is valid only if PopulateString
            // yields a parenthesized list.
            if (!string.IsNullOrEmpty(List_Prkey))
            {
                Sql = Sql + " AND EContracts.PRKEY in " + GARRERIA.Base.Utilities.Functions.PopulateString(List_Prkey);
            }
            // Appended verbatim after a space, so the condition must begin with a connector such
            // as AND to follow WHERE 1 = 1.
            if (!string.IsNullOrEmpty(Condittion))
            {
                Sql = Sql + " " + Condittion;
            }
            withCondittion = base.GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
            // Clears rows left from an earlier load before the dataset is refilled.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            base.GARRERIAMain.DbMain.LoadDataSet(withCondittion, mDataSet, mTableName);
            // Rebinds the base DataTable to the table just filled in mDataSet.
            base.DataTable = mDataSet.Tables[base.TableName];

        }

        /// <summary>
        /// Looks up approval requests with STATUS 1 whose LIST_COMPARE is in the checker list,
        /// takes their distinct APPROVAL_NOTE values and joins them with commas. For example, notes
        /// "A", "B", "A" give "A,B". No matching rows give an empty string. A null note counts as
        /// one distinct value and joins as empty text, so "A" plus null gives "A,".
        /// </summary>
        private string GetRejectReason(string ListChecker)
        {
            string noteCustomize = string.Empty;
            if (!string.IsNullOrEmpty(ListChecker))
            {
                string sqlReject = "SELECT TOP 1000 * FROM SYS_APPROVAL_REQ WHERE [STATUS] = 1  AND LIST_COMPARE IN " + GARRERIA.Base.Utilities.Functions.PopulateString(ListChecker);
                DbCommand commandReject = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlReject);
                List<string> listReject = base.GARRERIAMain.DbMain.LoadDataTable(commandReject, "REQUEST_PROCESS").AsEnumerable().Select(row => row.Field<string>("APPROVAL_NOTE")).Distinct().ToList();
                noteCustomize = string.Join(",", listReject);
            }
            return noteCustomize;

        }

        /// <summary>
        /// Reads the telephone script variable and the first loaded row (null when the query
        /// returned nothing) before the switch. The approval lookup also runs on every call,
        /// whatever the name, so with a non-empty checker list each parameter request queries
        /// SYS_APPROVAL_REQ.
        /// </summary>
        public override string GetParameter(string paraname)
        {

            string percommpany = base.GARRERIAMain.SystemVars["Compnay_telephone_Script"].ToString();
            DataRow row = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                row = mDataSet.Tables[mTableName].Rows[0];
            }
            var rejectReason = GetRejectReason(ListChecker);

            // Names not handled here fall to the default and resolve to an empty string.
            switch (paraname)
            {
                case "PERCOMPANY": return base.GARRERIAMain.SystemVars["PERCOMPANY"].ToString().Trim();
                case "PARAMETER_1": return base.GARRERIAMain.SystemVars["SYSTEM_VAR_1"].ToString().Trim();
                case "PARAMETER_2": return base.GARRERIAMain.SystemVars["SYSTEM_VAR_2"].ToString().Trim();
                case "PARAMETER_3": return base.GARRERIAMain.SystemVars["SYSTEM_VAR_3"].ToString().Trim();
                case "PARAMETER_4": return base.GARRERIAMain.SystemVars["SYSTEM_VAR_4"].ToString().Trim();
                case "PARAMETER_5": return base.GARRERIAMain.SystemVars["PARAMETER_5"].ToString().Trim();
                case "PARAMETER_6": return base.GARRERIAMain.SystemVars["PARAMETER_6"].ToString().Trim();
                // The row only gates the result; its values are not used. With script text X the
                // result is 'XEMP' followed by a space.
                case "EMP_PHONE_NUMBER":
                    if (row != null)
                    {
                        string Phone = percommpany + "EMP";
                        return "'" + Phone + "' ";
                    }
                    else return "";
                // For the VALNENO customer this returns the quoted script text plus EMP followed
                // by " - ". Other customers fall through to the second block, which embeds the
                // row's ProfileName.
                case "EMP_PHONE_NUMBER_VALNENO":
                    if (row != null)
                    {
                        if ((int)base.GARRERIAMain.Customer == (int)predefine.CustomerList.VALNENO)
                        {
                            string Phone = percommpany + "EMP";
                            return "'" + Phone + "' - ";
                        }
                    }
                    // With script text X and ProfileName N this gives 'X 'N' AVinDateRe' / when
                    // the flag is set, or the AVinDate variant otherwise.
                    if (row != null)
                    {
                        if ((int)base.GARRERIAMain.Customer != (int)predefine.CustomerList.VALNENO)
                        {
                            bool valLeftRe = false;
                            // Any failure reading AVinDateRe is swallowed and leaves the flag
                            // false, which selects the AVinDate form.
                            try
                            {
                                valLeftRe = base.GARRERIAMain.SystemVars["AVinDateRe"].ToString() == "1";
                            }
                            catch { }
                            if (valLeftRe)
                            {
                                string phone = percommpany + string.Format(" '{0}' AVinDateRe", row["ProfileName"]);
                                return "'" + phone + "' / ";
                            }
                            else
                            {
                                string phone = percommpany + string.Format(" '{0}' AVinDate", row["ProfileName"]);
                                return "'" + phone + "' / ";
                            }
                        }
                    }
                    // Reached when no row was loaded.
                    return "";
                case "REJECT_REASON":
                    return rejectReason;
                case "PROFILE_NAME_DEPARTMENT":
                    // Localized text keyed by this class name, independent of the loaded data.
                    return base.GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Email_EContract_Extension", "PROFILE_NAME_DEPARTMENT");
                // Returns a single space rather than an empty string when there is no transfer
                // row.
                case "MAIL_ATTACHMENT_PATH_REPEAT":
                    if (rowTransfer != null)
                        return rowTransfer["MAIL_ATTACHMENT_PATH"].ToString();
                    else return " ";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Lists the twelve names that GetParameter handles, one for each of its non-default cases.
        /// A new template value needs an entry here and a matching case there.
        /// </summary>
        public override List<string> GetVarList()
        {
            return new List<string>(
                new[] {
                "PERCOMPANY",
                "PARAMETER_1",
                "PARAMETER_2",
                "PARAMETER_3",
                "PARAMETER_4",
                "PARAMETER_5",
                "PARAMETER_6",
                "EMP_PHONE_NUMBER",
                "EMP_PHONE_NUMBER_VALNENO",
                "REJECT_REASON",
                "PROFILE_NAME_DEPARTMENT",
                "MAIL_ATTACHMENT_PATH_REPEAT"
                });
        }
    }
}
