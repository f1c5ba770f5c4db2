/*
 * Looks up candidate and referral keys, changes a candidate's status, reads a candidate's
 * recruitment email, finds candidate rows by ID card/passport and employee ID, and sends exam
 * emails. Each query builds SQL text with placeholders and binds values through
 * DbMain.AddInParameter, then reads the rows into a DataTable with LoadDataTable. Most
 * placeholders come from BuildParameterName, while GetDataWithFallback and SendMailCandidatesExam
 * write "@" names into the SQL directly. The two key lookups return a parsed key only when exactly
 * one row matches. SendMailCandidatesExam loads candidate rows on the calling thread, then renders
 * and sends one email per row on a background task, logging each failure.
 */
using System;
using System.Linq;
using System.Data;
using System.Threading.Tasks;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Info_New : GARRERIA.Base.Classes.ObjectBase
    {
         /// <summary>
         /// Returns the referral key for one recruitment, position and candidate. The joins keep a
         /// referral only when its candidate, recruitment and position rows all exist and the
         /// position belongs to that same recruitment. Soft-deleted referrals are filtered out.
         /// </summary>
         public static Guid CheckCandidates_PrKey(GARRERIAMain garreriaMain, string recruitmemt_id, string position_id, string candidates_id)
         {
             // The SQL is built from six pieces so each placeholder comes from BuildParameterName.
             // The name inside each placeholder must match the name given to AddInParameter below,
             // or the value will not bind.
             string[] lst = new string[6];
             lst[0] = "SELECT Hr_Recruitment_Refer.Hr_Recruitment_Refer_PrKey AS PrKey"
                    + " FROM             Hr_Recruitment_Refer INNER JOIN"
                    + " Hr_Candidates_Info ON Hr_Recruitment_Refer.Candidates_id = Hr_Candidates_Info.Candidates_id INNER JOIN"
                    + " Hr_Requirement_Recruitment ON Hr_Recruitment_Refer.Recruitment_id = Hr_Requirement_Recruitment.Recruitment_id INNER JOIN"
                    + " Hr_Recruitment_Position ON Hr_Recruitment_Refer.Position_id = Hr_Recruitment_Position.Position_id AND"
                    + " Hr_Requirement_Recruitment.Recruitment_id = Hr_Recruitment_Position.Recruitment_id"
                    + " WHERE Hr_Recruitment_Refer.IsDeleted <> 1"
                    + " AND Hr_Recruitment_Refer.Recruitment_id = ";
             lst[1] = garreriaMain.BuildParameterName("Recruitment_id");
             lst[2] = " AND Hr_Recruitment_Refer.Position_id = ";
             lst[3] = garreriaMain.BuildParameterName("Position_id");
             lst[4] = " AND Hr_Recruitment_Refer.Candidates_id = ";
             lst[5] = garreriaMain.BuildParameterName("Candidates_id");

             string SqlStatement = string.Concat(lst);
             System.Data.Common.DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(SqlStatement);
                    
             garreriaMain.DbMain.AddInParameter(dbCommand, "Recruitment_id", System.Data.DbType.String, recruitmemt_id);
             garreriaMain.DbMain.AddInParameter(dbCommand, "Position_id", System.Data.DbType.String, position_id);
             garreriaMain.DbMain.AddInParameter(dbCommand, "Candidates_id", System.Data.DbType.String, candidates_id);
                    
             DataTable dt = garreriaMain.DbMain.LoadDataTable(dbCommand, "Hr_Recruitment_Refer");
             // The default Guid is returned unless exactly one row comes back. For example, two
             // live referrals for the same triple give the same result as none.
             Guid pKey = new Guid();
             if (dt.Rows.Count == 1)
                 try
             {
                 // Guid.Parse throws if the PrKey text is not a GUID. The catch rethrows, so the
                 // exception reaches the caller unchanged.
                 pKey = Guid.Parse(dt.Rows[0]["PrKey"].ToString());
             }
             catch (Exception)
                 {
                     throw;
                 }
             return pKey;
         }
         /// <summary>
         /// Looks up a candidate's own key the same way as above, but on Hr_Candidates_Info alone.
         /// Format index {1} supplies both the table name and the prefix of its PrKey column.
         /// </summary>
         public static Guid CheckCandidates_Prkey_First(GARRERIAMain garreriaMain, string candidates_id)
         {
             string SqlStatement = string.Format("SELECT {1}_PrKey AS PrKey FROM {1} WHERE Candidates_id = {0} AND IsDeleted <> 1", garreriaMain.BuildParameterName("Candidates_id"), "Hr_Candidates_Info");
             System.Data.Common.DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(SqlStatement);

             garreriaMain.DbMain.AddInParameter(dbCommand, "Candidates_id", System.Data.DbType.String, candidates_id);

             DataTable dt = garreriaMain.DbMain.LoadDataTable(dbCommand, "Hr_Candidates_Info");
             Guid pKey = new Guid();
             if (dt.Rows.Count == 1)
                 try
                 {
                     pKey = Guid.Parse(dt.Rows[0]["PrKey"].ToString());
                 }
                 catch (Exception)
                 {
                     throw;
                 }
             return pKey;
         }
         /// <summary>
         /// Sets Candidates_Status only when both strings differ from string.Empty. A null string
         /// is not equal to string.Empty, so null passes these checks. Only the first loaded row is
         /// changed, and the change is saved with UpdateData().
         /// </summary>
         public static void Swicth_Status_Candidates(GARRERIAMain garreriaMain, string candidates_id, string status_rec)
         {
             if (candidates_id != string.Empty)
             {
                 if (status_rec != string.Empty)
                 {
                     Hr_Candidates_Info_New ri = new Hr_Candidates_Info_New(garreriaMain, true);
                     ri.LoadDataByID(candidates_id);
                     if (ri.DataTable.Rows.Count > 0)
                     {
                         ri.DataTable.Rows[0]["Candidates_Status"] = status_rec;
                         ri.UpdateData();
                     }
                 }
             }
         }
         /// <summary>
         /// This overload constructs the object with false instead of true and saves with
         /// UpdateData(tran), so the write runs on the caller's transaction.
         /// </summary>
         public static void Swicth_Status_Candidates(GARRERIAMain garreriaMain, string candidates_id, string status_rec, System.Data.Common.DbTransaction tran)
         {
             if (candidates_id != string.Empty)
             {
                 if (status_rec != string.Empty)
                 {
                     Hr_Candidates_Info_New ri = new Hr_Candidates_Info_New(garreriaMain, false);
                     ri.LoadDataByID(candidates_id);
                     if (ri.DataTable.Rows.Count > 0)
                     {
                         ri.DataTable.Rows[0]["Candidates_Status"] = status_rec;
                         ri.UpdateData(tran);
                     }
                 }
             }
         }

         /// <summary>
         /// Runs the Get_Candidates_Email procedure and returns RecruitmentEmail from the first
         /// row. It returns an empty string when the procedure returns no rows.
         /// </summary>
         public static string GetCandidates_Email(GARRERIAMain ftsmain, string candidates_id)
         {
             string email = string.Empty;
             string sqlCmd = string.Format(@"EXEC Get_Candidates_Email {0}", ftsmain.BuildParameterName("Candidates_id"));
             System.Data.Common.DbCommand dbCommandBOM = ftsmain.DbMain.GetSqlStringCommand(sqlCmd);

             ftsmain.DbMain.AddInParameter(dbCommandBOM, "Candidates_id", System.Data.DbType.String, candidates_id);

             DataTable dtList = ftsmain.DbMain.LoadDataTable(dbCommandBOM, "Hr_Candidates_Info");
             if (dtList.Rows.Count > 0)
             {
                  email = dtList.Rows[0]["RecruitmentEmail"].ToString();
             }
             return email;
         }

         /// <summary>
         /// Matches on the trimmed IDCard_Passport among rows that are not deleted. If several rows
         /// match, only the first is returned, and the out row is null when the method returns
         /// false.
         /// </summary>
         private bool GetData(GARRERIAMain garreriaMain, string empidcard, out DataRow cusDataRow)
         {
             string SqlStatement = string.Format("SELECT * FROM  {1} WHERE IDCard_Passport = {0} AND IsDeleted <> 1", garreriaMain.BuildParameterName("IDCard_Passport"), "Hr_Candidates_Info");

             System.Data.Common.DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(SqlStatement);
             garreriaMain.DbMain.AddInParameter(cmd, "IDCard_Passport", System.Data.DbType.String, empidcard.Trim());

             DataTable dtResult = garreriaMain.DbMain.LoadDataTable(cmd, "Hr_Candidates_Info");
             if (dtResult.Rows.Count > 0)
             {
                cusDataRow = dtResult.Rows[0];
                return true;
             }
             else
             {
                 cusDataRow = null;
                 return false;
             }
         }
         /// <summary>
         /// Both the trimmed ID card/passport and the trimmed Emp_ID must match the same
         /// non-deleted row.
         /// </summary>
         private bool GetData(GARRERIAMain garreriaMain, string empIdCard, string empID, out DataRow cusDataRow)
         {
             string SqlStatement = string.Format("SELECT * FROM  {1} WHERE IDCard_Passport = {0} and Emp_ID = {2} AND IsDeleted <> 1", garreriaMain.BuildParameterName("IDCard_Passport"), "Hr_Candidates_Info", garreriaMain.BuildParameterName("Emp_ID"));

             System.Data.Common.DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(SqlStatement);
             garreriaMain.DbMain.AddInParameter(cmd, "IDCard_Passport", System.Data.DbType.String, empIdCard.Trim());
             garreriaMain.DbMain.AddInParameter(cmd, "Emp_ID", System.Data.DbType.String, empID.Trim());

             DataTable dtResult = garreriaMain.DbMain.LoadDataTable(cmd, "Hr_Candidates_Info");
             if (dtResult.Rows.Count > 0)
             {
                 cusDataRow = dtResult.Rows[0];
                 return true;
             }
             else
             {
                 cusDataRow = null;
                 return false;
             }
         }
         /// <summary>
         /// Tries an exact match on both values first, then falls back to a match on either one. A
         /// true result therefore does not mean both values matched. For example, the same passport
         /// with a different Emp_ID still returns the row found by the second query.
         /// </summary>
         private bool GetDataWithFallback(GARRERIAMain garreriaMain, string empIdCard, string empID, out DataRow cusDataRow)
         {
             string SqlStatement = "SELECT * FROM  Hr_Candidates_Info WHERE IDCard_Passport = @IDCard_Passport and Emp_ID = @Emp_ID AND IsDeleted <> 1";

             System.Data.Common.DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(SqlStatement);
             garreriaMain.DbMain.AddInParameter(cmd, "IDCard_Passport", System.Data.DbType.String, empIdCard.Trim());
             garreriaMain.DbMain.AddInParameter(cmd, "Emp_ID", System.Data.DbType.String, empID.Trim());

             DataTable dtResult = garreriaMain.DbMain.LoadDataTable(cmd, "Hr_Candidates_Info");
             if (dtResult.Rows.Count > 0)
             {
                 cusDataRow = dtResult.Rows[0];
                 return true;
             }

             // A new command is created for the second query, so both parameters have to be added
             // to it again.
             SqlStatement = "SELECT * FROM  Hr_Candidates_Info WHERE (IDCard_Passport = @IDCard_Passport OR Emp_ID = @Emp_ID) AND IsDeleted <> 1";
             cmd = garreriaMain.DbMain.GetSqlStringCommand(SqlStatement);
             garreriaMain.DbMain.AddInParameter(cmd, "IDCard_Passport", System.Data.DbType.String, empIdCard.Trim());
             garreriaMain.DbMain.AddInParameter(cmd, "Emp_ID", System.Data.DbType.String, empID.Trim());

             dtResult = garreriaMain.DbMain.LoadDataTable(cmd, "Hr_Candidates_Info");
             if (dtResult.Rows.Count > 0)
             {
                 cusDataRow = dtResult.Rows[0];
                 return true;
             }
             else
             {
                 cusDataRow = null;
                 return false;
             }
         }

         /// <summary>
         /// Loads the candidate's rows through Sel_Candidates_Info_Edit, keyed by the CandidatesId
         /// property, and then starts the sending work without waiting for it. The method returns
         /// before any email is built or sent.
         /// </summary>
         public virtual void SendMailCandidatesExam(string template_email, string template_msg = "")
         {
             string sqlCmd = @"EXEC Sel_Candidates_Info_Edit @Candidates_Id";
             System.Data.Common.DbCommand dbCommandBOM = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);

             base.GARRERIAMain.DbMain.AddInParameter(dbCommandBOM, "Candidates_Id", System.Data.DbType.String, CandidatesId);

            DataTable dtList = base.GARRERIAMain.DbMain.LoadDataTable(dbCommandBOM, "Hr_Candidates_Info");

            // The task captures base.GARRERIAMain and dtList, so the same connection object is used
            // after this method has returned, alongside whatever the caller does next with it.
            Task.Run(() =>
            {
                string title = string.Empty;
                string content = string.Empty;
                string from_email = string.Empty;
                // Nothing awaits this task, so the outer catch is where errors outside the per-row
                // handling get recorded. They are logged under the
                // "CandidatesInfoManagement_Title" key.
                try
                {
                    string session_key = Guid.NewGuid().ToString();
                    foreach (DataRow drCandidates in dtList.Rows)
                    {

                        // An empty template_email skips every row without logging anything, so no
                        // email is sent.
                        if (!System.String.IsNullOrEmpty(template_email))
                        {
                            try
                            {
                                // Each row gets its own template object, keyed by that row's
                                // Candidates_id. GetHtml has to run first, because bindTitle and
                                // bindSource read tp.mDataSet, tp.mtitle and tp.mContent.
                                TemplateHtm tp = new GARRERIA.HRMBusiness.TempHtml.Rpt_Email_Candidates_Exam(base.GARRERIAMain, drCandidates["Candidates_id"].ToString());
                                tp.GetHtml(string.Empty, template_email);
                                title = tp.bindTitle(tp.mDataSet, tp.mtitle);
                                content = tp.bindSource(tp.mDataSet, tp.mContent);

                                // The recipient is the row's RecruitmentEmail with surrounding
                                // spaces trimmed. The sender passed in is from_email, which is
                                // still string.Empty at this point.
                                Sys_SendMail tb = new Sys_SendMail(base.GARRERIAMain, from_email, title, content)
                                {
                                    list_to = drCandidates["RecruitmentEmail"].ToString().Trim()
                                };
                                bool mailstatus = tb.Send_Mail(true);
                            }
                            catch (Exception ex)
                            {
                                // A failure for one candidate is logged under
                                // "CandidatesInfoManagement_MSG" and the loop moves on. The
                                // remaining candidates still get their emails.
                                Error_Log.Logging(base.GARRERIAMain, "CandidatesInfoManagement_MSG", template_email, ex.Message);
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    Error_Log.Logging(base.GARRERIAMain, "CandidatesInfoManagement_Title", template_email, ex.Message);
                }
            });

       }

    }
}
