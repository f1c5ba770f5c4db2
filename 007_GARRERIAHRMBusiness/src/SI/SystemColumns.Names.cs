// Names that Si_Employee_Insurance.cs read as SystemColumns.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class SystemColumns
    {
        public static class CORRESPONDENSE_MASTER
        {
            public const string CORR_ID = "CORR_ID";
        }
        public static class DM
        {
            public const string ID = "ID";
            public const string Ins_Period_Date = "Ins_Period_Date";
        }
        public static class HRMS
        {
            public const string Adjust_Date = "Adjust_Date";
            public const string BackupSalary = "BackupSalary";
            public const string Coef_Gro_Sal_Cpn = "Coef_Gro_Sal_Cpn";
            public const string Coef_Gro_Sal_Cpn_Old = "Coef_Gro_Sal_Cpn_Old";
            public const string Coef_Gro_Sal_Emp = "Coef_Gro_Sal_Emp";
            public const string Coef_Gro_Sal_Emp_Old = "Coef_Gro_Sal_Emp_Old";
            public const string Contribution_Amt = "Contribution_Amt";
            public const string Contribution_Amt_Co = "Contribution_Amt_Co";
            public const string Contribution_Amt_Emp = "Contribution_Amt_Emp";
            public const string Contribution_Salary = "Contribution_Salary";
            public const string Contribution_Salary_Old = "Contribution_Salary_Old";
            public const string Created_By = "Created_By";
            public const string Created_Date = "Created_Date";
            public const string EMPLOYEE_ID = "EMPLOYEE_ID";
            public const string Ins_Period = "Ins_Period";
            public const string Ins_Period_Date = "Ins_Period_Date";
            public const string Ins_Reason_Type = "Ins_Reason_Type";
            public const string IsAdjust = "IsAdjust";
            public const string Modified_By = "Modified_By";
            public const string Modified_Date = "Modified_Date";
            public const string Non_State_Amt = "Non_State_Amt";
            public const string Non_State_FlAG = "Non_State_FlAG";
            public const string Period_Month = "Period_Month";
            public const string Period_Year = "Period_Year";
            public const string Remarks = "Remarks";
            public const string SalaryGroup = "SalaryGroup";
            public const string Sanction_Amt = "Sanction_Amt";
            public const string Sanction_from_Emp = "Sanction_from_Emp";
            public const string Sanction_to_Co = "Sanction_to_Co";
            public const string Tran_Type = "Tran_Type";
            public const string Use_Space_Flag = "Use_Space_Flag";
        }
    }
}
