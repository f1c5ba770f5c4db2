/*
 * Fills a TemplateHtm report with values taken from one queried record, system variables and the
 * current user. Each constructor records how rows are selected: a raw condition, a key, a key with
 * a portal flag, or a key string with a checker list. LoadData then fills mDataSet under
 * mTableName before the inherited LoadParameter runs. GetParameter maps a parameter name to text,
 * mostly by wrapping the user name, a SQL fragment and the row's PROJECT_NOTE with a localized
 * label. One case queries a separate check table through CheckAutoPass, and GetVarList lists the
 * names the template offers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.TempHtml
{
    /// <summary>
    /// Shares the inherited mDataSet, mTableName, Condittion and Report_File_Name with TemplateHtm,
    /// and reads mDataSet only after LoadData has filled it.
    /// </summary>
    public class Rpt_Email_Hr_Employee_Leave_New : TemplateHtm
    {
        /// <summary>
        /// Key used to filter the load. It holds the caller's object in the key constructors and
        /// the whole List_Prkey string in the list constructor. LoadData uses it only when
        /// Condittion is empty, and binds it through ToString.
        /// </summary>
        public object Pr_key;
        /// <summary>
        /// When true, the tw1, tw2, dt3 and dt2 parameters put the k000018 fragment between user
        /// name and note instead of k000017. Only the three-argument key constructor sets it.
        /// </summary>
        bool IsPortal = false;
        #region Contructor ...
        /// <summary>
        /// Raw checker list from the four-argument constructor. It stays empty in every other
        /// constructor, and then GetListCheckBy skips its query and returns an empty string.
        /// </summary>
        private string ListCheckBy = string.Empty;
        /// <summary>
        /// Condition form: the caller's text is appended as-is to SqlQueryRefer.k000006_Condition,
        /// and it takes precedence over any key.
        /// </summary>
        public Rpt_Email_Hr_Employee_Leave_New(GARRERIAMain garreriaMain, string Condittion)
            : base(garreriaMain, SqlQueryRefer.k000004_rpt_SELECT)
        {
            this.Report_File_Name = RptCommand.k000003_Rpt_Email_Hr_Employee_Leave_New;
            this.Condittion = Condittion;
            // Fields must be set before LoadData, because it reads Condittion and Pr_key.
            // LoadParameter is called only after the data set is filled.
            LoadData(null);
            LoadParameter();
        }

        /// <summary>
        /// Key form: rows are filtered by one bound parameter, and IsPortal stays false.
        /// </summary>
        public Rpt_Email_Hr_Employee_Leave_New(GARRERIAMain garreriaMain, object pr_key)
            : base(garreriaMain, SqlQueryRefer.k000004_rpt_SELECT)
        {
            this.Report_File_Name = RptCommand.k000003_Rpt_Email_Hr_Employee_Leave_New;
            this.Pr_key = pr_key;
            LoadData(null);
            LoadParameter();
        }
        /// <summary>
        /// Same as the key form, but it also selects the portal text fragments used by the note
        /// parameters.
        /// </summary>
        public Rpt_Email_Hr_Employee_Leave_New(GARRERIAMain garreriaMain, object pr_key, bool IsPortal)
            : base(garreriaMain, SqlQueryRefer.k000004_rpt_SELECT)
        {
            this.Report_File_Name = RptCommand.k000003_Rpt_Email_Hr_Employee_Leave_New;
            this.Pr_key = pr_key;
            this.IsPortal = IsPortal;
            LoadData(null);
            LoadParameter();
        }
        /// <summary>
        /// List form: List_Prkey is stored in Pr_key and bound as one string parameter without
        /// being split. ListChecker feeds GetListCheckBy for c000424_l1.
        /// </summary>
        public Rpt_Email_Hr_Employee_Leave_New(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker)
            : base(garreriaMain, SqlQueryRefer.k000004_rpt_SELECT)
        {
            this.Report_File_Name = RptCommand.k000003_Rpt_Email_Hr_Employee_Leave_New;
            this.Pr_key = List_Prkey;
            this.ListCheckBy = ListChecker;
            LoadData(null);
            LoadParameter();
        }
        #endregion

        #region private function ...
        /// <summary>
        /// Builds the select text and loads the result into mDataSet under mTableName. A non-empty
        /// Condittion wins. Otherwise a non-null Pr_key appends k000014_Param_Prkey plus a
        /// provider-formatted parameter name. With neither, k000006_Condition runs unchanged. For
        /// example, with Condittion empty and Pr_key 42, the parameter receives the string "42".
        /// </summary>
        private void LoadData(DataTable table)
        {
            const string prKeyParam = "Pr_key";
            bool byPrKey = false;
            var cmd = SqlQueryRefer.k000006_Condition;
            if (!string.IsNullOrEmpty(Condittion))
                cmd += Condittion;
            else if (Pr_key != null)
            {
                cmd += SqlQueryRefer.k000014_Param_Prkey + GARRERIAMain.BuildParameterName(prKeyParam);
                byPrKey = true;
            }
            // byPrKey keeps the command and its parameters in step: the parameter is added only
            // when its placeholder was appended to the text.
            DbCommand dc = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            if (byPrKey)
                GARRERIAMain.DbMain.AddInParameter(dc, prKeyParam, DbType.String, Pr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(dc, mDataSet, this.mTableName);
        }
        /// <summary>
        /// Turns the checker list into display text. The list goes through Functions.PopulateString
        /// and is appended to the query text instead of being bound. Each row's CheckedCName is
        /// taken, duplicates are removed, and the names are joined with Command.c000511_Comma_And,
        /// so rows A, B, A give A, the separator, then B. Null or empty input returns an empty
        /// string without a query.
        /// </summary>
        private string GetListCheckBy(string ListCheckBy)
        {
            string ListCheck = string.Empty;
            if (!string.IsNullOrEmpty(ListCheckBy))
            {
                string Query = SqlQueryRefer.k000016_Rpt_Email_Hr_Employee_Leave_New_List_Cheked + Functions.PopulateString(ListCheckBy);
                DbCommand dc = GARRERIAMain.DbMain.GetSqlStringCommand(Query);
                List<string> ListCheckName = GARRERIAMain.DbMain.LoadDataTable(dc, mTableName).AsEnumerable().Select(row => row.Field<string>(HRM.k000542_CheckedCName)).Distinct().ToList();
                ListCheck = string.Join(Command.c000511_Comma_And, ListCheckName);
            }
            return ListCheck;
        }
        /// <summary>
        /// Looks up records that match a date and a creator, both bound as parameters. Date arrives
        /// as a string typed DbType.Date, so it must be in a form the provider can convert. Only
        /// the c000430_tc1 case uses it.
        /// </summary>
        private DataTable CheckAutoPass(string Date, string Uname)
        {
            string sql = SqlQueryRefer.k000019_Rpt_Email_Hr_Employee_Check_Multi + GARRERIAMain.BuildParameterName(HRM.k000001_DATE_FROM) +
                        SqlQueryRefer.k000020_Rpt_Email_Hr_Employee_Check_Multi_Where_Date + GARRERIAMain.BuildParameterName(HRM.k000009_CREATED_BY);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, HRM.k000001_DATE_FROM, DbType.Date, Date);
            GARRERIAMain.DbMain.AddInParameter(cmd, HRM.k000009_CREATED_BY, DbType.String, Uname);
            return GARRERIAMain.DbMain.LoadDataTable(cmd, SqlQueryRefer.k000021_Rpt_Email_Hr_Employee_Check_Multi_Table);
        }
        #endregion

        #region public function ... 
        /// <summary>
        /// Returns the text for one parameter name. Names without a case fall to the default and
        /// get an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            // userName and dateVariable are read on every call. dateVariable stays null when the
            // load returned no rows at index HRM.k000015_0, and every note-based case then returns
            // an empty string.
            string userName = GARRERIAMain.SystemVars[Systems.k184_UserName].ToString();
            DataRow dateVariable = default;
            if (mDataSet.Tables[mTableName].Rows.Count > HRM.k000015_0)
            {
                dateVariable = mDataSet.Tables[mTableName].Rows[HRM.k000015_0];
            }
            // This runs for every parameter name, not only c000424_l1, so each call issues the
            // checker query whenever ListCheckBy is non-empty.
            string ListCheck = GetListCheckBy(ListCheckBy);
            switch (paraname)
            {
                case Command.c000406_L4:
                    return GARRERIAMain.SystemVars[Command.c000406_L4].ToString().Trim();
                case Command.c000408_L3:
                    return GARRERIAMain.SystemVars[Rpt_Email_HR_Employee_Leave.k000002_TitleC1].ToString().Trim();
                case Command.c000410_L2:
                    return GARRERIAMain.SystemVars[Rpt_Email_HR_Employee_Leave.k000001_TitleC2].ToString().Trim();
                case Command.c000393_l5:
                    return GARRERIAMain.SystemVars[Rpt_Email_HR_Employee_Leave.k000003_TitleC3].ToString().Trim();
                case Command.c000394_l4:
                    return GARRERIAMain.SystemVars[Rpt_Email_HR_Employee_Leave.k000004_TitleC4].ToString().Trim();
                case Command.c000404_L2_1:
                    return GARRERIAMain.SystemVars[Command.c000404_L2_1].ToString().Trim();
                case Command.c000568_DATE_TIME:
                    return GARRERIAMain.SystemVars[Command.c000568_DATE_TIME].ToString().Trim();
                // Current local time in the current culture's default format, taken when the call
                // is made.
                case Command.c000421_l2:
                    return DateTime.Now.ToString();
                // The note cases share one shape, joined by string.Concat: the ProjectNote
                // opening, then user name plus a SQL fragment plus the row's PROJECT_NOTE, then
                // the Approve marker, a localized label with a fallback, and the ProjectNoteEnd
                // closing. They differ only in the fragment and in the label key.
                case Command.c000402_T2:
                    {
                        if (dateVariable != null)
                        {
                            string UserAppoveMore = userName + SqlQueryRefer.k000022_Rpt_Email_Hr_Employee_Leave_New_Project_NOTE + dateVariable[HRM.k000469_PROJECT_NOTE].ToString();
                            string[] str = { Command.c000501_ProjectNote, UserAppoveMore, Command.c000520_Approve, GARRERIAMain.ResourceManager.GetLocalizedText(Resources.k091482, HRM.k000273_Approve), Command.c000505_ProjectNoteEnd };
                            return string.Concat(str);
                        }
                        return "";
                    }
                // Same as c000402_T2 except for the label key and its HRM.k000008_Approved2
                // fallback.
                case Command.c000412_T1:
                    {
                        if (dateVariable != null)
                        {
                            string UserAppoveMore = userName + SqlQueryRefer.k000022_Rpt_Email_Hr_Employee_Leave_New_Project_NOTE + dateVariable[HRM.k000469_PROJECT_NOTE].ToString();
                            string[] str = { Command.c000501_ProjectNote, UserAppoveMore, Command.c000520_Approve, GARRERIAMain.ResourceManager.GetLocalizedText(Resources.k091520, HRM.k000008_Approved2), Command.c000505_ProjectNoteEnd };
                            return string.Concat(str);
                        }
                        return "";
                    }
                // tw1, tw2, dt3 and dt2 pick the fragment from IsPortal: k000017 outside the
                // portal and k000018 within it.
                case Command.c000428_tw1:
                    {
                        if (dateVariable != null)
                        {
                            string UserNoteNOPIC = string.Empty;
                            if (!IsPortal)
                            {
                                UserNoteNOPIC = userName + SqlQueryRefer.k000017_Rpt_Email_Hr_Employee_Leave_New_Project_NOTE_NOPIC + dateVariable[HRM.k000469_PROJECT_NOTE].ToString();
                            }
                            else
                            {
                                UserNoteNOPIC = userName + SqlQueryRefer.k000018_Rpt_Email_Hr_Employee_Leave_New_Project_NOTE_NOPIC_APP + dateVariable[HRM.k000469_PROJECT_NOTE].ToString();
                            }
                            string[] str = { Command.c000501_ProjectNote, UserNoteNOPIC, Command.c000520_Approve, GARRERIAMain.ResourceManager.GetLocalizedText(Resources.k091646, HRM.k000274_Approved_Note), Command.c000505_ProjectNoteEnd };
                            return string.Concat(str);
                        }
                        return "";
                    }
                case Command.c000432_tw2:
                    {
                        if (dateVariable != null)
                        {
                            string UserNoteNOPIC = string.Empty;
                            if (!IsPortal)
                            {
                                UserNoteNOPIC = userName + SqlQueryRefer.k000017_Rpt_Email_Hr_Employee_Leave_New_Project_NOTE_NOPIC + dateVariable[HRM.k000469_PROJECT_NOTE].ToString();
                            }
                            else
                            {
                                UserNoteNOPIC = userName + SqlQueryRefer.k000018_Rpt_Email_Hr_Employee_Leave_New_Project_NOTE_NOPIC_APP + dateVariable[HRM.k000469_PROJECT_NOTE].ToString();
                            }
                            string[] str = { Command.c000501_ProjectNote, UserNoteNOPIC, Command.c000520_Approve, GARRERIAMain.ResourceManager.GetLocalizedText(Resources.k091728, HRM.k000273_Approve), Command.c000505_ProjectNoteEnd };
                            return string.Concat(str);
                        }
                        return "";
                    }
                // Applies only for Customer.Q000021_EVTANIX_DATA. Any other customer, or no loaded
                // row, yields an empty string.
                case Command.c000430_tc1:
                    {
                        if (dateVariable != null)
                        {
                            if (string.Equals(GARRERIAMain.Customer, Customer.Q000021_EVTANIX_DATA))
                            {
                                string UserApproveCheckStatus = string.Empty;
                                List<string> VarList = new List<string>();
                                // Queries with the loaded row's DATE_FROM and CREATED_BY. Only the
                                // first result row's CheckedDetail is used, split on the character
                                // in c000518_charReplace; Convert.ToChar needs that string to be
                                // exactly one character.
                                DataTable Table = CheckAutoPass(dateVariable[HRM.k000001_DATE_FROM].ToString(),
                                    dateVariable[HRM.k000009_CREATED_BY].ToString());
                                if (Table.Rows.Count > HRM.k000015_0)
                                {
                                    string[] resultChecker = Table.Rows[HRM.k000015_0][HRM.k000597_CheckedDetail].ToString().Split(Convert.ToChar(Command.c000518_charReplace));
                                    VarList = resultChecker.Distinct().ToList();
                                }
                                // VarList holds distinct values, so at most one entry equals the
                                // row's UserCode and the status is set at most once. For example,
                                // if the detail splits to u1, u2, u1, VarList becomes u1, u2. With
                                // UserCode u2 and status APPROVED the result is
                                // c000790_AppoveAysto; with CHECKED it is c000790_CheckedAysto.
                                foreach (string var in VarList)
                                {
                                    if (string.Equals(var, dateVariable[HRM.k000185_UserCode].ToString()))
                                    {
                                        if (string.Equals(dateVariable[HRM.k000232_Project_Tran_Status].ToString(), Job_Tran_Status.APPROVED))
                                        {
                                            UserApproveCheckStatus = Command.c000790_AppoveAysto;
                                            continue;
                                        }
                                    }

                                    if (string.Equals(var, dateVariable[HRM.k000185_UserCode].ToString()))
                                    {
                                        if (string.Equals(dateVariable[HRM.k000232_Project_Tran_Status].ToString(), Job_Tran_Status.CHECKED))
                                        {
                                            UserApproveCheckStatus = Command.c000790_CheckedAysto;
                                        }
                                    }
                                }
                                // No match, an empty result table, or any status other than
                                // APPROVED or CHECKED all fall back to c000790_CheckedAysto. Once
                                // a row is loaded, this case never returns empty for that
                                // customer.
                                if (string.IsNullOrEmpty(UserApproveCheckStatus))
                                {
                                    UserApproveCheckStatus = Command.c000790_CheckedAysto;
                                }
                                return UserApproveCheckStatus;
                            }
                        }
                        return "";
                    }
                // dt3 and dt2 build the same text as tw1 and tw2 and differ only in their label
                // keys and fallbacks.
                case Command.c000395_dt3:
                    {
                        if (dateVariable != null)
                        {
                            string UserCheckActualDate = string.Empty;
                            if (!IsPortal)
                            {
                                UserCheckActualDate = userName + SqlQueryRefer.k000017_Rpt_Email_Hr_Employee_Leave_New_Project_NOTE_NOPIC + dateVariable[HRM.k000469_PROJECT_NOTE].ToString();
                            }
                            else
                            {
                                UserCheckActualDate = userName + SqlQueryRefer.k000018_Rpt_Email_Hr_Employee_Leave_New_Project_NOTE_NOPIC_APP + dateVariable[HRM.k000469_PROJECT_NOTE].ToString();
                            }
                            string[] str = { Command.c000501_ProjectNote, UserCheckActualDate, Command.c000520_Approve, GARRERIAMain.ResourceManager.GetLocalizedText(Resources.k091810, HRM.k000275_Approved_Check), Command.c000505_ProjectNoteEnd };
                            return string.Concat(str);
                        }
                        return "";
                    }
                case Command.c000396_dt2:
                    {
                        if (dateVariable != null)
                        {
                            string UserCheckActualDate = string.Empty;
                            if (!IsPortal)
                            {
                                UserCheckActualDate = userName + SqlQueryRefer.k000017_Rpt_Email_Hr_Employee_Leave_New_Project_NOTE_NOPIC + dateVariable[HRM.k000469_PROJECT_NOTE].ToString();
                            }
                            else
                            {
                                UserCheckActualDate = userName + SqlQueryRefer.k000018_Rpt_Email_Hr_Employee_Leave_New_Project_NOTE_NOPIC_APP + dateVariable[HRM.k000469_PROJECT_NOTE].ToString();
                            }
                            string[] str = { Command.c000501_ProjectNote, UserCheckActualDate, Command.c000520_Approve, GARRERIAMain.ResourceManager.GetLocalizedText(Resources.k091943, HRM.k000276_Approved_Date), Command.c000505_ProjectNoteEnd };
                            return string.Concat(str);
                        }
                        return "";
                    }
                // Created_By, ReasonName and subject use fixed fragments whatever IsPortal is.
                // ReasonName and subject share k000031 and use their own Command names as label
                // fallbacks.
                case Command.c000679_Created_By:
                    {
                        if (dateVariable != null)
                        {
                            string UserCreatedNote = userName + SqlQueryRefer.k000030_Rpt_Email_Hr_Employee_Leave_New_Project_R_CheckDate_ActualDate + dateVariable[HRM.k000469_PROJECT_NOTE].ToString();
                            string[] str = { Command.c000501_ProjectNote, UserCreatedNote, Command.c000520_Approve, GARRERIAMain.ResourceManager.GetLocalizedText(Resources.k092075, HRM.k000277_Created_Note), Command.c000505_ProjectNoteEnd };
                            return string.Concat(str);
                        }
                        return "";
                    }
                case Command.c000466_ReasonName:
                    {
                        if (dateVariable != null)
                        {
                            string UserReasonNote = userName + SqlQueryRefer.k000031_Rpt_Email_Hr_Employee_Leave_New_Project_R_CheckDatePo_Approve_Date + dateVariable[HRM.k000469_PROJECT_NOTE].ToString();
                            string[] str = { Command.c000501_ProjectNote, UserReasonNote, Command.c000520_Approve, GARRERIAMain.ResourceManager.GetLocalizedText(Resources.k092158, Command.c000466_ReasonName), Command.c000505_ProjectNoteEnd };
                            return string.Concat(str);
                        }
                        return "";
                    }
                case Command.c000521_subject:
                    {
                        if (dateVariable != null)
                        {
                            string UserSubjectNote = userName + SqlQueryRefer.k000031_Rpt_Email_Hr_Employee_Leave_New_Project_R_CheckDatePo_Approve_Date + dateVariable[HRM.k000469_PROJECT_NOTE].ToString();
                            string[] str = { Command.c000501_ProjectNote, UserSubjectNote, Command.c000520_Approve, GARRERIAMain.ResourceManager.GetLocalizedText(Resources.k092237, Command.c000521_subject), Command.c000505_ProjectNoteEnd };
                            return string.Concat(str);
                        }
                        return "";
                    }
                // Joined checker names from GetListCheckBy. They are empty unless the list
                // constructor was given a non-empty list.
                case Command.c000424_l1:
                    return ListCheck;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Parameter names this template offers, returned as a new list on each call so callers can
        /// change it. Some names here, such as c000758_ProjectTranNo and c000502_CheckBy, have no
        /// case in GetParameter and get an empty string from it.
        /// </summary>
        public override List<string> GetVarList()
        {

            string[] list = new string[] {    Command.c000406_L4,
                                                    Command.c000410_L2,
                                                    Command.c000408_L3,
                                                    Command.c000393_l5,
                                                    Command.c000394_l4,
                                                    Command.c000404_L2_1,
                                                    Command.c000568_DATE_TIME,
                                                    Command.c000021_Datetran,
                                                    Command.c000421_l2,
                                                    Command.c000022_Datetran,
                                                    Command.c000758_ProjectTranNo,
                                                    Command.c000402_T2,
                                                    Command.c000412_T1,
                                                    Command.c000428_tw1,
                                                    Command.c000395_dt3,
                                                    Command.c000432_tw2,
                                                    Command.c000396_dt2,
                                                    Command.c000760_NameCode,
                                                    Command.c000502_CheckBy,
                                                    Command.c000430_tc1,
                                                    Command.c000679_Created_By,
                                                    Command.c000466_ReasonName,
                                                    Command.c000521_subject,
                                                    Command.c000424_l1 };
            return new List<string>(list);
        }
        #endregion
    }
}
