/*
 * Fills DataTable with candidate-position rows using one of two query shapes. In a web context
 * where the KEY_USING app setting exists, it builds a wide SELECT over Hr_Candidates_Position
 * joined to candidate, job, user, position and organization tables, turns status and round codes
 * into localized labels in CASE expressions, wraps the result as derived table v and appends
 * optional filters from the object's properties. Otherwise it queries Hr_Candidates_Position_View,
 * filtered by Candidates_List or by the level in authorized_type_id. Each loading path fills
 * DataSet under TABLE_NAME and then points DataTable at that table, so callers read results
 * through DataTable after LoadData returns.
 */
using System;
using System.Linq;
using System.Text;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Position_View : ObjectBase
    {
        /// <summary>
        /// Builds the command text and its parameters, runs it through DbMain.LoadDataSet and
        /// rebinds DataTable; each branch returns as soon as it has loaded, so at most one query
        /// runs per call.
        /// </summary>
        public override void LoadData()
        {
            // Holds the WHERE fragments appended after the fixed SELECT in the web path, and the
            // whole statement in the other path.
            string sqlCmd = string.Empty;
            DbCommand oDbCommand = null;


            // The table may not exist before the first load, hence the null check; clearing it
            // first keeps rows from an earlier call from staying beside the rows of this one.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            if (base.GARRERIAMain.IsWeb)
            {
                // Only the presence of the KEY_USING setting is tested, never its value; without
                // it, a web call falls through to the same view query as a non-web call.
                if (System.Configuration.ConfigurationManager.AppSettings["KEY_USING"] != null)
                {
                    bool isCheckRounds = false;
                    // A missing variable or text that is not a boolean is swallowed and leaves the
                    // flag false, which makes Join_Interview a constant empty string in every row.
                    try
                    {
                        isCheckRounds = Convert.ToBoolean(base.GARRERIAMain.SystemVars["HR_FILTERING_CANDIDATES_BY_ROUNDS_IN_DEPARTMENTS"]);
                    }
                    catch { }

                    string user_name = string.Empty;
                    try
                    {
                        user_name = System.Convert.ToString(base.GARRERIAMain.SystemVars["USER_RECRUITMENT_LOGIN"]);
                    }
                    catch
                    {

                    }

                    // Set when the viewer, job, status or position-status filter is added; the
                    // Candidates_List LIKE filter below is applied only if one of these was.
                    bool isStatus = false;
                    // Wrapping the joined SELECT as derived table v lets the later WHERE fragments
                    // test computed aliases such as position_status. In position_status, New,
                    // Accepted and Not_Accepted map to their localized labels and every other
                    // Status_Id, NULL included, gets the Waiting label. Rec_Jobs_Plan joins a
                    // candidate's job names with ';' through FOR XML PATH, and STUFF removes the
                    // first character: jobs A and B give ";A;B", then "A;B". In round, a non-zero
                    // Candidates_Round wins; a NULL or 0 round falls back to the job's Status_Id
                    // for the test and interview rounds only, otherwise NULL.
                    string[] sql = new string[]
                    {

                        "SELECT * FROM   ( ",
	                    "SELECT [Hr_Candidates_Position].*,[dbo].[Hr_Candidates_General].[Candidates_Name],[dbo].[Hr_Candidates_General].[Birthday],[dbo].[Hr_Recruitment_Jobs].[Jobs_Name],",
                        "[dbo].[GARRERIA_Users].[User_Name], ",
                        " [dbo].[SYS_Organization].[Organization_Name], ",
                        " [dbo].[Hr_Positions].[Positions_Name],  ",
                        " ( CASE WHEN dbo.Hr_Candidates_Position.[Status_Id] = '" + Hr_Candidates_Position_Status.New + "' THEN N'" + base.GARRERIAMain.ResourceManager.GetLocalizedText("HR_CANDIDATES_POSITION_STATUS", Hr_Candidates_Position_Status.New) + "'	 ",
                        " WHEN dbo.Hr_Candidates_Position.[Status_Id] = '" + Hr_Candidates_Position_Status.Accepted + "' THEN N'" + base.GARRERIAMain.ResourceManager.GetLocalizedText("HR_CANDIDATES_POSITION_STATUS", Hr_Candidates_Position_Status.Accepted) + "' ",
                        " WHEN dbo.Hr_Candidates_Position.[Status_Id] = '" + Hr_Candidates_Position_Status.Not_Accepted + "' THEN N'" + base.GARRERIAMain.ResourceManager.GetLocalizedText("HR_CANDIDATES_POSITION_STATUS", Hr_Candidates_Position_Status.Not_Accepted) + "' ",
                        " ELSE N'" + base.GARRERIAMain.ResourceManager.GetLocalizedText("HR_CANDIDATES_POSITION_STATUS", Hr_Candidates_Position_Status.Waiting) + "' END ) AS position_status, ",
                        " ( CASE WHEN dbo.Hr_Candidates_General.[Candidates_Rec_Status] = '" + Hr_Candidates_Rec_Status.NEW + "' THEN N'" + base.GARRERIAMain.ResourceManager.GetLocalizedText("HR_CANDIDATES_REC_STATUS", Hr_Candidates_Position_Status.New) + "'	 ",
                        " WHEN dbo.Hr_Candidates_General.[Candidates_Rec_Status] = '" + Hr_Candidates_Rec_Status.PASS_REVIEW + "'  THEN N'" + base.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_REVIEW) + "' ",
                        " WHEN dbo.Hr_Candidates_General.[Candidates_Rec_Status] = '" + Hr_Candidates_Rec_Status.PASS_INTERVIEW + "' THEN N'" + base.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_INTERVIEW) + "' ",
                        " WHEN dbo.Hr_Candidates_General.[Candidates_Rec_Status] = '" + Hr_Candidates_Rec_Status.PASS_TEST + "' THEN N'" + base.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_TEST) + "' ",
                        " WHEN dbo.Hr_Candidates_General.[Candidates_Rec_Status] = '" + Hr_Candidates_Rec_Status.WAIT_CONTRACT + "' THEN N'" + base.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.WAIT_CONTRACT) + "' ",
                        " WHEN dbo.Hr_Candidates_General.[Candidates_Rec_Status] = '" + Hr_Candidates_Rec_Status.IS_EMPLOYEE + "' THEN N'" + base.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_EMPLOYEE) + "' ",
                        " WHEN dbo.Hr_Candidates_General.[Candidates_Rec_Status] = '" + Hr_Candidates_Rec_Status.IS_OFFICIAL + "'  THEN N'" + base.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_OFFICIAL) + "' ",
                        " WHEN dbo.Hr_Candidates_General.[Candidates_Rec_Status] = '" + Hr_Candidates_Rec_Status.NOT_GET_JOB + "' THEN N'" + base.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.NOT_GET_JOB) + "' ",
                        " ELSE '' END ) AS rec_status,  " + (string.IsNullOrEmpty(Pr_Key) ? "" : "dbo.Hr_Candidates_Rec_Jobs_Plan.Pr_Key, ") + " 'Rec_Jobs_Plan'=(SELECT STUFF((SELECT ';' + Hr_Recruitment_Jobs.Jobs_Name   FROM dbo.Hr_Candidates_Rec_Jobs_Plan   LEFT JOIN dbo.Hr_Recruitment_Jobs   ON dbo.Hr_Recruitment_Jobs.Rec_Jobs_Id = dbo.Hr_Candidates_Rec_Jobs_Plan.Rec_Jobs_Id",
                        " WHERE dbo.Hr_Candidates_Rec_Jobs_Plan.Candidates_List = Hr_Candidates_Position.Candidates_List  FOR XML PATH('')), 1,  1, '') ) ,",
                        " 'CV' = ( CASE WHEN Candidates_List_Long <>'' THEN N'" + base.GARRERIAMain.MsgManager.Localize(VisibleMessages.DisplayText_1) + "' ELSE N'" + base.GARRERIAMain.MsgManager.Localize(VisibleMessages.DisplayText_2) + "' END ) ",
                        " ,'round'=(SELECT (CASE when Hr_Candidates_Position.Candidates_Round = " + Rec_Round.INTERVIEW_ROUND + " then N'" + base.GARRERIAMain.MsgManager.Localize(Rec_Round.INTERVIEW_ROUND) + "'  " +
                        "WHEN Hr_Candidates_Position.Candidates_Round = " + Rec_Round.TEST_ROUND + " then '" + base.GARRERIAMain.MsgManager.Localize(Rec_Round.TEST_ROUND) + "' " +
                        "WHEN Hr_Candidates_Position.Candidates_Round = " + Rec_Round.REVIEW_ROUND + " then '" + base.GARRERIAMain.MsgManager.Localize(Rec_Round.REVIEW_ROUND) + "' " +
                        "WHEN ISNULL(Hr_Candidates_Position.Candidates_Round,0) = 0 and [Hr_Recruitment_Jobs].[Status_Id] = " + Rec_Round.TEST_ROUND + " then '" + base.GARRERIAMain.MsgManager.Localize(Rec_Round.TEST_ROUND) + "' " +
                        "WHEN ISNULL(Hr_Candidates_Position.Candidates_Round,0) = 0 and [Hr_Recruitment_Jobs].[Status_Id] = " + Rec_Round.INTERVIEW_ROUND + " then N'" + base.GARRERIAMain.MsgManager.Localize(Rec_Round.INTERVIEW_ROUND) + "'  " +
                        "END) AS candidates_round), " +
                        (!isCheckRounds ? "''" : "[dbo].[Get_Candidates_Rec_Jobs_Join_Interview] (Hr_Candidates_Position.Candidates_List, '" + Hr_Candidates_Position_Status.Accepted + "', Hr_Candidates_Position.[Status_Id])") + " AS Join_Interview ",
                        " FROM [dbo].[Hr_Candidates_Position]",
                        " LEFT JOIN [dbo].[Hr_Candidates_General] ",
                        " ON [dbo].[Hr_Candidates_Position].Candidates_List = [dbo].[Hr_Candidates_General].Candidates_List ",
                        " LEFT JOIN [dbo].[Hr_Recruitment_Jobs] ",
                        " ON [dbo].[Hr_Candidates_Position].Rec_Jobs_Id = [dbo].[Hr_Recruitment_Jobs].Rec_Jobs_Id ",
                        " LEFT JOIN [dbo].[GARRERIA_Users] ",
                        " ON [dbo].[Hr_Candidates_Position].Create_By = [dbo].[GARRERIA_Users].[User_Id]   ",
                        " LEFT JOIN [dbo].[Hr_Positions]   ",
                        " ON [dbo].[Hr_Candidates_Position].Pos_Id = [dbo].[Hr_Positions].Pos_Id   ",
                        " LEFT JOIN [dbo].[SYS_Organization]   ",
                        " ON [dbo].[Hr_Candidates_Position].Oganization_Id = [dbo].[SYS_Organization].Oganization_Id   ",
                        " ) AS v WHERE 1 = 1 "
                    };

                    // Both bounds must be set; a single bound is ignored, and when both are
                    // present the range includes its end points because it uses >= and <=.
                    if (Day_Start != DateTime.MinValue && Day_End != DateTime.MinValue)
                    {
                        // Plain assignment is enough here because this is the first fragment that
                        // can be added.
                        sqlCmd = " AND Reg_Date >= @Day_Start AND Reg_Date <= @Day_End";
                    }

                    // The viewer clause is joined with OR, and SQL gives AND higher precedence.
                    // The filters appended after it therefore bind to the EXISTS side only: with
                    // dates and Rec_Job_Id set, the test reads (1 = 1 AND dates) OR (EXISTS(...)
                    // AND Rec_Jobs_Id = @Rec_Jobs_Id).
                    if (!string.IsNullOrEmpty(Employee_Id_View))
                    {
                        string[] sqlTmp = new string[]
                        {
                            sqlCmd,
                            " OR EXISTS (SELECT * FROM Hr_Candidates_Position_Viewers WHERE v.Rec_Jobs_Id=Hr_Candidates_Position_Viewers.Rec_Jobs_Id AND Hr_Candidates_Position_Viewers.Employee_Id=@Employee_Id_View",
                            " AND Hr_Candidates_Position_Viewers.Employee_Id=@Employee_Id_View",
                            ")"
                        };
                        sqlCmd = string.Concat(sqlTmp);
                        isStatus = true;
                    }

                    // Rec_Job_Id feeds the @Rec_Jobs_Id parameter; the column tested is
                    // Rec_Jobs_Id from v.
                    if (!string.IsNullOrEmpty(Rec_Job_Id))
                    {
                        sqlCmd += " AND Rec_Jobs_Id = @Rec_Jobs_Id";
                        isStatus = true;
                    }

                    if (!string.IsNullOrEmpty(Status_Id))
                    {
                        sqlCmd += " AND [Status_Id] = @Status_Id";
                        isStatus = true;
                    }

                    // is_review takes precedence over Position_Status. position_status holds
                    // localized labels, not codes, so the review exclusion compares against
                    // localized text, and a supplied Position_Status must match that text as well.
                    if (!string.IsNullOrEmpty(Position_Status) || is_review)
                    {
                        if (is_review)
                        {
                            sqlCmd += " AND v.[position_status] != N'" + base.GARRERIAMain.MsgManager.Localize(Hr_Recruitment_Position_Status.Is_Review) + "' ";
                        }
                        else
                        {
                            sqlCmd += " AND [position_status] = @Position_Status";
                        }
                        isStatus = true;
                    }

                    // The LIKE filter is added only when isStatus is true and Pr_Key is empty.
                    // Candidates_List is bound unchanged, so any % or _ wildcards have to come
                    // from the caller.
                    if (isStatus)
                    {
                        if (!string.IsNullOrEmpty(Candidates_List))
                        {
                            if (string.IsNullOrEmpty(Pr_Key))
                            {
                                sqlCmd += " AND [Candidates_List] LIKE @Candidates_List ";
                            }
                        }
                    }
                    // The SQL array and the filter fragments are concatenated into a single
                    // statement.
                    oDbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(string.Concat(sql) + sqlCmd);
                    // These five parameters are bound on every call, whether or not the built text
                    // refers to them.
                    GARRERIAMain.DbMain.AddInParameter(oDbCommand, "@Rec_Jobs_Id", DbType.String, Rec_Job_Id);
                    // Status and position-status values pass through StripEqualsMarker before
                    // binding; Rec_Job_Id, Candidates_List and Pr_Key are bound unchanged.
                    GARRERIAMain.DbMain.AddInParameter(oDbCommand, "@Status_Id", DbType.String, StripEqualsMarker(Status_Id));
                    GARRERIAMain.DbMain.AddInParameter(oDbCommand, "@Position_Status", DbType.String, StripEqualsMarker(Position_Status));
                    GARRERIAMain.DbMain.AddInParameter(oDbCommand, "@Candidates_List", DbType.String, Candidates_List);
                    GARRERIAMain.DbMain.AddInParameter(oDbCommand, "@Pr_Key", DbType.String, Pr_Key);

                    // @Employee_Id_View is bound under the same condition that added it to the
                    // text, so the parameter and the fragment stay in step.
                    if (!string.IsNullOrEmpty(Employee_Id_View))
                    {
                        GARRERIAMain.DbMain.AddInParameter(oDbCommand, "@Employee_Id_View", DbType.String, Employee_Id_View);
                    }

                    // Repeats the both-bounds test from the text-building step, so the date
                    // parameters exist exactly when the date fragment does.
                    if (Day_Start != DateTime.MinValue && Day_End != DateTime.MinValue)
                    {
                        GARRERIAMain.DbMain.AddInParameter(oDbCommand, "@Day_Start", DbType.DateTime, Day_Start);
                        GARRERIAMain.DbMain.AddInParameter(oDbCommand, "@Day_End", DbType.DateTime, Day_End);
                    }

                    // Fills DataSet under TABLE_NAME, then DataTable is pointed at that table so
                    // it refers to the freshly loaded rows.
                    GARRERIAMain.DbMain.LoadDataSet(oDbCommand, DataSet, Hr_Candidates_Position_View.TABLE_NAME);
                    DataTable = DataSet.Tables[Hr_Candidates_Position_View.TABLE_NAME];
                    return;
                }
            }

            // Reached outside the web context, and also in a web call when KEY_USING is absent.
            // 1=1 lets every later condition start with " and".
            sqlCmd = "select * from Hr_Candidates_Position_View where 1=1";
            // A Candidates_List value takes precedence over every permission level and ends the
            // method after a single load.
            if (!string.IsNullOrEmpty(Candidates_List))
            {
                // The condition is written as the column name followed by the name from
                // BuildParameterName for Hr_Candidates_General.PK, and the parameter is added
                // under that same PK name.
                sqlCmd += " and Candidates_List" + GARRERIAMain.BuildParameterName(ShareBusiness.HR.Hr_Candidates_General.PK);
                oDbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
                GARRERIAMain.DbMain.AddInParameter(oDbCommand, ShareBusiness.HR.Hr_Candidates_General.PK, DbType.String, Candidates_List);
                GARRERIAMain.DbMain.LoadDataSet(oDbCommand, DataSet, Hr_Candidates_Position_View.TABLE_NAME);
                DataTable = DataSet.Tables[Hr_Candidates_Position_View.TABLE_NAME];
                return;
            }

            // Level3 adds two conditions. Level2 and Level1 further below add an AUTHORIZED_POS_ID
            // condition and build identical text with identical bound values. If
            // authorized_type_id matches none of the three levels and Candidates_List is empty,
            // nothing is loaded and DataTable stays as cleared above.
            if (authorized_type_id == Hr_Level_Permission_Type.Level3)
            {
                string[] sql = new string[]{
                    sqlCmd,
                    " and Created_By" + base.GARRERIAMain.BuildParameterName(ObjectBase.AUTHORIZED_USER_NAME),
                    " and" + base.GARRERIAMain.BuildParameterName(ObjectBase.AUTHORIZED_ORG_ID)
                };

                oDbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(string.Concat(sql));
                // The values bound to the authorization parameter names are status constants from
                // the HR status classes.
                GARRERIAMain.DbMain.AddInParameter(oDbCommand, WorkAcceptedStatus.PARAM_NAME, DbType.String, Hr_Candidates_Position_Status.Accepted);
                GARRERIAMain.DbMain.AddInParameter(oDbCommand, ObjectBase.AUTHORIZED_USER_NAME, DbType.String, Hr_Candidates_Position_Status.Working);
                GARRERIAMain.DbMain.AddInParameter(oDbCommand, ObjectBase.AUTHORIZED_ORG_ID, DbType.String, Hr_Candidates_Rec_Status.Is_Employee);
                GARRERIAMain.DbMain.LoadDataSet(oDbCommand, DataSet, Hr_Candidates_Position_View.TABLE_NAME);
                DataTable = DataSet.Tables[Hr_Candidates_Position_View.TABLE_NAME];
                return;
            }

            // Same text as Level3 plus the AUTHORIZED_POS_ID condition, which is bound to
            // Hr_Candidates_Position_Status.New.
            if (authorized_type_id == Hr_Level_Permission_Type.Level2)
            {
                string[] sql = new string[]{
                    sqlCmd,
                    " and Created_By" + base.GARRERIAMain.BuildParameterName(ObjectBase.AUTHORIZED_USER_NAME),
                    " and" + base.GARRERIAMain.BuildParameterName(ObjectBase.AUTHORIZED_ORG_ID),
                    " and" + base.GARRERIAMain.BuildParameterName(ObjectBase.AUTHORIZED_POS_ID)
                };

                oDbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(string.Concat(sql));
                GARRERIAMain.DbMain.AddInParameter(oDbCommand, WorkAcceptedStatus.PARAM_NAME, DbType.String, Hr_Candidates_Position_Status.Accepted);
                GARRERIAMain.DbMain.AddInParameter(oDbCommand, ObjectBase.AUTHORIZED_USER_NAME, DbType.String, Hr_Candidates_Position_Status.Working);
                GARRERIAMain.DbMain.AddInParameter(oDbCommand, ObjectBase.AUTHORIZED_ORG_ID, DbType.String, Hr_Candidates_Rec_Status.Is_Employee);
                GARRERIAMain.DbMain.AddInParameter(oDbCommand, ObjectBase.AUTHORIZED_POS_ID, DbType.String, Hr_Candidates_Position_Status.New);
                GARRERIAMain.DbMain.LoadDataSet(oDbCommand, DataSet, Hr_Candidates_Position_View.TABLE_NAME);
                DataTable = DataSet.Tables[Hr_Candidates_Position_View.TABLE_NAME];
                return;
            }

            // Last branch of the method, so no return is needed after the load; the text and
            // bindings match the Level2 branch.
            if (authorized_type_id == Hr_Level_Permission_Type.Level1)
            {
                string[] sql = new string[]{
                    sqlCmd,
                    " and Created_By" + base.GARRERIAMain.BuildParameterName(ObjectBase.AUTHORIZED_USER_NAME),
                    " and" + base.GARRERIAMain.BuildParameterName(ObjectBase.AUTHORIZED_ORG_ID),
                    " and" + base.GARRERIAMain.BuildParameterName(ObjectBase.AUTHORIZED_POS_ID)
                };

                oDbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(string.Concat(sql));
                GARRERIAMain.DbMain.AddInParameter(oDbCommand, WorkAcceptedStatus.PARAM_NAME, DbType.String, Hr_Candidates_Position_Status.Accepted);
                GARRERIAMain.DbMain.AddInParameter(oDbCommand, ObjectBase.AUTHORIZED_USER_NAME, DbType.String, Hr_Candidates_Position_Status.Working);
                GARRERIAMain.DbMain.AddInParameter(oDbCommand, ObjectBase.AUTHORIZED_ORG_ID, DbType.String, Hr_Candidates_Rec_Status.Is_Employee);
                GARRERIAMain.DbMain.AddInParameter(oDbCommand, ObjectBase.AUTHORIZED_POS_ID, DbType.String, Hr_Candidates_Position_Status.New);
                GARRERIAMain.DbMain.LoadDataSet(oDbCommand, DataSet, Hr_Candidates_Position_View.TABLE_NAME);
                DataTable = DataSet.Tables[Hr_Candidates_Position_View.TABLE_NAME];
            }
        }

        /// <summary>
        /// Returns null or empty input unchanged. Any other value has every occurrence of the
        /// three-character sequence quote, exclamation mark, quote removed, so "A'!'" becomes "A"
        /// and a value without that sequence comes back as it was.
        /// </summary>
        private static string StripEqualsMarker(string value)
        {
            return string.IsNullOrEmpty(value) ? value : value.Replace("'!'", string.Empty);
        }
    }
}
