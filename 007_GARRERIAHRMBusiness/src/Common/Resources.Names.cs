// Label ids and parameter names that BI_Data.cs and Json_Data.CountAllData.cs read as Resources.X; each reads as its own name (no label texts are in the tree).
namespace GARRERIA.HRMBusiness.Common
{
    internal static class Resources
    {
        public const string PR_HR_CO_MAP_INFO_FOR_OUTPUT = "PR_HR_CO_MAP_INFO_FOR_OUTPUT";
        public const string pr_item_output_in_out_check_add = "pr_item_output_in_out_check_add";
        public const string pr_item_output_in_out_numjob = "pr_item_output_in_out_numjob";
        public const string pr_item_output_in_out_select = "";
        public const string pr_item_output_in_out_select_key = "";
        public const string pr_item_output_in_out_updatecheck = "pr_item_output_in_out_updatecheck";
        public const string lbl_OfEmployee = "lbl_OfEmployee";
        public const string lbl_OfEmployeeApprentice = "lbl_OfEmployeeApprentice";
        public const string lbl_OfEmployeeTrial = "lbl_OfEmployeeTrial";
        public const string lbl_TimekeepingContract = "lbl_TimekeepingContract";
        public const string lbl_TotalSalaryCNKTCKHD12 = "lbl_TotalSalaryCNKTCKHD12";
        public const string lbl_TotalSalaryEmployee = "lbl_TotalSalaryEmployee";
        public const string lbl_TotalSalaryHViec = "lbl_TotalSalaryHViec";
        public const string lbl_TotalSalaryKhoan = "lbl_TotalSalaryKhoan";
        public const string lbl_TotalSalaryLDDaiHan = "lbl_TotalSalaryLDDaiHan";
        public const string lbl_TotalSalaryLDNganHan = "lbl_TotalSalaryLDNganHan";
        public const string lbl_TotalSalaryLDXacDinh = "lbl_TotalSalaryLDXacDinh";
        public const string lbl_TotalSalaryNVThuViec = "lbl_TotalSalaryNVThuViec";
        public const string lbl_TotalSalaryPTan = "lbl_TotalSalaryPTan";
        public const string lbl_TotalSalarySPKhoan = "lbl_TotalSalarySPKhoan";
        public const string lbl_TotalSalaryTemporaryEmployee3People = "lbl_TotalSalaryTemporaryEmployee3People";
        public const string lbl_TotalSalaryTotal = "lbl_TotalSalaryTotal";
        public const string Param_Employee_Id = "Param_Employee_Id";
        public const string Param_Employee_Sql100 = "Param_Employee_Sql100";
        public const string Param_Employee_Sql101 = "Param_Employee_Sql101";
        public const string Param_Employee_Sql102 = "Param_Employee_Sql102";
        public const string Param_Employee_Sql103 = "Param_Employee_Sql103";
        public const string Param_Employee_Sql104 = "Param_Employee_Sql104";
        public const string Param_Employee_Sql105 = "Param_Employee_Sql105";
        public const string Param_End_Date = "Param_End_Date";
        public const string Param_Start_Date = "Param_Start_Date";
        public const string js_Data_End_Date = "js_Data_End_Date";
    }
}
