/*
 * Loads candidate file rows for one id into the object's DataTable, picking one of two SQL
 * statements. On web deployments where the TuyenDungYCTT app setting exists, it builds a wide
 * query that adds localized display names for status codes, a job description fallback, per-round
 * results and dates from HRCandidatesRound, and matches the id as a candidate list or as a
 * position list. Otherwise a plain select filtered on IdField is used. Both paths bind the
 * upper-cased id as one string parameter, fill DataSet under TableName, rebind DataTable to that
 * table, then call LoadOtherDm.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Text;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Position_View : ObjectBase
    {
        /// <summary>
        /// idvalue must not be null, because it is converted with ToString when the parameter is
        /// added; the value is sent upper-cased, so "ab12" is queried as "AB12".
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            // An empty string marks that the web query was not built; the check further down falls
            // back to the plain select whenever it is still empty or whitespace.
            string strSql = string.Empty;
            // Existing rows are cleared before the new fill; the call is skipped when no table has
            // been loaded yet.
            if (DataTable != null) DataTable.Clear();
            if (GARRERIAMain.IsWeb)
            {
                // Only the presence of this app setting is tested; its value is never read.
                if (System.Configuration.ConfigurationManager.AppSettings["TuyenDungYCTT"] != null)
                {
                    // A missing key or a value that Convert.ToBoolean cannot parse, such as "abc",
                    // throws inside the try and is swallowed, leaving the flag false.
                    bool xacNhanUngTuyen = false;
                    try
                    {
                        xacNhanUngTuyen = Convert.ToBoolean(GARRERIAMain.SystemVars["XacNhanUngTuyen"]);
                    }
                    catch { }
                    // If the DefaultJobDescription entry is missing or null, ToString throws and
                    // the fallback stays empty, so the SQL default becomes N''.
                    string defaultValueJD = string.Empty;
                    try
                    {
                        defaultValueJD = GARRERIAMain.SystemVars["DefaultJobDescription"].ToString();
                    }
                    catch { }
                    // Every localized or configured text is embedded as an N'...' literal after
                    // SqlText doubles its quotes. A status value with no matching WHEN gives a
                    // NULL name. new_data_status and status have no Waiting branch, unlike
                    // new_status. The optional source_candidates_list and xacnhan_ungtuyen
                    // fragments each carry their own trailing comma so the list still ends cleanly
                    // at f.*. Each round subquery takes one row for its round type. The WHERE
                    // accepts the id directly as a candidate list, or as a position list looked up
                    // in HRCandidatesPos and then HRCandidatesFile; ISNULL turns a failed lookup
                    // into '' rather than NULL.
                    strSql = @"
                                   SELECT 
                                        f.candidates_list,
                                        f.ketqua,
                                        f.ngayxacnhan,
                                        N'" + SqlText(GARRERIAMain.ResourceManager.GetLocalizedText("JOB_DESCRIPTION", "Job description")) + @"' AS jobdescription_title,
                                        ISNULL(f.jobdescription, N'" + SqlText(defaultValueJD) + @"') AS jobdescription,
                                        (CASE WHEN f.new_status = '" + Hr_Candidates_Position_Status.New + @"' THEN N'" + SqlText(GARRERIAMain.ResourceManager.GetLocalizedText("NEW_STATUS_" + Hr_Candidates_Position_Status.New, "New")) + @"'
                                              WHEN f.new_status = '" + Hr_Candidates_Position_Status.Accepted + @"' THEN N'" + SqlText(GARRERIAMain.ResourceManager.GetLocalizedText("NEW_STATUS_" + Hr_Candidates_Position_Status.Accepted, "Accepted")) + @"'
                                              WHEN f.new_status = '" + Hr_Candidates_Position_Status.Not_Accepted + @"' THEN N'" + SqlText(GARRERIAMain.ResourceManager.GetLocalizedText("NEW_STATUS_" + Hr_Candidates_Position_Status.Not_Accepted, "Not accepted")) + @"'
                                              WHEN f.new_status = '" + Hr_Candidates_Position_Status.Waiting + @"' THEN N'" + SqlText(GARRERIAMain.ResourceManager.GetLocalizedText("NEW_STATUS_" + Hr_Candidates_Position_Status.Waiting, "Waiting")) + @"'
                                         END) AS new_status_name,
                                        (CASE WHEN f.new_data_status = '" + Hr_Candidates_Position_Status.New + @"' THEN N'" + SqlText(GARRERIAMain.ResourceManager.GetLocalizedText("NEW_DATA_STATUS_" + Hr_Candidates_Position_Status.New, "New")) + @"'
                                              WHEN f.new_data_status = '" + Hr_Candidates_Position_Status.Accepted + @"' THEN N'" + SqlText(GARRERIAMain.ResourceManager.GetLocalizedText("NEW_DATA_STATUS_" + Hr_Candidates_Position_Status.Accepted, "Accepted")) + @"'
                                              WHEN f.new_data_status = '" + Hr_Candidates_Position_Status.Not_Accepted + @"' THEN N'" + SqlText(GARRERIAMain.ResourceManager.GetLocalizedText("NEW_DATA_STATUS_" + Hr_Candidates_Position_Status.Not_Accepted, "Not accepted")) + @"'
                                         END) AS new_data_status_name,
                                        (CASE WHEN f.status = '" + Hr_Candidates_Position_Status.New + @"' THEN N'" + SqlText(GARRERIAMain.ResourceManager.GetLocalizedText("STATUS_" + Hr_Candidates_Position_Status.New, "New")) + @"'
                                              WHEN f.status = '" + Hr_Candidates_Position_Status.Accepted + @"' THEN N'" + SqlText(GARRERIAMain.ResourceManager.GetLocalizedText("STATUS_" + Hr_Candidates_Position_Status.Accepted, "Accepted")) + @"'
                                              WHEN f.status = '" + Hr_Candidates_Position_Status.Not_Accepted + @"' THEN N'" + SqlText(GARRERIAMain.ResourceManager.GetLocalizedText("STATUS_" + Hr_Candidates_Position_Status.Not_Accepted, "Not accepted")) + @"'
                                         END) AS status_name,
                                        (CASE WHEN f.ketqua = '" + Hr_Candidates_Rec_Status.PASS_REVIEW + @"' THEN N'" + SqlText(GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_REVIEW)) + @"'
                                              WHEN f.ketqua = '" + Hr_Candidates_Rec_Status.PASS_INTERVIEW + @"' THEN N'" + SqlText(GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_INTERVIEW)) + @"'
                                              WHEN f.ketqua = '" + Hr_Candidates_Rec_Status.PASS_TEST + @"' THEN N'" + SqlText(GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_TEST)) + @"'
                                              WHEN f.ketqua = '" + Hr_Candidates_Rec_Status.WAIT_CONTRACT + @"' THEN N'" + SqlText(GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.WAIT_CONTRACT)) + @"'
                                              WHEN f.ketqua = '" + Hr_Candidates_Rec_Status.IS_EMPLOYEE + @"' THEN N'" + SqlText(GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_EMPLOYEE)) + @"'
                                              WHEN f.ketqua = '" + Hr_Candidates_Rec_Status.IS_OFFICIAL + @"' THEN N'" + SqlText(GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_OFFICIAL)) + @"'
                                              WHEN f.ketqua = '" + Hr_Candidates_Rec_Status.NOT_GET_JOB + @"' THEN N'" + SqlText(GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.NOT_GET_JOB)) + @"'
                                         END) AS ketqua_name,
                                        " + (Candidates_List == string.Empty ? string.Empty : @"f.candidates_list AS source_candidates_list,
                                        ") + @"N'" + SqlText(defaultValueJD) + @"' AS default_jobdescription,
                                        (SELECT TOP 1 r.ketqua FROM HRCandidatesRound r WHERE r.candidates_list = f.candidates_list AND r.round_type = '" + Rec_Round.INTERVIEW_ROUND + @"') AS interview_result,
                                        (SELECT TOP 1 r.ketqua FROM HRCandidatesRound r WHERE r.candidates_list = f.candidates_list AND r.round_type = '" + Rec_Round.TEST_ROUND + @"') AS test_result,
                                        (SELECT TOP 1 r.ketqua FROM HRCandidatesRound r WHERE r.candidates_list = f.candidates_list AND r.round_type = '" + Rec_Round.REVIEW_ROUND + @"') AS review_result,
                                        (SELECT TOP 1 r.ngay FROM HRCandidatesRound r WHERE r.candidates_list = f.candidates_list AND r.round_type = '" + Rec_Round.TEST_ROUND + @"') AS test_date,
                                        (SELECT TOP 1 r.ngay FROM HRCandidatesRound r WHERE r.candidates_list = f.candidates_list AND r.round_type = '" + Rec_Round.INTERVIEW_ROUND + @"') AS interview_date,
                                        " + (xacNhanUngTuyen ? "(CASE WHEN f.new_status = '" + Hr_Candidates_Position_Status.Accepted + "' THEN 1 ELSE 0 END) AS xacnhan_ungtuyen," : string.Empty) + @"
                                        f.* 
                                    FROM 
                                        HRCandidatesFile f 
                                    WHERE 
                                        f.Candidates_List = " + GARRERIAMain.BuildParameterName(IdField) + @"
                                        OR f.candidates_list = ISNULL((
                                            select top 1 Candidates_List 
                                            from HRCandidatesPos 
                                            where pos_list = " + GARRERIAMain.BuildParameterName(IdField) + @"), '')
                                        OR f.candidates_list = ISNULL((
                                            select top 1 Candidates_List 
                                            from HRCandidatesFile 
                                            where Pos_List = " + GARRERIAMain.BuildParameterName(IdField) + @"), '')";
                }
            }
            // Covers both the non-web case and a web deployment without the TuyenDungYCTT setting.
            if (string.IsNullOrWhiteSpace(strSql))
            {
                // The named columns come before * so those columns lead the result set, even
                // though * returns them again.
                strSql = @"
                                   SELECT 
                                        candidates_list,
                                        ketqua,
                                        ngayxacnhan,
                                        jobdescription,
                                        new_status_name,
                                        new_status,
                                        new_data_status_name,
                                        new_data_status,
                                        * 
                                    FROM 
                                        HRCandidatesFile";
                // IdField serves both as the column name, concatenated into the text, and as the
                // parameter name.
                strSql = strSql + " WHERE " + IdField + " = " + GARRERIAMain.BuildParameterName(IdField);
            }
            // The same parameter name may appear up to three times in the web statement; the
            // single named parameter added next supplies every reference.
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, DbType.String, idvalue.ToString().ToUpper());
            // The result is loaded into DataSet under TableName, which is then read back so
            // DataTable points at the freshly filled table.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Runs only after DataTable has been rebound, so it sees the rows just loaded.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Prepares text for use inside a SQL string literal by doubling each single quote, so
        /// "Candidate's" becomes "Candidate''s"; null yields an empty string, which the callers'
        /// literals turn into N''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
    }
}
