/*
 * Creates employee records for recruited candidates and detaches candidates from recruitment
 * rounds, using Hr_Candidates_Infor and Hr_Candidates_Rec. For each candidate key,
 * CreateEmployeeID checks the candidate exists and reads its row. It copies the organization,
 * position, title, manager, team and company keys into a hashtable and passes it to
 * Hr_Employee_Infor.AutoCreateEmployeeId inside a transaction. It then writes a value back to the
 * candidate row. DeleteAllRound clears a candidate's round link and resets its status, unless
 * ExitsCandidate finds the candidate already has employee status.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Xml.XPath;
namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Recruitment_Round : ObjectBase
    {
        // Tạo mới mã nhân viên
        public string CreateEmployeeID(List<string> listCandidates)
        {
            // Any exception ends the whole loop, and its message text is returned in place of an
            // employee id.
            try
            {
                // This holds the id from the most recent candidate. If the list is empty or no key
                // is found, the method returns an empty string.
                string employee_id = String.Empty;
                foreach (string item in listCandidates)
                {
                    // Keys with no matching Hr_Candidates_Infor row are skipped without any error.
                    if (IsEXitsCandidate(item))
                    {
                        DataRow dr = GetCandidate(item);
                        string organization_pr_key = String.Empty;
                        string position_pr_key = String.Empty;
                        string title_pr_key = String.Empty;
                        string manager_pr_key = String.Empty;
                        string team_pr_key = String.Empty;
                        string company_pr_key = String.Empty;
                        // GetCandidate returns null only when its query yields no rows.
                        if (dr != null)
                        {
                            // A DBNull column converts to an empty string through ToString, so
                            // missing keys reach the hashtable as empty strings.
                            organization_pr_key = dr["organization_pr_key"].ToString();
                            position_pr_key = dr["position_pr_key"].ToString();
                            title_pr_key = dr["title_pr_key"].ToString();
                            manager_pr_key = dr["manager_pr_key"].ToString();
                            team_pr_key = dr["team_pr_key"].ToString();
                            company_pr_key = dr["company_pr_key"].ToString();
                        }
                        else
                        {
                            // Fallback values are set only for the Galmetor customer. For any
                            // other customer the keys remain empty strings.
                            if (this.GARRERIAMain.Customer == GARRERIA_Customer.Galmetor)
                            {
                                organization_pr_key = "x";
                                position_pr_key = Hr_Default_Values.GetOrganization_Default(this.GARRERIAMain);
                                title_pr_key = Hr_Default_Values.GetPosition_Default(this.GARRERIAMain);
                            }
                        }
                        string error = String.Empty;
                        DbTransaction myTrans = null;
                        // These values are passed by ref, so AutoCreateEmployeeId may overwrite
                        // them.
                        Decimal position = 1;
                        string strEmShare = "";
                        DateTime transEffect = DateTime.Today;
                        // begin trans
                        using (DbConnection con = this.GARRERIAMain.DbMain.CreateConnection())
                        {
                            // In offline mode a local transaction is opened on this connection and
                            // stored in myTrans. In online mode the transaction is started on
                            // DbMain, and myTrans stays null.
                            if (this.GARRERIAMain.DbMain.WorkingMode == DbWorkMode.Offline)
                            {
                                if (this.GARRERIAMain.DbMain.WorkingMode == DbWorkMode.Offline)
                                {
                                    con.Open();
                                    myTrans = con.BeginTransaction();
                                }
                            }
                            else
                            {
                                this.GARRERIAMain.DbMain.BeginTransactionOnline();
                            }
                            // add update
                            Hashtable htbUpdate = new Hashtable();
                            htbUpdate.Add("organization_pr_key", organization_pr_key);
                            htbUpdate.Add("position_pr_key", position_pr_key);
                            htbUpdate.Add("title_pr_key", title_pr_key);
                            htbUpdate.Add("manager_pr_key", manager_pr_key);
                            htbUpdate.Add("team_pr_key", team_pr_key);
                            htbUpdate.Add("company_pr_key", company_pr_key);
                            htbUpdate.Add("college_pr_key", "");

                            //tao nhan vien
                            employee_id = Hr_Employee_Infor.AutoCreateEmployeeId(this.GARRERIAMain, myTrans, htbUpdate, transEffect, ref strEmShare, ref error, ref position);

                            // An empty id rolls back and breaks the loop, so later candidates are
                            // not processed. For example, if the second of three keys fails, the
                            // method returns an empty string even though the first employee was
                            // committed.
                            if (string.IsNullOrEmpty(employee_id)) { myTrans.Rollback(); break; }
                            // The commit happens before the candidate update below. That UPDATE is
                            // executed without myTrans.
                            myTrans.Commit();
                            string sqlString = "UPDATE Hr_Candidates_Infor SET candidates_employee_id = @candidates_employee_id WHERE Hr_Candidates_Infor.pr_key = @pr_key;";
                            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@candidates_employee_id", DbType.String, error);
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@pr_key", DbType.String, item);

                            int iResult = this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                        }
                    }
                }

                // Returns the id created for the last candidate that was processed.
                return employee_id;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        // Kiểm tra xem có tồn tại candidate ko
        private bool IsEXitsCandidate(string pr_key)
        {
            // EXISTS yields 1 or 0, and Convert.ToBoolean maps 1 to true.
            string sqlString = @"SELECT CASE WHEN EXISTS (SELECT * FROM dbo.Hr_Candidates_Infor WHERE pr_key = @pr_key) THEN 1 ELSE 0 END AS IsExist; ";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@pr_key", DbType.String, pr_key);

            return Convert.ToBoolean(this.GARRERIAMain.DbMain.ExecuteScalar(cmd));
        }
        // lấy thông tin candidates
        private DataRow GetCandidate(string pr_key)
        {
            // Selecting all columns lets the caller read the six key columns by name.
            string sqlString = @"	SELECT * FROM dbo.Hr_Candidates_Infor 
	                                WHERE pr_key = @pr_key;";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@pr_key", DbType.String, pr_key);


            DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "Table");            
            // Only the first row is used if several rows share the same pr_key.
            if (dt.Rows.Count > 0) 
            {
                return dt.Rows[0];
            }

            return null;
        }

        /// <summary>
        /// Returns true only when the update changed at least one row and the transaction was
        /// committed. Returns false if the candidate is already an employee, if no row matched, or
        /// if an error occurred.
        /// </summary>
        public bool DeleteAllRound(Guid round_pr_key, string candidates_id)
        {
            DbTransaction myTrans = null;
            try
            {
                using (System.Data.Common.DbConnection con = this.GARRERIAMain.DbMain.CreateConnection())
                {
                    if (this.GARRERIAMain.DbMain.WorkingMode == DbWorkMode.Offline)
                    {
                        if (this.GARRERIAMain.DbMain.WorkingMode == DbWorkMode.Offline)
                        {
                            con.Open();
                            myTrans = con.BeginTransaction();
                        }
                    }
                    else
                    {
                        this.GARRERIAMain.DbMain.BeginTransactionOnline();
                    }
                    // Candidates already marked Is_Employee in Hr_Candidates_Infor are left in the
                    // round. In that case the method returns false without committing.
                    if (!ExitsCandidate(candidates_id))
                    {
                        // Only rows matching both the round and the candidate id are changed.
                        // Their round link is cleared and their status set to
                        // Not_Join_Recruitment.
                        string sqlString = @"UPDATE dbo.Hr_Candidates_Rec SET round_pr_key = NULL,candidates_status = @candidates_status
                                             WHERE round_pr_key = @round_pr_key
                                               AND candidates_id = @candidates_id;";
                        DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);

                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "@round_pr_key", DbType.Guid, round_pr_key);
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "@candidates_status", DbType.String, Hr_Candidates_Rec_Status.Not_Join_Recruitment);
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "@candidates_id", DbType.String, candidates_id);

                        // The update runs inside the transaction begun above.
                        int iResult = this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd, myTrans);
                        myTrans.Commit();
                        // If zero rows matched, the commit still runs and the method returns
                        // false.
                        return iResult > 0;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // A rollback happens only when a local transaction was created. The exception is
                // handed to ExceptionManager instead of being rethrown.
                if (myTrans != null) myTrans.Rollback();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                return false;
            }

        }
        // kiểm tra candidate có tồn tại hay chưa. nếu tồn tại thì true, chưa tồn tại thì false
        private bool ExitsCandidate(string candidates_id)
        {
            // The IF EXISTS block returns a single 1 or 0 for ExecuteScalar.
            string sqlString =
                           @"   IF EXISTS (SELECT 1 FROM dbo.Hr_Candidates_Infor WHERE candidates_id = @candidates_id AND candidates_status = @candidates_status)
                                BEGIN
                                  SELECT 1
                                END
                                ELSE 
                                BEGIN
                                  SELECT 0
                                END;";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@candidates_id", DbType.String, candidates_id);
            // The status compared is Is_Employee, so a result of true means the candidate id
            // already belongs to an employee.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@candidates_status", DbType.String, Hr_Candidates_Rec_Status.Is_Employee);

            return Convert.ToBoolean(this.GARRERIAMain.DbMain.ExecuteScalar(cmd));
        }
    }
}
