/*
 * Deletes a candidate together with its certification, education, emergency-contact and experience
 * records, checks identity numbers for duplicates among candidates and employees, and reads a
 * candidate's recruitment status. The delete runs DeleteAll and then UpdateData on each of the
 * five objects inside one transaction. That transaction is a local DbTransaction in offline mode,
 * or the database object's own transaction when online. The duplicate checks store their query
 * results as named tables in the object's DataSet, so only the first call goes to the database.
 * The static checks fill the @CONDITIONS placeholder of shared SQL templates with a parameterized
 * CANDIDATES_ID filter.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using WorkingMode = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Info_New : ObjectBase
	{
		/// <summary>
		/// Returns true only after the commit succeeds, because every failure path rethrows instead
		/// of returning false. error is filled only when one of the five objects raises a
		/// GARRERIAException.
		/// </summary>
		public bool DeleteAllCandidates(string candidate_id, ref string error)
		{
			try
			{
				// Declared outside the connection block so the inner catches can roll it back. It
				// stays null in online mode, where the database object holds the transaction.
				DbTransaction tran = null;
				using (DbConnection cn = this.GARRERIAMain.DbMain.CreateConnection())
				{
					try
					{
						// Offline mode opens the local connection and starts a transaction on it.
						// Online mode leaves cn unopened and calls BeginTransactionOnline instead.
						if (this.GARRERIAMain.DbMain.WorkingMode == WorkingMode.OFFLINE)
						{
							cn.Open();
							tran = cn.BeginTransaction();
						}
						else
						{
							this.GARRERIAMain.DbMain.BeginTransactionOnline();
						}
						GARRERIACollection<ObjectBase> myCollection = new GARRERIACollection<ObjectBase>();
						// All five objects are built from the same candidate_id, so each one holds
						// that candidate's rows in its own table.
						var candidate = new Hr_Candidates_Collated(GARRERIAMain, candidate_id);
						var candidate_certification = new Hr_Candidates_Certification(GARRERIAMain, candidate_id);
						var candidate_education = new Hr_Candidates_Education(GARRERIAMain, candidate_id);
						var candidate_emergency_contact = new Hr_Candidates_Emergency_Contact(GARRERIAMain, candidate_id);
						var candidate_experience = new Hr_Candidates_Experience(GARRERIAMain, candidate_id);

						myCollection.Add(candidate);
						myCollection.Add(candidate_certification);
						myCollection.Add(candidate_education);
						myCollection.Add(candidate_emergency_contact);
						myCollection.Add(candidate_experience);
						// Each object marks all its loaded rows deleted and then writes them
						// through the shared transaction. In offline mode, a failure in a later
						// table rolls back the deletes already written for earlier tables.
						foreach (ObjectBase saveObject in myCollection)
						{
							try
							{
								saveObject.DeleteAll();
								saveObject.UpdateData(tran);
							}
							catch (GARRERIAException ex)
							{
								// On a failing table the transaction is rolled back here and the
								// error text names the table and column; tran is then cleared so
								// the outer catch does not roll it back again.
								if (tran != null)
								{
									tran.Rollback();
									tran = null;
								}
								error = " At Table: " + saveObject.TableName + ", with error: " + ex.ExceptionID + ", Column : " + ex.FieldName;
								throw ex;

							}
						}

						// tran is null in online mode, so the working mode is also checked to
						// reach CommitTransactionOnline from here.
						if (tran != null || this.GARRERIAMain.DbMain.WorkingMode != WorkingMode.OFFLINE)
						{
							if (this.GARRERIAMain.DbMain.WorkingMode == WorkingMode.OFFLINE)
							{
								tran.Commit();
							}
							else
							{
								this.GARRERIAMain.DbMain.CommitTransactionOnline();
							}
						}
					}
					catch (GARRERIAException ex)
					{
						// tran is null here if the per-object catch already rolled back, so the
						// rollback is not repeated.
						if (tran != null)
						{
							tran.Rollback();
						}
						throw ex;
					}
					catch (Exception ex)
					{
						if (tran != null)
						{
							tran.Rollback();
						}
						throw ex;
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			// Reached only after a successful commit, since every failure path throws.
			return true;
		}

		/// <summary>
		/// Each address is written to the row only when it is longer than 300 characters. For
		/// example, a 320-character address with a 50-character temp_address sets only ADDRESS.
		/// When both are 300 or shorter, the row is not touched and EndEdit is not called. A null
		/// argument throws at the Length check.
		/// </summary>
		public void UpdateAddress(DataRow row, string address, string temp_address)
		{
			if ((address.Length > 300) || (temp_address.Length > 300))
			{
				if (address.Length > 300)
				{
					row["ADDRESS"] = address;
				}

				if (temp_address.Length > 300)
				{
					row["TEMP_ADDRESS"] = temp_address;
				}
				row.EndEdit();
			}
		}


        /// <summary>
        /// Looks for a different candidate with the same identity number and returns the first
        /// match in dr. If the object's own DataTable has rows, only those rows are searched.
        /// Otherwise the Get_Candidate_Duplicate table is searched. Stored values are trimmed but
        /// pIDENTITY_NO is not, and the comparison is case-sensitive.
        /// </summary>
        public bool Check_IDENTITY_NO_Of_Candidates(string candidates_id, string pIDENTITY_NO, out DataRow dr)
        {
            if (DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
						// Blank identity numbers never count as duplicates in this branch.
						if (row["IDENTITY_NO"].ToString().Trim() != string.Empty)
						{ 
							// Skips the candidate being edited so that its own row is not reported
							// as a duplicate.
							if (row["CANDIDATES_ID"].ToString().Trim() != candidates_id)
							{
								if (pIDENTITY_NO == row["IDENTITY_NO"].ToString().Trim())
								{
									try
									{
										dr = row;
										return true;
									}
									catch
									{
									}
								}
							}
						}
                    }
                }
                dr = null;
                return false;
            }
            else
            {
                // The query runs only when the table is missing, so repeated checks reuse rows
                // loaded earlier and this method never reloads them.
                if (this.DataSet.Tables.IndexOf("Get_Candidate_Duplicate") < 0)
                {
                    string cmdText = HRM_HarmonizationGroup.COMMAND_GET_CANDIDATEDUPLICATE;
                    DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Get_Candidate_Duplicate");
                }
            }

			// This loop has no blank-value filter, so an empty pIDENTITY_NO matches any row whose
			// IDENTITY_NO is null or blank.
			foreach (DataRow row in this.DataSet.Tables["Get_Candidate_Duplicate"].Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					if (row["CANDIDATES_ID"].ToString().Trim() != candidates_id)
					{
						if (pIDENTITY_NO == row["IDENTITY_NO"].ToString().Trim())
						{
							try
							{
								dr = row;
								return true;
							}
							catch
							{
							}
						}
					}
				 }
			}
            dr = null;
            return false;
        }

        public bool Check_IDENTITY_NO_Of_Employee(string pIDENTITY_NO, out DataRow dr)
        {
            if (this.DataSet.Tables.IndexOf("Get_Candidate_Duplicate_Employee") < 0)
            {
                string cmdText = HRM_HarmonizationGroup.COMMAND_GET_CANDIDATEDUPLICATE_EMPLOYEE;
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@WORK_STATUS", DbType.Int16, Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain));
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Get_Candidate_Duplicate_Employee");
            }

            foreach (DataRow row in DataSet.Tables["Get_Candidate_Duplicate_Employee"].Rows)
            {
                if (pIDENTITY_NO == row["IDENTITY_NO"].ToString().Trim())
                {
                    try
                    {
                        dr = row;
                        return true;
                    }
                    catch
                    {
                    }
                }
            }
            dr = null;
            return false;
        }

		public static bool Check_Candidates_ID(GARRERIAMain ftsmain, string pCandidates_ID)
		{
			string stringSql = HRM_HarmonizationGroup.COMMAND_FIND_CANDIDATE_BY_ID;

			// The candidate value goes in through a bound parameter, not into the SQL text; only
			// the fixed condition string is spliced into the template.
			stringSql = stringSql.Replace("@CONDITIONS", "CANDIDATES_ID = @CANDIDATES_ID");
			DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(stringSql);
			ftsmain.DbMain.AddInParameter(cmd, "@CANDIDATES_ID", DbType.String, pCandidates_ID);
			object obj_Result = ftsmain.DbMain.ExecuteScalar(cmd);
			// ExecuteScalar gives null when no row comes back and DBNull when the first column is
			// null; both cases return false.
			if (obj_Result != null)
			{
				if (obj_Result != DBNull.Value)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Only the first history row is examined, and its status is compared without trimming. The
		/// result therefore depends on the order in which the query returns rows.
		/// </summary>
		public static bool CheckCandidatesIsEmployee(GARRERIAMain garreriaMain, string candidates_id)
		{
			string stringSql = HRM_HarmonizationGroup.COMMAND_FIND_CANDIDATE_IN_REC_HISTORY;

			stringSql = stringSql.Replace("@CONDITIONS", "CANDIDATES_ID = @CANDIDATES_ID");

			DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(stringSql);
			garreriaMain.DbMain.AddInParameter(cmd, "@CANDIDATES_ID", DbType.String, candidates_id);

			DataTable dtbl_Candidate_Status = garreriaMain.DbMain.LoadDataTable(cmd, "Candidate_Status");
			if (dtbl_Candidate_Status.Rows.Count > 0 && dtbl_Candidate_Status.Rows[0]["CANDIDATES_REC_STATUS_ID"].ToString() == Hr_Candidates_Rec_Status.Is_Employee)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true when any history row has the trimmed status Not_Join_Recruitment or
		/// Fail_Recruitment. A candidate with no history rows gives false.
		/// </summary>
		public static bool CheckCandidatesCanInsert(GARRERIAMain garreriaMain, string candidates_id)
		{
			string stringSql = HRM_HarmonizationGroup.COMMAND_FIND_CANDIDATE_IN_REC_HISTORY;

			stringSql = stringSql.Replace("@CONDITIONS", "CANDIDATES_ID = @CANDIDATES_ID");

			DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(stringSql);
			garreriaMain.DbMain.AddInParameter(cmd, "@CANDIDATES_ID", DbType.String, candidates_id);

			DataTable dtbl_Candidate_Status = garreriaMain.DbMain.LoadDataTable(cmd, "Candidate_Status");
			foreach (DataRow row in dtbl_Candidate_Status.Rows)
			{
				if (row["CANDIDATES_REC_STATUS_ID"].ToString().Trim() == Hr_Candidates_Rec_Status.Not_Join_Recruitment || row["CANDIDATES_REC_STATUS_ID"].ToString().Trim() == Hr_Candidates_Rec_Status.Fail_Recruitment)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the status only when exactly one history row exists; zero rows or several rows
		/// give an empty string.
		/// </summary>
		public static string CheckCandidatesStatus(GARRERIAMain garreriaMain, string candidates_id)
		{
			string stringSql = HRM_HarmonizationGroup.COMMAND_FIND_CANDIDATE_IN_REC_HISTORY;

			stringSql = stringSql.Replace("@CONDITIONS", "CANDIDATES_ID = @CANDIDATES_ID");

			DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(stringSql);
			garreriaMain.DbMain.AddInParameter(cmd, "@CANDIDATES_ID", DbType.String, candidates_id);

			DataTable dtbl_Candidate_Status = garreriaMain.DbMain.LoadDataTable(cmd, "Candidate_Status");
			if (dtbl_Candidate_Status.Rows.Count == 1)
			{
				return dtbl_Candidate_Status.Rows[0]["CANDIDATES_REC_STATUS_ID"].ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Uses the same single-row rule as CheckCandidatesStatus, but reads from the application
		/// queue query instead of the history query.
		/// </summary>
		public static string GetCandidate_Status(GARRERIAMain garreriaMain, string candidates_id)
		{
			string stringSql = HRM_HarmonizationGroup.COMMAND_FIND_CANDIDATE_IN_RECR_APP_QUEUE;

			stringSql = stringSql.Replace("@CONDITIONS", "CANDIDATES_ID = @CANDIDATES_ID");

			DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(stringSql);
			garreriaMain.DbMain.AddInParameter(cmd, "@CANDIDATES_ID", DbType.String, candidates_id);

			DataTable dtbl_Candidate_Status = garreriaMain.DbMain.LoadDataTable(cmd, "Candidate_Status");
			if (dtbl_Candidate_Status.Rows.Count == 1)
			{
				return dtbl_Candidate_Status.Rows[0]["CANDIDATES_REC_STATUS_ID"].ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns the STATUS of the single row matching the recruitment, position and candidate as
		/// a number. It returns 0 when there are zero rows or several rows.
		/// </summary>
		public static int CheckCandidates_Confirm(GARRERIAMain garreriaMain, string recruitmemt_id, string position_id, string candidates_id)
		{
			string stremp = HRM_HarmonizationGroup.COMMAND_CHECK_CANDIDATE_CONFIRM;
			stremp = stremp.Replace("@CONDITIONS", "RECRUITMENT_ID = @RECRUITMENT_ID AND POSITION_ID = @POSITION_ID AND CANDIDATES_ID = @CANDIDATES_ID");
			DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(stremp);
			garreriaMain.DbMain.AddInParameter(cmd, "@RECRUITMENT_ID", DbType.String, recruitmemt_id);
			garreriaMain.DbMain.AddInParameter(cmd, "@POSITION_ID", DbType.String, position_id);
			garreriaMain.DbMain.AddInParameter(cmd, "@CANDIDATES_ID", DbType.String, candidates_id);
			DataTable dtbl_Max = garreriaMain.DbMain.LoadDataTable(cmd, "Candidates_Recruitment");

			int Confirm = 0;
			if (dtbl_Max.Rows.Count == 1)
			{
				try
				{
					// A STATUS that is not a 16-bit integer throws. For example, a null column
					// becomes an empty string and raises a format error, and a value of 40000
					// overflows.
					Confirm = System.Convert.ToInt16(dtbl_Max.Rows[0]["STATUS"].ToString());
				}
				catch (Exception)
				{
					throw;
				}
			}
			return Confirm;
		}

	}
}
