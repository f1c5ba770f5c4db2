/*
 * Builds the data for an HTML report that lists active positions with candidate counts, and
 * supplies values for the report template's variables. Each constructor names the template and
 * output file, sets the filter it needs, then calls SetTable. SetTable either merges a caller's
 * table into the shared mDataSet under mTableName, or runs one SQL SELECT whose correlated
 * subqueries count candidates per position. LoadParameter runs last. GetVarList names the template
 * variables, and GetParameter returns a value for each name, mostly read from SystemVars.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public  class Rpt_Hr_Candidates_Position:TemplateHtm
    {
        /// <summary>
        /// Position key that narrows the query to one HR_POSITIONS row. Only the key constructor
        /// sets it; a null or empty value leaves every active position in the result.
        /// </summary>
        private object mKeyQuery;
        /// <summary>
        /// Holds the table given to the DataTable constructor; SetTable works on its own copy of
        /// it.
        /// </summary>
        private DataTable mTable;
        /// <summary>
        /// Filters with a raw SQL fragment. Condittion must be assigned before SetTable, because
        /// SetTable appends it to the WHERE clause.
        /// </summary>
        public Rpt_Hr_Candidates_Position(GARRERIAMain garreriaMain, string Condittion)
            : base(garreriaMain, @"Rpt-Thong-Ke-Vi-Tri"){
                Report_File_Name = @"rpt_CandidatePosition.html";
                this.Condittion = Condittion;
                // Passing null makes SetTable build and run the database query instead of merging
                // a table.
                SetTable(null);
                LoadParameter();
        }
        /// <summary>
        /// Skips the database: the given table is merged into the report data instead of being
        /// queried.
        /// </summary>
        public Rpt_Hr_Candidates_Position(GARRERIAMain garreriaMain,DataTable Table)
            : base(garreriaMain, @"Rpt-Thong-Ke-Vi-Tri"){
            mTable = Table;
                Report_File_Name = @"rpt_CandidatePosition.html";
                SetTable(Table);
                LoadParameter();
        }
        public Rpt_Hr_Candidates_Position(GARRERIAMain garreriaMain, object pr_key)
            : base(garreriaMain,"Rpt-Thong-Ke-Vi-Tri")
        {
            mKeyQuery = pr_key;
            Report_File_Name = @"rpt_CandidatePosition.html";
            SetTable(null);
            LoadParameter();
        }
        private void SetTable(DataTable dtb)
        {
            if (dtb != null)
            {
                // The copy is renamed so that Merge places its rows in the report table, and the
                // caller's table keeps its own name and contents.
                DataTable copy = dtb.Copy();
                copy.TableName = mTableName;
                this.mDataSet.Merge(copy);
                return;
            }
            string imgURL = string.Empty;
            // A missing or failing ImageFolder setting is ignored, so both image folder columns
            // come out as an empty string.
            try
            {
                imgURL = GARRERIAMain.SystemVars["ImageFolder"].ToString();
            }
            catch { }

            string strSql = string.Empty;
            DbCommand cmd = null;

            // Opens a correlated subquery that counts candidate links for the outer HR_POSITIONS
            // row. Each use adds its own AND conditions, and the pieces that follow supply the
            // closing quote and parenthesis.
            string countPosition = @"(SELECT COUNT(*) 
FROM HR_Candidates_Position
INNER JOIN HR_Candidates ON HR_Candidates.PR_KEY = HR_Candidates_Position.HR_CANDIDATES_KEY
WHERE HR_Candidates_Position.HR_POSITIONS_KEY = HR_POSITIONS.PR_KEY ";
            // Like countPosition, but it also requires ACCEPTED links and a check row for a given
            // round. It ends inside an open quote, so a round value must follow it.
            string countCheck = @"(SELECT COUNT(*) 
FROM HR_Candidates_Position
INNER JOIN HR_Candidates ON HR_Candidates.PR_KEY = HR_Candidates_Position.HR_CANDIDATES_KEY
INNER JOIN HR_CANDIDATE_check ON HR_CANDIDATE_check.candidate_key = HR_Candidates.PR_KEY
WHERE HR_Candidates_Position.HR_POSITIONS_KEY = HR_POSITIONS.PR_KEY AND HR_Candidates_Position.[STATUS] = 'ACCEPTED' 
AND HR_CANDIDATE_check.[round] = '";
            // Each of these begins with "], " to close the previous bracketed alias. It then opens
            // the next subquery and stops at an open string literal that waits for a status value.
            string positionStatus = "], " + countPosition + "AND HR_Candidates_Position.[STATUS] = '";
            string newPositionStatus = "], " + countPosition + "AND HR_Candidates.[STATUS] = 'NEW' AND HR_Candidates_Position.[STATUS] = '";
            string oldPositionStatus = "], " + countPosition + "AND HR_Candidates.[STATUS] <> 'NEW' AND HR_Candidates_Position.[STATUS] = '";
            string candidateStatus = "], " + countPosition + "AND HR_Candidates.[STATUS] = '";
            // aliasStart closes the status literal and the subquery and opens a bracketed alias.
            // acceptedAliasStart does the same, but first adds the ACCEPTED link condition.
            string aliasStart = "') AS [";
            string acceptedAliasStart = "' AND HR_Candidates_Position.[STATUS] = 'ACCEPTED') AS [";

            // The pieces are joined in order, so each group runs prefix, status value, alias
            // start, label. Traced for the second group: positionStatus, Accepted and aliasStart
            // give "], (SELECT COUNT(*) ... AND HR_Candidates_Position.[STATUS] = '<Accepted>') AS
            // [<label>", and the next prefix closes that label. The labels come from localized
            // text, so these count columns are named in the current language, while the round
            // counts use fixed names.
            string[] parts = new string[]
            {
                @" SELECT ORDER_NO, POS_POS_NAME AS [",
                this.GARRERIAMain.ResourceManager.GetLocalizedText("POS_POS_NAME", "Position"),
                "], N'",
                imgURL,
                "' AS IMAGE_FOLDER, " + countPosition + "AND HR_Candidates_Position.[STATUS] = '",
                Hr_Candidates_Position_Status.New,
                aliasStart,
                this.GARRERIAMain.ResourceManager.GetLocalizedText("Candidate_total_" + Hr_Candidates_Position_Status.New, "New"),
                positionStatus,
                Hr_Candidates_Position_Status.Accepted,
                aliasStart,
                this.GARRERIAMain.ResourceManager.GetLocalizedText("Candidate_total_" + Hr_Candidates_Position_Status.Accepted, "Accepted"),
                positionStatus,
                Hr_Candidates_Position_Status.Not_Accepted,
                aliasStart,
                this.GARRERIAMain.ResourceManager.GetLocalizedText("Candidate_total_" + Hr_Candidates_Position_Status.Not_Accepted, "Not accepted"),
                positionStatus,
                Hr_Candidates_Position_Status.Waiting,
                aliasStart,
                this.GARRERIAMain.ResourceManager.GetLocalizedText("Candidate_total_" + Hr_Candidates_Position_Status.Waiting, "Waiting"),
                newPositionStatus,
                Hr_Candidates_Position_Status.New,
                aliasStart,
                this.GARRERIAMain.ResourceManager.GetLocalizedText("Candidate_total_new_" + Hr_Candidates_Position_Status.New, "New"),
                newPositionStatus,
                Hr_Candidates_Position_Status.Accepted,
                aliasStart,
                this.GARRERIAMain.ResourceManager.GetLocalizedText("Candidate_total_new_" + Hr_Candidates_Position_Status.Accepted, "Accepted"),
                newPositionStatus,
                Hr_Candidates_Position_Status.Not_Accepted,
                aliasStart,
                this.GARRERIAMain.ResourceManager.GetLocalizedText("Candidate_total_new_" + Hr_Candidates_Position_Status.Not_Accepted, "Not accepted"),
                oldPositionStatus,
                Hr_Candidates_Position_Status.New,
                aliasStart,
                this.GARRERIAMain.ResourceManager.GetLocalizedText("Candidate_total_old_" + Hr_Candidates_Position_Status.New, "New"),
                oldPositionStatus,
                Hr_Candidates_Position_Status.Accepted,
                aliasStart,
                this.GARRERIAMain.ResourceManager.GetLocalizedText("Candidate_total_old_" + Hr_Candidates_Position_Status.Accepted, "Accepted"),
                oldPositionStatus,
                Hr_Candidates_Position_Status.Not_Accepted,
                aliasStart,
                this.GARRERIAMain.ResourceManager.GetLocalizedText("Candidate_total_old_" + Hr_Candidates_Position_Status.Not_Accepted, "Not accepted"),
                candidateStatus,
                Hr_Candidates_Rec_Status.PASS_REVIEW,
                acceptedAliasStart,
                this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_REVIEW),
                candidateStatus,
                Hr_Candidates_Rec_Status.PASS_INTERVIEW,
                acceptedAliasStart,
                this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_INTERVIEW),
                candidateStatus,
                Hr_Candidates_Rec_Status.PASS_TEST,
                acceptedAliasStart,
                this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_TEST),
                candidateStatus,
                Hr_Candidates_Rec_Status.WAIT_CONTRACT,
                acceptedAliasStart,
                this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.WAIT_CONTRACT),
                candidateStatus,
                Hr_Candidates_Rec_Status.IS_EMPLOYEE,
                acceptedAliasStart,
                this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_EMPLOYEE),
                candidateStatus,
                Hr_Candidates_Rec_Status.IS_OFFICIAL,
                acceptedAliasStart,
                this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_OFFICIAL),
                "], N'",
                imgURL,
                "' AS IMAGE_FOLDER_ROUND, " + countCheck,
                Rec_Round.INTERVIEW_ROUND,
                "') AS Candidate_total_interview_round, " + countCheck,
                Rec_Round.TEST_ROUND,
                "') AS Candidate_total_test_round, " + countCheck,
                Rec_Round.REVIEW_ROUND,
                "' AND HR_Candidates.[STATUS] = 'PASS_REVIEW') AS Candidate_total_pass_review, " + countCheck,
                Rec_Round.TEST_ROUND,
                "' AND HR_Candidates.[STATUS] = 'PASS_TEST') AS Candidate_total_pass_test, " + countCheck,
                Rec_Round.INTERVIEW_ROUND,
                @"' AND HR_Candidates.[STATUS] = 'PASS_INTERVIEW') AS Candidate_total_pass_interview
FROM HR_POSITIONS
WHERE 1=1 AND HR_POSITIONS_STATUS = 'ACTIVE' "
            };
            strSql = string.Concat(parts);
            
            // The condition is appended as-is after the ACTIVE filter, so it must start with a
            // connective such as AND. An empty condition adds nothing.
            if (this.Condittion != string.Empty)
            {
                strSql = strSql + this.Condittion;
            }
            // The key is bound as the string parameter @PR_KEY rather than written into the SQL
            // text. An empty key string adds no filter.
            bool hasKey = false;
            if (mKeyQuery != null)
            {
                if (mKeyQuery.ToString() != string.Empty)
                {
                    strSql = strSql + " AND HR_POSITIONS.PR_KEY = @PR_KEY ";
                    hasKey = true;
                }
            }
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            if (hasKey)
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.String, mKeyQuery?.ToString());
            }
            // Fills mDataSet under mTableName, the same table name that the merge branch uses.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.mDataSet, mTableName);
            
        }
        /// <summary>
        /// Returns the value for a template variable name. Names are matched case-sensitively, so
        /// "companyname" would not match, and any unmatched name yields an empty string. Each
        /// SystemVars value is trimmed, and "time" is the current local time in the default format.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string folderBackGround = this.GARRERIAMain.SystemVars["HTMLReportFolder"].ToString();
            switch (paraname)
            {
                case "imagefolder": return this.GARRERIAMain.SystemVars["imagefolder"].ToString().Trim();
                case "reportfolder":return this.GARRERIAMain.SystemVars["ReportFolder"].ToString().Trim();
                case "username": return this.GARRERIAMain.SystemVars["UserName"].ToString().Trim();
                case "userfullname": return this.GARRERIAMain.SystemVars["FullName"].ToString().Trim();
                case "CompanyName": return this.GARRERIAMain.SystemVars["company_name"].ToString().Trim(); 
                case "tel": return this.GARRERIAMain.SystemVars["tel"].ToString().Trim();
                case "address": return this.GARRERIAMain.SystemVars["address"].ToString().Trim();
                case "time" : return DateTime.Now.ToString();
            }

            return "";
        }

        /// <summary>
        /// Names the variables the template may use. Candidates.ADD_CANDIDATES has no case in
        /// GetParameter here, so it resolves to an empty string.
        /// </summary>
        public override List<string> GetVarList()
        {
            return new List<string>(new string[] { "imagefolder", "reportfolder", "username", "userfullname", "CompanyName", "tel", "address", Candidates.ADD_CANDIDATES, "time" });

        }
    }
}
