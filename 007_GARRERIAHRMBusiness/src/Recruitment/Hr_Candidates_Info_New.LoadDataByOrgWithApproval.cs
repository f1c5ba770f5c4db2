/*
 * Loads candidate rows into the shared DataSet under TableName and exposes them through DataTable.
 * LoadDataByOrgWithApproval picks between a filtered list query and a single-candidate detail
 * query by whether CandidatesId is a GUID, and calls LoadEmptyData when the id is empty.
 * LoadProbationEmployeeData runs a similar list query without the approval join but returns
 * Employee_Id. Each loader clears the current table first, builds SQL from Condittion,
 * GetOrganizationFilter and the optional status and job filters, and binds parameters through
 * GARRERIAMain.DbMain. LoadEmptyData loads only the column layout and then calls LoadOtherDm.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Info_New :ObjectBase
    {

        /// <summary>
        /// 获取协办中的ApprovalStatus
        /// </summary>
        public void LoadDataByOrgWithApproval()
        {
            // A value that is not a GUID selects list mode. A GUID selects the detail query for
            // that one candidate.
            if (!StringHelper.IsGuid(CandidatesId))
            {
                // Clearing first means the reload starts from no rows in the table that
                // LoadDataSet refills.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }

                // With no caller condition, the list is limited to non-recycled candidates, so the
                // WHERE clause is never empty.
                if (Condittion == string.Empty)
                {
                    Condittion = "c.Is_Recycle=0";
                }
                // Subquery s keeps only the schedule rows of the current user (@UserGUID), matched
                // to candidates by RecordGUID. Approval_Status is built from that user's FullName
                // and Status. Seniority is stored in months and shown as years to one decimal: 30
                // becomes 2.5 and 31 becomes 2.6. The organization filter's Employee_Id is
                // rewritten to the h alias.
                string sql = string.Format(@"Select c.Candidates_Id,c.Humen_Code,c.Candidates_Name,c.Sex,c.Age,c.Birthday,j.Job_Name As Apply_Job,
c.Degree,c.School,c.Major,
CAST(c.Seniority/12.00 AS DECIMAL(10, 1))  AS Seniority,c.Expect_Salary,c.Live_Address,c.Mobile,c.TalentType,c.Candidates_Status
,c.Addition_Score,c.Score,s.FullName +'-'+s.`Status` As Approval_Status From Hr_Candidates c Left Join Hr_Rec_Job j ON c.Rec_Job_Id = j.Rec_Job_Id
          Left Join (
                select x.RecordId,x.RecordGUID,x.FullName,x.`Status` from security_work_schedule_view_intime x  LEFT JOIN Hr_Employee h on x.UserGUID = h.Employee_Id
                where h.Employee_Id = @UserGUID
                ) s on s.RecordGUID = c.Candidates_Id where {0} {1}", Condittion, GetOrganizationFilter().Replace("Employee_Id", "h.Employee_Id"));
                // These clauses are appended after the formatted condition, so each starts with
                // And.
                if (Candidates_Status != string.Empty)
                {
                    sql += " And c.Candidates_Status = @Candidates_Status";
                }
                if (Rec_Job_Id != string.Empty)
                {
                    sql += "  And c.Rec_Job_Id = @Rec_Job_Id";
                }
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // The employee id of the logged-in user feeds the @UserGUID filter in subquery s.
                GARRERIAMain.DbMain.AddInParameter(cmd, "@UserGUID", DbType.Guid, GARRERIAMain.UserInfo.EmployeeId);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Candidates_Status", DbType.Int32, Candidates_Status);
                if (Rec_Job_Id != string.Empty)
                {
                    // This parameter is bound only when its clause was appended above.
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@Rec_Job_Id", DbType.Guid, Rec_Job_Id);
                }

                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                // The key on Candidates_Id lets callers find loaded rows by candidate id.
                DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Candidates_Id"] };
            }
            else
            {
                if (CandidatesId != string.Empty)
                {
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }
                    // The detail query returns the full profile. IsEntry is 0 when
                    // Candidates_Status is 5 and 1 for any other status.
                    string sql = @"Select c.Candidates_Id,c.Humen_Code,c.Candidates_Name,c.Sex,
                                c.Age,c.Idnumber,c.Nation,c.Involve_Party,c.Marital,c.Birthday,c.Birth_Address,
                                c.Photo,j.Job_Name As Apply_Job,c.Degree,c.School,c.Major,c.Seniority/12.00 As Seniority,
                                c.Work_Status,c.Expect_Salary,c.Foreign_Language,c.Recommender,
                                c.Computer_Skill,c.Professional_Cert,c.Mobile,c.Live_Address,c.E_Mail,
                                c.Contact_Man,c.Contact_Phone,c.Employee_Id,
                                (case when c.Candidates_Status = 5 Then 0 Else 1 End) AS IsEntry,c.Candidates_Status
                                From Hr_Candidates c Left Join
                                Hr_Rec_Job j ON c.Rec_Job_Id = j.Rec_Job_Id";
                    sql += @" where c.Candidates_Id = @Candidates_Id " + GetOrganizationFilter().Replace("Employee_Id", "h.Employee_Id");
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@UserGUID", DbType.Guid, GARRERIAMain.UserInfo.EmployeeId);
                    // This binds the id that was just checked as a GUID to the single-row filter.
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Candidates_Id", DbType.Guid, CandidatesId);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];
                }
                else
                {
                    // This gives an empty table with the detail schema so a new candidate can be
                    // entered.
                    LoadEmptyData();
                }
            }
        }

        /// <summary>
        /// Lists candidates with their linked Employee_Id. Condittion is used as given with no
        /// default, so the caller must set it before calling.
        /// </summary>
        public void LoadProbationEmployeeData()
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // Unlike the approval list, this query has no schedule join, so no Approval_Status
            // column is produced.
            string sql = string.Format(@"Select c.Candidates_Id,c.Humen_Code,c.Candidates_Name,c.Sex,c.Age,c.Birthday,j.Job_Name As Apply_Job,
c.Degree,c.School,c.Major,
CAST(c.Seniority/12.00 AS DECIMAL(10, 1))  AS Seniority,c.Expect_Salary,c.Live_Address,c.Mobile,c.TalentType,c.Candidates_Status
,c.Addition_Score,c.Score ,c.Employee_Id From Hr_Candidates c Left Join Hr_Rec_Job j ON c.Rec_Job_Id = j.Rec_Job_Id 
 where {0} {1}", Condittion, GetOrganizationFilter().Replace("Employee_Id", "h.Employee_Id"));
            if (Candidates_Status != string.Empty)
            {
                sql += " And c.Candidates_Status = @Candidates_Status";
            }
            if (Rec_Job_Id != string.Empty)
            {
                sql += "  And c.Rec_Job_Id = @Rec_Job_Id";
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@UserGUID", DbType.Guid, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Candidates_Status", DbType.Int32, Candidates_Status);
            if (Rec_Job_Id != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Rec_Job_Id", DbType.Guid, Rec_Job_Id);
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The key is set again because LoadDataSet may have replaced the table's columns.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Candidates_Id"] };
        }

        /// <summary>
        /// WHERE 1=2 never matches, so only the column layout is loaded. It includes both the raw
        /// Apply_Job and the job name as ApplyForPost, plus the certificate and honour columns that
        /// the detail query lacks.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = @"Select c.Candidates_Id,c.Humen_Code,c.Candidates_Name,c.Sex,
                                c.Age,c.Idnumber,c.Nation,c.Involve_Party,c.Marital,c.Birthday,c.Birth_Address,
                                c.Photo,c.Apply_Job,c.Degree,c.School,c.Major,c.Seniority/12.00 As Seniority,
                                c.Work_Status,c.Expect_Salary,c.Foreign_Language,c.Recommender,
                                c.Computer_Skill,c.Professional_Cert,c.Other_Certificate_Str,c.Honours_Title_Str,c.Honours_Title,c.Mobile,c.Live_Address,c.E_Mail,
                                c.Contact_Man,c.Contact_Phone,c.Employee_Id,
                                (case when c.Candidates_Status = 5 Then 0 Else 1 End) AS IsEntry,c.Candidates_Status,j.Job_Name As ApplyForPost
                                From Hr_Candidates c Left Join
                                Hr_Rec_Job j ON c.Rec_Job_Id = j.Rec_Job_Id
                                WHERE 1=2";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Related data is loaded only after the empty table is in place.
            LoadOtherDm();
        }
    }
}
