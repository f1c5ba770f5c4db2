/*
 * Loads recruitment-round rows into the object's data table and runs stored procedures that place
 * candidates into the first round, move them to the last round, or advance them from the current
 * round. LoadData joins query text, parameter names and organization filters into one SQL string,
 * binds the date range and round id, and fills the table through LoadDataByCommand. Each
 * stored-procedure method passes the user's organization lists, status codes and user details from
 * GARRERIAMain, then reads the procedure's error list back through an out string. GetFirstRoundID
 * and GetLastRoundID read round ids from "Table1" of the loaded DataSet, so rounds must be loaded
 * before the procedure methods that call them.
 */
using System;
using System.Linq;
using GARRERIA.Base.Classes;
using System.Data.Common;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.HRMBusiness.HR;
namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Recruitment_Round : ObjectBase
    {

        #region[Load Datalist]
        public override void LoadEmptyData()
        {
            // This uses the same LoadDataByCommand path as LoadData, but with the resource's
            // parameterless query, so no date, round or organization filter applies.
            string sqlCommand = RecruitmentResource.GetData_Empty();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            LoadDataByCommand(cmd);
        }
        public override void LoadData()
        {
            // Clear removes rows left from an earlier load. The null check covers the case where
            // no table has been created yet.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // Create list array filter
            string[] filter = new string[11];
            filter[0] = RecruitmentResource.GetData();
            filter[1] = GARRERIAMain.DbMain.BuildParameterName(DataConstantsHRM.HrmRecRccandidates.RecRcCandidatesRecRoundId);
            filter[2] = DataConstantsHRM.HrmRecRccandidates.RecRcCandidatesRecRoundId;
            filter[3] = GARRERIAMain.DbMain.BuildParameterName(DataConstantsHRM.RecRoundConst.RecruitMentRoundDateStart);
            filter[4] = DynamicQueryBuilder.Object_AND;
            filter[5] = GARRERIAMain.DbMain.BuildParameterName(DataConstantsHRM.RecRoundConst.RecruitMentRoundDateEnd);
            filter[6] = DynamicQueryBuilder.Object_AND;
            // Each organization filter comes back holding a "@wte" token, which is replaced with
            // the round id column. This ties the user's organization scope to the round table.
            filter[7] = GetOrganizationFilter().Replace("@wte", "HR_RECRUITMENT_ROUND.REC_ROUND_ID");
            filter[8] = DynamicQueryBuilder.Object_AND;
            filter[9] = GetPrOrganizationFilter().Replace("@wte", "HR_RECRUITMENT_ROUND.REC_ROUND_ID");
            // The ordering clause is placed last because it has to follow every filter condition.
            filter[10] = DynamicQueryBuilder.Object_ORDER_DATE_ASC;
            //lọc theo user
            string sqlCommand = filter[0] + filter[1] + filter[2] + filter[3] + filter[4] + filter[5] + filter[6] + filter[7] + filter[8] + filter[9] + filter[10];
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // DateStart, DateEnd and Rec_Round_Id come from this object's properties, so they must
            // be set before LoadData is called.
            GARRERIAMain.DbMain.AddInParameter(cmd, DataConstantsHRM.RecRoundConst.RecruitMentRoundDateStart, DbType.DateTime, DateStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, DataConstantsHRM.RecRoundConst.RecruitMentRoundDateEnd, DbType.DateTime, DateEnd);
            GARRERIAMain.DbMain.AddInParameter(cmd, DataConstantsHRM.HrmRecRccandidates.RecRcCandidatesRecRoundId, DbType.String, Rec_Round_Id);
            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// Adds the waiting candidates to the first recruitment round.
        /// </summary>
        /// <param name="list_em_error"></param>
        public void CreateDSRecRoundFilter_SP(out string list_em_error)
        {
            // Exceptions are not rethrown. They are logged, and their message is returned in
            // list_em_error, so callers must inspect that string to detect failure.
            try
            {
                string cmdText = RecruitmentResource.SP_ADD_TO_REC_ROUND;
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                // Setting StoredProcedure makes the resource text run as a procedure name rather
                // than as SQL.
                cmd.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(cmd, "pCompanyList", DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pPrCompany", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pStatusOld", DbType.String, Hr_Candidates_Rec_Status.Waiting_browse);
                // GetFirstRoundID indexes the loaded round ids. If none are loaded it throws, and
                // the catch below turns that into the error text.
                GARRERIAMain.DbMain.AddInParameter(cmd, "pScheduleOrder", DbType.String, GetFirstRoundID());
                GARRERIAMain.DbMain.AddInParameter(cmd, "pStatusNew", DbType.String, Hr_Candidates_Rec_Status.Not_Join_Recruitment);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pStatusNewJoin", DbType.String, Hr_Candidates_Rec_Status.New_Join_Recruitment);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pStatusJoining", DbType.String, Hr_Candidates_Rec_Status.Joining_Recruitment);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pCreateBy", DbType.String, GARRERIAMain.UserInfo.UserID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pLocalNetwork", DbType.String, GARRERIAMain.UserInfo.Local_network);
                GARRERIAMain.DbMain.AddOutParameter(cmd, "pErrorList", DbType.String, 4000);
                int nResult = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                // If the procedure leaves pErrorList as DBNull, ToString yields an empty string,
                // so empty means no errors were reported.
                list_em_error = cmd.Parameters["pErrorList"].Value.ToString();
                // This method reloads the table so it reflects the procedure's changes. The other
                // two procedure methods leave the table as it was.
                LoadData();
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("[Slb_WorkingPlace_Test][Insert]", ex);
                list_em_error = ex.Message;
            }
        }

        /// <summary>
        /// Sends the caller's candidate list to the procedure together with the last loaded round
        /// id, the approved status, and the default position and level.
        /// </summary>
        public void MoveToRecRoundConvert_SP(string listCandidates, out string list_em_error)
        {
            try
            {
                string cmdText = RecruitmentResource.SP_ADD_CANDIDATE_MOVE_RECRUITMENT_ROUND;
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                cmd.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(cmd, "pcanCandidateID", DbType.String, listCandidates);
                // The target is the last distinct round id in table row order, not a value chosen
                // by the caller.
                GARRERIAMain.DbMain.AddInParameter(cmd, "pscheduleOrder", DbType.String, GetLastRoundID());
                GARRERIAMain.DbMain.AddInParameter(cmd, "pstatus", DbType.String, Hr_Candidates_Rec_Status.Can_Approved);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ppositionID", DbType.String, Hr_Default_Values.GetPosition_Default(GARRERIAMain));
                GARRERIAMain.DbMain.AddInParameter(cmd, "plevelID", DbType.String, Hr_Default_Values.GetLevel_Default(GARRERIAMain));
                GARRERIAMain.DbMain.AddInParameter(cmd, "pCreateBy", DbType.String, GARRERIAMain.UserInfo.UserID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pLocalNetwork", DbType.String, GARRERIAMain.UserInfo.Local_network);
                GARRERIAMain.DbMain.AddOutParameter(cmd, "pErrorList", DbType.String, 4000);
                int nResult = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                list_em_error = cmd.Parameters["pErrorList"].Value.ToString();
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("[Slb_WorkingPlace_Test][Insert]", ex);
                list_em_error = ex.Message;
            }
        }

        public void CreateDSRecNextRoundFilter_SP(out string list_em_error)
        {
            try
            {
                string cmdText = RecruitmentResource.SP_CANDIDATE_NEXT_REC_ROUND;
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                cmd.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(cmd, "pCompanyList", DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pPrCompany", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
                // pCandidateID is added as a SqlParameter with Structured type, bypassing the
                // DbMain helpers. This only works when DbMain builds SQL Server commands.
                var data = cmd.Parameters.Add(new SqlParameter("pCandidateID", GetCanCandidateRoundID()) { SqlDbType = SqlDbType.Structured });
                // The current object's Rec_Round_Id identifies the round the candidates are
                // advanced from, so it must be set before the call.
                GARRERIAMain.DbMain.AddInParameter(cmd, "pRecRoundID", DbType.String, Rec_Round_Id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pStatusOld", DbType.String, Hr_Candidates_Rec_Status.Waiting_browse);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pStatusApproved", DbType.String, Hr_Candidates_Rec_Status.Can_Approved);
                // pStatusNew is given the same waiting status as pStatusOld.
                GARRERIAMain.DbMain.AddInParameter(cmd, "pStatusNew", DbType.String, Hr_Candidates_Rec_Status.Waiting_browse);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pStatusFail", DbType.String, Hr_Candidates_Rec_Status.Fail_Recruitment);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pStatusNewJoin", DbType.String, Hr_Candidates_Rec_Status.Not_Join_Recruitment);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pStatusJoining", DbType.String, Hr_Candidates_Rec_Status.Joining_Recruitment);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pCreateBy", DbType.String, GARRERIAMain.UserInfo.UserID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pLocalNetwork", DbType.String, GARRERIAMain.UserInfo.Local_network);
                GARRERIAMain.DbMain.AddOutParameter(cmd, "pErrorList", DbType.String, 4000);
                int nResult = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                list_em_error = cmd.Parameters["pErrorList"].Value.ToString();
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("[Slb_WorkingPlace_Test][Insert]", ex);
                list_em_error = ex.Message;
            }
        }
        #endregion
        #region[Support method]
        /// <summary>
        /// Returns the first non-empty round id of the loaded rounds.
        /// </summary>
        public string GetFirstRoundID()
        {
            // Null ids are dropped and duplicates removed in row order. For example, rows R1,
            // null, R1, R2 give [R1, R2], and R1 is returned. If there are no non-null ids,
            // indexing [0] throws.
            return DataSet.Tables["Table1"].AsEnumerable()
                    .Select(r => r.Field<String>("REC_ROUND_ID"))
                    .Where(r => r != null).Distinct()
                    .ToArray()[0];
        }
        /// <summary>
        /// Returns the last round id of the loaded rounds.
        /// </summary>
        public string GetLastRoundID()
        {
            // Distinct keeps first-occurrence order, so rows R1, R2, R1, R3 give [R1, R2, R3], and
            // R3 is returned. An empty table makes the index -1 and throws.
            string[] roundIds = DataSet.Tables["Table1"].AsEnumerable()
                     .Select(r => r.Field<String>("REC_ROUND_ID"))
                     .Distinct()
                     .ToArray();
            return roundIds[roundIds.Length - 1];
        }
        #endregion
    }
}
