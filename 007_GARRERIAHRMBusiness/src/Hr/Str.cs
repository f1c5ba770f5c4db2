using System;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Names the employee and skill-assessment classes read as Str.X, and the Vietnamese-name step
    /// of the employee name.
    /// </summary>
    internal static class Str
    {
        public const string ConditionList = "ConditionList";
        public const string ConditionPrOrganization = "ConditionPrOrganization";
        public const string Created_By = "Created_By";
        public const string Created_Date = "Created_Date";
        public const string Hr_Employee = "Hr_Employee";
        public const string Hr_Employee_Code = "Hr_Employee_Code";
        public const string Hr_Employee_ID = "Hr_Employee_ID";
        public const string Hr_Employee_Name = "Hr_Employee_Name";
        public const string Hr_Employee_Name_En = "Hr_Employee_Name_En";
        public const string Hr_Employee_Skill_Assessment_Month = "Hr_Employee_Skill_Assessment_Month";
        public const string Hr_Employee_Skill_Assessment_Month_Approved = "Hr_Employee_Skill_Assessment_Month_Approved";
        public const string Hr_Employee_Skill_Assessment_Month_Approved_Date = "Hr_Employee_Skill_Assessment_Month_Approved_Date";
        public const string Hr_Employee_Skill_Assessment_Month_Approver_ID = "Hr_Employee_Skill_Assessment_Month_Approver_ID";
        public const string Hr_Employee_Skill_Assessment_Month_Approver_Name = "Hr_Employee_Skill_Assessment_Month_Approver_Name";
        public const string Hr_Employee_Skill_Assessment_Month_Assessment_Date = "Hr_Employee_Skill_Assessment_Month_Assessment_Date";
        public const string Hr_Employee_Skill_Assessment_Month_Assessment_Month = "Hr_Employee_Skill_Assessment_Month_Assessment_Month";
        public const string Hr_Employee_Skill_Assessment_Month_Assessment_Point = "Hr_Employee_Skill_Assessment_Month_Assessment_Point";
        public const string Hr_Employee_Skill_Assessment_Month_Assessment_Request = "Hr_Employee_Skill_Assessment_Month_Assessment_Request";
        public const string Hr_Employee_Skill_Assessment_Month_Assessment_Request_Remarks = "Hr_Employee_Skill_Assessment_Month_Assessment_Request_Remarks";
        public const string Hr_Employee_Skill_Assessment_Month_Assessment_Year = "Hr_Employee_Skill_Assessment_Month_Assessment_Year";
        public const string Hr_Employee_Skill_Assessment_Month_Code = "Hr_Employee_Skill_Assessment_Month_Code";
        public const string Hr_Employee_Skill_Assessment_Month_Coordination = "Hr_Employee_Skill_Assessment_Month_Coordination";
        public const string Hr_Employee_Skill_Assessment_Month_Efficient_Work = "Hr_Employee_Skill_Assessment_Month_Efficient_Work";
        public const string Hr_Employee_Skill_Assessment_Month_Fraction_Of_Work = "Hr_Employee_Skill_Assessment_Month_Fraction_Of_Work";
        public const string Hr_Employee_Skill_Assessment_Month_ID = "Hr_Employee_Skill_Assessment_Month_ID";
        public const string Hr_Employee_Skill_Assessment_Month_ImportExcel = "Hr_Employee_Skill_Assessment_Month_ImportExcel";
        public const string Hr_Employee_Skill_Assessment_Month_Note = "Hr_Employee_Skill_Assessment_Month_Note";
        public const string Hr_Employee_Skill_Assessment_Month_Remarks = "Hr_Employee_Skill_Assessment_Month_Remarks";
        public const string Hr_Employee_Skill_Assessment_Month_Status = "Hr_Employee_Skill_Assessment_Month_Status";
        public const string Hr_Employee_Skill_Assessment_Month_Strengths = "Hr_Employee_Skill_Assessment_Month_Strengths";
        public const string Hr_Employee_Skill_Assessment_Month_Suggested_Improvements = "Hr_Employee_Skill_Assessment_Month_Suggested_Improvements";
        public const string Hr_Employee_Skill_Assessment_Month_Team_Work_Participation_Effort = "Hr_Employee_Skill_Assessment_Month_Team_Work_Participation_Effort";
        public const string Hr_Employee_Skill_Assessment_Month_Weakness = "Hr_Employee_Skill_Assessment_Month_Weakness";
        public const string Modified_By = "Modified_By";
        public const string Modified_Date = "Modified_Date";
        public const string Pr_Organization = "Pr_Organization";
        public const string Pr_Organization_Code = "Pr_Organization_Code";
        public const string Pr_Organization_ID = "Pr_Organization_ID";
        public const string Pr_Organization_Name = "Pr_Organization_Name";
        public const string Pr_Organization_Name_En = "Pr_Organization_Name_En";

        /// <summary>The value as text with its Vietnamese marks taken off (đ/Đ to d/D).</summary>
        public static string ConvertVN(object value)
        {
            string text = Convert.ToString(value) ?? string.Empty;
            string decomposed = text.Replace('đ', 'd').Replace('Đ', 'D').Normalize(System.Text.NormalizationForm.FormD);
            var sb = new System.Text.StringBuilder();
            foreach (char c in decomposed)
            {
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }
            return sb.ToString().Normalize(System.Text.NormalizationForm.FormC);
        }
    }
}
