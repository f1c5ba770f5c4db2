/*
 * Builds the data and placeholder values for an HTML email about an overtime plan. Load fills the
 * shared mDataSet with head rows, either from a supplied table or from a query by key and/or
 * condition. On the query path it also fills status names and loads the detail lines of the first
 * head row. GetParameter then turns each template variable name into one of three things: a
 * company setting, an action link built from a configured base URL and the first head row's key,
 * or an HTML-encoded field from one detail row. GetVarList gives the names GetParameter answers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.Sql;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public partial class Rpt_Email_Hr_Plan_OverTime_New_V1 : TemplateHtm
    {
        /// <summary>
        /// A detail line is matched to a head row by two columns: fr_key against the head's Pr_key
        /// value, and Plan_Code against the head's Plan_Code value.
        /// </summary>
        private const string DetailTableName = "My52TblPlan_HRDeclareDetail";
        private const string DetailKeyColumn = "fr_key";
        private const string DetailRefColumn = "Plan_Code";

        /// <summary>
        /// Each link is LinkStart, then the URL, then one of the text constants below. Each text
        /// constant first closes the href quote and the opening tag, then gives the link text and
        /// the closing anchor tag.
        /// </summary>
        private const string LinkStart = "<a href=\"";
        private const string ApprovePath = "/PlanOverTime/Approve?pr_key=";
        private const string DetailPath = "/PlanOverTime/Detail?pr_key=";
        private const string ConfirmPath = "/PlanOverTime/Confirm?pr_key=";
        private const string LoginPath = "/Login?returnUrl=";
        private const string ApproveText = "\">Approve</a>";
        private const string RejectText = "\">Reject</a>";
        private const string AcceptText = "\">Accept</a>";
        private const string DeclineText = "\">Decline</a>";
        private const string DetailApproveText = "\">View and approve</a>";
        private const string DetailRejectText = "\">View and reject</a>";
        private const string OpenText = "\">Open</a>";

        /// <summary>
        /// When set, GetParameter uses the detail row whose Pr_key column matches this row's
        /// Pr_key. When null, it takes the first detail row.
        /// </summary>
        private DataRow rowTransfer;
        /// <summary>
        /// The default empty key means Load adds no key filter to the head query.
        /// </summary>
        public object Pr_key = string.Empty;
        /// <summary>
        /// Both tables start empty, so Load runs its database query unless the first constructor
        /// passes a head table that has rows.
        /// </summary>
        public DataTable Table = new DataTable();
        public DataTable Detail = new DataTable();
        /// <summary>
        /// Each constructor sets its inputs before calling Load, because Load reads them. With a
        /// non-empty table, no head query runs and the detail lines come only from the detail
        /// argument.
        /// </summary>
        public Rpt_Email_Hr_Plan_OverTime_New_V1(GARRERIAMain garreriaMain, DataTable table, DataTable detail) : base(garreriaMain, "My52TblPlan_HRDeclareHead")
        {
            Report_File_Name = "Rpt_Email_Hr_Plan_OverTime_New_V1.html";
            Table = table;
            Detail = detail;
            Load();
            LoadParameter();
        }
        public Rpt_Email_Hr_Plan_OverTime_New_V1(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "My52TblPlan_HRDeclareHead")
        {
            Report_File_Name = "Rpt_Email_Hr_Plan_OverTime_New_V1.html";
            Pr_key = pr_key;
            Load();
            LoadParameter();
        }
        /// <summary>
        /// rowTransf picks which detail line supplies the employee fields in GetParameter.
        /// </summary>
        public Rpt_Email_Hr_Plan_OverTime_New_V1(GARRERIAMain garreriaMain, object pr_key, DataRow rowTransf) : base(garreriaMain, "My52TblPlan_HRDeclareHead")
        {
            Report_File_Name = "Rpt_Email_Hr_Plan_OverTime_New_V1.html";
            Pr_key = pr_key;
            rowTransfer = rowTransf;
            Load();
            LoadParameter();
        }
        public Rpt_Email_Hr_Plan_OverTime_New_V1(GARRERIAMain garreriaMain, string condition) : base(garreriaMain, "My52TblPlan_HRDeclareHead")
        {
            Report_File_Name = "Rpt_Email_Hr_Plan_OverTime_New_V1.html";
            Condittion = condition;
            Load();
            LoadParameter();
        }

        private void Load()
        {
            string SQL = string.Empty;
            DbCommand cmd = null;

            if (Table.Rows.Count > 0)
            {
                // The lookup by TableName on the next line finds the added table only if its
                // TableName equals the base table name; otherwise DataTable becomes null.
                mDataSet.Tables.Add(Table);
                DataTable = mDataSet.Tables[TableName];
                if (Detail.Rows.Count > 0)
                {
                    mDataSet.Tables.Add(Detail);
                }
            }
            else
            {
                // 1 > 0 is always true, so the head query filters nothing until conditions are
                // added to it.
                SQL = "select * from " + TableName + " head where 1 > 0";
                if (Pr_key.ToString().IsNotNullOrEmpty())
                {
                    SQL = SQL.AddCondition("head." + TableNamePK + " = @" + TableNamePK);
                }

                if (Condittion.IsNotNullOrEmpty())
                {
                    SQL = SQL.AddCondition(Condittion.Replace("@GARRERIA_DEFAULT_USER", GARRERIAMain.GARRERIA_VIEWER_LOGON_ID));
                }

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                // The key parameter is added even when the key filter was not. With an empty key,
                // the query text simply does not reference it.
                GARRERIAMain.DbMain.AddInParameter(cmd, TableNamePK, DbType.String, Pr_key);

                GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, TableName);
                DataTable = mDataSet.Tables[TableName];

                // Status codes are compared as strings; the + "" turns a DBNull code into an empty
                // string. Head rows with no matching status keep their existing status name.
                var jtLeftJoin = Job_Tran_Status.LeftJoin(GARRERIAMain);
                foreach (DataRow r in DataTable.Rows)
                {
                    var rowLeft = jtLeftJoin.Rows.Find(r[Job_Tran_Status._Job_Tran_Status] + "");
                    if (rowLeft != null)
                    {
                        r[Job_Tran_Status._Job_Tran_Status_Name] = rowLeft[Job_Tran_Status._Job_Tran_Status_Name];
                    }
                }

                //Detail
                if (Detail.Rows.Count > 0)
                {
                    mDataSet.Tables.Add(Detail);
                }

                //Detail lines of the plan
                if (mDataSet.Tables[mTableName].Rows.Count > 0)
                {
                    DataRow drHead = mDataSet.Tables[mTableName].Rows[0];
                    SQL = "select * from " + DetailTableName + " where " + DetailKeyColumn + " = @" + DetailKeyColumn + " and " + DetailRefColumn + " = @" + DetailRefColumn;

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                    GARRERIAMain.DbMain.AddInParameter(cmd, DetailKeyColumn, DbType.String, drHead[Job_Recruitment_Plan_Hr_Declare_Head._Pr_key]);
                    GARRERIAMain.DbMain.AddInParameter(cmd, DetailRefColumn, DbType.String, drHead[DetailRefColumn]);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, DetailTableName);
                }
            }
        }
        /// <summary>
        /// Returns the text for one template variable name. Any name without a case in the switch
        /// returns an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string webLinkApplication = string.Empty;
            try
            {
                webLinkApplication = GARRERIAMain.SystemVars[DefaultGlobal.WEB_LINK_APPLICATION_NAME].ToString().TrimEnd('/');
            }
            catch (Exception ex) { }

            string webLinkAPI = string.Empty;
            try
            {
                webLinkAPI = GARRERIAMain.SystemVars[DefaultGlobal.WEB_LINK_API_NAME].ToString().TrimEnd('/');
            }
            catch (Exception ex) { }

            // The first head row supplies the key for every link. With no head rows, every link
            // case returns an empty string.
            DataRow drImage = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                drImage = mDataSet.Tables[mTableName].Rows[0];
            }
            DataRow row = null;
            if (rowTransfer != null)
            {
                if (mDataSet.Tables.Contains(DetailTableName) && mDataSet.Tables[DetailTableName].Rows.Count > 0)
                {
                    // The filter compares the detail table's Pr_key column with the transfer row's
                    // key, written as a quoted string literal. If nothing matches, row stays null
                    // and every employee field returns empty.
                    var rows = mDataSet.Tables[DetailTableName].Select(
                         string.Format(Job_Recruitment_Plan_Hr_Declare_Head._Pr_key + " = '{0}'", rowTransfer[Job_Recruitment_Plan_Hr_Declare_Head._Pr_key]));
                    if (rows.Length > 0)
                    {
                        row = rows[0];
                    }
                }
            }
            else
            {
                if (mDataSet.Tables.Contains(DetailTableName) && mDataSet.Tables[DetailTableName].Rows.Count > 0)
                {
                    row = mDataSet.Tables[DetailTableName].Rows[0];
                }
            }

            switch (paraname)
            {
                case "A.Logo":
                    return GARRERIAMain.SystemVars["A.Logo"].ToString().Trim();
                case "A.CompanyName":
                    return GARRERIAMain.SystemVars[DefaultGlobal.COMPANY_ENGLISH_FULLNAME].ToString().Trim();
                case "A.CompanyAddress":
                    return GARRERIAMain.SystemVars[DefaultGlobal.COMPANY_ADDRESS].ToString().Trim();
                case "A.Job_Recruitment_Plan_Hr_Declare_Head__Away_Time":
                    return GARRERIAMain.SystemVars[DefaultGlobal.COMPANY_PHONE].ToString().Trim();
                case "A.CompanyEmail":
                    return GARRERIAMain.SystemVars["COMPANY_EMAIL"].ToString().Trim();
                // Unlike the locals above, these two cases read SystemVars without a try block.
                // They keep any trailing slash and trim only whitespace.
                case DefaultGlobal.WEB_LINK_API_NAME:
                    return GARRERIAMain.SystemVars[DefaultGlobal.WEB_LINK_API_NAME].ToString().Trim();
                case DefaultGlobal.WEB_LINK_APPLICATION_NAME:
                    return GARRERIAMain.SystemVars[DefaultGlobal.WEB_LINK_APPLICATION_NAME].ToString().Trim();

                // The approve, reject, accept and decline links all point to the same approve page
                // for the head key; only the anchor text differs.
                case "A.Link_Approve":
                    if (drImage != null)
                    {
                        string link = webLinkApplication + ApprovePath + drImage[Job_Recruitment_Plan_Hr_Declare_Head._Pr_key].ToString();
                        return LinkStart + link + ApproveText;
                    }
                    return "";
                case "A.Link_Reject":
                    if (drImage != null)
                    {
                        string link = webLinkApplication + ApprovePath + drImage[Job_Recruitment_Plan_Hr_Declare_Head._Pr_key].ToString();
                        return LinkStart + link + RejectText;
                    }
                    return "";
                case "A.Link_Accept":
                    if (drImage != null)
                    {
                        string link = webLinkApplication + ApprovePath + drImage[Job_Recruitment_Plan_Hr_Declare_Head._Pr_key].ToString();
                        return LinkStart + link + AcceptText;
                    }
                    return "";
                case "A.Link_Decline":
                    if (drImage != null)
                    {
                        string link = webLinkApplication + ApprovePath + drImage[Job_Recruitment_Plan_Hr_Declare_Head._Pr_key].ToString();
                        return LinkStart + link + DeclineText;
                    }
                    return "";
                // The detail links use the detail page, and the confirm links below use the
                // confirm page, each with the same head key.
                case "A.Link_Detail_Approve":
                    if (drImage != null)
                    {
                        string link = webLinkApplication + DetailPath + drImage[Job_Recruitment_Plan_Hr_Declare_Head._Pr_key].ToString();
                        return LinkStart + link + DetailApproveText;
                    }
                    return "";
                case "A.Link_Detail_Reject":
                    if (drImage != null)
                    {
                        string link = webLinkApplication + DetailPath + drImage[Job_Recruitment_Plan_Hr_Declare_Head._Pr_key].ToString();
                        return LinkStart + link + DetailRejectText;
                    }
                    return "";
                case "A.Link_Confirm_Approve":
                    if (drImage != null)
                    {
                        string link = webLinkApplication + ConfirmPath + drImage[Job_Recruitment_Plan_Hr_Declare_Head._Pr_key].ToString();
                        return LinkStart + link + ApproveText;
                    }
                    return "";
                case "A.Link_Confirm_Reject":
                    if (drImage != null)
                    {
                        string link = webLinkApplication + ConfirmPath + drImage[Job_Recruitment_Plan_Hr_Declare_Head._Pr_key].ToString();
                        return LinkStart + link + RejectText;
                    }
                    return "";
                case "A.Link_Login":
                    if (drImage != null)
                    {
                        string apiLink = Uri.EscapeDataString(webLinkAPI + ConfirmPath + drImage[Job_Recruitment_Plan_Hr_Declare_Head._Pr_key].ToString());
                        string link = webLinkApplication + LoginPath + apiLink;
                        return LinkStart + link + OpenText;
                    }
                    return "";

                // Detail values are HTML-encoded before going into the email body, and a DBNull
                // value becomes an empty string through ToString.
                case "Employee_Id":
                    if (row != null)
                    {
                        return WebUtility.HtmlEncode(row["Employee_Id"].ToString());
                    }
                    return string.Empty;
                case "Employee_Name":
                    if (row != null)
                    {
                        return WebUtility.HtmlEncode(row["Employee_Name"].ToString());
                    }
                    return string.Empty;
                case "Department_Name":
                    if (row != null)
                    {
                        return WebUtility.HtmlEncode(row["Department_Name"].ToString());
                    }
                    return string.Empty;
                case "Position_Name":
                    if (row != null)
                    {
                        return WebUtility.HtmlEncode(row["Position_Name"].ToString());
                    }
                    return string.Empty;
                case "Over_Time_Hours":
                    if (row != null)
                    {
                        return WebUtility.HtmlEncode(row["Over_Time_Hours"].ToString());
                    }
                    return string.Empty;
                case "Shift_Name":
                    if (row != null)
                    {
                        return WebUtility.HtmlEncode(row["Shift_Name"].ToString());
                    }
                    return string.Empty;
                case "Id_Card_No":
                    if (row != null)
                    {
                        return WebUtility.HtmlEncode(row["Id_Card_No"].ToString());
                    }
                    return string.Empty;
                case "Time_In":
                    if (row != null)
                    {
                        return WebUtility.HtmlEncode(row["Time_In"].ToString());
                    }
                    return string.Empty;
                case "Time_Out":
                    if (row != null)
                    {
                        return WebUtility.HtmlEncode(row["Time_Out"].ToString());
                    }
                    return string.Empty;
                case "Reason":
                    if (row != null)
                    {
                        return WebUtility.HtmlEncode(row["Reason"].ToString());
                    }
                    return string.Empty;
            }
            return "";
        }
        /// <summary>
        /// Each name listed here has a matching case in GetParameter. A name added here without a
        /// case there resolves to an empty string.
        /// </summary>
        public override List<string> GetVarList()
        {
            return new string[]
            {
                "A.Logo",
                "A.CompanyName",
                "A.CompanyAddress",
                "A.Job_Recruitment_Plan_Hr_Declare_Head__Away_Time",
                "A.CompanyEmail",
                DefaultGlobal.WEB_LINK_API_NAME,
                DefaultGlobal.WEB_LINK_APPLICATION_NAME,
                "A.Link_Approve",
                "A.Link_Reject",
                "A.Link_Accept",
                "A.Link_Decline",
                "A.Link_Detail_Approve",
                "A.Link_Detail_Reject",
                "A.Link_Confirm_Approve",
                "A.Link_Confirm_Reject",
                "A.Link_Login",
                "Employee_Id",
                "Employee_Name",
                "Department_Name",
                "Position_Name",
                "Over_Time_Hours",
                "Shift_Name",
                "Id_Card_No",
                "Time_In",
                "Time_Out",
                "Reason"
            }.ToList();
        }
    }
}
