/*
 * Fills an HTML email template for a recruitment recommendation with values drawn from one
 * recruitment record, system variables and a list of candidate names. Each constructor stores its
 * filter inputs, loads the record with _SQLQueryAlloc and only then calls LoadParameter.
 * GetVarList names the placeholders, and GetParameter answers each one. GetParameter takes the
 * first loaded row as shared state and queries candidate names from _ListChecker. Most
 * placeholders come from system variables rather than from the loaded row.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Recruitment_Recommendation : TemplateHtm
    {
        /// <summary>
        /// Key list that adds an employee-key filter to the recruitment query; it stays empty when
        /// the condition constructor is used, so no such filter is added.
        /// </summary>
        private string _List_Prkey = string.Empty;
        /// <summary>
        /// Key list passed to fncGetAllCandidate; it stays empty with the condition constructor, so
        /// CANDIDATE_LIST then resolves to an empty string.
        /// </summary>
        private string _ListChecker = string.Empty;

        /// <summary>
        /// Loads the record using a caller-supplied SQL condition; the two key lists stay empty.
        /// </summary>
        public Rpt_Email_Recruitment_Recommendation(GARRERIAMain garreriaMain, string condition)
            : base(garreriaMain, "Recruitment_Recommendation")
        {
            this.Report_File_Name = "Template_Rpt_Email_Recruitment_Recommendation.html";
            // Condition must be set before _SQLQueryAlloc runs, because that method reads it to
            // extend the WHERE clause.
            this.Condittion = condition;
            _SQLQueryAlloc();
            LoadParameter();
        }
        /// <summary>
        /// Loads the record by employee key list, and keeps the checker list for the candidate-name
        /// lookup done in GetParameter.
        /// </summary>
        public Rpt_Email_Recruitment_Recommendation(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker)
            : base(garreriaMain, "Recruitment_Recommendation")
        {
            this.Report_File_Name = "Template_Rpt_Email_Recruitment_Recommendation.html";
            _List_Prkey = List_Prkey;
            _ListChecker = ListChecker;
            _SQLQueryAlloc();
            LoadParameter();
        }
        /// <summary>
        /// Builds the recruitment query joined to its applicant rows, newest applicant first,
        /// keeping only the top row. It runs the query into mDataSet under mTableName.
        /// </summary>
        private void _SQLQueryAlloc()
        {
            string SQLQuery = string.Empty;
            DbCommand dbCommand = null;
            SQLQuery = @"
                                SELECT TOP 1
		                                PER_RECRUITMENT.HOTNEWS_NO AS RECRUITMENT_CODE,
		                                dbo.Fc_ftGetCatalogDescByCode('EOffice_Rsalary', PER_RECRUITMENT.RSALARY, 'SYS', '{2}') AS RSALARY,
		                                dbo.Fc_ftGetCatalogDescByCode('EOffice_Salary', PER_RECRUITMENT.SALARY, 'SYS', '{2}') AS SALARY,
		                                dbo.Fc_ftGetCatalogDescByCode('EOffice_Rhour', PER_RECRUITMENT.RHOUR, 'SYS', '{2}') AS RHOUR,
		                                dbo.Fc_ftGetCatalogDescByCode('EOffice_WorkTime', PER_RECRUITMENT.WORK_TIME, 'SYS', '{2}') AS WORK_TIME,
		                                PER_RECRUITMENT.NOTE,
		                                dbo.FN_ftGetFullnameByOrgUnitCode(PER_RECRUITMENT.DEPARTMENT_CODE, DEFAULT) AS ORG_NAME,
		                                dbo.Fc_ftGetCatalogDescByCode('EOffice_PositionShow', PER_RECRUITMENT.POSITION_CODE, 'SYS', '{2}') AS POSITION_NAME,
		                                dbo.Fc_ftGetCatalogDescByCode('EOffice_RecruitType', PER_RECRUITMENT.PO_RECRUIT_TYPE, 'SYS', '{2}') AS PO_RECRUIT_TYPE,
		                                dbo.Fc_ftGetCatalogDescByCode('EOffice_Gender', PER_RECRUITMENT.GENDER, 'ALL', '{2}') AS GENDER,
		                                -- Ngày có thể jon
		                                CONVERT(NVARCHAR(20), PER_RESEMPLOYEE.EFFECTIVE_DATE, 103) AS EFFECTIVE_DATE
                                FROM dbo.PER_RECRUITMENT AS PER_RECRUITMENT WITH(NOLOCK),
                                     dbo.PER_RESEMPLOYEE AS PER_RESEMPLOYEE WITH(NOLOCK) -- Nhân sự xin vào
                                WHERE
		                                PER_RECRUITMENT.PER_RECRUITMENT_PRKEY = PER_RESEMPLOYEE.PER_RECRUITMENT_PRKEY
                                    {0}
                                        ORDER BY PER_RESEMPLOYEE.DREATED DESC
                                ";
            // The key filter is formatted into the query only when a key list was given.
            if (!string.IsNullOrEmpty(_List_Prkey))
            {
                SQLQuery = Functions.TrueFormat(SQLQuery, " AND PER_RESEMPLOYEE.PER_RESEMPLOYEE_PRKEY = :PRKEY ", GARRERIA.Base.Utilities.Functions.PopulateString(_List_Prkey));
            }
            // A caller condition, if any, is formatted into the query as one more AND clause.
            if (!string.IsNullOrEmpty(this.Condittion))
            {
                SQLQuery = Functions.TrueFormat(SQLQuery, " AND :condition1", this.Condittion);
            }

            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLQuery);

            // Clears rows from an earlier load so that rows from two loads do not mix in the
            // shared table.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.mDataSet, this.mTableName);
            // DataTable is pointed at the table inside mDataSet after the load, so it reflects the
            // fresh rows.
            this.DataTable = this.mDataSet.Tables[this.TableName];
        }
        #region lay danh sach ten nhan vien dang duoc xem xet
        /// <summary>
        /// Returns the distinct employee names for the given position keys, joined with no
        /// separator. For example, names A, B, A give "AB". An empty key list skips the query and
        /// returns an empty string.
        /// </summary>
        private string fncGetAllCandidate(string _ListChecker)
        {
            String result = string.Empty;
            if (!string.IsNullOrEmpty(_ListChecker))
            {
                var SQLQuery_RCP = Functions.TrueFormat(
                @"
                        SELECT 
                                EMPLOYEE_CODE,
                                dbo.FN_ftGetEmployeeName(EMPLOYEE_CODE, default) as EMPLOYEENAME
                        FROM PER_RECRUITMENT_CONCURRENTLY_POSITION
                        WHERE PER_RECRUITMENT_CONCURRENTLY_POSITION_PRKEY IN ('{0}')
                ",
                    GARRERIA.Base.Utilities.Functions.PopulateString(_ListChecker));
                var dbCommand_RCP = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLQuery_RCP);
                // Distinct removes repeated names before joining, so one employee listed under
                // several keys appears once.
                var CandidateList = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand_RCP, "PER_RECRUITMENT_CONCURRENTLY_POSITION").AsEnumerable().Select(row => row.Field<string>("EMPLOYEENAME")).Distinct().ToList();
                result = string.Join(string.Empty, CandidateList);
            }
            return result;
        }
        #endregion
        /// <summary>
        /// Resolves one template placeholder to its text. Unknown names resolve to an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            // Read once per call and used as the format argument when building the lead-in
            // sentences below.
            String OrgDomain = this.GARRERIAMain.SystemVars.GetSystemVar("ORG_DOMAIN").ToString();
            //-- Chon dong dau renbevan cua recordset
            DataRow drow = null;
            // Only the first row is used. When nothing was loaded, drow stays null, and the
            // row-based placeholders then return an empty string.
            if (this.mDataSet.Tables[this.mTableName].Rows.Count > 0)
            {
                drow = this.mDataSet.Tables[this.mTableName].Rows[0];
            }


            // Runs on every call, whatever paraname asks for, so each placeholder lookup repeats
            // the candidate query when _ListChecker is set.
            String CandidateList = fncGetAllCandidate(_ListChecker);
            switch (paraname)
            {
                // These seven placeholders come from system variables, trimmed, and do not depend
                // on the loaded row.
                case "ORG_DOMAIN":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("ORG_DOMAIN").ToString().Trim();
                case "RECRUITMENT_CODE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("HOTNEWS_NO").ToString().Trim();
                case "DEPARTMENT_NAME":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("ORG_NAME").ToString().Trim();
                case "PO_RECRUIT_TYPE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("RECRUIT_TYPE").ToString().Trim();
                case "EFFECTIVE_DATE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("JOIN_DATE").ToString().Trim();
                case "RSALARY":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("RSALARY").ToString().Trim();
                case "POSITION_NAME":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("POSITION_NAME").ToString().Trim();
                // Picks a lead-in sentence by mTableName and appends a period. A table name with
                // no case here leaves the lead-in empty.
                case "ListCandidateName":
                    if (drow != null)
                    {
                        string _nguoilaphs = string.Empty;
                        switch (mTableName)
                        {
                            case "CV_RECOMMENDATION_EN":
                                _nguoilaphs = Functions.TrueFormat(OrgDomain, @"The following schedule is applicable to the following candidates: ");
                                break;
                            case "CV_RECOMMENDATION":
                                _nguoilaphs = Functions.TrueFormat(OrgDomain, "Lịch này áp dụng cho giờ dự kiến phỏng vấn các ứng viên sau: ");
                                break;
                            case "Email_PMO":
                                _nguoilaphs = Functions.TrueFormat(OrgDomain, "Thông tin nhân sự vào làm ngày ");
                                break;
                        }
                        return Functions.TrueFormat("{0}{1}", _nguoilaphs, @".");
                    }
                    else { return ""; }
                // Same as ListCandidateName, plus an Email_Onboarding case that adds the loaded
                // row's recruitment code. The result ends with a period and a space.
                case "RECRUITMENT_CODE_Text":
                    if (drow != null)
                    {
                        string _nguoilaphs = string.Empty;
                        switch (mTableName)
                        {
                            case "CV_RECOMMENDATION_EN":
                                _nguoilaphs = Functions.TrueFormat(OrgDomain, @"The following schedule is applicable to the following candidates: ");
                                break;
                            case "CV_RECOMMENDATION":
                                _nguoilaphs = Functions.TrueFormat(OrgDomain, "Lịch này áp dụng cho giờ dự kiến phỏng vấn các ứng viên sau: ");
                                break;
                            case "Email_PMO":
                                _nguoilaphs = Functions.TrueFormat(OrgDomain, "Thông tin nhân sự vào làm ngày ");
                                break;
                            case "Email_Onboarding":
                                // Needs drow, which the enclosing null check guarantees here.
                                _nguoilaphs = Functions.TrueFormat(OrgDomain, "Recruitment number: ", drow["RECRUITMENT_CODE"].ToString());
                                break;
                        }
                        return Functions.TrueFormat("{0}{1}", _nguoilaphs, @". ");
                    }
                    else { return ""; }
                // Computed at the top of the method from _ListChecker.
                case "CANDIDATE_LIST":
                    return CandidateList;
                case "RECRUITMENT_CODE_Text2":
                    switch (mTableName)
                    {
                        case "CV_RECOMMENDATION_EN":
                            this.GARRERIAMain.ResourceManager.GetLocalizedText("RECRUITMENT_CODE_Text2_EN", @"Interview report of candidates ");
                            break;
                        case "CV_RECOMMENDATION":
                            this.GARRERIAMain.ResourceManager.GetLocalizedText("RECRUITMENT_CODE_Text2_VN", @"Biên bản phỏng vấn ứng viên ");
                            break;
                        case "Email_PMO":
                            this.GARRERIAMain.ResourceManager.GetLocalizedText("RECRUITMENT_CODE_Text2_PMO", @"Email PMO ");
                            break;
                        case "Email_Onboarding":
                            this.GARRERIAMain.ResourceManager.GetLocalizedText("RECRUITMENT_CODE_Text2_ONBOARDING", @"Onboarding information ");
                            break;
                    }
                    return "";
            }
            return "";
        }
        /// <summary>
        /// Returns a new list on each call naming the eleven placeholders. Each one has a case in
        /// GetParameter, so adding a placeholder means adding a name here and a case there.
        /// </summary>
        public override List<string> GetVarList()
        {
            var listVars = new List<string>(new[] {
                "ORG_DOMAIN", "RECRUITMENT_CODE", "DEPARTMENT_NAME", "PO_RECRUIT_TYPE",
                "EFFECTIVE_DATE","RSALARY","POSITION_NAME","ListCandidateName",
                "RECRUITMENT_CODE_Text","CANDIDATE_LIST","RECRUITMENT_CODE_Text2"
            });
            return listVars;
        }
    }
}
