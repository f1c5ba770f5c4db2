// Names that Pr_Employee_Salary_V1_1.cs, Pr_Employee_Salary.CreateTimeSheet_TP.cs, Pr_Employee_Salary_V1.TimeSheets.cs ... read as A.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class A
    {
        public const string Der_Name = "Der_Name";
        public const string Em_ID = "Em_ID";
        public const string Employee_ID = "Employee_ID";
        public const string FORMULABYSHIFT = "FORMULABYSHIFT";
        public const string HR_ShiftWork_Details_V1_ID = "HR_ShiftWork_Details_V1_ID";
        public const string Shift_Code = "Shift_Code";
    }
}
