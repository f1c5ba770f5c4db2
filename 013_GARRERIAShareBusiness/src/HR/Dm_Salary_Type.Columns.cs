namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Salary_Type
    {
        // The columns the salary type list form (014) lays the list out by, and the lookups it
        // shows them with (Constants); each value is the name the member states.
        public readonly string Fn_Base_Ratio = "Base_Ratio";
        public readonly string Fn_Calc_Index = "Calc_Index";
        public readonly string Fn_Factor_Code = "Factor_Code";
        public readonly string Fn_Fix_Formula_Code = "Fix_Formula_Code";
        public readonly string Fn_Fix_Group_Income_Code = "Fix_Group_Income_Code";
        public readonly string Fn_Fix_Value = "Fix_Value";
        public readonly string Fn_Is_Active = "Is_Active";
        public readonly string Fn_Is_Attendance_Type = "Is_Attendance_Type";
        public readonly string Fn_Is_Default_Type = "Is_Default_Type";
        public readonly string Fn_Is_Fix_Cal = "Is_Fix_Cal";
        public readonly string Fn_Is_Insurance_Cal = "Is_Insurance_Cal";
        public readonly string Fn_Is_Overtime_Cal = "Is_Overtime_Cal";
        public readonly string Fn_Is_Payoff_Cal = "Is_Payoff_Cal";
        public readonly string Fn_Is_Probation_Type = "Is_Probation_Type";
        public readonly string Fn_Is_Salary_Cal = "Is_Salary_Cal";
        public readonly string Fn_Is_Tax_Cal = "Is_Tax_Cal";
        public readonly string Fn_Item_Code = "Item_Code";
        public readonly string Fn_Mod_Formula_Code = "Mod_Formula_Code";
        public readonly string Fn_Mod_Value = "Mod_Value";
        public readonly string Fn_Not_Calc_Other_Inc_Type = "Not_Calc_Other_Inc_Type";
        public readonly string Fn_Not_Calc_Sheet_Type = "Not_Calc_Sheet_Type";
        public readonly string Fn_Not_Calc_Tax_Type = "Not_Calc_Tax_Type";
        public readonly string Fn_Ot_Hour_Limit = "Ot_Hour_Limit";
        public readonly string Fn_Ot_Index = "Ot_Index";
        public readonly string Fn_Process_In_Insurance_Cal = "Process_In_Insurance_Cal";
        public readonly string Fn_Process_In_Payroll_Cal = "Process_In_Payroll_Cal";
        public readonly string Fn_Process_In_Pit_Cal = "Process_In_Pit_Cal";
        public readonly string Fn_Salary_Type_Code = "Salary_Type_Code";
        public readonly string Fn_Salary_Type_Index = "Salary_Type_Index";
        public readonly string Fn_Salary_Type_Info = "Salary_Type_Info";
        public readonly string Fn_Salary_Type_Name = "Salary_Type_Name";
        public readonly string Fn_Salary_Type_Remark = "Salary_Type_Remark";
        public readonly string Fn_Tax_Cal_Index = "Tax_Cal_Index";

        public readonly SalaryTypeConstants Constants = new SalaryTypeConstants();

        public class SalaryTypeConstants
        {
            public readonly string Fn_Factor_Code = "Factor_Code";
            public readonly string Fn_Factor_Name = "Factor_Name";
            public readonly string Fn_Fix_Formula_Code = "Fix_Formula_Code";
            public readonly string Fn_Fix_Formula_Name = "Fix_Formula_Name";
            public readonly string Fn_Fix_Group_Income_Code = "Fix_Group_Income_Code";
            public readonly string Fn_Fix_Group_Income_Name = "Fix_Group_Income_Name";
            public readonly string Fn_Item_Code = "Item_Code";
            public readonly string Fn_Item_Name = "Item_Name";
            public readonly string Fn_Mod_Formula_Code = "Mod_Formula_Code";
            public readonly string Fn_Mod_Formula_Name = "Mod_Formula_Name";
            public readonly string TableName_Dm_Factor = "Dm_Factor";
            public readonly string TableName_Dm_Fix_Formula = "Dm_Fix_Formula";
            public readonly string TableName_Dm_Fix_Group_Income = "Dm_Fix_Group_Income";
            public readonly string TableName_Dm_Item = "Dm_Item";
            public readonly string TableName_Dm_Mod_Formula = "Dm_Mod_Formula";
        }
    }
}
