/*
 * Builds and runs the query that fills this view's table with candidate applications per position,
 * with localized status and round labels. LoadEmptyData first clears any existing rows. It builds
 * SQL only on the web path when the useDisplayStep app setting is present. It binds the
 * Candidates_List property as a parameter, loads the result into DataSet under TableName, points
 * DataTable at that table and then calls LoadOtherDm. Two system variables decide whether an extra
 * SQL fragment is spliced into the column list.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Text;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Position_View : ObjectBase
    {
        /// <summary>
        /// Reloads the view's contents: the DataSet table named TableName becomes DataTable, and
        /// LoadOtherDm runs last, after that reassignment.
        /// </summary>
        public override void LoadEmptyData()
        {
            String strSql = String.Empty;
            if (DataTable != null)
            {
                // Rows from an earlier load are removed before LoadDataSet fills the same named
                // table again.
                DataTable.Clear();
            }
            if (GARRERIAMain.IsWeb)
            {
                // Only the presence of this key is tested, not its value. The actual switch for
                // the step columns comes from the UseDisplayStep system variable below. When the
                // key is absent, strSql keeps its initial empty text.
                if (ConfigurationManager.AppSettings["useDisplayStep"] != null)
                {
                    bool _useDisplayStep = false;
                    try
                    {
                        // Any failure while reading or converting the variable is swallowed, which
                        // leaves false, so the step fragment is left out.
                        _useDisplayStep = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("UseDisplayStep"));
                    }
                    catch { }
                    String strSqlStep = String.Empty;
                    try
                    {
                        // A missing or failing variable likewise leaves the fragment empty. The
                        // fragment is used only when _useDisplayStep is true.
                        strSqlStep = GARRERIAMain.SystemVars.GetSystemVar("Step_StrSql").ToString();
                    }
                    catch { }
                    // IDX is the 1-based position of the CV_ID text inside @Candidates_List, or 0
                    // when it is not found; for example, CV_ID 42 with the list "17,42" gives 4.
                    // Status codes and round IDs are turned into localized labels while the string
                    // is built, so the text follows the current language. The step fragment sits
                    // between "RecRoundStatus_ID," and "'' AS Current_Status", so it must be
                    // column expressions ending in a comma. The inner joins drop candidates that
                    // lack a matching row in any joined table for their current round.
                    strSql = @"SELECT   Candidates_ID, HRM_Candidates.CV_ID, RecApply_Code, RecApply_Date,
                                        CHARINDEX(CONVERT(NVARCHAR(15), HRM_Candidates.CV_ID), @Candidates_List) AS IDX,
                                        HRM_Position_List.Position_Title, PositionStatus_ID,
                                        					CASE CandidatesLastest_Status
                                        					WHEN '" + Hr_Candidates_Position_Status.New + @"' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("GTUD_E_MOI", "DYM_MOI") + @"'
                                        					WHEN '" + Hr_Candidates_Position_Status.Accepted + @"' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("GTUD_E_DADUYET", "DA_DUYET") + @"'
                                        					WHEN '" + Hr_Candidates_Position_Status.Not_Accepted + @"' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("GTUD_E_KHONGDUYET", "KHONG_DUYET") + @"'
                                        					WHEN '" + Hr_Candidates_Position_Status.Waiting + @"' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("GTUD_E_CHOXULY", "CHO_XU_LY") + @"'
                                        					WHEN '" + Hr_Candidates_Position_Status.New + @"' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("RecApply_ApplyNew", "APPLY_NEW") + @"'
                                        					WHEN '" + Hr_Candidates_Position_Status.Accepted + @"' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("RecApply_ApplyForShortlist", "APPLY_FOR_SHORTLIST") + @"'
                                        					WHEN '" + Hr_Candidates_Position_Status.Not_Accepted + @"' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("Vacancies_NotMeet", "NOT_MEET") + @"'
                                        					WHEN '" + Hr_Candidates_Position_Status.Waiting + @"' THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("Vacancies_Wait_Approve", "WAIT_APPROVE") + @"'
                                        					WHEN '" + Hr_Candidates_Rec_Status.PASS_REVIEW + @"' THEN " + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_REVIEW) + @"
                                        					WHEN '" + Hr_Candidates_Rec_Status.PASS_INTERVIEW + @"' THEN " + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_INTERVIEW) + @"
                                        					WHEN '" + Hr_Candidates_Rec_Status.PASS_TEST + @"' THEN " + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_TEST) + @"
                                        					WHEN '" + Hr_Candidates_Rec_Status.WAIT_CONTRACT + @"' THEN " + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.WAIT_CONTRACT) + @"
                                        					WHEN '" + Hr_Candidates_Rec_Status.IS_EMPLOYEE + @"' THEN " + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_EMPLOYEE) + @"
                                        					WHEN '" + Hr_Candidates_Rec_Status.IS_OFFICIAL + @"' THEN " + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_OFFICIAL) + @"
                                        					WHEN '" + Hr_Candidates_Rec_Status.NOT_GET_JOB + @"' THEN " + GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.NOT_GET_JOB) + @"
                                        					ELSE '' END AS CandidatesLastest_Status,
                                        				    CurrentRound_ID AS LatestRound,
                                        					CASE WHEN CurrentRound_ID=" + Rec_Round.INTERVIEW_ROUND + @" THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("GTUD_E_PHONGVAN", "PHONG_VAN") + @"'
                                        					WHEN CurrentRound_ID=" + Rec_Round.TEST_ROUND + @" THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("GTUD_E_KIEMTRA", "KIEM_TRA") + @"'
                                        							WHEN CurrentRound_ID=" + Rec_Round.REVIEW_ROUND + @" THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("SYSTEM_TEST_TYPE_2010", "ĐÁNH GIÁ ỨNG VIÊN") + @"'
                                        							WHEN CurrentRound_ID=" + Rec_Round.ONBOARD_ROUND + @" THEN N'" + GARRERIAMain.ResourceManager.GetLocalizedText("Onboard_Round_Title_2036", "DIEU CHINH ON BOARDING") + @"'
                                        							ELSE N'' END AS LatestRoundDescription,
                                        					RecRoundStatus_ID,
                                        					" + (_useDisplayStep ? strSqlStep : String.Empty) + @"
                                        					'' AS Current_Status,
                                                            HRM_Candidates.FULLNAME AS FullName
                                        							FROM HRM_Candidates 
                                        							inner join HRM_Candidates_Receipment on HRM_Candidates_Receipment.RecApply_ID = HRM_Candidates.RecApply_ID
                                        							inner join HRM_Position_Quota on HRM_Candidates_Receipment.Position_ID = HRM_Position_Quota.Position_ID
                                        							inner join HRM_Position_List on HRM_Position_Quota.Position_ID = HRM_Position_List.Position_ID
                                        							inner join HRM_Candidates_Receipment_Position on HRM_Candidates_Receipment.RecApply_ID = HRM_Candidates_Receipment_Position.RecApply_ID and HRM_Candidates_Receipment.Position_ID=HRM_Candidates_Receipment_Position.Position_ID
                                        							inner join HRM_RecRound on HRM_Candidates_Receipment.CurrentRound_ID = HRM_RecRound.Round_ID and HRM_Candidates_Receipment.Position_ID = HRM_RecRound.Position_ID
                                        							and HRM_Candidates_Receipment_Position.CurrentRound_ID=HRM_RecRound.Round_ID";
                }
            }
            else
            {
                // Outside the web the SQL text is left empty.
                strSql = @"";
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // An empty string is bound in place of a null Candidates_List, because the web query
            // reads @Candidates_List in CHARINDEX.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Candidates_List", DbType.String, Candidates_List ?? String.Empty);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // DataTable is pointed at the freshly filled table so that later code works with the
            // reloaded rows rather than with an older reference.
            DataTable = DataSet.Tables[TableName];
            // Called only after DataTable has been reassigned to the reloaded table.
            LoadOtherDm();
        }
    }
}
