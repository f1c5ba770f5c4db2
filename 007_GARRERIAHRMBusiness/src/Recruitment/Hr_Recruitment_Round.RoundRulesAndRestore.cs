/*
 * Manages candidate recruitment rounds. It loads the list of rounds with an extra "last round"
 * entry, compares the order of two rounds, and validates edited round rows before saving. It also
 * builds history rows from edits and calls a stored procedure that moves a candidate back to an
 * earlier round. The validation and history code read the rows of the inherited DataTable and
 * compare them against GetFirstRoundID and GetLastRoundID. GetChanges reuses CheckRoundOrder,
 * which reads round orders from tables in the inherited DataSet. RestoreRound_SP passes the
 * candidate status codes to the database as parameters, so the procedure works with the same
 * values used here.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Recruitment_Round : ObjectBase
    {
        /// <summary>
        /// Returns every round from the resource SQL, plus one added row whose ID, labels, order,
        /// sort key, parent and type all come from resource constants. The query must return the
        /// columns Round_ID, Round_Desc, Display_Name, Round_Order, xsort, parent_id and _type, or
        /// the assignments below throw.
        /// </summary>
        public DataTable LoadRoundAll()
        {
            string sql = ResourceBusiness.GetString(MultiLanguageResource.Str_Round_LoadRoundAll);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "tblRoundAll");
            // NewRow only creates a detached row with the table's schema. The row joins the table
            // at the InsertAt call, at the position set by the resource, not at the end.
            var newRow = dt.NewRow();
            newRow["Round_ID"] = MultiLanguageResource.Str_Round_LastRound_ID;
            newRow["Round_Desc"] = "";
            newRow["Display_Name"] = MultiLanguageResource.Str_Round_LastRound_Desc;
            newRow["Round_Order"] = MultiLanguageResource.Int_Round_LastRound_Order;
            newRow["xsort"] = MultiLanguageResource.Str_Round_LastRound_XSort;
            newRow["parent_id"] = MultiLanguageResource.Str_Round_LastRound_ParentID;
            newRow["_type"] = MultiLanguageResource.Str_Round_LastRound_Type;
            newRow.EndEdit();
            dt.Rows.InsertAt(newRow, MultiLanguageResource.Int_Round_LastRound_RowIndex);
            return dt;
        }

        /// <summary>
        /// Finds the order value of both round IDs and compares them; the result changes from its
        /// initial resource value only when the current round's order is not below the new one. For
        /// example, current order 2 and new order 3 keep the initial value, while 3 and 3, or 3 and
        /// 2, switch it to the FalseResult value.
        /// </summary>
        public bool CheckRoundOrder(string current_round_id, string new_round_id, bool isGroup = false, string groupID = "")
        {
            bool result = MultiLanguageResource.Bool_Round_CheckRoundOrder_Result;
            // Both orders start from the same resource value. If neither ID is found, they stay
            // equal, which counts as "not below" and yields the FalseResult value.
            int current_round_order = MultiLanguageResource.Int_Round_CheckRoundOrder_CurrentOrder;
            int new_round_order = MultiLanguageResource.Int_Round_CheckRoundOrder_CurrentOrder;
            // The group path runs only when isGroup is true and groupID has text; otherwise every
            // row of the multi-round table is searched.
            if (isGroup && !string.IsNullOrEmpty(groupID))
            {
                // The filter expression is built by joining the column prefix, the groupID text
                // and the suffix, so the groupID text becomes part of the DataTable.Select
                // expression.
                DataRow[] oRow = this.DataSet.Tables[MultiLanguageResource.Str_Round_CheckRoundOrder_TableName]
                    .Select(ResourceBusiness.GetString(MultiLanguageResource.Str_Round_CheckRoundOrder_ColumnID) + groupID + MultiLanguageResource.Str_Round_CheckRoundOrder_ColumnIDSuffix)
                    .OrderBy(s => s[ResourceBusiness.GetString(MultiLanguageResource.Str_Round_CheckRoundOrder_OrderColumn)]).ToArray();
                foreach (DataRow dr in oRow)
                {
                    // IDs are trimmed on both sides before comparing, so padded values still
                    // match. A null current_round_id or new_round_id throws here. If an ID appears
                    // in several rows, the last one in sort order sets its order value.
                    if (dr[MultiLanguageResource.Str_Round_CheckRoundOrder_RoundIDColumn].ToString().Trim() == current_round_id.Trim())
                    {
                        // Convert.ToInt32 throws on a DBNull order value.
                        current_round_order = Convert.ToInt32(dr[MultiLanguageResource.Str_Round_CheckRoundOrder_OrderColumn]);
                    }
                    if (dr[MultiLanguageResource.Str_Round_CheckRoundOrder_RoundIDColumn].ToString().Trim() == new_round_id.Trim())
                    {
                        new_round_order = Convert.ToInt32(dr[MultiLanguageResource.Str_Round_CheckRoundOrder_OrderColumn]);
                    }
                }
            }
            else
            {
                DataRow[] rows = this.DataSet.Tables[MultiLanguageResource.Str_Round_CheckRoundOrder_MultiTableName]
                    .AsEnumerable().OrderBy(s => s[ResourceBusiness.GetString(MultiLanguageResource.Str_Round_CheckRoundOrder_OrderColumn)])
                    .ToArray();
                foreach (DataRow dr in rows)
                {
                    if (dr[MultiLanguageResource.Str_Round_CheckRoundOrder_RoundIDColumn].ToString().Trim() == current_round_id.Trim())
                    {
                        current_round_order = Convert.ToInt32(dr[MultiLanguageResource.Str_Round_CheckRoundOrder_OrderColumn]);
                    }
                    if (dr[MultiLanguageResource.Str_Round_CheckRoundOrder_RoundIDColumn].ToString().Trim() == new_round_id.Trim())
                    {
                        new_round_order = Convert.ToInt32(dr[MultiLanguageResource.Str_Round_CheckRoundOrder_OrderColumn]);
                    }
                }
            }
            if (current_round_order >= new_round_order)
            {
                result = MultiLanguageResource.Bool_Round_CheckRoundOrder_FalseResult;
            }

            return result;
        }
        /// <summary>
        /// Runs the base rules first, then checks each Modified row of DataTable. It also stamps
        /// the user, server time and workstation on that row, and sets the role value for three
        /// final evaluation statuses.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // lastRow counts every row in the table, including unchanged ones, so the index in
            // each exception points at the row's position in the full table.
            int lastRow = MultiLanguageResource.Int_Round_CheckBusinessRules_RowIndex;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Modified)
                {
                    // Compares the Current and Original versions of the round date, which both
                    // exist on a Modified row. Only a move to a later date on the first round is
                    // rejected; an earlier date, or any date change on another round, passes.
                    if (DateTime.Compare(Convert.ToDateTime(dr[MultiLanguageResource.Str_Round_CheckBusinessRules_Round_Date, DataRowVersion.Current]), Convert.ToDateTime(dr[MultiLanguageResource.Str_Round_CheckBusinessRules_Round_Date, DataRowVersion.Original])) > 0)
                    {
                        // GetFirstRoundID and GetLastRoundID are called again for every modified
                        // row here, unlike GetChanges, which reads them once.
                        if (dr[MultiLanguageResource.Str_Round_CheckBusinessRules_Round_ID].ToString() == GetFirstRoundID())
                        {
                            throw new GARRERIAException(null, ResourceBusiness.GetString(MultiLanguageResource.Str_Round_CheckBusinessRules_Message_1), TableName, MultiLanguageResource.Str_Round_CheckBusinessRules_Round_Date, lastRow);
                        }
                    }
                    if (string.IsNullOrEmpty(dr[MultiLanguageResource.Str_Round_CheckBusinessRules_RoundEvaluation].ToString()))
                    {
                        throw new GARRERIAException(null, ResourceBusiness.GetString(MultiLanguageResource.Str_Round_CheckBusinessRules_Message_2), TableName, MultiLanguageResource.Str_Round_CheckBusinessRules_RoundEvaluation, lastRow);
                    }
                    // On the last round the Is_Employee evaluation is rejected, using the same
                    // message as the empty-evaluation check.
                    if (dr[MultiLanguageResource.Str_Round_CheckBusinessRules_Round_ID].ToString().Trim() == GetLastRoundID())
                    {
                        if (dr[MultiLanguageResource.Str_Round_CheckBusinessRules_RoundEvaluation].ToString().Trim() == Hr_Candidates_Rec_Status.Is_Employee)
                        {
                            throw new GARRERIAException(null, ResourceBusiness.GetString(MultiLanguageResource.Str_Round_CheckBusinessRules_Message_2), TableName, MultiLanguageResource.Str_Round_CheckBusinessRules_RoundEvaluation, lastRow);
                        }
                    }
                    dr[MultiLanguageResource.Str_Round_CheckBusinessRules_ChangeID] = GARRERIAMain.UserInfo.UserID;
                    // Server time is fetched once per modified row, so rows saved together can
                    // carry slightly different change times.
                    dr[MultiLanguageResource.Str_Round_CheckBusinessRules_ChangeTime] = Functions.GetDateTimeServer(GARRERIAMain);
                    dr[MultiLanguageResource.Str_Round_CheckBusinessRules_ChangeWorkstation] = GARRERIAMain.UserInfo.Local_network;
                    // When the evaluation is Can_Approved, Fail_Recruitment or
                    // New_Join_Recruitment, the role column is set to a fixed resource value. Any
                    // other evaluation leaves the role column as it was.
                    if (dr[MultiLanguageResource.Str_Round_CheckBusinessRules_RoundEvaluation].ToString().Trim() == Hr_Candidates_Rec_Status.Can_Approved || dr[MultiLanguageResource.Str_Round_CheckBusinessRules_RoundEvaluation].ToString().Trim() == Hr_Candidates_Rec_Status.Fail_Recruitment || dr[MultiLanguageResource.Str_Round_CheckBusinessRules_RoundEvaluation].ToString().Trim() == Hr_Candidates_Rec_Status.New_Join_Recruitment)
                    {
                        dr[MultiLanguageResource.Str_Round_CheckBusinessRules_RoleID] = MultiLanguageResource.Int_Round_CheckBusinessRules_RoleID;
                    }
                    dr.EndEdit();
                }
                lastRow = lastRow + MultiLanguageResource.Int_Round_CheckBusinessRules_Increment;
            }
        }

        /// <summary>
        /// Returns the history table loaded by the resource SQL. For each row flagged as modified,
        /// it adds a new row after the same checks as CheckBusinessRules, plus a round-order check
        /// on last-round rows. Any failed check throws before the table is returned.
        /// </summary>
        private DataTable GetChanges()
        {
            // DataTable.GetChanges returns a copy holding only the Modified rows, or null when
            // there are none, which the null check below handles. Row edits made later in this
            // method land in this copy and in the history rows built from it.
            DataTable CCTD_History = this.DataTable.GetChanges(DataRowState.Modified);
            string sql = ResourceBusiness.GetString(MultiLanguageResource.Str_Round_GetChanges_Sql);
            DbCommand cmdHist = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            DataTable oDTHist = GARRERIAMain.DbMain.LoadDataTable(cmdHist, MultiLanguageResource.Str_Round_GetChanges_DataTableName);
            // The user, workstation, first and last round IDs, and server time are read once, so
            // every history row from one call shares the same stamp.
            string WorkStation = GARRERIAMain.UserInfo.Local_network;
            string userid = GARRERIAMain.UserInfo.UserID;
            string first_Round_ID = GetFirstRoundID();
            string Last_Round_ID = GetLastRoundID();
            DateTime dtTmp = Functions.GetDateTimeServer(GARRERIAMain);
            // lastRow counts positions inside the copy of modified rows, not in the full table.
            // For example, if table rows 0 and 2 changed, they are reported at positions 0 and 1,
            // counted from the resource start value.
            int lastRow = MultiLanguageResource.Int_Round_UpdateChanges_LastRow;
            if (CCTD_History != null)
            {
                foreach (DataRow dr in CCTD_History.Rows)
                {
                    // Convert.ToBoolean throws if the flag column holds DBNull. Rows whose flag is
                    // false are skipped but still advance lastRow.
                    if (Convert.ToBoolean(dr[MultiLanguageResource.Str_Round_UpdateChanges_IsModified]))
                    {
                        if (DateTime.Compare(Convert.ToDateTime(dr[MultiLanguageResource.Str_Round_UpdateChanges_RoundDate, DataRowVersion.Current]), Convert.ToDateTime(dr[MultiLanguageResource.Str_Round_UpdateChanges_RoundDate, DataRowVersion.Original])) > 0)
                        {
                            if (dr[MultiLanguageResource.Str_Round_UpdateChanges_RoundID].ToString() == first_Round_ID)
                            {
                                throw new GARRERIAException(null, ResourceBusiness.GetString(MultiLanguageResource.Str_Round_UpdateChanges_Message_1), this.TableName, MultiLanguageResource.Str_Round_UpdateChanges_RoundDate, lastRow);
                            }

                        }
                        if (string.IsNullOrEmpty(dr[MultiLanguageResource.Str_Round_UpdateChanges_RoundEval].ToString()))
                        {
                            throw new GARRERIAException(null, ResourceBusiness.GetString(MultiLanguageResource.Str_Round_UpdateChanges_Message_2), this.TableName, MultiLanguageResource.Str_Round_UpdateChanges_RoundEval, lastRow);
                        }
                        if (dr[MultiLanguageResource.Str_Round_UpdateChanges_RoundID].ToString().Trim() == Last_Round_ID)
                        {
                            if (dr[MultiLanguageResource.Str_Round_UpdateChanges_RoundEval].ToString().Trim() == Hr_Candidates_Rec_Status.Is_Employee)
                            {
                                throw new GARRERIAException(null, ResourceBusiness.GetString(MultiLanguageResource.Str_Round_UpdateChanges_Message_2), this.TableName, MultiLanguageResource.Str_Round_UpdateChanges_RoundEval, lastRow);
                            }
                        }

                        // This status test does not trim, unlike the other evaluation tests here.
                        // Waiting_browse gets one role value and every other evaluation gets the
                        // other.
                        if (dr[MultiLanguageResource.Str_Round_UpdateChanges_RoundEval].ToString() == Hr_Candidates_Rec_Status.Waiting_browse)
                        {
                            dr[MultiLanguageResource.Str_Round_UpdateChanges_RoleID] = MultiLanguageResource.Int_Round_UpdateChanges_RoleID;
                        }
                        else
                        {
                            dr[MultiLanguageResource.Str_Round_UpdateChanges_RoleID] = MultiLanguageResource.Int_Round_UpdateChanges_RstTrue;
                        }

                        // For a last-round row, the new round ID must pass CheckRoundOrder. With
                        // no next-round value, the group ID is empty, so CheckRoundOrder always
                        // uses the multi-round table whatever the resource flag says. With a
                        // next-round value, the group table is searched only if that flag is true.
                        if (dr[MultiLanguageResource.Str_Round_UpdateChanges_RoundID].ToString() == Last_Round_ID)
                        {
                            if (string.IsNullOrEmpty(dr[MultiLanguageResource.Str_Round_UpdateChanges_NextRound].ToString().Trim()))
                            {
                                if (!CheckRoundOrder(dr[MultiLanguageResource.Str_Round_UpdateChanges_RoundID].ToString(), dr[MultiLanguageResource.Str_Round_UpdateChanges_NewRoundID].ToString(), MultiLanguageResource.Bool_Round_UpdateChanges_CheckRoundOrder, ""))
                                {
                                    throw new GARRERIAException(null, ResourceBusiness.GetString(MultiLanguageResource.Str_Round_UpdateChanges_Message_4), this.TableName, MultiLanguageResource.Str_Round_UpdateChanges_NewRoundID, lastRow);
                                }
                            }
                            else if (!CheckRoundOrder(dr[MultiLanguageResource.Str_Round_UpdateChanges_RoundID].ToString(), dr[MultiLanguageResource.Str_Round_UpdateChanges_NewRoundID].ToString(), MultiLanguageResource.Bool_Round_UpdateChanges_CheckRoundOrder, dr[MultiLanguageResource.Str_Round_UpdateChanges_NextRound].ToString().Trim()))
                            {
                                throw new GARRERIAException(null, ResourceBusiness.GetString(MultiLanguageResource.Str_Round_UpdateChanges_Message_4), this.TableName, MultiLanguageResource.Str_Round_UpdateChanges_NewRoundID, lastRow);
                            }
                        }
                        dr[MultiLanguageResource.Str_Round_UpdateChanges_ChangeID] = userid;
                        dr[MultiLanguageResource.Str_Round_UpdateChanges_ChangeTime] = dtTmp;
                        dr[MultiLanguageResource.Str_Round_UpdateChanges_ChangeWorkstation] = WorkStation;


                        // Copies each column of the history table by name from the changed row.
                        // Every history column must also exist in the modified-row table, or the
                        // lookup throws.
                        DataRow drNew = oDTHist.NewRow();
                        foreach (DataColumn col in oDTHist.Columns)
                        {
                            drNew[col.ColumnName] = dr[col.ColumnName];
                        }
                        oDTHist.Rows.Add(drNew);
                    }
                    lastRow = lastRow + MultiLanguageResource.Int_Round_UpdateChanges_Increment;
                }
            }
            return oDTHist;
        }

        /// <summary>
        /// Quay lại round cũ
        /// </summary>
        public void RestoreRound_SP(string current_Round_ID, string next_Round_ID, Guid current_Round_Pr_Key, string candidate_id, out string errorStr)
        {
            try
            {
                string SP_NAME = MultiLanguageResource.Str_Round_RestoreRound_SP_NAME;
                // The stored procedure name comes from the resource, and CommandType is switched
                // to StoredProcedure so the text is executed as a procedure name.
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SP_NAME);
                cmd.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(cmd, MultiLanguageResource.Str_Round_RestoreRound_CandidateRoundKeyParam, DbType.Guid, current_Round_Pr_Key);
                GARRERIAMain.DbMain.AddInParameter(cmd, MultiLanguageResource.Str_Round_RestoreRound_CurrentRoundIdParam, DbType.String, current_Round_ID);
                GARRERIAMain.DbMain.AddInParameter(cmd, MultiLanguageResource.Str_Round_RestoreRound_NewRoundIdParam, DbType.String, next_Round_ID);
                // The procedure receives the last round ID and the five candidate status codes as
                // parameters. Changing those C# constants changes what the procedure compares
                // against.
                GARRERIAMain.DbMain.AddInParameter(cmd, MultiLanguageResource.Str_Round_RestoreRound_LastRound_ID, DbType.String, GetLastRoundID());
                GARRERIAMain.DbMain.AddInParameter(cmd, MultiLanguageResource.Str_Round_RestoreRound_CandidateIdParam, DbType.String, candidate_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, MultiLanguageResource.Str_Round_RestoreRound_WaitingEvaluation, DbType.String, Hr_Candidates_Rec_Status.Waiting_browse);
                GARRERIAMain.DbMain.AddInParameter(cmd, MultiLanguageResource.Str_Round_RestoreRound_JoiningStatusParam, DbType.String, Hr_Candidates_Rec_Status.Joining_Recruitment);
                GARRERIAMain.DbMain.AddInParameter(cmd, MultiLanguageResource.Str_Round_RestoreRound_IsEmployeeStatusParam, DbType.String, Hr_Candidates_Rec_Status.Is_Employee);
                GARRERIAMain.DbMain.AddInParameter(cmd, MultiLanguageResource.Str_Round_RestoreRound_FailRecruitmentStatusParam, DbType.String, Hr_Candidates_Rec_Status.Fail_Recruitment);
                GARRERIAMain.DbMain.AddInParameter(cmd, MultiLanguageResource.Str_Round_RestoreRound_NewJoinStatus, DbType.String, Hr_Candidates_Rec_Status.New_Join_Recruitment);
                // The integer output parameter is added under one resource name and read back
                // after execution under a separate resource key. Both must refer to the same
                // parameter in cmd.Parameters.
                GARRERIAMain.DbMain.AddOutParameter(cmd, MultiLanguageResource.Str_Round_RestoreRound_OutputParam, DbType.Int32, MultiLanguageResource.Int_Round_RestoreRound_OutputParamSize);
                int i = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                // If the procedure leaves the output value null, ToString throws, and the catch
                // below returns that exception's message instead.
                errorStr = cmd.Parameters[MultiLanguageResource.Str_Round_RestoreRound_OutputParamKey].Value.ToString();
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError(MultiLanguageResource.Str_Round_RestoreRound_ErrorMessage, ex);
                errorStr = ex.Message;
            }
        }
    }
}
