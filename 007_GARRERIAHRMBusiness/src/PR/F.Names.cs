// Names that Pr_Employee_Salary_V1.cs, hr_employee_rqfb_payroll_time.cs, Pr_Employee_Salary_Base_Detail_Edit.cs read as F.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class F
    {
        public const string Classify_Id = "Classify_Id";
        public const string Contract_Expiration = "Contract_Expiration";
        public const string Contract_Id = "Contract_Id";
        public const string Contract_Level = "Contract_Level";
        public const string Create_By = "Create_By";
        public const string Create_Date = "Create_Date";
        public const string Created_Date = "Created_Date";
        public const string Criteria_Group_Id = "Criteria_Group_Id";
        public const string Criteria_Group_type_id = "Criteria_Group_type_id";
        public const string Criteria_Id = "Criteria_Id";
        public const string Data_Type = "Data_Type";
        public const string Data_Type_Name = "Data_Type_Name";
        public const string Date_Work = "Date_Work";
        public const string Day_End = "Day_End";
        public const string Day_Start = "Day_Start";
        public const string Documment_No = "Documment_No";
        public const string Due_Date = "Due_Date";
        public const string Effective_Date = "Effective_Date";
        public const string Effective_Date_New = "Effective_Date_New";
        public const string Email = "Email";
        public const string Employee_Id = "Employee_Id";
        public const string Employee_Status = "Employee_Status";
        public const string Expiration_Date = "Expiration_Date";
        public const string Expiration_Date_New = "Expiration_Date_New";
        public const string Finish_By = "Finish_By";
        public const string Finish_Date = "Finish_Date";
        public const string Finish_Status = "Finish_Status";
        public const string Hr_Criteria_Result_Id = "Hr_Criteria_Result_Id";
        public const string Id = "Id";
        public const string Insurrance_Register = "Insurrance_Register";
        public const string Location = "Location";
        public const string Modify_By = "Modify_By";
        public const string Modify_Date = "Modify_Date";
        public const string Month_amount = "Month_amount";
        public const string Note = "Note";
        public const string PK_PK = "PK_PK";
        public const string PK_TK = "PK_TK";
        public const string Remark = "Remark";
        public const string Remark_New = "Remark_New";
        public const string Salary_Levels_No = "Salary_Levels_No";
        public const string Salary_Position = "Salary_Position";
        public const string Salary_Type = "Salary_Type";
        public const string Status = "Status";
        public const string Status_Name = "Status_Name";
        public const string Step_No = "Step_No";
        public const string Time_Data = "Time_Data";
        public const string Timekeeping_Type = "Timekeeping_Type";
        public const string Value = "Value";
        public const string Value_New = "Value_New";
    }
}
